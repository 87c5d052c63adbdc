using NorreVio.Classes.Adi;
using NorreVio.Classes.Xml;

namespace NorreVio.Classes
{
    /// <summary>
    /// Mapeia um relacionamento entre a estrutura Fiscal e o estrutura Xml
    /// </summary>
    public   class RelacionamentoCampo
    {
        ///<summary>
        /// inicializa com os params necessários para os relacionamentos
        /// </summary>
        /// <param name="campoFiscal">Dará as configurações referentes ao layout</param>
        /// <param name="linhaAdi">Parte do nome da linha no adi</param>
        /// <param name="sValue">O valor que estará sendo buscado no xml</param>
        public RelacionamentoCampo(CamposEF campoFiscal, LinhaAdi linhaAdi, string sValue)
        {
            // No argument is checked; a null linhaAdi is accepted and makes NumTipoLinha return
            // -1.
            CampoFiscal = campoFiscal;
            LinhaNoAdi = linhaAdi;
            Valor = sValue;
        }

        /// <summary>
        /// Campo referente ao Xml, esta classe contêm a marcação TipoLinha
        /// </summary>
        public CamposEF CampoFiscal
        {
            get;
            set;
        }

        /// <summary>
        /// Campo referente ao Adi
        /// </summary>
        public LinhaAdi LinhaNoAdi
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do campo a ser buscado no Xml
        /// </summary>
        public string Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo de linha que esta LinhaAdi representa
        /// </summary>
        public int NumTipoLinha
        {
            get
            {
                // Only field lines carry a line type. Separator lines, a null LinhaNoAdi or any
                // other LinhaAdi give -1.
                if ( LinhaNoAdi is CampoLinhaAdi)
                {
                    // Parsed from the fourth pipe-delimited token: "C|12|Nome|3" gives 3.
                    return LinhaNoAdi.NumTipoLinha;                    
                }

                return -1;
            }
        }
    }
}
