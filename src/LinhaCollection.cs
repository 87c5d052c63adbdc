using System;
using System.Collections;

namespace NorreVio.Classes
{
    /// <summary>
    /// Uma factory para criar LinhaCollection, que são RelacionamentoCampoCollection
    /// em um Adi.
    /// </summary>
    public class LinhaCollection : ICollection
    {
        /// <summary>
        /// Holds one RelacionamentoCampoCollection per Adi line, in insertion order. Items only
        /// enter through Adiciona, which keeps the cast in the indexer valid.
        /// </summary>
        private ArrayList linhas = new ArrayList();

        /// <summary>
        /// Pega uma determinada linha do Adi
        /// </summary>
        /// <param name="index">A linha do Adi</param>
        /// <returns>Uma RelacionamentoCamposCollection que são os campos do Adi</returns>
        public RelacionamentoCampoCollection this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
            get { return ((RelacionamentoCampoCollection)linhas[index]); }
        }
        #region ICollection Members

        /// <summary>
        /// Copia uma coleção para um array
        /// </summary>
        /// <param name="a">O Array de destino</param>
        /// <param name="index">A posição inicial do array de destino</param>
        public void CopyTo(Array a, int index)
        {
            linhas.CopyTo(a, index);
        }

        /// <summary>
        /// O numero de objetos que estão na coleção
        /// </summary>
        public int Count
        {
            get { return linhas.Count; }
        }

        /// <summary>
        /// Um objeto que serve para fazer os locks
        /// </summary>
        public object SyncRoot
        {
            // The collection itself is the lock object; nothing here locks on it, which matches
            // IsSynchronized being false.
            get { return this; }
        }

        /// <summary>
        /// True se for seguro compartilhar entre varias threads, false se não for
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        #endregion
        #region IEnumerable Members
        /// <summary>
        /// Habilita que um cliente possa enumerar por todos esta coleção
        /// </summary>
        /// <returns>Um Enumerator</returns>
        public IEnumerator GetEnumerator()
        {
            return linhas.GetEnumerator();
        }

        #endregion


        /// <summary>
        /// Adiciona uma linha a este Adi
        /// </summary>
        /// <param name="relacionamentoCampoCollection"></param>
        /// <returns></returns>
        internal RelacionamentoCampoCollection Adiciona(RelacionamentoCampoCollection relacionamentoCampoCollection)
        {
            // Returns the same instance it stored, so the caller can keep filling that line after
            // it is already in the collection.
            linhas.Add(relacionamentoCampoCollection);
            return relacionamentoCampoCollection;
        }
    }
}
