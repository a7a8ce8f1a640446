/*
 * Administers a service whose folder path is held in the ServicePath value under
 * HKLM\Software\RWS. It creates an RSA key pair and keeps it in that folder's Web.config, and it
 * reads and writes other appSettings entries there and in the registry. It also walks a Groups
 * tree by name, down to users, messages, commands, properties, triggers and logs. Most failures go
 * through ThrowRWSException, which stores a code and text for LastErrorCode, LastErrorInfo,
 * LastErrorInfoExt and GetLastError, and throws only while UseException is true.
 */
using System;
using System.Xml;
using System.Data;
using System.Security.Principal;
using Microsoft.Win32;
using CydaRel;
using Pelnemex.Utils;

namespace QualaNix
{
	/// <summary>
	/// AutoDual together with ComVisible gives COM clients a dual interface that is generated from
	/// this class's public member layout, so adding, removing or reordering public members changes
	/// what those clients bind to.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Admin : RWSBase
	{
		// data
		private WindowsIdentity			m_objWI						=	null;
		/// <summary>
		/// Set once in the constructor and never refreshed, so it reflects the token the process
		/// had when the instance was created.
		/// </summary>
		private bool					m_bAdmin					=	false;					// false
		/// <summary>
		/// While true, every recorded error also throws RWSException. While false, the failing
		/// member records the error and then returns null, "" or false.
		/// </summary>
		private bool					m_bUseException				=	true;					// true
		/// <summary>
		/// This field and the two strings below are written only by the ThrowRWSException overloads
		/// and SetOK.
		/// </summary>
		private int						m_iLastError				=	0;						// 0
		private string					m_stLastError				=	"";						// ""
		private string					m_stLastErrorExt			=	"";						// ""
		private Error					m_Error						=	null;					// null

		// construction
		public Admin()
		{			
			// check if administrator
			m_objWI	=	System.Security.Principal.WindowsIdentity.GetCurrent();
			WindowsIdentity objWI	=	System.Security.Principal.WindowsIdentity.GetCurrent();
			// IsInRole checks the current token for membership in the built-in Administrators
			// group.
			WindowsPrincipal objPrincipal = new WindowsPrincipal(objWI);
			m_bAdmin	=	objPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
		}

		// properties
		public string UserName
		{
			get { return this.m_objWI.Name; }
		}

		/// <summary>
		/// Only reports membership. None of this class's members check it before writing to the
		/// registry or to Web.config.
		/// </summary>
		public bool IsAdmin
		{
			get { return this.m_bAdmin; }
		}

		/// <summary>
		/// Can be switched at any time. It only affects errors recorded after the change.
		/// </summary>
		public bool UseException
		{
			get { return m_bUseException; }
			set { this.m_bUseException	=	value; }
		}

		public string Version
		{
			// A fixed literal, independent of the assembly's own version attributes.
			get { return "2.1.0.0"; }	// version-string!!!!
		}

		public int LastErrorCode
		{
			get { return m_iLastError; }
		}

		public string LastErrorInfo
		{
			get { return m_stLastError; }
		}

		public string LastErrorInfoExt
		{
			get { return m_stLastErrorExt; }
		}

		/// <summary>
		/// Creates an RSA key pair through the RWSSECLib COM class. It then stores the private key,
		/// the public key and the current time as three appSettings entries in Web.config under
		/// ServicePath. Each entry is added as a new add element when missing and has its value
		/// overwritten otherwise.
		/// </summary>
		public void GenerateKeys( int nKeyLength )
		{
			try
			{
				// read registry data
				RegistryKey objKeyHKLM		=	Registry.LocalMachine;
				// CreateSubKey opens the key, or creates it when absent, with write access.
				// Without write rights to HKLM it throws, and the catch below records
				// ERR_NETEXCEPTION.
				objKeyHKLM					=	objKeyHKLM.CreateSubKey("Software\\RWS");
				// When ServicePath is absent, the default "" turns the file path into
				// "\Web.config", which is the root of the current drive.
				string stServicePath		=	(string)objKeyHKLM.GetValue("ServicePath", "");
				objKeyHKLM.Close();

				// instance RWSec
                RWSSECLib.RWSCryptClass Sec = new RWSSECLib.RWSCryptClass();
				// The keys are generated before Web.config is loaded. If loading or saving fails
				// afterwards, the new pair is simply dropped and the file keeps whatever keys it
				// had.
				string stPubKey, stPrivKey, stKeyState;
			
				// generate keys
				Sec.GenerateRSAKey(Convert.ToUInt32(nKeyLength), out stPrivKey, out stPubKey);

				// read web.config
				XmlDocument xmldoc			=	new XmlDocument();
				// With no resolver, Load does not fetch external DTDs or entities referenced by
				// the file.
				xmldoc.XmlResolver			=	null;
				xmldoc.Load(stServicePath + "\\Web.config");
				// If the file has no configuration/appSettings element, this is null and the next
				// SelectSingleNode throws NullReferenceException, which ends up in the catch.
				XmlNode xmlnodeConfig		=	xmldoc.SelectSingleNode("configuration/appSettings");

				// PrivKey
				XmlNode xmlnodeAdd			=	null;
				// SelectSingleNode returns the first add element with this key. Any later
				// duplicates are left unchanged.
				xmlnodeAdd					=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsPrivKey']");
				if (xmlnodeAdd == null)
				{
					XmlElement xmlelemAdd	=	xmldoc.CreateElement("add");
					xmlelemAdd.SetAttribute("key", "ServiceRwsPrivKey");
					xmlelemAdd.SetAttribute("value", stPrivKey);
					xmlnodeConfig.AppendChild(xmlelemAdd);
				}
				else
				{
					// An existing add element that has no value attribute makes
					// Attributes["value"] null, so this line throws and the key is not stored.
					xmlnodeAdd.Attributes["value"].Value	=	stPrivKey;
				}

				// PubKey
				XmlNode xmlnodePubKey		=	null;
				xmlnodePubKey				=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsPubKey']");
				if (xmlnodePubKey == null)
				{
					XmlElement xmlelemPubKey	=	xmldoc.CreateElement("add");
					xmlelemPubKey.SetAttribute("key", "ServiceRwsPubKey");
					xmlelemPubKey.SetAttribute("value", stPubKey);
					xmlnodeConfig.AppendChild(xmlelemPubKey);
				}
				else
				{
					xmlnodePubKey.Attributes["value"].Value	=	stPubKey;
				}	

				// DateKey
				XmlNode xmlnodeDateKey		=	null;
				// A newly created entry is written with DateTime.Now.ToString(), which uses the
				// current culture's default format. An existing entry is overwritten in the fixed
				// form yyyy-MM-dd HH:mm:ss.
				xmlnodeDateKey				=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsDateKey']");
				if (xmlnodeDateKey == null)
				{
					XmlElement xmlelemDateKey	=	xmldoc.CreateElement("add");
                    xmlelemDateKey.SetAttribute("key", "ServiceRwsDateKey");
                    xmlelemDateKey.SetAttribute("value", DateTime.Now.ToString());
					xmlnodeConfig.AppendChild(xmlelemDateKey);
				}
				else
				{
					xmlnodeDateKey.Attributes["value"].Value	=	DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				}	
				
				// Saving rewrites the whole document, so all three entries reach the file in one
				// write. The cache files are removed only after Save returns, and any earlier
				// exception leaves them in place.
				xmldoc.Save(stServicePath + "\\Web.config");

				// remove temporary RWSCache files
				Utils.RemoveTempFile("RSAPrivKey");
				Utils.RemoveTempFile("RSAPubKey");
			}
			catch (Exception e)
			{
				// Example: nKeyLength = -1 makes Convert.ToUInt32 throw OverflowException before
				// any key exists. That lands here as ERR_NETEXCEPTION, with the exception's
				// message as the extended text.
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);									
			}
		}

