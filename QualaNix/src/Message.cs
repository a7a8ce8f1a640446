using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One message a user sent, over its row in msg_&lt;name&gt;. It counts as read once DtRead
	/// holds the time it was read. Changes are saved by the parent's Update.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Message
	{
		internal Messages m_Messages = null;
		internal RWSDataSet.MessageRow m_MessageRow = null;

		internal Message(Messages messages, RWSDataSet.MessageRow messageRow)
		{
			m_Messages = messages;
			m_MessageRow = messageRow;
		}

		public string UserName
		{
			get { return m_MessageRow.UserName.TrimEnd(); }
		}

		public DateTime Received
		{
			get { return m_MessageRow.Received; }
		}

		public string ID
		{
			get { return m_MessageRow.ID.TrimEnd(); }
		}

		public string Content
		{
			get { return m_MessageRow.Content.TrimEnd(); }
		}

		/// <summary>
		/// DateTime.MinValue while the message is unread.
		/// </summary>
		public DateTime DateRead
		{
			get { return m_MessageRow.IsDtReadNull() ? DateTime.MinValue : m_MessageRow.DtRead; }
		}

		/// <summary>
		/// Setting it true stamps DtRead with the current time, false clears it.
		/// </summary>
		public bool IsRead
		{
			get { return !m_MessageRow.IsDtReadNull(); }
			set
			{
				if (value == IsRead)
					return;
				if (value)
					m_MessageRow.DtRead = DateTime.Now;
				else
					m_MessageRow.SetDtReadNull();
			}
		}

		public string Answer
		{
			get { return m_MessageRow.IsAnswerNull() ? "" : m_MessageRow.Answer.TrimEnd(); }
			set { m_MessageRow.Answer = value; }
		}
	}
}
