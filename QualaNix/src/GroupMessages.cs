using System;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The message types of one group (the Messages table). Each has its table msg_&lt;name&gt;
	/// holding the messages the users sent.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupMessages : GroupItems
	{
		public GroupMessages(Group group) : base(group, "Messages", "msg_", 2, "_messages")
		{
			foreach (RWSDataSet.MessagesRow row in m_DataSet.Messages.Rows)
				m_List.Add(new GroupMessage(this, row));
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

		/// <summary>
		/// Makes the table msg_&lt;name&gt; and the type's row. Returns the new type, or null on
		/// failure.
		/// </summary>
		public GroupMessage Add(string stName, string stInfo, bool bEnabled, int iDelayRemovalSeconds,
			int iMaxCountOfUser, bool bPublish, bool bLog)
		{
			RWSDataSet.MessagesRow row = (RWSDataSet.MessagesRow)m_DataSet.Messages.NewRow();
			row.Info = stInfo;
			row.Enabled = bEnabled ? 1 : 0;
			row.DelayRemovalSeconds = iDelayRemovalSeconds;
			row.MaxCountOfUser = iMaxCountOfUser;
			row.Publish = bPublish ? 1 : 0;
			GroupMessage m = new GroupMessage(this, row);
			return AddItem(stName.Trim(), "Received datetime NOT NULL, Content longtext NOT NULL, "
				+ "DtRead datetime NULL, Answer longtext NULL", row, m, bLog) ? m : null;
		}

		/// <summary>
		/// Deletes the type's row and drops its table with the messages in it.
		/// </summary>
		public void Remove(string stName)
		{
			GroupMessage m = this[stName];
			RemoveItem(m, m == null ? "" : m.Name, m == null ? null : m.m_MessagesRow);
		}
	}
}
