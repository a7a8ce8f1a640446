using System;
using System.Text;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// The triggers of one group (the Triggers table), all or those of one service method: scripts
	/// the service runs before (Type 0), after (1) or instead of (2) the method.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GroupTriggers : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public GroupTriggers(Group group) : this(group, "")
		{
		}

		/// <summary>
		/// A null or empty method gives all triggers.
		/// </summary>
		public GroupTriggers(Group group, string stMethod)
		{
			m_Group = group;
			try
			{
				if (stMethod == null || stMethod.Length == 0)
					Fill(m_DataSet, "Triggers", group.Name, "Select * from Triggers order by Method, Type");
				else
					Fill(m_DataSet, "Triggers", group.Name, "Select * from Triggers where Method = ? order by Type", stMethod);
				foreach (RWSDataSet.TriggersRow row in m_DataSet.Triggers.Rows)
					m_List.Add(new GroupTrigger(this, row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		public GroupTrigger this[string stID]
		{
			get
			{
				foreach (GroupTrigger t in m_List)
					if (t.ID == stID.Trim())
						return t;
				return null;
			}
		}

		/// <summary>
		/// Returns the new trigger's ID, or "" on failure.
		/// </summary>
		public string Add(string stMethod, int iType, string stObject, string stLang, string stCode, bool bEnabled, string stInfo)
		{
			m_Error = new Error();
			try
			{
				RWSDataSet.TriggersRow row = (RWSDataSet.TriggersRow)m_DataSet.Triggers.NewRow();
				row.ID = Utils.GetNewGuid();
				row.Method = stMethod;
				row.Type = iType;
				row.Object = stObject;
				row.Lang = stLang;
				row.Code = stCode;
				row.Enabled = bEnabled ? 1 : 0;
				row.Info = stInfo;
				m_DataSet.Triggers.Rows.Add(row);
				m_List.Add(new GroupTrigger(this, row));
				Update(row);
				return m_Error.IsError ? "" : row.ID;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return "";
			}
		}

		public void Remove(string stID)
		{
			GroupTrigger t = this[stID];
			RemoveRow(t, t == null ? null : t.m_TriggersRow, m_Group, "Triggers");
			Update();
		}

		/// <summary>
		/// Saves the triggers and has the service read them again.
		/// </summary>
		internal void Update(params System.Data.DataRow[] rows)
		{
			try
			{
				Save(rows, m_Group.Name, "Triggers");
				Utils.RemoveTempFile(m_Group.Name + "_triggers");
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}

		/// <summary>
		/// Compiles the script as the service would for the method: "Ok", or what went wrong.
		/// </summary>
		public string Test(string stMethod, string stLang, string stCode)
		{
			ScriptHost host = new ScriptHost();
			host.Init(stMethod, stLang, stCode);
			return host.Test();
		}

		/// <summary>
		/// A script skeleton for the method: the XML that ScriptHost reads, holding a class with
		/// the static entry method named as the service method, taking the arguments the service
		/// passes to it (ByRef for those it reads back). Only VB scripts can be made; "" for
		/// another language.
		/// </summary>
		public string MakeScript(string stMethod, string stLang)
		{
			if (stLang != "vb")
				return "";
			string stArgs;
			switch (stMethod)
			{
				case "LogIn":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal UserPassword As String, "
						+ "ByVal UserNewPassword As String, ByVal SessionPassword As String, ByVal UseEncryption As Boolean, "
						+ "ByVal Lang As String, ByRef SessionID As String";
					break;
				case "LogOut":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal SessionPassword As String, "
						+ "ByVal SessionID As String, ByVal Lang As String, ByVal UseEncryption As Boolean";
					break;
				case "SendMessage":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal MessageName As String, "
						+ "ByVal Content As String, ByRef MessageID As String";
					break;
				case "GetMessageStatus":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal MessageName As String, "
						+ "ByVal MessageID As String, ByRef IsRead As Boolean, ByRef Answer As String";
					break;
				case "GetCommand":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal CommandName As String, "
						+ "ByRef CommandID As String, ByRef Content As String";
					break;
				case "GetProperty":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal PropertyName As String, "
						+ "ByVal FromPosition As Long, ByVal ToPosition As Long, ByRef Content As Byte()";
					break;
				case "GetPropertySize":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal PropertyName As String, "
						+ "ByRef Size As Long";
					break;
				case "SetProperty":
					stArgs = "ByVal GroupName As String, ByVal UserName As String, ByVal PropertyName As String, "
						+ "ByVal Content As Byte()";
					break;
				default:
					return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<script-host>\r\n");
			sb.Append("<references>\r\n");
			sb.Append("\t<reference name=\"System\" assembly=\"System.dll\" />\r\n");
			sb.Append("</references>\r\n");
			sb.Append("<script><![CDATA[\r\n");
			sb.Append("Imports System\r\n\r\n");
			sb.Append("Public Class Main\r\n");
			sb.Append("\tPublic Shared Sub " + stMethod + "(" + stArgs + ")\r\n");
			sb.Append("\tEnd Sub\r\n");
			sb.Append("End Class\r\n");
			sb.Append("]]></script>\r\n");
			sb.Append("</script-host>\r\n");
			return sb.ToString();
		}
	}
}
