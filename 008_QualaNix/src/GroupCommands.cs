using System;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// The command types of one group (the Commands table). Each has its table cmd_&lt;name&gt;
	/// holding the commands waiting for the users.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupCommands : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public GroupCommands(Group group)
		{
			m_Group = group;
			try
			{
				Fill(m_DataSet, "Commands", group.Name, "Select * from Commands order by Name");
				foreach (RWSDataSet.CommandsRow row in m_DataSet.Commands.Rows)
					m_List.Add(new GroupCommand(this, row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public GroupCommand this[int index]
		{
			get { return (GroupCommand)m_List[index]; }
		}

		public GroupCommand this[string stName]
		{
			get
			{
				foreach (GroupCommand c in m_List)
					if (String.Compare(c.Name, stName.Trim(), true) == 0)
						return c;
				return null;
			}
		}

		internal Group GetGroup()
		{
			return m_Group;
		}

		/// <summary>
		/// Makes the table cmd_&lt;name&gt; and the type's row. Returns the new type, or null on
		/// failure.
		/// </summary>
		public GroupCommand Add(string stName, string stInfo, bool bEnabled, int iDelayRemovalSeconds,
			int iMaxCountOfUser, bool bPublish, bool bLog)
		{
			m_Error = new Error();
			try
			{
				stName = stName.Trim();
				Execute(m_Group.Name, "CREATE TABLE cmd_" + stName + " (ID char(36) NOT NULL PRIMARY KEY, "
					+ "UserName char(50) NOT NULL, Content longtext NULL, Written datetime NOT NULL, "
					+ "Expired datetime NULL, Sent datetime NULL)");
				RWSDataSet.CommandsRow row = (RWSDataSet.CommandsRow)m_DataSet.Commands.NewRow();
				row.ID = Utils.GetNewGuid();
				row.Name = stName;
				row.Info = stInfo;
				row.Enabled = bEnabled ? 1 : 0;
				row.DelayRemovalSeconds = iDelayRemovalSeconds;
				row.MaxCountOfUser = iMaxCountOfUser;
				row.Publish = bPublish ? 1 : 0;
				m_DataSet.Commands.Rows.Add(row);
				GroupCommand c = new GroupCommand(this, row);
				m_List.Add(c);
				Update();
				SetLog(stName, bLog);
				return c;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return null;
			}
		}

		/// <summary>
		/// Deletes the type's row and drops its table with the commands in it.
		/// </summary>
		public void Remove(string stName)
		{
			m_Error = new Error();
			GroupCommand c = this[stName];
			if (c == null)
				return;
			try
			{
				string stTable = "cmd_" + c.Name;
				SetLog(c.Name, false);
				Delete(c.m_CommandsRow, m_Group.Name, "Commands");
				m_List.Remove(c);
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
			return m_Group.IsLog(3, stName);
		}

		internal void SetLog(string stName, bool bLog)
		{
			if (bLog && !IsLog(stName))
				m_Group.AddToLog(3, stName, 0, false);
			else if (!bLog)
				m_Group.RemoveFromLog(3, stName);
		}

		/// <summary>
		/// Saves the types, has the service read them again and renews the group's publish XML.
		/// </summary>
		internal void Update()
		{
			try
			{
				Save(m_DataSet, "Commands", m_Group.Name, "Commands");
				Utils.RemoveTempFile(m_Group.Name + "_Commands");
				m_Group.MakePublishInfo();
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
