namespace NorreVio.Classes.Adi
{
	/// <summary>
	/// Cria a LinhaAdi de acordo com o primeiro caractere da linha.
	/// </summary>
	public class LinhaAdiFactory
	{
		public static LinhaAdi CreateLinha(string sLinha)
		{
			// Lines not starting with S or C yield null; an empty line throws.
			switch (sLinha[0])
			{
				case 'S' :
					return new SeparadorLinhaAdi(sLinha);
				case 'C' :
					return new CampoLinhaAdi(sLinha);
			}
            return null;
		}
	}
}
