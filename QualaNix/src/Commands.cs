using System;
using System.Collections;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The commands of one command type (its table cmd_&lt;name&gt;) that a query selected.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Commands : RWSCollection
	{
		internal Group m_Group = null;
		internal GroupCommand m_GroupCommand = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		/// <summary>
		/// Each filter whose flag is set applies: user, a text the content contains, the range of
		/// Written; Expired NULL (bIsExpired) or Expired in a range (bIsExpiredFrom), and the same
		/// two for Sent.
		/// </summary>
		internal Commands(Group group, GroupCommand groupCommand,
			bool bUser, string stUser,
			bool bContains, string stContains,
			bool bIsWritten, DateTime dtWrittenFrom, DateTime dtWrittenTo,
			bool bIsExpired, bool bIsExpiredFrom, DateTime dtExpiredFrom, DateTime dtExpiredTo,
			bool bIsSent, bool bIsSentFrom, DateTime dtSentFrom, DateTime dtSentTo,
			string stSort)
		{
			StringBuilder sb = new StringBuilder();
			ArrayList values = new ArrayList();
			if (bIsExpired)
				sb.Append(" and Expired is null");
			if (bIsExpiredFrom)
				AddRange(sb, values, "Expired", dtExpiredFrom, dtExpiredTo);
			if (bIsSent)
				sb.Append(" and Sent is null");
			if (bIsSentFrom)
				AddRange(sb, values, "Sent", dtSentFrom, dtSentTo);
			Load(group, groupCommand, bUser, stUser, bContains, stContains, bIsWritten, dtWrittenFrom, dtWrittenTo, sb, values, stSort);
		}

		/// <summary>
		/// As above, with two plain switches: bIsExpired keeps the commands whose Expired time has
		/// passed, bIsSent those already handed out (Sent set).
		/// </summary>
		internal Commands(Group group, GroupCommand groupCommand,
			bool bUser, string stUser,
			bool bContains, string stContains,
			bool bIsWritten, DateTime dtWrittenFrom, DateTime dtWrittenTo,
			bool bIsExpired, bool bIsSent,
			string stSort)
		{
			StringBuilder sb = new StringBuilder();
			ArrayList values = new ArrayList();
			if (bIsExpired)
			{
				sb.Append(" and Expired < ?");
				values.Add(DateTime.Now);
			}
			if (bIsSent)
				sb.Append(" and Sent is not null");
			Load(group, groupCommand, bUser, stUser, bContains, stContains, bIsWritten, dtWrittenFrom, dtWrittenTo, sb, values, stSort);
		}

		private static void AddRange(StringBuilder sb, ArrayList values, string stColumn, DateTime dtFrom, DateTime dtTo)
		{
			sb.Append(" and " + stColumn + " >= ? and " + stColumn + " <= ?");
			values.Add(dtFrom);
			values.Add(dtTo);
		}

		private void Load(Group group, GroupCommand groupCommand,
			bool bUser, string stUser, bool bContains, string stContains,
			bool bIsWritten, DateTime dtWrittenFrom, DateTime dtWrittenTo,
			StringBuilder sbMore, ArrayList valuesMore, string stSort)
		{
			m_Group = group;
			m_GroupCommand = groupCommand;
			try
			{
				StringBuilder sb = new StringBuilder("Select * from cmd_" + groupCommand.Name + " where 1=1");
				ArrayList values = new ArrayList();
				if (bUser)
				{
					sb.Append(" and UserName = ?");
					values.Add(stUser.Trim());
				}
				if (bContains)
				{
					sb.Append(" and Content like ?");
					values.Add("%" + stContains + "%");
				}
				if (bIsWritten)
					AddRange(sb, values, "Written", dtWrittenFrom, dtWrittenTo);
				sb.Append(sbMore.ToString());
				values.AddRange(valuesMore);
				if (stSort != null && stSort.Length != 0)
					sb.Append(" order by " + stSort);
				Fill(m_DataSet, "Command", group.Name, sb.ToString(), values.ToArray());
				foreach (RWSDataSet.CommandRow row in m_DataSet.Command.Rows)
					m_List.Add(new Command(row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public Command this[string stID]
		{
			get
			{
				foreach (Command c in m_List)
					if (c.ID == stID.Trim())
						return c;
				return null;
			}
		}

		/// <summary>
		/// Deletes the command from the table at once.
		/// </summary>
		public void Remove(string stID)
		{
			Command c = this[stID];
			RemoveRow(c, c == null ? null : c.m_CommandRow, m_Group, "cmd_" + m_GroupCommand.Name);
		}

		public void RemoveAll()
		{
			foreach (Command c in m_List.ToArray())
				Remove(c.ID);
		}
	}
}