        /// <summary>
        /// Returns the ServiceRwsDateKey value parsed with DateTime.Parse in the current culture.
        /// It returns DateTime.MinValue when the file, the appSettings element or the entry is
        /// missing, or when any step throws. It never throws and never changes the last-error
        /// fields.
        /// </summary>
        public DateTime GetGenKeyDateTime
        {
            get
            {
                try
                {    
                    // read registry data
                    RegistryKey			objKeyHKLM											=	Registry.LocalMachine;
                    objKeyHKLM													=	objKeyHKLM.CreateSubKey("Software\\RWS");
                    string				stServicePath										=	(string) objKeyHKLM.GetValue("ServicePath", "");
                    objKeyHKLM.Close();

                    // read web.config
                    XmlDocument			xmldoc												=	new XmlDocument();
                    xmldoc.XmlResolver											=	null;
                    xmldoc.Load(stServicePath + "\\Web.config");
                    XmlNode				xmlnodeConfig										=	xmldoc.SelectSingleNode("configuration/appSettings");
                    XmlNode				xmlnode												=	null;
                    xmlnode														=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsDateKey']");
                    if (xmlnode != null)
                    {
                        string stVal = xmlnode.Attributes["value"].Value;
                        if (stVal != null)
                            return DateTime.Parse(stVal);
                        else
                            return DateTime.MinValue;
                    }
                    else
                        return	DateTime.MinValue;
                }
                catch (Exception)
                {
                    return DateTime.MinValue;
                }
            }
        }

