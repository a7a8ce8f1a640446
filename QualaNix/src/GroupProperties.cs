using System;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The property definitions of one group (the Properties table). Each has its table
	/// prp_&lt;name&gt; holding the users' own values.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupProperties : GroupItems
	{
		public GroupProperties(Group group) : base(group, "Properties", "prp_", 4, "_properties")
		{
			foreach (RWSDataSet.PropertiesRow row in m_DataSet.Properties.Rows)
				m_List.Add(new GroupProperty(this, row));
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
			RWSDataSet.PropertiesRow row = (RWSDataSet.PropertiesRow)m_DataSet.Properties.NewRow();
			row.Info = stInfo;
			row.Enabled = bEnabled ? 1 : 0;
			row.Access = (bIsRead ? "R" : "") + (bIsWrite ? "W" : "");
			row.Anonymous = bAnonymous ? 1 : 0;
			row.DefaultForAll = bDefaultForAll ? 1 : 0;
			row.DefaultValue = arrDefaultValue == null ? new byte[0] : arrDefaultValue;
			row.Publish = bPublish ? 1 : 0;
			GroupProperty p = new GroupProperty(this, row);
			return AddItem(stName.Trim(), "LastRead datetime NULL, LastWrite datetime NULL, Content longblob NOT NULL",
				row, p, bLog) ? p : null;
		}

		/// <summary>
		/// Deletes the definition's row and drops its table with the users' values in it.
		/// </summary>
		public void Remove(string stName)
		{
			GroupProperty p = this[stName];
			RemoveItem(p, p == null ? "" : p.Name, p == null ? null : p.m_PropertiesRow);
		}
	}
}
