using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// Base of the library's collections. The collection is its own enumerator: a foreach starts
	/// from the first item, and a caller walking it by hand calls Reset first. Count and CopyTo
	/// let the admin site's grids page it, ApplySort sorts the items by one of their properties,
	/// and GetLastError answers the error of the collection's own last call.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class RWSCollection : RWSBase, ICollection, IEnumerator
	{
		internal ArrayList m_List = new ArrayList();
		internal Error m_Error = new Error();
		private int m_Pos = -1;
		private PropertyDescriptor m_SortProperty = null;
		private ListSortDirection m_SortDirection = ListSortDirection.Ascending;

		public int Count
		{
			get { return m_List.Count; }
		}

		public void Reset()
		{
			m_Pos = -1;
		}

		bool IEnumerator.MoveNext()
		{
			if (m_Pos < m_List.Count)
				m_Pos++;
			return m_Pos < m_List.Count;
		}

		object IEnumerator.Current
		{
			get { return m_List[m_Pos]; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			Reset();
			return this;
		}

		void ICollection.CopyTo(Array array, int index)
		{
			m_List.CopyTo(array, index);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return m_List.SyncRoot; }
		}

		public PropertyDescriptor SortProperty
		{
			get { return m_SortProperty; }
		}

		public ListSortDirection SortDirection
		{
			get { return m_SortDirection; }
		}

		/// <summary>
		/// Sorting again by the property already sorted ascending turns the order round, as a
		/// second click on a grid's column header does.
		/// </summary>
		public void ApplySort(string stProperty)
		{
			if (m_SortProperty != null && m_SortProperty.Name == stProperty && m_SortDirection == ListSortDirection.Ascending)
				ApplySort(stProperty, ListSortDirection.Descending);
			else
				ApplySort(stProperty, ListSortDirection.Ascending);
		}

		/// <summary>
		/// An empty collection or an unknown property name leaves the order as it is.
		/// </summary>
		public void ApplySort(string stProperty, ListSortDirection direction)
		{
			if (m_List.Count == 0)
				return;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(m_List[0])[stProperty];
			if (pd == null)
				return;
			m_SortProperty = pd;
			m_SortDirection = direction;
			m_List.Sort(new PropertyComparer(pd, direction));
		}

		private class PropertyComparer : IComparer
		{
			PropertyDescriptor m_Property;
			int m_Sign;

			internal PropertyComparer(PropertyDescriptor pd, ListSortDirection direction)
			{
				m_Property = pd;
				m_Sign = (direction == ListSortDirection.Ascending ? 1 : -1);
			}

			public int Compare(object x, object y)
			{
				return m_Sign * Comparer.Default.Compare(m_Property.GetValue(x), m_Property.GetValue(y));
			}
		}

		public override Error GetLastError()
		{
			return m_Error;
		}

		/// <summary>
		/// Records a failed call as this collection's last error (code 5), then hands it to the
		/// admin object, which throws when UseException is set.
		/// </summary>
		internal void Fail(Admin admin, Exception e)
		{
			m_Error = new Error(RWSErrCodes.ERR_NETEXCEPTION, RWSErrCodes.GetDefaultInfoString(RWSErrCodes.ERR_NETEXCEPTION), e.Message);
			admin.ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
		}

		internal static OleDbConnection Open(string stDatabase)
		{
			OleDbConnection cn = new OleDbConnection(Utils.GetSQLConnString());
			cn.Open();
			cn.ChangeDatabase(stDatabase);
			return cn;
		}

		/// <summary>
		/// Fills one table of a typed data set from a query of the database; the values go to the
		/// query's "?" in order.
		/// </summary>
		internal static void Fill(DataSet ds, string stTable, string stDatabase, string stSql, params object[] values)
		{
			OleDbConnection cn = Open(stDatabase);
			OleDbDataAdapter da = new OleDbDataAdapter(stSql, cn);
			foreach (object v in values)
				da.SelectCommand.Parameters.AddWithValue("?", v);
			da.Fill(ds, stTable);
			cn.Close();
		}

		/// <summary>
		/// Writes the added and changed rows of one table of a data set to the database table
		/// stDbTable.
		/// </summary>
		internal static void Save(DataSet ds, string stTable, string stDatabase, string stDbTable)
		{
			Save(new ArrayList(ds.Tables[stTable].Rows), stDatabase, stDbTable);
		}

		/// <summary>
		/// Writes those of the rows that are added or changed, every column of a changed row by
		/// its ID: the last one saved wins, even when another admin object changed the record
		/// since this one read it. An item saves its own row alone, so the unsaved changes of the
		/// other items stay unsaved.
		/// </summary>
		internal static void Save(ICollection rows, string stDatabase, string stDbTable)
		{
			OleDbConnection cn = Open(stDatabase);
			foreach (DataRow row in rows)
			{
				if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
					continue;
				OleDbCommand cm = new OleDbCommand();
				cm.Connection = cn;
				string stColumns = "", stValues = "", stSet = "";
				foreach (DataColumn c in row.Table.Columns)
				{
					stColumns += (stColumns.Length == 0 ? "" : ", ") + c.ColumnName;
					stValues += (stValues.Length == 0 ? "?" : ", ?");
					stSet += (stSet.Length == 0 ? "" : ", ") + c.ColumnName + " = ?";
					cm.Parameters.AddWithValue(c.ColumnName, row[c]);
				}
				if (row.RowState == DataRowState.Added)
					cm.CommandText = "INSERT INTO " + stDbTable + " (" + stColumns + ") VALUES (" + stValues + ")";
				else
				{
					cm.CommandText = "UPDATE " + stDbTable + " SET " + stSet + " WHERE ID = ?";
					cm.Parameters.AddWithValue("ID", row["ID", DataRowVersion.Original]);
				}
				cm.ExecuteNonQuery();
				row.AcceptChanges();
			}
			cn.Close();
		}

		/// <summary>
		/// Deletes the row's record by its ID, whatever else was changed there since it was read,
		/// and drops the row from its table.
		/// </summary>
		internal static void Delete(DataRow row, string stDatabase, string stDbTable)
		{
			Execute(stDatabase, "DELETE FROM " + stDbTable + " WHERE ID = ?", row["ID"]);
			row.Delete();
			row.AcceptChanges();
		}

		/// <summary>
		/// Removes the item and its record (Delete); nothing when item is null. The collection's
		/// last error is this call's.
		/// </summary>
		internal void RemoveRow(object item, DataRow row, Group group, string stDbTable)
		{
			m_Error = new Error();
			if (item == null)
				return;
			try
			{
				Delete(row, group.Name, stDbTable);
				m_List.Remove(item);
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		internal static void Execute(string stDatabase, string stSql, params object[] values)
		{
			OleDbConnection cn = Open(stDatabase);
			OleDbCommand cm = new OleDbCommand();
			cm.Connection = cn;
			cm.CommandText = stSql;
			foreach (object v in values)
				cm.Parameters.AddWithValue("?", v);
			cm.ExecuteNonQuery();
			cn.Close();
		}
	}
}
