/*
 * Reads RWS settings from the local machine registry and loads rows of the Groups table from the
 * "rws" database over OleDb. Each query method opens its own connection, switches database, fills
 * a new typed dataset and closes the connection in a finally block. It then makes the returned
 * table compare case-insensitively.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.Vsa;
using VBNetDom = Microsoft.VisualBasic.Vsa;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// Summary description for RWSHelper.
	/// </summary>
	internal class RWSHelper
	{
		internal RWSHelper()
		{
		} 
		internal static string GetSQLConnString()
		{
			Microsoft.Win32.RegistryKey rk1 = Microsoft.Win32.Registry.LocalMachine;
			rk1 = rk1.OpenSubKey(@"Software\RWS", false);
			// GetValue returns the empty-string default when the value is absent.
			return (string)rk1.GetValue("AdminRwsSQLConnString","");
		}
		internal static string GetDependPath()
		{
			Microsoft.Win32.RegistryKey rk1 = Microsoft.Win32.Registry.LocalMachine;
			rk1 = rk1.OpenSubKey(@"Software\RWS", false);
			return (string)rk1.GetValue("TempServicePath","c:\\temp");
			
		}

		public CydaRel.RWSGroupsDataSet.GroupsRow GetGroupsDataRow(string stGroupName)
		{		
			CydaRel.RWSGroupsDataSet.GroupsDataTable ds = null;
			CydaRel.RWSGroupsDataSet _ds = null;
			
			OleDbConnection AccessConnection1 = new OleDbConnection(Utils.GetSQLConnString());
			AccessConnection1.Open();
			try
			{
				AccessConnection1.ChangeDatabase("rws");
				// OleDb binds parameters by position at each ?, not by the name passed to
				// AddWithValue.
				string stSQL ="Select * from Groups where Name=?";
				OleDbDataAdapter da = new OleDbDataAdapter(stSQL,AccessConnection1);
				// TrimEnd with an empty array strips trailing white space, so "Admin  " is
				// searched as "Admin".
				da.SelectCommand.Parameters.AddWithValue("@Name",stGroupName.TrimEnd(new char[0]));
				_ds = new CydaRel.RWSGroupsDataSet();
				da.Fill(_ds,"Groups");
			}
			finally
			{
				AccessConnection1.Close();
			}
			AccessConnection1 = null;
			ds= _ds.Groups;
			ds.CaseSensitive = false;
			// No match gives null; with several matches only the first filled row comes back.
			if (ds.Count<1)
				return null;
			else
				return (CydaRel.RWSGroupsDataSet.GroupsRow)ds.Rows[0];
		}
		
		public CydaRel.RWSGroupsDataSet.GroupsDataTable GetGroupsDataTable()
		{		
			CydaRel.RWSGroupsDataSet.GroupsDataTable ds;
			CydaRel.RWSGroupsDataSet _ds = null;
			
			OleDbConnection AccessConnection1 = new OleDbConnection(Utils.GetSQLConnString());
			AccessConnection1.Open();
			try
			{
				AccessConnection1.ChangeDatabase("rws");
				OleDbDataAdapter da = new OleDbDataAdapter("Select * from Groups order by Name",AccessConnection1);
				_ds = new CydaRel.RWSGroupsDataSet();
				da.Fill(_ds,"Groups");
			}
			finally
			{
				AccessConnection1.Close();
			}
			AccessConnection1 = null;
			// Copy detaches the table from the dataset, so the caller gets its own Name-sorted
			// table.
			ds= (CydaRel.RWSGroupsDataSet.GroupsDataTable)_ds.Groups.Copy();
			ds.CaseSensitive = false;
			return ds;
		}

		public void UpdateGroupsDataTable(CydaRel.RWSGroupsDataSet.GroupsDataTable gds)
		{
		}
	}
}
