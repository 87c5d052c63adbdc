using System;
using System.ComponentModel;
using System.Linq;

namespace NorreVio.Classes.Xml
{
	/// <summary>
	/// Classe que guarda a coleção de campos de layout
	/// </summary>
	public class ListaCampos : BindingList<CamposEF> 
	{
        public string CollectionName;

        /// <summary>
        /// Retorna o tipo de linha do primeiro campo 1 para N com a tag informada, ou -1
        /// </summary>
        /// <returns></returns>
        public int GetLinha1ToN(string sCampo)
        {
                // Exact, case-sensitive tag match, limited to IsOneToN entries. The first match in
                // list order wins, and no match gives -1.
                var tiposLinha = from campoXml in this
                                 where campoXml.CampoXml == sCampo && campoXml.IsOneToN
                                 select campoXml.TipoLinha;
                if(tiposLinha.Count() > 0)
                {
                    return tiposLinha.First();
                }

                return -1;
        }
	}
}
