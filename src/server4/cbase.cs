/*
 * Holds an index and a name, adds itself as a new DataGridView row filled in by the overridable
 * gridupdateradek, and orders instances by name alone.
 */
using System;
using System.Windows.Forms;

namespace server4
{
	[Serializable]
	public class cbase : IComparable
	{
		#region promenne		
		public int index;
		public string jmeno;
		#endregion promenne

		#region konstruktory		
		public cbase()
		{
		}
		//konstruktor - inicializace zakladnich promenych

		public cbase(int index, string jmeno)
		{
			this.index = index;
			this.jmeno = jmeno;
		}
		#endregion konstruktory

		#region metody

		public void gridnactiradek(DataGridView grid)
		{
			// The row count read before Add equals the new row's index; the base gridupdateradek
			// leaves that row empty.
			int gridindex = grid.RowCount;
			grid.Rows.Add();
			gridupdateradek(grid, gridindex);
		}

		/// <summary>
		///   update jednoho radku 
		/// </summary>
		/// <param name="grid">datagridview</param>
		/// <param name="i">index radku</param>
		protected virtual void gridupdateradek(DataGridView grid, int i)
		{
		}

		#endregion metody

		#region  implementace IComparable

		public int CompareTo(object obj)
		{
			if (!(obj is cbase)) throw new ArgumentException("Predany objekt neni typu cbase");

			cbase data = (cbase)obj;
			// Only jmeno decides the order; equal names compare as 0 whatever their index.
			return string.Compare(jmeno, data.jmeno);
		}
		#endregion implementace IComparable
	}
}
