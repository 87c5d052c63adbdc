using System.Collections;
using System.Collections.Generic;
using NorreVio.Classes.Xml;

namespace NorreVio.Classes
{
    /// <summary>
    /// Classe que encapsula todas as Dictionary que fornecem o relacionamento entre
    /// o Xml e o Banco Fiscal representado em um Adi
    /// </summary>
    public class RelacionamentoDictionary
    {

        /// <summary>
        /// Inteiro que indica o tipo de linha do Fiscal
        /// </summary>
        private Dictionary<int, LinhaCollection> Items;

        /// <summary>
        /// Inicializa o RelacionamentoDictionary
        /// </summary>
        public RelacionamentoDictionary()
        {
            // The key is the fiscal line type. Each value lists the lines of that type, and each
            // line is a RelacionamentoCampoCollection.
            Items = new Dictionary<int, LinhaCollection>();
        }

        /// <summary>
        /// Retorna as linhas de acordo com o tipo de linha do Fiscal
        /// </summary>
        /// <param name="iLinha">Tipo de linha do Fiscal</param>
        /// <returns></returns>
        public LinhaCollection GetLinhas(int iLinha)
        {
            // An unknown type yields null, not an empty collection.
            if (!Items.ContainsKey(iLinha))
            {
                return null;
            }

            return Items[iLinha];
        }

        /// <summary>
        /// Cria uma nova linha
        /// </summary>
        /// <param name="iLinha"></param>
        /// <returns></returns>
        public RelacionamentoCampoCollection AdicionaLinha(int iLinha)
        {
            // The LinhaCollection is created on first use of a type. Every call appends a new
            // empty line, so two calls with type 3 give two lines under 3.
            if (!Items.ContainsKey(iLinha))
            {
                Items[iLinha] = new LinhaCollection();
            }

            return Items[iLinha].Adiciona(new RelacionamentoCampoCollection());
        }

        /// <summary>
        /// Habilita iteração em todos as chaves da Dictionary
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>
        /// Verifica se o campoEF já foi definido.
        /// </summary>
        /// <param name="campoEF"></param>
        /// <returns></returns>
        internal bool Exist(CamposEF campoEF)
        {
            if (campoEF == null) return false;
            // Linear scan over every line of every type; a null campoEF never matches.
            foreach (KeyValuePair<int,LinhaCollection > linha in Items)
            {
                foreach (RelacionamentoCampoCollection campoCollection in linha.Value)
                {
                    if (campoCollection.Exist(campoEF)) return true;
                }
            }
            return false;
        }
    }
}
