/*
 * Wraps one row of a groups dataset and exposes its columns as COM-visible properties. Each setter
 * compares the new value with the stored one and only on a real change writes the row, calls
 * GroupChanged on the owning Groups collection and sets IsDirty so that Update will persist it.
 * Setters for fields that appear in the publish XML also call MakePublishInfo, which rebuilds that
 * XML from the already-updated row and writes the row to the database itself. Child collections
 * such as messages, commands, logs, properties, triggers and users are built as new objects on
 * every access. Error state is read through an Admin that is created lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Collections.Specialized;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// AutoDual exposes a dual interface, so COM clients can bind to these members both early and
	/// late.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Group : RWSBase
	{
		// data
		internal Admin						m_Admin   = null;
		/// <summary>
		/// Owning collection; it receives GroupChanged notifications and performs the database
		/// writes.
		/// </summary>
		internal Groups						m_Groups = null;
		/// <summary>
		/// Backing dataset row; every property reads from and writes to it directly.
		/// </summary>
		internal RWSGroupsDataSet.GroupsRow	m_GroupRow  = null;
		/// <summary>
		/// Set by any changed setter and by MakePublishInfo; nothing shown here resets it,
		/// including Update.
		/// </summary>
		public bool							IsDirty = false;

		// internal constructors
		internal Group(Admin admin, Groups groups, RWSGroupsDataSet.GroupsRow groupRow)
		{
			m_Admin  = admin;
			m_Groups = groups;
			m_GroupRow = groupRow;
		}

		[System.ComponentModel.DefaultValue("")]
		public string Name
		{
			// TrimEnd(null) strips trailing whitespace, so a stored "Sales   " reads as "Sales".
			get{ return m_GroupRow.Name.TrimEnd(null); }
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool IsActive
		{
			get{ 
				// Any stored value other than ACTIVE reads as false, not just INACTIVE.
				if(m_GroupRow.Active != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.Active!=iActive)
				{
					// The row must be written before MakePublishInfo runs, because that method
					// reads IsActive back from the row.
					m_GroupRow.Active = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					MakePublishInfo();
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue("")]
		public string ID
		{
			get{ return (m_GroupRow.ID.TrimEnd(null)); }
		}

		[System.ComponentModel.DefaultValue("")]
		public string Info
		{
			// A database null reads as "", so callers never see null.
			get{ if (m_GroupRow.IsInfoNull()) return ""; else return m_GroupRow.Info.TrimEnd(null); }
			set{ 
				// A null column always counts as changed, so assigning "" to a null Info still
				// writes "" and regenerates the publish XML.
				if(m_GroupRow.IsInfoNull() || m_GroupRow.Info.TrimEnd(null) != value)
				{
					m_GroupRow.Info = value;
					MakePublishInfo();
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}
          
		[System.ComponentModel.DefaultValue(false)]
		public bool IsEnableTriggers
		{
			get{ 
				if(m_GroupRow.EnableTriggers != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(iActive != m_GroupRow.EnableTriggers)
				{
					// This flag is not part of the publish XML, so the publish info is not rebuilt
					// here.
					m_GroupRow.EnableTriggers = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool IsEnableLog
		{
			get{ 
				if(m_GroupRow.EnableLog != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.EnableLog!=iActive)
				{
					m_GroupRow.EnableLog = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue("")]
		public string PublishInfo
		{
			get{
				// An empty or whitespace-only stored value triggers regeneration, so this getter
				// can write the row to the database as a side effect.
				if(m_GroupRow.PublishInfo.Trim()=="") {
					MakePublishInfo();
				}
				return m_GroupRow.PublishInfo.TrimEnd(null); 
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool IsOnlyEncrypt
		{
			get{ 
				if(m_GroupRow.OnlyEncrypt != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.OnlyEncrypt != iActive)
				{
					m_GroupRow.OnlyEncrypt = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					MakePublishInfo();
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue(-1)]
		public int SessionExpirySec
		{
			// The value is passed through unchecked; the default shown is -1.
			get{ return m_GroupRow.SessionExpirySec; }
			set{ 
				// The setter only notifies and marks the row dirty, because this value is not
				// included in the publish XML.
				if(m_GroupRow.SessionExpirySec!=value)
				{
					m_GroupRow.SessionExpirySec = value;
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool IsAnonymous
		{
			get{ 
				if(m_GroupRow.Anonymous != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.Anonymous!=iActive)
				{
					m_GroupRow.Anonymous = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					MakePublishInfo();
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}
          
		[System.ComponentModel.DefaultValue(false)]
		public bool IsPublish
		{
			get{ 
				if(m_GroupRow.Publish != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.Publish!=iActive)
				{
					// Turning publishing on or off changes the publish XML from a status-only
					// element to the full listing, so it is rebuilt here.
					m_GroupRow.Publish = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					MakePublishInfo();
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool IsExtError
		{
			get{ 
				if(m_GroupRow.ExtError != (int)ActiveFlag.ACTIVE)
					return false;
				return true;
			}
			set{ 
				int iActive = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
				if(m_GroupRow.ExtError!=iActive)
				{
					m_GroupRow.ExtError = (value ? (int)ActiveFlag.ACTIVE : (int)ActiveFlag.INACTIVE);
					m_Groups.GroupChanged(this);
					IsDirty = true;
				}
			}
		}

		void OnGroupChanged() 
		{ 
			// Notifies the owning collection only when one is attached.
			if(m_Groups!=null) 
				m_Groups.GroupChanged(this);
		}

		// update database
		public void Update()
		{
			// The write is skipped unless some change marked the row dirty.
			if(m_Groups!=null && IsDirty==true) 
				m_Groups.Update(m_GroupRow);
		}
		
		public Users GetUsers()
		{
			Users u = new Users(this);
			// The no-pattern overload returns null when constructing Users leaves an error; the
			// pattern overload below returns the object regardless.
			if (u.GetLastError().IsError == false)
				return u;
			return null;
		}
		public Users GetUsers(string stPattern)
		{
			Users u = new Users(this, stPattern);
			return u;
		}

		// fetches logs
		public Logs GetLogs(
			string			stUser,
			DateTime		dtFrom,
			DateTime		dtTo,
			int				iCode,
			int				iObjectType,
			string			stObject,
			string			stContains,
			string			stSort)
		{
			// booleans
			bool			bUserName = false;
			bool			bDateTime = false;
			bool			bCode     = false;
            bool bObject   = false;
            bool bContains = false;
            bool bObjectType = false;
			
			// flags
			if (((stUser!=null) && (stUser.Length!=0)))
				bUserName = true;
			// An empty or reversed range, such as dtFrom equal to dtTo, turns the date filter off
			// instead of matching nothing.
			if (dtFrom < dtTo)
				bDateTime = true;
			// A negative code such as -1 means no code filter; the object-type filter below
			// follows the same rule.
			if (iCode > -1)
				bCode = true;
			if (((stObject!=null) && (stObject.Length!=0)))
				bObject = true;
			if (((stContains!=null) && (stContains.Length!=0)))
				bContains = true;
			if (iObjectType > -1)
				bObjectType = true;

			// return result
			return new Logs(
				this, 
				// query
				bDateTime, dtFrom, dtTo,
				bUserName, stUser, 
				bCode, iCode, 
				bObjectType, iObjectType,
				bObject, stObject, 
				bContains, stContains,
				// sort
				stSort);
		}
		public Logs GetLogs(
			string			stUser)
		{
			bool			bUserName = false;
			// A null or empty name leaves the user filter off, so the result covers every log of
			// the group; the DateTime.Now arguments are ignored because the date flag is false.
			if (((stUser!=null) && (stUser.Length!=0)))
				bUserName = true;

			// all logs of the user, sorted by user name
			return new Logs(
				this,
				false, DateTime.Now, DateTime.Now,
				bUserName, stUser,
				false, 0,
				false, -1,
				false, "",
				false, "",
				"UserName");
		}

		#region User
		public User GetUser(string Name)
		{
			// Builds the whole user list on every call and then looks the name up through the
			// Users indexer.
			Users u = new Users(this);
			User ur = u[Name];
			return (ur);
		}
		#endregion

		#region Private
		// return active admin object - internal and single instance
		internal Admin GetAdmin()
		{ 
			// Created on first use and then reused by this group.
			if(m_Admin==null) 
				m_Admin = new Admin();
			return m_Admin; 
		}
		#endregion

		#region Properties
		public GroupMessages GroupMessages
		{
			// Each access builds a new collection object, so enumerating twice goes through two
			// separate instances.
			get{ return new GroupMessages(this); }
		}

		public GroupCommands GroupCommands
		{
			get{ return new GroupCommands(this); }
		}

		public GroupLogs GroupLogs
		{
			get{ return new GroupLogs(this); }
		}

		public GroupProperties GroupProperties
		{
			get{ return new GroupProperties(this); }
		}
		#endregion

		#region Last error
		public override Error GetLastError()
		{
			return GetAdmin().GetLastError();
		}
		#endregion

		#region Log
		//returns true if object of Type is in group log
		public bool IsLog(int Type, string Object)
		{
			GroupLogs Gl = new GroupLogs(this);		
			// Linear scan; Object is compared with ordinal, case-sensitive string equality, and
			// both Type and Object must match.
			foreach(GroupLog L in Gl)
			{
				if(L.Type == Type && L.Object == Object)
					return true;
			}
			return false;
		}
		//adds object to Group log
		public bool AddToLog(int Type, string Object, int Expired, bool OnError)
		{
			GroupLogs Gl = new GroupLogs(this);
			string ID = Gl.Add(Type, Object, Expired, OnError);
			// Gl.Add signals failure by returning an empty ID.
			if(ID.Length == 0) return false;
			return true;
		}
		//removes object from group log, returns true on success
		public bool RemoveFromLog(int Type, string Object)
		{
			GroupLogs Gl = new GroupLogs(this);
			string ID = "";
			// Only the first entry matching both Type and Object is found, so duplicates stay in
			// the log.
			foreach(GroupLog L in Gl)
			{
				if(L.Type == Type && L.Object == Object)
				{
					ID = L.ID;
					break;
				}
			}
			if(ID.Length != 0)
			{
				Gl.Remove(ID);
				return true;
			}
			return false;
		}
		//returns GroupLogs of same type
		public GroupLogs GetGroupLogs(int Type)
		{
			return new GroupLogs(this, Type);
		}
		#endregion

		#region Triggers
		public GroupTriggers GroupTriggers
		{
			get{ return new GroupTriggers(this); }
		}
		public GroupTriggers GetGroupTriggers(string Method)
		{
			return new GroupTriggers(this, Method);
		}
		#endregion

		//removes all Logs, Messages, Commands and Properties of user
		public void CleanUser(string Name)
		{
			// A null or empty Name disables the user filter in GetLogs, so RemoveAll here would
			// clear every log of the group.
			Logs Ls = this.GetLogs(Name);
			Ls.RemoveAll();
			Messages Ms;
			// Per-user messages and commands are removed for each group message and each group
			// command in turn.
			foreach(GroupMessage M in GroupMessages)
			{
				Ms = M.GetMessagesOfUser(Name);
				Ms.RemoveAll();
			}
			Commands Cs;
			foreach(GroupCommand C in GroupCommands)
			{
				Cs = C.GetCommandsOfUser(Name);
				Cs.RemoveAll();
			}
			foreach(GroupProperty P in GroupProperties)
				P.DeleteOfUser(Name);
			
		}

		//generetes and stores a new publish xml
		public string MakePublishInfo()
		{
			try
			{
				StringWriter SW = new StringWriter();
				XmlTextWriter XTW = new XmlTextWriter(SW);
				XTW.WriteStartElement("rws");
				// An unpublished group yields only the root element, for example <rws
				// status="Service not published" />.
				if(!IsPublish)
				{
					XTW.WriteAttributeString("status", "Service not published");
				}
				else
				{
					XTW.WriteAttributeString("status", "Service published");
					// Reads m_Admin directly, not through GetAdmin, so this branch needs the Admin
					// passed to the constructor.
					XTW.WriteAttributeString("version", m_Admin.Version);
					XTW.WriteAttributeString("name", this.Name);
					XTW.WriteAttributeString("info", this.Info);
					XTW.WriteAttributeString("active", this.IsActive ? "true" : "false");
					XTW.WriteAttributeString("anonymous", this.IsAnonymous ? "true" : "false");
					XTW.WriteAttributeString("onlyencrypt", this.IsOnlyEncrypt ? "true" : "false");
					XTW.WriteStartElement("messages");
					foreach(GroupMessage Gm in GroupMessages)
					{
						// Only items flagged for publishing are listed; MakePublishInfoExt lists
						// every item.
						if(Gm.IsPublish)
						{
							XTW.WriteStartElement("message");
							XTW.WriteAttributeString("name", Gm.Name);
							XTW.WriteAttributeString("info", Gm.Info);
							XTW.WriteEndElement();
						}
					}
					XTW.WriteEndElement();
					XTW.WriteStartElement("commands");
					foreach(GroupCommand Gc in GroupCommands)
					{
						if(Gc.IsPublish)
						{
							XTW.WriteStartElement("command");
							XTW.WriteAttributeString("name", Gc.Name);
							XTW.WriteAttributeString("info", Gc.Info);
							XTW.WriteEndElement();
						}
					}
					XTW.WriteEndElement();
					XTW.WriteStartElement("properties");
					foreach(GroupProperty Gp in GroupProperties)
					{
						if(Gp.IsPublish)
						{
							XTW.WriteStartElement("property");
							XTW.WriteAttributeString("name", Gp.Name);
							XTW.WriteAttributeString("info", Gp.Info);
							XTW.WriteEndElement();
						}
					}
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				// The writer is closed before SW.ToString() so that all buffered XML is flushed
				// into the string.
				XTW.Close();
				SW.Close();
				string pi = SW.ToString();
				// Stores the XML, notifies, marks the row dirty and then writes it at once, so
				// every setter that calls this method also saves the row.
				m_GroupRow.PublishInfo = pi;
				m_Groups.GroupChanged(this);
				IsDirty = true;
				m_Groups.Update(m_GroupRow);
				// Calls Utils.RemoveTempFile with "publish" after each regeneration.
				Utils.RemoveTempFile("publish");
				return pi;
			}
			catch(Exception E)
			{
				// Any failure while writing or saving is passed to ThrowRWSException; if that
				// returns without throwing, the method returns null.
				m_Admin.ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, E);
			}
			return null;
		}
		string GetLogType(int i)
		{
			// Maps log type codes to names, with -1 as "All"; for example 3 gives "Command" and an
			// unlisted code such as 7 gives "7".
			ListDictionary ltypes = new ListDictionary();
			ltypes.Add("All", -1);
			ltypes.Add("Service", 1);
			ltypes.Add("Message", 2);
			ltypes.Add("Command", 3);
			ltypes.Add("Property", 4);
			ltypes.Add("User", 5);

			foreach(DictionaryEntry de in ltypes)
			{
				if((int)de.Value == i) return (string)de.Key;
			}

			return i.ToString();

		}
		//generetes xml for external publishing
		public string MakePublishInfoExt()
		{
			try
			{
				StringWriter SW = new StringWriter();
				XmlTextWriter XTW = new XmlTextWriter(SW);
				XTW.WriteStartElement("rws");
				// Unlike MakePublishInfo, the full description is written whether or not the group
				// is published; only the status text differs.
				if(IsPublish)
				{
					XTW.WriteAttributeString("status", "Service published");
				}
				else
				{
					XTW.WriteAttributeString("status", "Service not published");
				}
				XTW.WriteAttributeString("version", m_Admin.Version);
				XTW.WriteAttributeString("name", this.Name);
				XTW.WriteAttributeString("info", this.Info);
				XTW.WriteAttributeString("active", this.IsActive ? "true" : "false");
				XTW.WriteAttributeString("anonymous", this.IsAnonymous ? "true" : "false");
				XTW.WriteAttributeString("onlyencrypt", this.IsOnlyEncrypt ? "true" : "false");
				XTW.WriteStartElement("messages");
				foreach(GroupMessage Gm in GroupMessages)
				{
					XTW.WriteStartElement("message");
					XTW.WriteAttributeString("name", Gm.Name);
					XTW.WriteAttributeString("info", Gm.Info);
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteStartElement("commands");
				foreach(GroupCommand Gc in GroupCommands)
				{
					XTW.WriteStartElement("command");
					XTW.WriteAttributeString("name", Gc.Name);
					XTW.WriteAttributeString("info", Gc.Info);
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteStartElement("properties");
				foreach(GroupProperty Gp in GroupProperties)
				{
					XTW.WriteStartElement("property");
					XTW.WriteAttributeString("name", Gp.Name);
					XTW.WriteAttributeString("info", Gp.Info);
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteStartElement("logs");
				foreach(GroupLog Gl in GroupLogs)
				{
					XTW.WriteStartElement("log");
					XTW.WriteAttributeString("object", Gl.Object);
					// Numeric log types are written through GetLogType so that known codes appear
					// as names.
					XTW.WriteAttributeString("type", GetLogType(Gl.Type));
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteStartElement("triggers");
				foreach(GroupTrigger Gt in GroupTriggers)
				{
					XTW.WriteStartElement("trigger");
					XTW.WriteAttributeString("object", Gt.Object);
                    // Trigger types 0, 1 and 2 become "Pre", "Post" and "Subst"; any other value
                    // is written as its number.
                    XTW.WriteAttributeString("type", Gt.Type == 0 ? "Pre" : Gt.Type == 1 ? "Post" : Gt.Type == 2 ? "Subst" : Gt.Type.ToString());
                    XTW.WriteAttributeString("method", Gt.Method);
					XTW.WriteAttributeString("id", Gt.ID);
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteStartElement("users");
				// The "*" pattern is passed to Users to select the users listed here.
				foreach(User U in GetUsers("*"))
				{
					XTW.WriteStartElement("user");
					XTW.WriteAttributeString("name", U.Name);
					// bool.ToString() writes "True"/"False", unlike the lowercase "true"/"false"
					// used for the group flags above.
					XTW.WriteAttributeString("enabled", U.IsEnabled.ToString());							
					XTW.WriteEndElement();
				}
				XTW.WriteEndElement();
				XTW.WriteEndElement();

				XTW.Close();
				SW.Close();
				// The export string is captured before MakePublishInfo runs, so regeneration does
				// not change the returned value.
				string pi = SW.ToString();
				// Regenerating the internal publish XML here stores it and calls
				// m_Groups.Update(), so every export also writes the row to the database.
				MakePublishInfo();
				return pi;
			}
			catch(Exception E)
			{
				// Errors are handled as in MakePublishInfo, with null returned if
				// ThrowRWSException does not throw.
				m_Admin.ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, E);
			}
			return null;
		}
	}
}
