using System;
using System.Text;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// The property definitions of one group (the Properties table). Each has its table
	/// prp_&lt;name&gt; holding the users' own values.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupProperties : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public GroupProperties(Group group)
		{
			m_Group = group;
			try
			{
				Fill(m_DataSet, "Properties", group.Name, "Select * from Properties order by Name");
				foreach (RWSDataSet.PropertiesRow row in m_DataSet.Properties.Rows)
					m_List.Add(new GroupProperty(this, row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public GroupProperty this[int index]
		{
			get { return (GroupProperty)m_List[index]; }
		}

		public GroupProperty this[string stName]
		{
			get
			{
				foreach (GroupProperty p in m_List)
					if (String.Compare(p.Name, stName.Trim(), true) == 0)
						return p;
				return null;
			}
		}

		internal Group GetGroup()
		{
			return m_Group;
		}

		/// <summary>
		/// A text default value is stored as its UTF-8 bytes.
		/// </summary>
		public GroupProperty Add(string stName, bool bEnabled, bool bIsRead, bool bIsWrite, bool bDefaultForAll,
			string stDefaultValue, string stInfo, bool bPublish, bool bLog, bool bAnonymous)
		{
			return Add(stName, bEnabled, bIsRead, bIsWrite, bDefaultForAll,
				Encoding.UTF8.GetBytes(stDefaultValue == null ? "" : stDefaultValue), stInfo, bPublish, bLog, bAnonymous);
		}

		/// <summary>
		/// Makes the table prp_&lt;name&gt; and the definition's row; Access holds R for read
		/// and W for write. Returns the new definition, or null on failure.
		/// </summary>
		public GroupProperty Add(string stName, bool bEnabled, bool bIsRead, bool bIsWrite, bool bDefaultForAll,
			byte[] arrDefaultValue, string stInfo, bool bPublish, bool bLog, bool bAnonymous)
		{
			m_Error = new Error();
			try
			{
				stName = stName.Trim();
				Execute(m_Group.Name, "CREATE TABLE prp_" + stName + " (ID char(36) NOT NULL PRIMARY KEY, "
					+ "UserName char(50) NOT NULL, LastRead datetime NULL, LastWrite datetime NULL, "
					+ "Content longblob NOT NULL)");
				RWSDataSet.PropertiesRow row = (RWSDataSet.PropertiesRow)m_DataSet.Properties.NewRow();
				row.ID = Utils.GetNewGuid();
				row.Name = stName;
				row.Info = stInfo;
				row.Enabled = bEnabled ? 1 : 0;
				row.Access = (bIsRead ? "R" : "") + (bIsWrite ? "W" : "");
				row.Anonymous = bAnonymous ? 1 : 0;
				row.DefaultForAll = bDefaultForAll ? 1 : 0;
				row.DefaultValue = arrDefaultValue == null ? new byte[0] : arrDefaultValue;
				row.Publish = bPublish ? 1 : 0;
				m_DataSet.Properties.Rows.Add(row);
				GroupProperty p = new GroupProperty(this, row);
				m_List.Add(p);
				Update();
				SetLog(stName, bLog);
				return p;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return null;
			}
		}

		/// <summary>
		/// Deletes the definition's row and drops its table with the users' values in it.
		/// </summary>
		public void Remove(string stName)
		{
			m_Error = new Error();
			GroupProperty p = this[stName];
			if (p == null)
				return;
			try
			{
				string stTable = "prp_" + p.Name;
				SetLog(p.Name, false);
				Delete(p.m_PropertiesRow, m_Group.Name, "Properties");
				m_List.Remove(p);
				Update();
				Execute(m_Group.Name, "DROP TABLE " + stTable);
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}

		internal bool IsLog(string stName)
		{
			return m_Group.IsLog(4, stName);
		}

		internal void SetLog(string stName, bool bLog)
		{
			if (bLog && !IsLog(stName))
				m_Group.AddToLog(4, stName, 0, false);
			else if (!bLog)
				m_Group.RemoveFromLog(4, stName);
		}

		/// <summary>
		/// Saves the definitions, has the service read them again and renews the group's publish
		/// XML.
		/// </summary>
		internal void Update()
		{
			try
			{
				Save(m_DataSet, "Properties", m_Group.Name, "Properties");
				Utils.RemoveTempFile(m_Group.Name + "_properties");
				m_Group.MakePublishInfo();
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
