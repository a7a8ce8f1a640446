using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One command waiting for (or handed out to) a user, over its row in cmd_&lt;name&gt;.
	/// Expired and Sent may be NULL: check IsExpiredNull and IsSentNull first.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Command
	{
		internal RWSDataSet.CommandRow m_CommandRow = null;

		internal Command(RWSDataSet.CommandRow commandRow)
		{
			m_CommandRow = commandRow;
		}

		public string UserName
		{
			get { return m_CommandRow.UserName.TrimEnd(); }
		}

		public string ID
		{
			get { return m_CommandRow.ID.TrimEnd(); }
		}

		public DateTime Written
		{
			get { return m_CommandRow.Written; }
		}

		public string Content
		{
			get { return m_CommandRow.IsContentNull() ? "" : m_CommandRow.Content.TrimEnd(); }
		}

		public DateTime Expired
		{
			get { return m_CommandRow.Expired; }
		}

		public DateTime Sent
		{
			get { return m_CommandRow.Sent; }
		}

		public bool IsExpiredNull()
		{
			return m_CommandRow.IsExpiredNull();
		}

		public bool IsSentNull()
		{
			return m_CommandRow.IsSentNull();
		}
	}
}
