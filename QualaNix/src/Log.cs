using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One log entry the service wrote, over its row in the Log table.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Log
	{
		internal RWSDataSet.LogRow m_LogRow = null;

		internal Log(RWSDataSet.LogRow logRow)
		{
			m_LogRow = logRow;
		}

		public string UserName
		{
			get { return m_LogRow.UserName.TrimEnd(); }
		}

		public DateTime DateTime
		{
			get { return m_LogRow.DateTime; }
		}

		public int Code
		{
			get { return m_LogRow.Code; }
		}

		public string ID
		{
			get { return m_LogRow.ID.TrimEnd(); }
		}

		public string Object
		{
			get { return m_LogRow.Object.TrimEnd(); }
		}

		public string Content
		{
			get { return m_LogRow.Content; }
		}
	}
}