		/// <summary>
		/// Kept as a registry value, not in Web.config. Neither accessor catches exceptions, so
		/// failures reach the caller directly and the last-error fields stay unchanged.
		/// </summary>
		public string AdminRwsSqlConnString
		{
			get
			{
				RegistryKey objKeyHKLM		=	Registry.LocalMachine;
				// OpenSubKey returns null when Software\RWS does not exist, and GetValue then
				// throws NullReferenceException. A key without the value yields "".
				RegistryKey objKeyRWS		=	objKeyHKLM.OpenSubKey("Software\\RWS", false);
				return (string)objKeyRWS.GetValue("AdminRwsSQLConnString", "");
			}
			set
			{
				RegistryKey objKeyHKLM		=	Registry.LocalMachine;
				// Opened writable, so SetValue throws when the process lacks write rights to that
				// key.
				RegistryKey objKeyRWS		=	objKeyHKLM.OpenSubKey("Software\\RWS", true);
				objKeyRWS.SetValue("AdminRwsSQLConnString", value);
			}
		}

		/// <summary>
		/// Reads the ServiceRwsSqlConnString entry from appSettings in Web.config, and returns ""
		/// when the entry is absent.
		/// </summary>
		public string ServiceRwsSqlConnString
		{
			get
			{
				try
				{
					// read registry data
					RegistryKey			objKeyHKLM		=	Registry.LocalMachine;
					objKeyHKLM							=	objKeyHKLM.CreateSubKey("Software\\RWS");
					string				stServicePath	=	(string) objKeyHKLM.GetValue("ServicePath", "");

					// read web.config
					XmlDocument			xmldoc			=	new XmlDocument();
					xmldoc.XmlResolver					=	null;
					xmldoc.Load(stServicePath + "\\Web.config");
					XmlNode				xmlnodeConfig	=	xmldoc.SelectSingleNode("configuration/appSettings");
					XmlNode				xmlnode			=	null;
					xmlnode								=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsSqlConnString']");
					if (xmlnode != null)
					{
						string stVal = xmlnode.Attributes["value"].Value;
						if (stVal != null)
							return stVal;
						else
							return "";
					}
					else
						return	"";
				}
				catch (Exception e)			
				{
					ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);									
				}
				// Reached only after the catch recorded an error while UseException is false. The
				// caller then gets "" exactly as for a missing entry, and only LastErrorCode tells
				// the two apart.
				return "";
			}
			// Adds or overwrites the ServiceRwsSqlConnString entry and saves Web.config. After a
			// successful save it removes the "groups" cache file.
			set
			{
				try
				{
					// read registry data
					RegistryKey		objKeyHKLM		=	Registry.LocalMachine;
					objKeyHKLM						=	objKeyHKLM.CreateSubKey("Software\\RWS");
					string			stServicePath	=	(string)objKeyHKLM.GetValue("ServicePath", "");

					// read web.config
					XmlDocument		xmldoc			=	new XmlDocument();
					xmldoc.XmlResolver				=	null;
					xmldoc.Load(stServicePath + "\\Web.config");
					XmlNode			xmlnodeConfig	=	xmldoc.SelectSingleNode("configuration/appSettings");
					XmlNode			xmlnode			=	null;
					xmlnode							=	xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsSqlConnString']");
					if (xmlnode == null)
					{
						XmlElement xmlelemAdd		=	xmldoc.CreateElement("add");
						xmlelemAdd.SetAttribute("key", "ServiceRwsSqlConnString");
						xmlelemAdd.SetAttribute("value", value);
						xmlnodeConfig.AppendChild(xmlelemAdd);
					}
					else
					{
						xmlnode.Attributes["value"].Value	=	value;
					}
					xmldoc.Save(stServicePath + "\\Web.config");

					// remove temporary RWSCache files
					Utils.RemoveTempFile("groups");
				}
				catch (Exception e)			
				{
					ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);									
				}
			}
		}

        /// <summary>
        /// Compares the lowercased value with "true". For example "True" and "TRUE" give true,
        /// while "1", "yes" or a missing entry give false.
        /// </summary>
        public bool ServiceRwsExtError
        {
            get
            {
                try
                {
                    // read registry data
                    RegistryKey objKeyHKLM = Registry.LocalMachine;
                    objKeyHKLM = objKeyHKLM.CreateSubKey("Software\\RWS");
                    string stServicePath = (string)objKeyHKLM.GetValue("ServicePath", "");

                    // read web.config
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(stServicePath + "\\Web.config");
                    XmlNode xmlnodeConfig = xmldoc.SelectSingleNode("configuration/appSettings");
                    XmlNode xmlnode = null;
                    xmlnode = xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsExtError']");
                    if (xmlnode != null)
                    {
                        string stVal = xmlnode.Attributes["value"].Value;
                        if (stVal != null)
                        {
                            stVal = stVal.ToLower();
                            if (stVal == "true")
                                return true;
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                catch (Exception e)
                {
                    ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
                }
                // Only reached when the catch ran with UseException false.
                return false;
            }
            set
            {
                try
                {
                    // read registry data
                    RegistryKey objKeyHKLM = Registry.LocalMachine;
                    objKeyHKLM = objKeyHKLM.CreateSubKey("Software\\RWS");
                    string stServicePath = (string)objKeyHKLM.GetValue("ServicePath", "");

                    // read web.config
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(stServicePath + "\\Web.config");
                    XmlNode xmlnodeConfig = xmldoc.SelectSingleNode("configuration/appSettings");
                    XmlNode xmlnode = null;
                    xmlnode = xmlnodeConfig.SelectSingleNode("add[@key='ServiceRwsExtError']");
                    if (xmlnode == null)
                    {
                        XmlElement xmlelemAdd = xmldoc.CreateElement("add");
                        xmlelemAdd.SetAttribute("key", "ServiceRwsExtError");
                        // Always stores the lowercase literals, which the getter's lowercase
                        // comparison reads back unchanged.
                        xmlelemAdd.SetAttribute("value", value == true ? "true" : "false");
                        xmlnodeConfig.AppendChild(xmlelemAdd);
                    }
                    else
                    {
                        xmlnode.Attributes["value"].Value = value == true ? "true" : "false";
                    }
                    xmldoc.Save(stServicePath + "\\Web.config");

                    // remove temporary RWSCache files
                    Utils.RemoveTempFile("groups");
                }
                catch (Exception e)
                {
                    ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
                }
            }
        }

        /// <summary>
        /// A static member with no instance state and no error recording. It passes through
        /// whatever string Utils.TestSQLConnection returns.
        /// </summary>
        public static string TestSQLConnection(string stConn)
        {
            return Utils.TestSQLConnection(stConn);
        }

		// member
		internal bool ThrowRWSException(int iException, Exception e)
		{
			m_iLastError	=	iException;
			m_stLastError	=	RWSErrCodes.GetDefaultInfoString(iException);
			if (e != null)
				m_stLastErrorExt	=	e.Message;
			else
				m_stLastErrorExt	=	"";
            if (m_bUseException) throw new RWSException(m_stLastErrorExt, e);
			return true;
		}

		/// <summary>
		/// Same bookkeeping for errors that have no exception. The extended text is always cleared,
		/// and the thrown RWSException carries only the code.
		/// </summary>
		internal bool ThrowRWSException(int iException)
		{
			m_iLastError		=	iException;
			m_stLastError		=	RWSErrCodes.GetDefaultInfoString(iException);
			m_stLastErrorExt	=	"";
			if (m_bUseException) throw new RWSException(iException);
			return true;
		}

		/// <summary>
		/// Clears all three last-error fields. No member calls it, so an
		/// earlier error stays visible after later calls succeed.
		/// </summary>
		internal void SetOK()
		{
			m_iLastError		=	0;
			m_stLastError		=	"";
			m_stLastErrorExt	=	"";
		}
		/// <summary>
		/// Builds a new Error from the three fields on every call, so the caller holds a snapshot
		/// that later errors do not change.
		/// </summary>
		public override Error GetLastError()
		{
			return new Error(m_iLastError, m_stLastError, m_stLastErrorExt);
		}

		// methods for access to ReadLevel
		public Groups Groups
		{
			// Returns a Groups built fresh from this instance on every access. Nothing is cached
			// in this class.
			get 
			{
				try 
				{
					return	new Groups(this);
				}
				catch (Exception e)
				{
					ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
					return null;
				}
			}
		}

		/// <summary>
		/// Every lookup below follows one pattern: build Groups, index it by name, then descend
		/// level by level. A missing level returns null without touching the error fields, so
		/// LastErrorCode still shows any earlier error. Only exceptions are recorded as
		/// ERR_NETEXCEPTION.
		/// </summary>
		public Group GetGroup(string stGroupName)
		{
			try 
			{
				Groups objGroups	=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup		=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Users GetUsers(string stGroupName)
		{
			try 
			{
				Groups objGroups	=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup		=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				// The users come from the group itself, and no user name is applied at this level.
				return objGroup.GetUsers();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}		
		}

		public User GetUser(string stGroupName, string stUserName)
		{
			try 
			{
				Groups objGroups	=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup		=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup.GetUser(stUserName);
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}		
		}

		// methods for access to WriteLevel
		public GroupMessages GetGroupMessages(string stGroupName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				// Returns the group's whole message collection. A caller indexes it by name, as
				// GetGroupMessage does.
				return objGroup.GroupMessages;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public GroupMessage GetGroupMessage(string stGroupName, string stGroupMessage)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup.GroupMessages[stGroupMessage];
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Messages GetMessages(string stGroupName, string stGroupMessage)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				GroupMessage objGroupMessage	=	null;
				if (objGroup == null)
					return null;
				objGroupMessage				=	objGroup.GroupMessages[stGroupMessage];
				if (objGroupMessage == null)
					return null;
				// Three levels are resolved here: group, group message, then its messages. A null
				// at any level ends the walk with null.
				return objGroupMessage.GetMessages();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Messages GetMessagesUnRead(string stGroupName, string stMessageName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				GroupMessage objGroupMessage=	objGroup.GroupMessages[stMessageName];
				if (objGroupMessage == null)
					return null;
				// Follows the same chain as GetMessages, but the last call asks the group message
				// for its unread messages only.
				return objGroupMessage.GetMessagesUnRead();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		// methods for access to CommandLevel
		public GroupCommands GetGroupCommands(string stGroupName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup.GroupCommands;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public GroupCommand GetGroupCommand(string stGroupName, string stGroupCommand)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				// The indexer's own result is returned as is. An unknown command name comes back
				// as whatever that indexer yields, without being recorded as an error.
				return objGroup.GroupCommands[stGroupCommand];
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Commands GetCommands(string stGroupName, string stGroupCommand)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				GroupCommand objGroupCommand	=	null;
				if (objGroup == null)
					return null;
				objGroupCommand				=	objGroup.GroupCommands[stGroupCommand];
				if (objGroupCommand == null)
					return null;
				return objGroupCommand.GetCommands();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		/// <summary>
		/// Returns the string that GroupCommand.Add produces. A null stUserName throws
		/// NullReferenceException, which is recorded and returns null when UseException is false.
		/// </summary>
		public string AddCommand(string stGroupName, string stGroupCommand, string stUserName, string stContent)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				GroupCommand objGroupCommand	=	null;
				if (objGroup == null)
					return null;
				objGroupCommand				=	objGroup.GroupCommands[stGroupCommand];
				if (objGroupCommand == null)
					return null;
				// TrimEnd with an empty array removes trailing white space, so "bob  " is passed
				// as "bob". Leading spaces are kept.
				return objGroupCommand.Add(stUserName.TrimEnd(new char[] {}), stContent);
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		// methods for access to PropertyLevel
		public GroupProperties GetGroupProperties(string stGroupName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup.GroupProperties;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public GroupProperty GetGroupProperty(string stGroupName, string stGroupProperty)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				return objGroup.GroupProperties[stGroupProperty];
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Properties GetProperties(string stGroupName, string stGroupProperty)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null) 
                    return null;
				Group objGroup				=	objGroups[stGroupName];
				GroupProperty objGroupProperty	=	null;
				if (objGroup == null)
					return null;
				objGroupProperty			=	objGroup.GroupProperties[stGroupProperty];
				if (objGroupProperty == null)
					return null;
				return objGroupProperty.GetProperties();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public string GetContentOfProperty(string stGroupName, string stGroupProperty, string stUserName)
		{
			try
			{
				Groups objGroups					=	new Groups(this);
				if (objGroups == null) 
                    return null;
				Group objGroup						=	objGroups[stGroupName];
				GroupProperty objGroupProperty		=	null;
				Properties objProperties			=	null;
				Property objProperty				=	null;
				if (objGroup == null)
					return null;
				objGroupProperty					=	objGroup.GroupProperties[stGroupProperty];
				if (objGroupProperty == null)
					return null;
				objProperties						=	objGroupProperty.GetProperties();
				if (objProperties == null) 
                    return null;
				// Trim removes white space at both ends, so " bob " looks up "bob". This differs
				// from AddCommand, which trims only the end.
				objProperty							=	objProperties[stUserName.Trim()];
				if (objProperty == null) 
                    return null;
				// Returns the Content of the matched property. A null result at any of the four
				// levels above returns null instead.
				return objProperty.Content;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		// methods for access to TriggerLevel
		public GroupTriggers GetGroupTriggers(string stGroupName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;					
				return objGroup.GroupTriggers;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public GroupTrigger GetGroupTrigger(string stGroupName, string stTriggerId)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				// The trigger is looked up by stTriggerId as given, with no trimming.
				return objGroup.GroupTriggers[stTriggerId];
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		// methods for access to LogLevel
		public GroupLogs GetGroupLogs(string stGroupName)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;					
				return objGroup.GroupLogs;
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public GroupLog GetGroupLog(string stGroupName, string stGroupLog)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				if (objGroup == null)
					return null;
				// Resolves the log by name within the group's log collection, the same way
				// commands and properties are resolved.
				return objGroup.GroupLogs[stGroupLog];
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}

		public Logs GetLogs(string stGroupName, string stGroupLog)
		{
			try
			{
				Groups objGroups			=	new Groups(this);
				if (objGroups == null)
					return null;
				Group objGroup				=	objGroups[stGroupName];
				GroupLog objGroupLog		=	null;
				if (objGroup == null)
					return null;
				objGroupLog					=	objGroup.GroupLogs[stGroupLog];
				if (objGroupLog == null)
					return null;
				// Returns the log entries of the named group log, and null when either the group
				// or the log is unknown.
				return objGroupLog.GetLogs();
			}
			catch (Exception e)
			{
				ThrowRWSException(RWSErrCodes.ERR_NETEXCEPTION, e);
				return null;
			}
		}
	}
}
