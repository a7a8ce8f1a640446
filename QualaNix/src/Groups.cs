using System;
using System.IO;
using Microsoft.Win32;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// All groups of the rws database, sorted by name. Each group has a database of its own,
	/// named like the group.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Groups : RWSCollection
	{
		internal Admin m_Admin = null;
		internal RWSGroupsDataSet m_DataSet = new RWSGroupsDataSet();

		public Groups(Admin admin)
		{
			m_Admin = admin;
			try
			{
				Fill(m_DataSet, "Groups", "rws", "Select * from Groups order by Name");
				foreach (RWSGroupsDataSet.GroupsRow row in m_DataSet.Groups.Rows)
					m_List.Add(new Group(admin, this, row));
			}
			catch (Exception e)
			{
				Fail(admin, e);
			}
		}

		public Group this[int index]
		{
			get { return (Group)m_List[index]; }
		}

		/// <summary>
		/// Names compare without case, as the databases do; null when there is no such group.
		/// </summary>
		public Group this[string stName]
		{
			get
			{
				foreach (Group g in m_List)
					if (String.Compare(g.Name, stName.Trim(), true) == 0)
						return g;
				return null;
			}
		}

		public static string TestSQLConnection(string stConn)
		{
			return Utils.TestSQLConnection(stConn);
		}

		/// <summary>
		/// Makes the group's database with the tables of the shipped schema (sql/group.sql in the
		/// service folder), then its row in Groups. Returns the new group, or null on failure.
		/// </summary>
		public Group Add(string stName, string stInfo, bool bActive, int iSessionExpirySec, bool bEnableTriggers,
			bool bEnableLog, bool bOnlyEncrypt, bool bAnonymous, bool bPublish, bool bExtError)
		{
			m_Error = new Error();
			try
			{
				stName = stName.Trim();
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\RWS", false);
				string stSchema = File.ReadAllText(Path.Combine((string)rk.GetValue("ServicePath", ""), "sql", "group.sql"));
				Execute("rws", "CREATE DATABASE " + stName);
				Execute(stName, stSchema);

				RWSGroupsDataSet.GroupsRow row = (RWSGroupsDataSet.GroupsRow)m_DataSet.Groups.NewRow();
				row.ID = Utils.GetNewGuid();
				row.Name = stName;
				row.Info = stInfo;
				row.Active = bActive ? 1 : 0;
				row.SessionExpirySec = iSessionExpirySec;
				row.EnableTriggers = bEnableTriggers ? 1 : 0;
				row.EnableLog = bEnableLog ? 1 : 0;
				row.OnlyEncrypt = bOnlyEncrypt ? 1 : 0;
				row.Anonymous = bAnonymous ? 1 : 0;
				row.Publish = bPublish ? 1 : 0;
				row.ExtError = bExtError ? 1 : 0;
				row.PublishInfo = "";
				m_DataSet.Groups.Rows.Add(row);
				Group g = new Group(m_Admin, this, row);
				m_List.Add(g);
				// MakePublishInfo stores the group's publish XML and saves the table.
				g.MakePublishInfo();
				return g;
			}
			catch (Exception e)
			{
				Fail(m_Admin, e);
				return null;
			}
		}

		/// <summary>
		/// Deletes the group's row and drops its database with everything in it.
		/// </summary>
		public void Remove(string stName)
		{
			m_Error = new Error();
			Group g = this[stName];
			if (g == null)
				return;
			try
			{
				string stDatabase = g.Name;
				Delete(g.m_GroupRow, "rws", "Groups");
				m_List.Remove(g);
				Utils.RemoveTempFile("groups");
				Execute("rws", "DROP DATABASE " + stDatabase);
			}
			catch (Exception e)
			{
				Fail(m_Admin, e);
			}
		}

		/// <summary>
		/// A group's Update saves its own row, when it was changed.
		/// </summary>
		internal void GroupChanged(Group g)
		{
		}

		/// <summary>
		/// Saves the given groups' rows when they were changed and removes the service's "groups"
		/// cache file, so the service reads them again.
		/// </summary>
		internal void Update(params System.Data.DataRow[] rows)
		{
			try
			{
				Save(rows, "rws", "Groups");
				Utils.RemoveTempFile("groups");
			}
			catch (Exception e)
			{
				Fail(m_Admin, e);
			}
		}
	}
}
