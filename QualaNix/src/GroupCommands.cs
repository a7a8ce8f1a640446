using System;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The command types of one group (the Commands table). Each has its table cmd_&lt;name&gt;
	/// holding the commands waiting for the users.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupCommands : GroupItems
	{
		public GroupCommands(Group group) : base(group, "Commands", "cmd_", 3, "_Commands")
		{
			foreach (RWSDataSet.CommandsRow row in m_DataSet.Commands.Rows)
				m_List.Add(new GroupCommand(this, row));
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

		/// <summary>
		/// Makes the table cmd_&lt;name&gt; and the type's row. Returns the new type, or null on
		/// failure.
		/// </summary>
		public GroupCommand Add(string stName, string stInfo, bool bEnabled, int iDelayRemovalSeconds,
			int iMaxCountOfUser, bool bPublish, bool bLog)
		{
			RWSDataSet.CommandsRow row = (RWSDataSet.CommandsRow)m_DataSet.Commands.NewRow();
			row.Info = stInfo;
			row.Enabled = bEnabled ? 1 : 0;
			row.DelayRemovalSeconds = iDelayRemovalSeconds;
			row.MaxCountOfUser = iMaxCountOfUser;
			row.Publish = bPublish ? 1 : 0;
			GroupCommand c = new GroupCommand(this, row);
			return AddItem(stName.Trim(), "Content longtext NULL, Written datetime NOT NULL, "
				+ "Expired datetime NULL, Sent datetime NULL", row, c, bLog) ? c : null;
		}

		/// <summary>
		/// Deletes the type's row and drops its table with the commands in it.
		/// </summary>
		public void Remove(string stName)
		{
			GroupCommand c = this[stName];
			RemoveItem(c, c == null ? "" : c.Name, c == null ? null : c.m_CommandsRow);
		}
	}
}
