using System;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The messages of one message type (its table msg_&lt;name&gt;) that a query selected.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Messages : RWSCollection
	{
		internal GroupMessage m_GroupMessage = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		/// <summary>
		/// Builds the query from the flags: each filter whose flag is set applies; bUnRead keeps
		/// the messages not read yet (DtRead NULL).
		/// </summary>
		internal Messages(GroupMessage groupMessage,
			bool bUser, string stUser,
			bool bReceived, DateTime dtFrom, DateTime dtTo,
			bool bContains, string stContains,
			bool bUnRead,
			string stSort)
		{
			m_GroupMessage = groupMessage;
			try
			{
				StringBuilder sb = new StringBuilder("Select * from msg_" + groupMessage.Name + " where 1=1");
				System.Collections.ArrayList values = new System.Collections.ArrayList();
				if (bUser)
				{
					sb.Append(" and UserName = ?");
					values.Add(stUser.Trim());
				}
				if (bReceived)
				{
					sb.Append(" and Received >= ? and Received <= ?");
					values.Add(dtFrom);
					values.Add(dtTo);
				}
				if (bContains)
				{
					sb.Append(" and Content like ?");
					values.Add("%" + stContains + "%");
				}
				if (bUnRead)
					sb.Append(" and DtRead is null");
				if (stSort != null && stSort.Length != 0)
					sb.Append(" order by " + stSort);
				Fill(m_DataSet, "Message", GetGroup().Name, sb.ToString(), values.ToArray());
				foreach (RWSDataSet.MessageRow row in m_DataSet.Message.Rows)
					m_List.Add(new Message(this, row));
			}
			catch (Exception e)
			{
				Fail(GetGroup().GetAdmin(), e);
			}
		}

		internal Group GetGroup()
		{
			return m_GroupMessage.m_GroupMessages.GetGroup();
		}

		public Message this[string stID]
		{
			get
			{
				foreach (Message m in m_List)
					if (m.ID == stID.Trim())
						return m;
				return null;
			}
		}

		/// <summary>
		/// Deletes the message from the table at once.
		/// </summary>
		public void Remove(string stID)
		{
			Message m = this[stID];
			RemoveRow(m, m == null ? null : m.m_MessageRow, GetGroup(), "msg_" + m_GroupMessage.Name);
		}

		public void RemoveAll()
		{
			foreach (Message m in m_List.ToArray())
				Remove(m.ID);
		}

		/// <summary>
		/// Saves the read marks and answers set on the messages.
		/// </summary>
		public void Update()
		{
			m_Error = new Error();
			try
			{
				Save(m_DataSet, "Message", GetGroup().Name, "msg_" + m_GroupMessage.Name);
			}
			catch (Exception e)
			{
				Fail(GetGroup().GetAdmin(), e);
			}
		}
	}
}
