using System;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// The log settings of one group (the Logs table): which objects the service logs, all of
	/// them or those of one type (LogType: 1 service call, 2 message, 3 command, 4 property,
	/// 5 user).
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupLogs : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public GroupLogs(Group group) : this(group, -1)
		{
		}

		/// <summary>
		/// A negative type gives the settings of all types.
		/// </summary>
		public GroupLogs(Group group, int iType)
		{
			m_Group = group;
			try
			{
				if (iType < 0)
					Fill(m_DataSet, "Logs", group.Name, "Select * from Logs order by ObjectType, ObjectToLog");
				else
					Fill(m_DataSet, "Logs", group.Name, "Select * from Logs where ObjectType = ? order by ObjectToLog", iType);
				foreach (RWSDataSet.LogsRow row in m_DataSet.Logs.Rows)
					m_List.Add(new GroupLog(this, row));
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

		public GroupLog this[string stID]
		{
			get
			{
				foreach (GroupLog l in m_List)
					if (l.ID == stID.Trim())
						return l;
				return null;
			}
		}

		/// <summary>
		/// The object's entries expire after iExpiredSeconds (0 keeps them); with bOnError only
		/// failed calls are logged. Returns the new setting's ID, or "" on failure.
		/// </summary>
		public string Add(int iType, string stObject, int iExpiredSeconds, bool bOnError)
		{
			m_Error = new Error();
			try
			{
				RWSDataSet.LogsRow row = (RWSDataSet.LogsRow)m_DataSet.Logs.NewRow();
				row.ID = Utils.GetNewGuid();
				row.ObjectType = iType;
				row.ObjectToLog = stObject;
				row.Expired = iExpiredSeconds;
				row.OnError = bOnError ? 1 : 0;
				m_DataSet.Logs.Rows.Add(row);
				m_List.Add(new GroupLog(this, row));
				Update(row);
				return m_Error.IsError ? "" : row.ID;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return "";
			}
		}

		public void Remove(string stID)
		{
			GroupLog l = this[stID];
			RemoveRow(l, l == null ? null : l.m_LogsRow, m_Group, "Logs");
			Update();
		}

		/// <summary>
		/// Saves the settings and has the service read them again.
		/// </summary>
		internal void Update(params System.Data.DataRow[] rows)
		{
			try
			{
				Save(rows, m_Group.Name, "Logs");
				Utils.RemoveTempFile(m_Group.Name + "_logs");
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
