/*
 * Reads a separator line by fixed character positions: index 2 picks the layout, index 5 holds the
 * delimiter and index 9 the separator.
 */
namespace NorreVio.Classes.Adi
{
	public enum Layout
	{
		Tamanho = 0,
		Delimitador,
		Desconhecido
	}
	public class SeparadorLinhaAdi : LinhaAdi
	{
        public SeparadorLinhaAdi(string sLinha) {
            Linha = sLinha;
        }

		public Layout Layout
		{
			get
			{
				switch (Linha[2])
				{
					case 'T': return Layout.Tamanho;
					case 'C': return Layout.Delimitador;
				}
				return Layout.Desconhecido;
			}
		}

		public char Delimitador
		{
			get
			{
				return Linha[5];
			}
		}
        
        public char Separador
		{
			get
			{
				return Linha[9];
			}
		}
	}
}
