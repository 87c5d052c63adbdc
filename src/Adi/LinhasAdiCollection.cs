/*
 * Stores parsed Adi lines in an untyped list and exposes them through ICollection, indexed access
 * and Add.
 */
using System;
using System.Collections;

namespace NorreVio.Classes.Adi
{
	/// <summary>
	/// Coleção de linhas do Adi.
	/// </summary>
	public class LinhasAdiCollection : ICollection
	{
		private ArrayList linhasAdi = new ArrayList();

		#region ICollection Members
		public LinhaAdi this[int index]
		{
			get {return ((LinhaAdi)linhasAdi[index]);}
		}

        public void CopyTo(System.Array a, int index)
		{
			linhasAdi.CopyTo( a, index);
		}

		public int Count
		{
			get {return linhasAdi.Count;}
		}
    
        public object SyncRoot
		{
			get {return this;}
		}

        public bool IsSynchronized
		{
			get {return false;}
		}

        #endregion

		#region IEnumerable Members

        public IEnumerator GetEnumerator()
		{
			return linhasAdi.GetEnumerator();
		}

		#endregion

		public void Add(LinhaAdi newItem)
		{
			linhasAdi.Add(newItem);
		}

		/// <summary>
		/// Builds a new collection that holds the same line objects whose NumTipoLinha equals the
		/// argument. Separator lines report -1, and field lines with fewer than four runs report 0,
		/// so those values select them. An empty source gives an empty result.
		/// </summary>
		public LinhasAdiCollection GetLinhasTipo(int iTipoLinha)
		{
			LinhasAdiCollection linhasMesmoTipo = new LinhasAdiCollection();

			foreach(LinhaAdi linhaAdi in linhasAdi)
			{
				if (linhaAdi.NumTipoLinha == iTipoLinha)
				{
					linhasMesmoTipo.Add( linhaAdi );
				}
			}
			return linhasMesmoTipo;
		}

    }
}
