using System;
using System.Data;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// Base of a group's item types (messages, commands, properties): the rows of one table of the
	/// group's database, sorted by name. Each type has a table &lt;prefix&gt;&lt;name&gt; of its own
	/// and may be logged under its log type.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupItems : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();
		private string m_Table, m_Prefix, m_CacheName;
		private int m_LogType;

		internal GroupItems(Group group, string stTable, string stPrefix, int iLogType, string stCacheName)
		{
			m_Group = group;
			m_Table = stTable;
			m_Prefix = stPrefix;
			m_LogType = iLogType;
			m_CacheName = stCacheName;
			try
			{
				Fill(m_DataSet, stTable, group.Name, "Select * from " + stTable + " order by Name");
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		internal Group GetGroup()
		{
			return m_Group;
		}

		/// <summary>
		/// Makes the type's table (ID, UserName and stColumns), then saves its row and wraps it in
		/// item. False on failure.
		/// </summary>
		internal bool AddItem(string stName, string stColumns, DataRow row, object item, bool bLog)
		{
			m_Error = new Error();
			try
			{
				Execute(m_Group.Name, "CREATE TABLE " + m_Prefix + stName
					+ " (ID char(36) NOT NULL PRIMARY KEY, UserName char(50) NOT NULL, " + stColumns + ")");
				row["ID"] = Utils.GetNewGuid();
				row["Name"] = stName;
				m_DataSet.Tables[m_Table].Rows.Add(row);
				m_List.Add(item);
				Update(row);
				SetLog(stName, bLog);
				return true;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return false;
			}
		}

		/// <summary>
		/// Deletes the type's row and drops its table with the users' items in it; nothing when
		/// item is null.
		/// </summary>
		internal void RemoveItem(object item, string stName, DataRow row)
		{
			m_Error = new Error();
			if (item == null)
				return;
			try
			{
				SetLog(stName, false);
				Delete(row, m_Group.Name, m_Table);
				m_List.Remove(item);
				Update();
				Execute(m_Group.Name, "DROP TABLE " + m_Prefix + stName);
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}

		internal bool IsLog(string stName)
		{
			return m_Group.IsLog(m_LogType, stName);
		}

		internal void SetLog(string stName, bool bLog)
		{
			if (bLog && !IsLog(stName))
				m_Group.AddToLog(m_LogType, stName, 0, false);
			else if (!bLog)
				m_Group.RemoveFromLog(m_LogType, stName);
		}

		/// <summary>
		/// Saves the given types' rows, has the service read the types again and renews the
		/// group's publish XML.
		/// </summary>
		internal void Update(params DataRow[] rows)
		{
			try
			{
				Save(rows, m_Group.Name, m_Table);
				Utils.RemoveTempFile(m_Group.Name + m_CacheName);
				m_Group.MakePublishInfo();
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
