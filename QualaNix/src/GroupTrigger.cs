using System;
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One trigger of a group, over its row in the Triggers table: the script in Lang that the
	/// service runs before (Type 0), after (1) or instead of (2) Method on the objects matching
	/// Object ("*" matches any text).
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class GroupTrigger : RWSBase
	{
		internal GroupTriggers m_GroupTriggers = null;
		internal RWSDataSet.TriggersRow m_TriggersRow = null;

		private bool m_IsDirty = false;

		internal GroupTrigger(GroupTriggers groupTriggers, RWSDataSet.TriggersRow triggersRow)
		{
			m_GroupTriggers = groupTriggers;
			m_TriggersRow = triggersRow;
		}

		private void Set(string stColumn, object value)
		{
			if (!m_TriggersRow[stColumn].Equals(value))
			{
				m_TriggersRow[stColumn] = value;
				m_IsDirty = true;
			}
		}

		public string ID
		{
			get { return m_TriggersRow.ID.TrimEnd(); }
		}

		public string Method
		{
			get { return m_TriggersRow.Method.TrimEnd(); }
			set { Set("Method", value); }
		}

		public int Type
		{
			get { return m_TriggersRow.Type; }
			set { Set("Type", value); }
		}

		public string Object
		{
			get { return m_TriggersRow.Object.TrimEnd(); }
			set { Set("Object", value); }
		}

		public string Lang
		{
			get { return m_TriggersRow.Lang.TrimEnd(); }
			set { Set("Lang", value); }
		}

		public string Code
		{
			get { return m_TriggersRow.Code; }
			set { Set("Code", value); }
		}

		public bool Enabled
		{
			get { return m_TriggersRow.Enabled == 1; }
			set { Set("Enabled", value ? 1 : 0); }
		}

		public string Info
		{
			get { return m_TriggersRow.IsInfoNull() ? "" : m_TriggersRow.Info.TrimEnd(); }
			set { Set("Info", value); }
		}

		public override Error GetLastError()
		{
			return m_GroupTriggers.GetLastError();
		}

		public void Update()
		{
			if (m_GroupTriggers != null && m_IsDirty)
			{
				m_GroupTriggers.Update(m_TriggersRow);
				m_IsDirty = false;
			}
		}
	}
}
