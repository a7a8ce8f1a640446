using System;
using System.Collections;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The users' own values of one property (its table prp_&lt;name&gt;) that a query selected;
	/// one row per user.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Properties : RWSCollection
	{
		internal GroupProperty m_GroupProperty = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		/// <summary>
		/// Filters by user and by a text the content contains when given; stMore adds further
		/// conditions whose "?" take valuesMore.
		/// </summary>
		internal Properties(GroupProperty groupProperty, string stUser, string stContains, string stMore, string stSort,
			params object[] valuesMore)
		{
			m_GroupProperty = groupProperty;
			try
			{
				StringBuilder sb = new StringBuilder("Select * from prp_" + groupProperty.Name + " where 1=1");
				ArrayList values = new ArrayList();
				if (stUser != null && stUser.Length != 0)
				{
					sb.Append(" and UserName = ?");
					values.Add(stUser.Trim());
				}
				if (stContains != null && stContains.Length != 0)
				{
					sb.Append(" and Content like ?");
					values.Add("%" + stContains + "%");
				}
				sb.Append(stMore);
				values.AddRange(valuesMore);
				if (stSort != null && stSort.Length != 0)
					sb.Append(" order by " + stSort);
				Fill(m_DataSet, "Property", GetGroup().Name, sb.ToString(), values.ToArray());
				foreach (RWSDataSet.PropertyRow row in m_DataSet.Property.Rows)
					m_List.Add(new Property(row));
			}
			catch (Exception e)
			{
				Fail(GetGroup().GetAdmin(), e);
			}
		}

		internal Group GetGroup()
		{
			return m_GroupProperty.m_GroupProperties.GetGroup();
		}

		/// <summary>
		/// The value of the user of that name, or the value with that ID.
		/// </summary>
		public Property this[string stKey]
		{
			get
			{
				stKey = stKey.Trim();
				foreach (Property p in m_List)
					if (p.UserName == stKey || p.ID == stKey)
						return p;
				return null;
			}
		}

		/// <summary>
		/// Deletes the value from the table at once.
		/// </summary>
		public void Remove(string stKey)
		{
			Property p = this[stKey];
			RemoveRow(p, p == null ? null : p.m_PropertyRow, GetGroup(), "prp_" + m_GroupProperty.Name);
		}
	}
}
