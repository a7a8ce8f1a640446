/*
 * Wraps one command row of the group's dataset as a COM-visible object whose setters write into
 * the row and set a dirty flag only when the stored value actually changes; Update then hands the
 * row to the parent GroupCommands. The GetCommands family turns optional arguments into flag/value
 * pairs for a Commands query over the same group and command. Add and DeleteOfUser go straight to
 * the database over OleDb, switching to the database named after the group and working on the
 * table cmd_ plus this command's name. GetLogs builds a Logs query filtered on this command's
 * name.
 */
using System;
using System.Runtime.InteropServices;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]	

	public class GroupCommand : RWSBase
	{
		/// <summary>
		/// Parent collection; IsLog, GetLastError, Update and every GetGroup call go through it.
		/// </summary>
		internal GroupCommands m_GroupCommands = null;
		/// <summary>
		/// Backing row; setters change it in memory, and nothing reaches the database until Update.
		/// </summary>
		internal RWSDataSet.CommandsRow m_CommandsRow = null;

		/// <summary>
		/// Set by the row-backed setters on a real change and cleared by Update after saving; IsLog
		/// writes through the parent at once and never touches it.
		/// </summary>
		private bool m_IsDirty = false;

		internal GroupCommand(GroupCommands groupCommands, RWSDataSet.CommandsRow commandsRow)
		{
            m_GroupCommands = groupCommands;
			m_CommandsRow = commandsRow;
		}

		public bool IsDirty  
		{
			get {return m_IsDirty;} 
		}

		/// <summary>
		/// Add reads this: a value above zero purges rows whose Expired time has passed, and any
		/// nonzero value sets Expired on new rows, e.g. 60 gives a row written at 10:00:00 an
		/// Expired of 10:01:00.
		/// </summary>
		public int DelayRemovalSeconds 
		{
			get 
			{
				return m_CommandsRow.DelayRemovalSeconds; 
			}
			set 
			{
				if(m_CommandsRow.DelayRemovalSeconds != value)
				{
					m_CommandsRow.DelayRemovalSeconds = value; 
					m_IsDirty = true;
				}
			}
		}

		public bool Enabled
		{
			get 
			{
				// Stored as an int, so only exactly 1 reads as true; a stored 2 reads false, and
				// setting false then writes 0 and marks the row dirty.
				if (m_CommandsRow.Enabled != 1)
					return false;
				else 
					return true;
			}
			set 
			{
				int i = value ? 1 : 0;
				if(m_CommandsRow.Enabled != i)
				{
					m_CommandsRow.Enabled = i; 
					m_IsDirty = true;
				}
			}
		}

		public string ID   
		{
            // TrimEnd strips trailing whitespace from the stored value, so callers never see
            // padding.
            get { return m_CommandsRow.ID.TrimEnd();} 
		}

		public string Info   
		{
			get 
			{
				// A database NULL reads as an empty string.
				if (m_CommandsRow.IsInfoNull())
					return "";
				else
					return m_CommandsRow.Info.TrimEnd();
			}
			set 
			{
				// Compares against the trimmed stored text, so a row holding "abc  " set to "abc"
				// stays clean; setting null on a NULL row is no change, while setting "" on a NULL
				// row stores "" and marks dirty.
				bool b = false;
				if(m_CommandsRow.IsInfoNull() && value != null)
					b = true;
				else if(!m_CommandsRow.IsInfoNull() && m_CommandsRow.Info.TrimEnd() != value)
					b = true;
				if(b)
				{
					m_CommandsRow.Info = value;
					m_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Add keeps at most this many rows per user in the command table; zero or less turns the
		/// limit off.
		/// </summary>
		public int MaxCountOfUser 
		{
			get {return m_CommandsRow.MaxCountOfUser;} 
			set 
			{
				if(m_CommandsRow.MaxCountOfUser != value)
				{
					m_CommandsRow.MaxCountOfUser = value; 
					m_IsDirty = true;
				}
			}
		}

		public string Name
		{
			get {return m_CommandsRow.Name.TrimEnd();}        
		}

		public bool IsPublish 
		{
			get 
			{
				if (m_CommandsRow.Publish != 1)
					return false;
				else
					return true;
			}
			set 
			{
				int i = value ? 1 : 0;
				if(m_CommandsRow.Publish != i)
				{
					m_CommandsRow.Publish = i; 
					m_IsDirty = true;
				}
			}
		}
        
		public bool IsLog
		{
			// Log state lives in the parent, keyed by the trimmed command name, so it is saved
			// outside Update.
			get {return m_GroupCommands.IsLog(m_CommandsRow.Name.TrimEnd());} 
			set 
			{
				m_GroupCommands.SetLog(m_CommandsRow.Name.TrimEnd(), value);
			}
		}

		public override Error GetLastError()
		{
			return m_GroupCommands.GetLastError();
		}

		/// <summary>
		/// Saving goes through the parent collection, which writes this command's row alone.
		/// </summary>
		public void Update()
		{
			// With no parent or no change this does nothing; the flag is cleared only after the
			// parent's Update returns, so if that throws, the row stays dirty.
			if(m_GroupCommands!=null && this.IsDirty)
			{
				m_GroupCommands.Update(m_CommandsRow);
				m_IsDirty = false;
			}
		}

		/// <summary>
		/// Each filter is enabled only when its argument is usable: a non-empty string, or a range
		/// whose From is strictly earlier than To (equal dates disable it). dtNull fills the date
		/// slots whose flag stays false.
		/// </summary>
		public Commands GetCommands(string stUser, 
									string stContains, 
									DateTime dtWrittenFrom, DateTime dtWrittenTo, 
									bool bIsExpiredNull,
									DateTime dtExpiredFrom, DateTime dtExpiredTo, 
									bool bIsSentNull,
									DateTime dtSentFrom, DateTime dtSentTo,
									string stSort)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(stUser != null && stUser.Length != 0)
			{
				bUser = true;
				stUserWhere = stUser;
			}
			if(stContains != null && stContains.Length != 0)
			{
				bContains = true;
				stContainsWhere = stContains;
			}
			if(dtWrittenFrom < dtWrittenTo)
			{
				bIsWritten = true;
				dtWrittenFromWhere = dtWrittenFrom;
				dtWrittenToWhere = dtWrittenTo;
			}
			// The null flag wins: when bIsExpiredNull is true the expiry range is not looked at,
			// so at most one of the two expiry flags is set.
			if(bIsExpiredNull) 
				bIsExpired = true;
			else if(dtExpiredFrom < dtExpiredTo)
			{
				bIsExpiredFrom = true;
				dtExpiredFromWhere = dtExpiredFrom;
				dtExpiredToWhere = dtExpiredTo;
			}						
			// Same precedence as the expiry filter, for the sent time.
			if(bIsSentNull) 
				bIsSent = true;
			else if(dtSentFrom < dtSentTo)
			{
				bIsSentFrom = true;
				dtSentFromWhere = dtSentFrom;
				dtSentToWhere = dtSentTo;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// User, contains and written-range rules match the long overload; there are no expiry or
		/// sent ranges here, and the two booleans pass straight through as flags.
		/// </summary>
		public Commands GetCommands(string stUser, 
			string stContains, 
			DateTime dtWrittenFrom, DateTime dtWrittenTo, 
			bool bIsExpired, bool bIsSent, string stSort)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			// Its two flags go to the short Commands constructor.
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpiredFrom = false;
			bool bIsSentFrom = false;
			string stSortWhere = "";
			if(stUser != null && stUser.Length != 0)
			{
				bUser = true;
				stUserWhere = stUser;
			}
			if(stContains != null && stContains.Length != 0)
			{
				bContains = true;
				stContainsWhere = stContains;
			}
			if(dtWrittenFrom < dtWrittenTo)
			{
				bIsWritten = true;
				dtWrittenFromWhere = dtWrittenFrom;
				dtWrittenToWhere = dtWrittenTo;
			}
			if (bIsExpired)
				bIsExpiredFrom = true;
			if(bIsSent)
				bIsSentFrom = true;
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpiredFrom, bIsSentFrom, stSortWhere);
		}

		/// <summary>
		/// Every filter is off.
		/// </summary>
		public Commands GetCommands()
		{
			DateTime dtNull = DateTime.Now;
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				false, "",
				false, "",
				false, dtNull, dtNull,
				false, false, "");
		}

		/// <summary>
		/// Only the user filter can be set; a null or empty name yields the same query as
		/// GetCommands().
		/// </summary>
		public Commands GetCommandsOfUser(string stUser)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(stUser != null && stUser.Length != 0)
			{
				bUser = true;
				stUserWhere = stUser;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// Only the written range is set, and only when dtFrom is strictly earlier than dtTo.
		/// </summary>
		public Commands GetCommandsDateWritten(DateTime dtFrom,  DateTime dtTo)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(dtFrom < dtTo)
			{
				bIsWritten = true;
				dtWrittenFromWhere = dtFrom;
				dtWrittenToWhere = dtTo;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// Only the expiry range flag can be set; the flag for null expiry stays false.
		/// </summary>
		public Commands GetCommandsDateExpired(DateTime dtFrom,  DateTime dtTo)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(dtFrom < dtTo)
			{
				bIsExpiredFrom = true;
				dtExpiredFromWhere = dtFrom;
				dtExpiredToWhere = dtTo;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// Only the sent range flag can be set; the flag for null sent time stays false.
		/// </summary>
		public Commands GetCommandsDateSent(DateTime dtFrom,  DateTime dtTo)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(dtFrom < dtTo)
			{
				bIsSentFrom = true;
				dtSentFromWhere = dtFrom;
				dtSentToWhere = dtTo;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// Only the contains filter is set, and only for a non-empty string.
		/// </summary>
		public Commands GetCommandsContains(string stContains)
		{
			DateTime dtNull = DateTime.Now;
			bool bUser = false;
			string stUserWhere = "";
			bool bContains = false;
			string stContainsWhere = "";
			bool bIsWritten = false;
			DateTime dtWrittenFromWhere = dtNull;
			DateTime dtWrittenToWhere = dtNull;
			bool bIsExpired = false;
			bool bIsExpiredFrom = false;
			DateTime dtExpiredFromWhere = dtNull;
			DateTime dtExpiredToWhere = dtNull;
			bool bIsSent = false;
			bool bIsSentFrom = false;
			DateTime dtSentFromWhere = dtNull;
			DateTime dtSentToWhere = dtNull;
			string stSortWhere = "";
			if(stContains != null && stContains.Length != 0)
			{
				bContains = true;
				stContainsWhere = stContains;
			}
			return new Commands(
				this.m_GroupCommands.GetGroup(),
				this,
				bUser, stUserWhere,
				bContains, stContainsWhere,
				bIsWritten, dtWrittenFromWhere, dtWrittenToWhere, 
				bIsExpired, bIsExpiredFrom, dtExpiredFromWhere, dtExpiredToWhere, 
				bIsSent, bIsSentFrom, dtSentFromWhere, dtSentToWhere, 
				stSortWhere);
		}

		/// <summary>
		/// A null user throws before any database work, since its Name is read here.
		/// </summary>
		public string Add(User user, string stContent)
		{
			return Add(user.Name, stContent);
		}

		/// <summary>
		/// Opens its own connection, purges expired rows, trims this user's rows to the limit, then
		/// inserts one new row and returns its generated ID. On failure the exception goes to the
		/// admin's ThrowRWSException, and an empty ID comes back if that call returns.
		/// </summary>
		public string Add(string stUser, string stContent)
		{
			string stID = "";
			System.Data.OleDb.OleDbConnection cn = null;
			try 
			{
				cn = new System.Data.OleDb.OleDbConnection(Utils.GetSQLConnString());
				System.Data.OleDb.OleDbCommand cm = new System.Data.OleDb.OleDbCommand();
				cm.Connection = cn;
				cn.Open();
				cn.ChangeDatabase(this.m_GroupCommands.GetGroup().Name); 
				// Deletes expired rows for all users, not just this one; dates use CONVERT style
				// 120 (yyyy-mm-dd hh:mi:ss), and rows with NULL Expired never match the
				// comparison.
				if(this.m_CommandsRow.DelayRemovalSeconds > 0)
				{
					DateTime dtRemove = DateTime.Now;
					string stSql = String.Format(
						"DELETE FROM cmd_{0} WHERE Expired < CONVERT(DATETIME, '{1}', 120)",
						this.m_CommandsRow.Name.TrimEnd(),
						dtRemove.ToString("yyyy-MM-dd HH:mm:ss"));
					cm.CommandText = stSql;
					cm.ExecuteNonQuery();
				}
				// Makes room before the insert: e.g. with a limit of 3 and 5 stored rows, the rows
				// are loaded newest first, indexes 2 to 4 are deleted, and the two newest plus the
				// new row leave exactly 3.
				if(this.m_CommandsRow.MaxCountOfUser > 0)
				{
					string stSql = String.Format(
						"SELECT Count(*) FROM cmd_{0} WHERE UserName = ?", 
						this.m_CommandsRow.Name.TrimEnd());
					cm.CommandText = stSql;
					cm.Parameters.Clear();
					// The user name is trimmed here and in the insert, so counting and storing use
					// the same key.
					cm.Parameters.AddWithValue("UserName", stUser.Trim());
					
					int iCount = (int)cm.ExecuteScalar();
					if(this.m_CommandsRow.MaxCountOfUser <= iCount)
					{
						string stFill = "Select * from cmd_" 
							+ this.m_CommandsRow.Name.TrimEnd()
							+ " where UserName = ? order by Written desc";
						System.Data.OleDb.OleDbDataAdapter da = 
							new System.Data.OleDb.OleDbDataAdapter(stFill, cn);
						da.SelectCommand.Parameters.AddWithValue("UserName", stUser.Trim());
						RWSDataSet ds = new RWSDataSet();
						// The command builder derives the DELETE that da.Update runs from the
						// select, so the select must return the table's key columns.
						System.Data.OleDb.OleDbCommandBuilder cb = 
							new System.Data.OleDb.OleDbCommandBuilder(da);
        				da.Fill(ds, "Command");
                            
						// Starting at MaxCountOfUser - 1 leaves one slot free for the row inserted
						// below.
						for(int i = this.m_CommandsRow.MaxCountOfUser - 1; i < ds.Command.Count; i ++)
						{
							ds.Command.Rows[i].Delete();
						}

						da.Update(ds, "Command");
					}
				}
				// This generated ID is both the new row's key and the method's return value.
				stID = Utils.GetNewGuid();
				DateTime dtWritten = System.DateTime.Now;
				// With DelayRemovalSeconds at zero Expired is stored as NULL, and the purge above
				// never removes such rows.
				bool bNoExpired = true;
				DateTime dtExpired = dtWritten;
				if(this.DelayRemovalSeconds != 0)
				{
					bNoExpired = false;
					dtExpired = dtExpired.AddSeconds( this.DelayRemovalSeconds );
				}

				// OleDb binds ? placeholders by position, not by name, so the AddWithValue calls
				// below must stay in the same order as the column list.
				string stSql2 =String.Format(
					"INSERT cmd_{0} (ID, UserName, Content, Written, Expired, Sent) \n"
					+ "VALUES (?, ?, ?, CONVERT(DATETIME, ?, 120), CONVERT(DATETIME, ?, 120), NULL)",
					this.Name);

				cm.CommandText = stSql2;
				cm.Parameters.Clear();
				cm.Parameters.AddWithValue("ID", stID);
				cm.Parameters.AddWithValue("UserName", stUser.Trim());
				// A null content is stored as an empty string.
				cm.Parameters.AddWithValue("Content", stContent == null ? "" : stContent);
				cm.Parameters.AddWithValue("Written", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				cm.Parameters.AddWithValue("Expired", 
					(bNoExpired == true ? (object)DBNull.Value : dtExpired.ToString("yyyy-MM-dd HH:mm:ss")));
				cm.ExecuteNonQuery();
				cn.Close();
				cn = null;
			} 
			catch (Exception e) 
			{
				// The exception is passed on with the network error code.
				this.m_GroupCommands.GetGroup().GetAdmin().ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return "";
			} 
			finally
			{
				// Set to null after a clean close, so only a failed call closes it here.
				if(cn != null)
					cn.Close();
			}
			return stID;
		}

		/// <summary>
		/// A null user throws here, before the try block.
		/// </summary>
		public bool DeleteOfUser(User user)
		{
			return DeleteOfUser(user.Name);
		}

		/// <summary>
		/// Removes every row of one user from this command's table, using its own connection;
		/// returns true on success and false if the admin's ThrowRWSException returns instead of
		/// throwing.
		/// </summary>
		public bool DeleteOfUser(string userName)
		{
			System.Data.OleDb.OleDbConnection cn = null;
			try 
			{
				cn = new System.Data.OleDb.OleDbConnection(Utils.GetSQLConnString());
				System.Data.OleDb.OleDbCommand cm = new System.Data.OleDb.OleDbCommand();
				cm.Connection = cn;
				cn.Open();
				cn.ChangeDatabase(this.m_GroupCommands.GetGroup().Name); 
				string stSql3 = String.Format(
					"DELETE FROM cmd_{0} WHERE UserName=?", this.Name);
				cm.CommandText = stSql3;
				// A null name is matched as an empty string.
				cm.Parameters.AddWithValue("UserName", userName == null ? "" : userName);
				cm.ExecuteNonQuery();
				cn.Close();
				cn = null;
				return true;
			} 
			catch (Exception e) 
			{
				this.m_GroupCommands.GetGroup().GetAdmin().ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return false;
			}
			finally
			{
				if(cn != null)
					cn.Close();
			}
		}

		/// <summary>
		/// Builds a Logs query for the group with most filters off; two flag pairs are on, one with
		/// the value 3 and one with this command's name, and the result is sorted by the DateTime
		/// column.
		/// </summary>
		public Logs GetLogs()
		{
			DateTime dtNull = DateTime.Now;
			return new Logs(
				this.m_GroupCommands.GetGroup(),
				false, dtNull, dtNull,
				false, "",
				false, 0,
				true, 3,
				true, this.Name,
				false, "",
				"DateTime");
		}
	
		
	}
}
