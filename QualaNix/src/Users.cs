using System;
using System.Text;
using System.Text.RegularExpressions;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// The users of one group, sorted by name, all of them or those whose name matches a
	/// pattern.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Users : RWSCollection
	{
		internal Group m_Group = null;
		internal RWSDataSet m_DataSet = new RWSDataSet();

		public Users(Group group) : this(group, "*")
		{
		}

		/// <summary>
		/// The pattern matches the whole name without case: "*" is any text, "?" one character,
		/// and "[0-9]" or "[a-f]" one character of the set; "a*" gives the names starting with a.
		/// </summary>
		public Users(Group group, string stPattern)
		{
			m_Group = group;
			try
			{
				Fill(m_DataSet, "Users", group.Name, "Select * from Users order by Name");
				Regex re = new Regex("^" + PatternToRegex(stPattern) + "$", RegexOptions.IgnoreCase);
				foreach (RWSDataSet.UsersRow row in m_DataSet.Users.Rows)
					if (re.IsMatch(row.Name.TrimEnd()))
						m_List.Add(new User(this, row));
			}
			catch (Exception e)
			{
				Fail(group.GetAdmin(), e);
			}
		}

		private static string PatternToRegex(string stPattern)
		{
			StringBuilder sb = new StringBuilder();
			bool bInSet = false;
			foreach (char c in (stPattern == null ? "*" : stPattern.Trim()))
			{
				if (bInSet)
				{
					sb.Append(c == ']' || c == '-' || c == '^' ? c.ToString() : Regex.Escape(c.ToString()));
					bInSet = (c != ']');
				}
				else if (c == '[')
				{
					sb.Append(c);
					bInSet = true;
				}
				else if (c == '*')
					sb.Append(".*");
				else if (c == '?')
					sb.Append('.');
				else
					sb.Append(Regex.Escape(c.ToString()));
			}
			return sb.ToString();
		}

		public User this[string stName]
		{
			get
			{
				foreach (User u in m_List)
					if (String.Compare(u.Name, stName.Trim(), true) == 0)
						return u;
				return null;
			}
		}

		/// <summary>
		/// PassHash is the password's hash code, as RWS.LogIn compares it. Returns the new user,
		/// or null on failure.
		/// </summary>
		public User Add(string stName, string stPassword, bool bEnabled, bool bIsLog, string stInfo)
		{
			m_Error = new Error();
			try
			{
				RWSDataSet.UsersRow row = (RWSDataSet.UsersRow)m_DataSet.Users.NewRow();
				row.ID = Pelnemex.Utils.Utils.GetNewGuid();
				row.Name = stName.Trim();
				row.PassHash = stPassword.GetHashCode();
				row.Enabled = bEnabled ? 1 : 0;
				row.Info = stInfo;
				m_DataSet.Users.Rows.Add(row);
				User u = new User(this, row);
				m_List.Add(u);
				Update(row);
				SetLogUser(u.Name, bIsLog);
				return u;
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
				return null;
			}
		}

		public void Remove(string stName)
		{
			User u = this[stName];
			RemoveRow(u, u == null ? null : u.m_UserRow, m_Group, "Users");
		}

		/// <summary>
		/// A user's Update saves its own row, when it was changed.
		/// </summary>
		internal void UserChanged(User u)
		{
		}

		/// <summary>
		/// A user is logged when the group's log settings hold an entry of type 5 for the name.
		/// </summary>
		internal bool IsLogUser(string stName)
		{
			return m_Group.IsLog(5, stName);
		}

		internal void SetLogUser(string stName, bool bLog)
		{
			if (bLog && !IsLogUser(stName))
				m_Group.AddToLog(5, stName, 0, false);
			else if (!bLog)
				m_Group.RemoveFromLog(5, stName);
		}

		internal void Update(params System.Data.DataRow[] rows)
		{
			try
			{
				Save(rows, m_Group.Name, "Users");
			}
			catch (Exception e)
			{
				Fail(m_Group.GetAdmin(), e);
			}
		}
	}
}
