using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One message type of a group, over its row in the Messages table.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class GroupMessage : RWSBase
	{
		internal GroupMessages m_GroupMessages = null;
		internal RWSDataSet.MessagesRow m_MessagesRow = null;

		private bool m_IsDirty = false;

		internal GroupMessage(GroupMessages groupMessages, RWSDataSet.MessagesRow messagesRow)
		{
			m_GroupMessages = groupMessages;
			m_MessagesRow = messagesRow;
		}

		public int DelayRemovalSeconds
		{
			get { return m_MessagesRow.DelayRemovalSeconds; }
			set
			{
				if (m_MessagesRow.DelayRemovalSeconds != value)
				{
					m_MessagesRow.DelayRemovalSeconds = value;
					m_IsDirty = true;
				}
			}
		}

		public bool Enabled
		{
			get { return m_MessagesRow.Enabled == 1; }
			set
			{
				int i = value ? 1 : 0;
				if (m_MessagesRow.Enabled != i)
				{
					m_MessagesRow.Enabled = i;
					m_IsDirty = true;
				}
			}
		}

		public string ID
		{
			get { return m_MessagesRow.ID.TrimEnd(); }
		}

		public string Info
		{
			get
			{
				if (m_MessagesRow.IsInfoNull())
					return "";
				return m_MessagesRow.Info.TrimEnd();
			}
			set
			{
				bool b = false;
				if (m_MessagesRow.IsInfoNull() && value != null)
					b = true;
				else if (!m_MessagesRow.IsInfoNull() && m_MessagesRow.Info.TrimEnd() != value)
					b = true;
				if (b)
				{
					m_MessagesRow.Info = value;
					m_IsDirty = true;
				}
			}
		}

		public int MaxCountOfUser
		{
			get { return m_MessagesRow.MaxCountOfUser; }
			set
			{
				if (m_MessagesRow.MaxCountOfUser != value)
				{
					m_MessagesRow.MaxCountOfUser = value;
					m_IsDirty = true;
				}
			}
		}

		public string Name
		{
			get { return m_MessagesRow.Name.TrimEnd(); }
		}

		public bool IsPublish
		{
			get { return m_MessagesRow.Publish == 1; }
			set
			{
				int i = value ? 1 : 0;
				if (m_MessagesRow.Publish != i)
				{
					m_MessagesRow.Publish = i;
					m_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Kept by the parent collection in the group's log settings (type 2), not in this row.
		/// </summary>
		public bool IsLog
		{
			get { return m_GroupMessages.IsLog(m_MessagesRow.Name.TrimEnd()); }
			set { m_GroupMessages.SetLog(m_MessagesRow.Name.TrimEnd(), value); }
		}

		public override Error GetLastError()
		{
			return m_GroupMessages.GetLastError();
		}

		public void Update()
		{
			if (m_GroupMessages != null && m_IsDirty)
			{
				m_GroupMessages.Update(m_MessagesRow);
				m_IsDirty = false;
			}
		}

		public Messages GetMessages()
		{
			return GetMessagesOfUser("");
		}

		public Messages GetMessagesUnRead()
		{
			DateTime dtNull = DateTime.Now;
			return new Messages(this, false, "", false, dtNull, dtNull, false, "", true, "");
		}

		/// <summary>
		/// A null or empty user name gives the unfiltered list.
		/// </summary>
		public Messages GetMessagesOfUser(string stUser)
		{
			DateTime dtNull = DateTime.Now;
			return GetMessages(stUser, dtNull, dtNull, "", "");
		}

		/// <summary>
		/// Each filter applies when given: the user, the range of Received when dtFrom is
		/// earlier than dtTo, and a text the content contains. stSort names the column the list is
		/// ordered by ("" for none).
		/// </summary>
		public Messages GetMessages(string stUser, DateTime dtFrom, DateTime dtTo, string stContains, string stSort)
		{
			return new Messages(this,
				stUser != null && stUser.Length != 0, stUser,
				dtFrom < dtTo, dtFrom, dtTo,
				stContains != null && stContains.Length != 0, stContains,
				false, stSort);
		}

		/// <summary>
		/// The log entries of this message type (object type 2), by date.
		/// </summary>
		public Logs GetLogs()
		{
			DateTime dtNull = DateTime.Now;
			return new Logs(
				this.m_GroupMessages.GetGroup(),
				false, dtNull, dtNull,
				false, "",
				false, 0,
				true, 2,
				true, this.Name,
				false, "",
				"DateTime");
		}
	}
}
