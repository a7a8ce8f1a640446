using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// One property definition of a group, over its row in the Properties table. The default
	/// value is bytes; DefaultValue shows and takes it as UTF-8 text.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class GroupProperty : RWSBase
	{
		internal GroupProperties m_GroupProperties = null;
		internal RWSDataSet.PropertiesRow m_PropertiesRow = null;

		private bool m_IsDirty = false;

		internal GroupProperty(GroupProperties groupProperties, RWSDataSet.PropertiesRow propertiesRow)
		{
			m_GroupProperties = groupProperties;
			m_PropertiesRow = propertiesRow;
		}

		public string Name
		{
			get { return m_PropertiesRow.Name.TrimEnd(); }
		}

		public string ID
		{
			get { return m_PropertiesRow.ID.TrimEnd(); }
		}

		public string Info
		{
			get
			{
				if (m_PropertiesRow.IsInfoNull())
					return "";
				return m_PropertiesRow.Info.TrimEnd();
			}
			set
			{
				bool b = false;
				if (m_PropertiesRow.IsInfoNull() && value != null)
					b = true;
				else if (!m_PropertiesRow.IsInfoNull() && m_PropertiesRow.Info.TrimEnd() != value)
					b = true;
				if (b)
				{
					m_PropertiesRow.Info = value;
					m_IsDirty = true;
				}
			}
		}

		private void SetFlag(string stColumn, bool value)
		{
			int i = value ? 1 : 0;
			if ((int)m_PropertiesRow[stColumn] != i)
			{
				m_PropertiesRow[stColumn] = i;
				m_IsDirty = true;
			}
		}

		public bool Enabled
		{
			get { return m_PropertiesRow.Enabled == 1; }
			set { SetFlag("Enabled", value); }
		}

		public bool IsPublish
		{
			get { return m_PropertiesRow.Publish == 1; }
			set { SetFlag("Publish", value); }
		}

		public bool IsDefaultForAll
		{
			get { return m_PropertiesRow.DefaultForAll == 1; }
			set { SetFlag("DefaultForAll", value); }
		}

		public bool IsAnonymous
		{
			get { return m_PropertiesRow.Anonymous == 1; }
			set { SetFlag("Anonymous", value); }
		}

		private void SetAccess(bool bRead, bool bWrite)
		{
			string st = (bRead ? "R" : "") + (bWrite ? "W" : "");
			if (m_PropertiesRow.Access.Trim().ToUpper() != st)
			{
				m_PropertiesRow.Access = st;
				m_IsDirty = true;
			}
		}

		/// <summary>
		/// The R of Access: users may read the property.
		/// </summary>
		public bool IsRead
		{
			get { return m_PropertiesRow.Access.ToUpper().IndexOf('R') != -1; }
			set { SetAccess(value, IsWrite); }
		}

		/// <summary>
		/// The W of Access: users may write the property.
		/// </summary>
		public bool IsWrite
		{
			get { return m_PropertiesRow.Access.ToUpper().IndexOf('W') != -1; }
			set { SetAccess(IsRead, value); }
		}

		public string DefaultValue
		{
			get { return Encoding.UTF8.GetString(m_PropertiesRow.DefaultValue); }
			set { DefaultValueArray = Encoding.UTF8.GetBytes(value == null ? "" : value); }
		}

		public byte[] DefaultValueArray
		{
			set
			{
				m_PropertiesRow.DefaultValue = value;
				m_IsDirty = true;
			}
		}

		/// <summary>
		/// Kept by the parent collection in the group's log settings (type 4), not in this row.
		/// </summary>
		public bool IsLog
		{
			get { return m_GroupProperties.IsLog(m_PropertiesRow.Name.TrimEnd()); }
			set { m_GroupProperties.SetLog(m_PropertiesRow.Name.TrimEnd(), value); }
		}

		public override Error GetLastError()
		{
			return m_GroupProperties.GetLastError();
		}

		public void Update()
		{
			if (m_GroupProperties != null && m_IsDirty)
			{
				m_GroupProperties.Update(m_PropertiesRow);
				m_IsDirty = false;
			}
		}

		public Properties GetProperties()
		{
			return new Properties(this, "", "", null, "");
		}

		/// <summary>
		/// Each filter applies when given: the user, a text the content contains, only values
		/// written (bIsWritten) or read (bIsRead) at least once, and the ranges of LastRead and
		/// LastWrite when their From is earlier than their To.
		/// </summary>
		public Properties GetPropeties(string stUser, string stContains,
			bool bIsWritten, DateTime dtReadFrom, DateTime dtReadTo,
			bool bIsRead, DateTime dtWrittenFrom, DateTime dtWrittenTo,
			string stSort)
		{
			StringBuilder sb = new StringBuilder();
			ArrayList values = new ArrayList();
			if (bIsWritten)
				sb.Append(" and LastWrite is not null");
			if (bIsRead)
				sb.Append(" and LastRead is not null");
			if (dtReadFrom < dtReadTo)
			{
				sb.Append(" and LastRead >= ? and LastRead <= ?");
				values.Add(dtReadFrom);
				values.Add(dtReadTo);
			}
			if (dtWrittenFrom < dtWrittenTo)
			{
				sb.Append(" and LastWrite >= ? and LastWrite <= ?");
				values.Add(dtWrittenFrom);
				values.Add(dtWrittenTo);
			}
			return new Properties(this, stUser, stContains, sb.ToString(), stSort, values.ToArray());
		}

		/// <summary>
		/// Deletes the user's own value, so the user reads the default again.
		/// </summary>
		public bool DeleteOfUser(string stUser)
		{
			try
			{
				RWSCollection.Execute(m_GroupProperties.GetGroup().Name,
					"DELETE FROM prp_" + Name + " WHERE UserName=?", stUser == null ? "" : stUser);
				return true;
			}
			catch (Exception e)
			{
				m_GroupProperties.GetGroup().GetAdmin().ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return false;
			}
		}
	}
}
