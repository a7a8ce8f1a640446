using System;
using System.Collections;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The log entries of one group (the Log table) that a query selected.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Logs : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		/// <summary>
		/// Each filter whose flag is set applies: the range of DateTime, the user, the result
		/// code, the object type, the object and a text the content contains. stSort names the
		/// column the entries are ordered by ("" for none).
		/// </summary>
		internal Logs(Group group,
			bool bDateTime, DateTime dtFrom, DateTime dtTo,
			bool bUserName, string stUser,
			bool bCode, int iCode,
			bool bObjectType, int iObjectType,
			bool bObject, string stObject,
			bool bContains, string stContains,
			string stSort)
		{
			m_Group = group;
			try
			{
				StringBuilder sb = new StringBuilder("Select * from Log where 1=1");
				ArrayList values = new ArrayList();
				if (bDateTime)
				{
					sb.Append(" and DateTime >= ? and DateTime <= ?");
					values.Add(dtFrom);
					values.Add(dtTo);
				}
				if (bUserName)
				{
					sb.Append(" and UserName = ?");
					values.Add(stUser.Trim());
				}
				if (bCode)
				{
					sb.Append(" and Code = ?");
					values.Add(iCode);
				}
				if (bObjectType)
				{
					sb.Append(" and ObjectType = ?");
					values.Add(iObjectType);
				}
				if (bObject)
				{
					sb.Append(" and Object = ?");
					values.Add(stObject);
				}
				if (bContains)
				{
					sb.Append(" and Content like ?");
					values.Add("%" + stContains + "%");
				}
				if (stSort != null && stSort.Length != 0)
					sb.Append(" order by " + stSort);
				Fill(m_DataSet, "Log", group.Name, sb.ToString(), values.ToArray());
				foreach (RWSDataSet.LogRow row in m_DataSet.Log.Rows)
					m_List.Add(new Log(row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public Log this[string stID]
		{
			get
			{
				foreach (Log l in m_List)
					if (l.ID == stID.Trim())
						return l;
				return null;
			}
		}

		/// <summary>
		/// Deletes the entry from the table at once.
		/// </summary>
		public void Remove(string stID)
		{
			Log l = this[stID];
			RemoveRow(l, l == null ? null : l.m_LogRow, m_Group, "Log");
		}

		public void RemoveAll()
		{
			foreach (Log l in m_List.ToArray())
				Remove(l.ID);
		}

		/// <summary>
		/// Saves what was changed in the entries (the removals are saved at once).
		/// </summary>
		public void Update()
		{
			m_Error = new Error();
			try
			{
				Save(m_DataSet, "Log", m_Group.Name, "Log");
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
