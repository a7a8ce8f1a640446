/*
 * Wraps one typed Users row as a COM-visible user, trimming trailing white space from its text
 * fields. Each setter compares with the row first. Only on a real change does it write the row,
 * report to the owning Users collection and set IsDirty. Update sends the row back through that
 * collection only when IsDirty is set.
 */
using System;
using System.ComponentModel;

using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// Summary description for User.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class User : RWSBase
	{
		internal CydaRel.RWSDataSet.UsersRow m_UserRow = null;
		internal Users m_Users = null;
		internal bool IsDirty=false;

		internal User(Users users, CydaRel.RWSDataSet.UsersRow userRow)
		{
			m_UserRow = userRow;
			m_Users = users;
		}
		[DefaultValue("")]
		public string Name 
		{
			get { return m_UserRow.Name.TrimEnd(new char[0]); }
		}

		[DefaultValue("")]
		public string ID  
		{
			get { return m_UserRow.ID.TrimEnd(new char[0]); }
		}

		[DefaultValue(0)]
		public long PassHash 
		{
			get { return m_UserRow.PassHash;}
		}

		[DefaultValue("")]
		public string Password 
		{
			set 
			{
				// PassHash keeps only the string's GetHashCode value, not the text, so setting the
				// same password again changes nothing.
				int v = value.GetHashCode();
				if (v!=m_UserRow.PassHash)
				{
					m_UserRow.PassHash = v;
					m_Users.UserChanged(this);
					IsDirty=true;
				}
			}
		}
		[DefaultValue(true)]
		public bool IsEnabled
		{
			get
			{
				// Enabled is an integer: only 1 reads as true.
				if (m_UserRow.Enabled==1)
					return true;
				else
					return false;
			}
			set 
			{
				int iEnabled = value ? 1 : 0;
				if (iEnabled!=m_UserRow.Enabled)
				{
					m_UserRow.Enabled = iEnabled;
					m_Users.UserChanged(this);
					IsDirty=true;
				}
			}
		}
		[DefaultValue("")]
		public string Info 
		{
			get 
			{
				if (m_UserRow.IsInfoNull())
				{
					return "";
				}
				return m_UserRow.Info.TrimEnd(new char[0]);
			}
			set
			{
				bool bCondition=false;
				// A null stored value changes only for non-null input. Otherwise the trimmed text
				// is compared, so a stored "abc  " and a given "abc" count as unchanged.
				if (m_UserRow.IsInfoNull() && value!=null)
				{
					bCondition = true;
				}
				else if (!m_UserRow.IsInfoNull() && m_UserRow.Info.TrimEnd(new char[0])!=value) 
				{
					bCondition = true;
				}
				if (bCondition)
				{
					m_UserRow.Info = value;
					m_Users.UserChanged(this);
					IsDirty=true;
				}
			}
		}

		[DefaultValue(false)]
		public bool IsLog
		{
			get
			{
				// Log membership lives in the Users collection under the trimmed name, and setting
				// it does not set IsDirty.
				return m_Users.IsLogUser(m_UserRow.Name.TrimEnd(new char[0]));
			}
			set 
			{
				m_Users.SetLogUser(m_UserRow.Name.TrimEnd(new char[0]),value);
			}
		}



		public void Update()
		{
			if(m_Users==null || IsDirty==false)
			{
				return;
			}
			m_Users.Update(m_UserRow);
		}
	}
}
