using System.Collections.Generic;
using NorreVio.Classes.Xml;

namespace NorreVio.Classes
{
    /// <summary>
    /// Os campos de uma linha do Adi, na ordem em que foram adicionados.
    /// </summary>
    public class RelacionamentoCampoCollection : List<RelacionamentoCampo>
    {
        /// <summary>
        /// Verifica se o campoEF já foi definido nesta linha.
        /// </summary>
        /// <param name="campoEF"></param>
        /// <returns></returns>
        internal bool Exist(CamposEF campoEF)
        {
            // A null campoEF never matches.
            return campoEF != null && Exists(campo => campo.CampoFiscal == campoEF);
        }
    }
}
