using System.Text.RegularExpressions;

namespace NorreVio.Classes.Adi
{
	public enum TipoLinhaAdi
	{
		Nulo = 0,
		Separador,
		Campo
	}
		
    public class LinhaAdi
    {
		///<summary>
		///Propriedade string Linha
		///</summary>
		public string Linha { get; set; }

		/// <summary>
		/// Mostra o tipo de linha
		/// </summary>
		public TipoLinhaAdi TipoLinha
		{
			get
			{
				// The kind depends on the first character only; an empty Linha throws here.
				switch (Linha[0])
				{
					case 'S':
						return TipoLinhaAdi.Separador;
					case 'C':
						return TipoLinhaAdi.Campo;
					default:
						return TipoLinhaAdi.Nulo;
				}
			}
		}

		/// <summary>
		/// Mostra o número do tipo de linha
		/// </summary>
		public int NumTipoLinha
		{
            get {
				// Separators give -1 and lines with fewer than four tokens give 0. Otherwise the
				// fourth token is parsed.
				if (TipoLinha == TipoLinhaAdi.Separador)
				{
					return -1;
				}
				Regex rgx = new Regex(@"([^|])+");
				MatchCollection mtchs = rgx.Matches(Linha);
				if (mtchs.Count > 3)
				{
					return int.Parse(mtchs[3].Value);
				}
				return 0;
			}
		}
    }
}
