using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One log setting of a group, over its row in the Logs table: the object of a type that the
	/// service logs, how many seconds its entries are kept (0: for ever) and whether only failed
	/// calls are logged.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class GroupLog : RWSBase
	{
		internal GroupLogs m_GroupLogs = null;
		internal RWSDataSet.LogsRow m_LogsRow = null;

		private bool m_IsDirty = false;

		internal GroupLog(GroupLogs groupLogs, RWSDataSet.LogsRow logsRow)
		{
			m_GroupLogs = groupLogs;
			m_LogsRow = logsRow;
		}

		public int Type
		{
			get { return m_LogsRow.ObjectType; }
		}

		public string Object
		{
			get { return m_LogsRow.ObjectToLog.TrimEnd(); }
		}

		public string ID
		{
			get { return m_LogsRow.ID.TrimEnd(); }
		}

		public int ExpiredSeconds
		{
			get { return m_LogsRow.Expired; }
			set
			{
				if (m_LogsRow.Expired != value)
				{
					m_LogsRow.Expired = value;
					m_IsDirty = true;
				}
			}
		}

		public bool OnError
		{
			get { return m_LogsRow.OnError == 1; }
			set
			{
				int i = value ? 1 : 0;
				if (m_LogsRow.OnError != i)
				{
					m_LogsRow.OnError = i;
					m_IsDirty = true;
				}
			}
		}

		public override Error GetLastError()
		{
			return m_GroupLogs.GetLastError();
		}

		public void Update()
		{
			if (m_GroupLogs != null && m_IsDirty)
			{
				m_GroupLogs.Update(m_LogsRow);
				m_IsDirty = false;
			}
		}

		/// <summary>
		/// The entries logged for this setting's object, by date.
		/// </summary>
		public Logs GetLogs()
		{
			DateTime dtNull = DateTime.Now;
			return new Logs(
				m_GroupLogs.GetGroup(),
				false, dtNull, dtNull,
				false, "",
				false, 0,
				true, this.Type,
				true, this.Object,
				false, "",
				"DateTime");
		}
	}
}
