using System;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// The message types of one group (the Messages table). Each has its table msg_&lt;name&gt;
	/// holding the messages the users sent.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupMessages : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public GroupMessages(Group group)
		{
			m_Group = group;
			try
			{
				Fill(m_DataSet, "Messages", group.Name, "Select * from Messages order by Name");
				foreach (RWSDataSet.MessagesRow row in m_DataSet.Messages.Rows)
					m_List.Add(new GroupMessage(this, row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public GroupMessage this[int index]
		{
			get { return (GroupMessage)m_List[index]; }
		}

		public GroupMessage this[string stName]
		{
			get
			{
				foreach (GroupMessage m in m_List)
					if (String.Compare(m.Name, stName.Trim(), true) == 0)
						return m;
				return null;
			}
		}

		internal Group GetGroup()
		{
			return m_Group;
		}

		/// <summary>
		/// Makes the table msg_&lt;name&gt; and the type's row. Returns the new type, or null on
		/// failure.
		/// </summary>
		public GroupMessage Add(string stName, string stInfo, bool bEnabled, int iDelayRemovalSeconds,
			int iMaxCountOfUser, bool bPublish, bool bLog)
		{
			m_Error = new Error();
			try
			{
				stName = stName.Trim();
				Execute(m_Group.Name, "CREATE TABLE msg_" + stName + " (ID char(36) NOT NULL PRIMARY KEY, "
					+ "UserName char(50) NOT NULL, Received datetime NOT NULL, Content longtext NOT NULL, "
					+ "DtRead datetime NULL, Answer longtext NULL)");
				RWSDataSet.MessagesRow row = (RWSDataSet.MessagesRow)m_DataSet.Messages.NewRow();
				row.ID = Utils.GetNewGuid();
				row.Name = stName;
				row.Info = stInfo;
				row.Enabled = bEnabled ? 1 : 0;
				row.DelayRemovalSeconds = iDelayRemovalSeconds;
				row.MaxCountOfUser = iMaxCountOfUser;
				row.Publish = bPublish ? 1 : 0;
				m_DataSet.Messages.Rows.Add(row);
				GroupMessage m = new GroupMessage(this, row);
				m_List.Add(m);
				Update();
				SetLog(stName, bLog);
				return m;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return null;
			}
		}

		/// <summary>
		/// Deletes the type's row and drops its table with the messages in it.
		/// </summary>
		public void Remove(string stName)
		{
			m_Error = new Error();
			GroupMessage m = this[stName];
			if (m == null)
				return;
			try
			{
				string stTable = "msg_" + m.Name;
				SetLog(m.Name, false);
				Delete(m.m_MessagesRow, m_Group.Name, "Messages");
				m_List.Remove(m);
				Update();
				Execute(m_Group.Name, "DROP TABLE " + stTable);
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}

		internal bool IsLog(string stName)
		{
			return m_Group.IsLog(2, stName);
		}

		internal void SetLog(string stName, bool bLog)
		{
			if (bLog && !IsLog(stName))
				m_Group.AddToLog(2, stName, 0, false);
			else if (!bLog)
				m_Group.RemoveFromLog(2, stName);
		}

		/// <summary>
		/// Saves the types, has the service read them again and renews the group's publish XML.
		/// </summary>
		internal void Update()
		{
			try
			{
				Save(m_DataSet, "Messages", m_Group.Name, "Messages");
				Utils.RemoveTempFile(m_Group.Name + "_messages");
				m_Group.MakePublishInfo();
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
