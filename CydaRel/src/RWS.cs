/*
 * Implements the server side of a web service for groups of users: license and login checks,
 * session creation and removal, per-user property storage, messages with status and answers, and
 * queued commands. Data lives in SQL databases reached through OleDb: a shared "rws" database
 * holds groups and sessions, and each group has its own database named after the group. Each
 * public operation finds the group row in a cached Groups table and validates the named object. It
 * then runs an optional "before" trigger script, an optional "replace" trigger that suppresses the
 * built-in main step, the main step itself, and an optional "after" trigger, and scripts can
 * change the out values through the argument array they receive. Definition tables and
 * configuration values are kept in the ASP.NET Cache with file dependencies under the request's
 * folder, and exceptions become RWSReturn error codes, with exception text attached only when
 * extended errors are enabled.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Web;
using System.Web.Caching;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using RWSSECLib;
using UtilsObj = Pelnemex.Utils.Utils;

namespace CydaRel
{
	/// <summary>
	/// Holds per-instance state shared by all operations: _curLang is overwritten by LogIn,
	/// GetPublish, GetPubKey and GetPrivKey and then used by later error returns, so one instance
	/// reports errors in the language of the last such call.
	/// </summary>
	class RWS
	{
		/// <summary>
		/// Owning service; its Context.Cache holds every cached table, configuration value and
		/// session, and it is handed to each RWSReturn that is built.
		/// </summary>
		private CydaRel _service = null;
		/// <summary>
		/// Language code passed to RWSReturn for error messages; it starts as "en" and changes
		/// whenever a method that takes a Lang argument stores it.
		/// </summary>
		private string _curLang = "en";
		/// <summary>
		/// Wrapper from RWSSECLib used for hex decoding, string decryption and encryption, hashing,
		/// RSA decryption and Base64 conversion; the methods below only forward to it and turn its
		/// exceptions into error codes.
		/// </summary>
		private RWSCryptClass _crypt = null;
		/// <summary>
		/// When true, catch blocks attach the exception text to the returned error; the constructor
		/// and each LogIn refresh it from the cached global setting, and GetGlobalExtError exposes
		/// it.
		/// </summary>
		private bool _exterror = false;
		/// <summary>
		/// Registration codes: CheckKeyName1 and CheckKeyNameString drop the first character of
		/// each entry (the leading underscore) and compare the rest with the decrypted code after
		/// its dashes are removed.
		/// </summary>
		private string[] arKeys = new string[]{
"_Y6ODAKULY6","_PUJI5UPOGI","_YQYMEDA7EN","_OVA5ALILOG","_WUJE6E4IZA","_GUGY2IBUJO","_TULIQABUZY","_NAMYZUNE7I","_DEHYPEPOFI","_ZYFEMIXOHI","_KOLAQUDUGU","_A1U5A4AJA7","_MO7O6UQEQU","_O4IHU6U7AG","_DY7ITEHIBY","_TYSY6UFOSY","_OKIDE4I5OD","_MYPUMY3E9A","_KO3E4A1AGY","_KATUXYWULU","_6YTOBIKE1E","_XABEZEDIRU","_GIHENELAXA","_TY2ESA9I8A","_ESEMIHY5E4","_NOMERYCAJU","_EPIDIDUBIK","_HU4EJO5Y5A","_2OKA3AFYVI","_VE5YCY2OWY","_DUVI3IZODI","_GA7IRU5ANE","_CY1EPOTA7E","_JYWYWI8ERA","_CA3YDYFU6Y","_7YVUCE0ECU","_U9IKESIDUT","_WYPASE1UCY","_WE4ILAKE1U","_U6IWY5U3YK","_VIJY4ORU1A","_WI3O0Y3AQA","_CUKOROFO3E","_HEWANEKYDO","_VI8YCOCEKU","_QAKEHOFO1U","_BOGI2ICOXU","_SOFA5A9IRA","_FO5E2E6I1I","_GEVY0ADOCU","_7UHU8YKE7O","_DYBO7U5YQA","_UPYZY8U7AQ","_QYCADINIVI","_QYTO2U0IQA","_SEKABEKEDY","_ECYDECE4AV","_PINODUKAVO","_6EJY6OTUMO","_0A5IXU7E0A","_IVA3A0OMUH","_RESOCEPYBI","_2A4ECIFY2Y","_1IPI6O3AVI","_EZOGEZYFU9","_EKU6UCUQYH","_WIHYVEJOQA","_Y3OTEVI1A0","_KEDIKEBY2E","_IWYZO6I7OZ","_CUWARUCYDU","_E6I5UHODUW","_9ALAHYPA7Y","_NY4AJURI3U","_3UNUTILUSY","_5EPIBO2OGE","_3EFU4IBU1Y","_2IPY9E1OXI","_6OFI0O6AWA","_5AQE5E6UTI","_JI3I1I2IFO","_0OXIMU1ATE","_6E6INUHOQI","_TYBA9E1IQY","_JEPYBYZARI","_NIGABA6UFA","_3OBEQESO3E","_VIPY5Y5UFE","_MU1ESENASI","_UCEMA4E9YX","_YVEGU5YCUT","_3Y5INUMIFE","_BU8Y9I8O3U","_BEGYBANYHU","_QYPATYNEPA","_RU9IJUPIDA","_QYRUGUVUPE","_YFUNIVYMO8","_UKAGEBA9ES","_ZAJU1IGY4U","_TUCARIPYXA","_YDURINY4Y3","_6OFOKOSINA","_ZYMEJECIPU","_XAPIMYNIJE","_8I9YJE2E0E","_XE3YNONINY","_1OQOHYCA4I","_ROFOQAKYJO","_GE9O9U3O3I","_RY5ODE0OWY","_LY7IBYLO6Y","_KESUPELO0O","_7A5UMI6A6A","_1O1OGERYPY","_0IPAWI5EBA","_GYNYJY1OVA","_SYMEDAHY5U","_SO9YPO6ALU","_6UBAZE4UFO","_CU7UBYRU1I","_TESALEZI4E","_GIJE2OSIKA","_VA2IDOHU6O","_ZUXAHE5ESI","_8ASI1O2IMO","_7A9OQYPY3U","_4A6OPESULI","_BU6A5APY7U","_OVEGOQE7EG","_MOTY5ALAHI","_SYPERALUCY","_0AJASYWE6Y","_MORIRE3YZE","_6AKO2YSY6A","_WAMU7OWURA","_NY8ASUBO6I","_I6Y1UQI3I7" };

		/// <summary>
		/// Construct new object
		/// </summary>
		/// <param name="service">Self service</param>
		public RWS( CydaRel service )
		{
			_service = service;
			_curLang = "en";
			// The crypto wrapper is created once per instance and reused by every key check,
			// encryption and Base64 call below.
			_crypt = new RWSCryptClass();

			// Reading the global flag touches the cache and HttpContext; any exception is
			// swallowed, so construction never fails and _exterror keeps its default of false.
			try
			{
				_exterror = _GetGlobalExtError();
			}
			catch( System.Exception e )
			{
				e.ToString();
			}
		}

		#region PUBLIC METHODS
		/// <summary>
		/// Login to RWS
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="UserPassword">User Password</param>
		/// <param name="UserNewPassword">User New Password</param>
		/// <param name="SessionPassword">Session Password</param>
		/// <param name="UseEncryption">Use Session Encryption</param>
		/// <param name="Lang">Result Message Language</param>
		/// <param name="UseAnonymous">Use Anonymous Login</param>
		/// <param name="SessionID">Out: Session Identifier</param>
		/// <returns>Return object</returns>
		public RWSReturn LogIn(	string GroupName, string UserName, string UserPassword, string UserNewPassword, 
								string SessionPassword, bool UseEncryption, string Lang, bool UseAnonymous, ref string SessionID )
		{
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// The requested language is stored first so every error returned below, including
				// the one from the catch block, is reported in it.
				_curLang = Lang;
				// check regenegation
				string date, name, id;
				date = name = id = "";
				int leaveDays = -1;
				bool lic = false;
				RWSReturn res;
				
				// Re-read on every login so that a changed global setting, once its cache entry
				// has been dropped, takes effect without recreating this object.
				_exterror = _GetGlobalExtError();

				// License gate: the key date, name and code come from app settings through the
				// cache; a failed read or an empty date rejects the login with NOT_VALID_KEY_CODE
				// before any group is looked up.
				res =  GetKey(ref date, ref name, ref id);
				if (res.Code != 0 || date.Length == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_KEY_CODE, _curLang );
				}

				// GetLeaveDays turns the encrypted date into the number of trial days left out of
				// 30; a decode or parse failure also maps to NOT_VALID_KEY_CODE.
				res = GetLeaveDays( date, ref leaveDays);
				if (res.Code != 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_KEY_CODE, _curLang );
				}

				// lic becomes true only when the decrypted code matches an arKeys entry; an empty
				// name or code leaves it false without an error code.
				res = CheckKeyName1(name, id, ref lic);
				if (res.Code != 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_KEY_CODE, _curLang );
				}

				// Login goes on while the trial still runs (leaveDays of 0 or more) or with a
				// registered code; e.g. a key date 31 days old gives 30 - 31 = -1, and without a
				// registered code the login is refused.
				if (leaveDays < 0 && lic == false)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_KEY_CODE, _curLang );
				}



				// Group lookup is case-insensitive; the name goes through _EscapeFilterValue,
				// which doubles apostrophes so that a name such as O'Neil still forms a valid
				// filter literal.
				RWSGroupsDataSet.GroupsDataTable table = _GetCacheGroupsDataTable();
				RWSGroupsDataSet.GroupsRow[] rows = null;
				table.CaseSensitive = false;
				rows = (RWSGroupsDataSet.GroupsRow[]) table.Select("Name = '"+_EscapeFilterValue(GroupName)+"'");
				// An unknown group returns GROUP_NAME_EMPTY_CODE, the same code later used for an
				// inactive group, so callers cannot tell the two apart.
				if (rows.Length == 0) // check group name
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, _curLang );
				}
				
				groupRow = rows[0];

				// Anonymous requests are refused outright for groups whose Anonymous flag is not
				// 1, before any trigger script runs.
				if (groupRow.Anonymous != 1)
				{
					if (UseAnonymous == true)
					{
						return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, _curLang );
					}

				}

				// Start Before Triggers

				if (groupRow.EnableTriggers == 1)
				{
                    // Before trigger: looks up an enabled LogIn script of type TYPE_LOGIN_BEFORE
                    // for this group; this runs ahead of the active, encryption and password
                    // checks.
                    string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					// An empty object list makes every trigger row for this method and type pass
					// the wildcard test in _FindTrigger, so the first enabled one is used.
					string[] newArray = new string[0];

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogIn", ScriptWrapper.TYPE_LOGIN_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						// The script receives the call's arguments in an array; element 7 is read
						// back afterwards so the script can supply or change SessionID.
						ScriptHost host = new ScriptHost();
						host.Init("LogIn", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// The order of this array is the contract with the script: index 7 holds
						// SessionID and is the only element copied back.
						object[] commArr = new object[]{GroupName, UserName, UserPassword, UserNewPassword, SessionPassword, UseEncryption, Lang, SessionID};
						host.Run(commArr);
						SessionID = (string) commArr[7];
					}
				}

				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: when an enabled one exists, bIsIgnore skips the whole built-in
				// login below, including the active, encryption, password and already-logged-in
				// checks, and the session ID returned is whatever the script leaves at index 7.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[0];
					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogIn", ScriptWrapper.TYPE_LOGIN_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("LogIn", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{GroupName, UserName, UserPassword, UserNewPassword, SessionPassword, UseEncryption, Lang, SessionID};
						host.Run(commArr);
						SessionID = (string) commArr[7];
					}
				}


				// Start Main Login
				if (!bIsIgnore)
				{
					// An inactive group returns the same code as an unknown one.
					if (groupRow.Active == 0)
					{
						return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, _curLang );
					}

					// Groups with OnlyEncrypt set reject callers that did not ask for session
					// encryption.
					if (groupRow.OnlyEncrypt == 1)
					{
						if (UseEncryption == false)
						{
							return new RWSReturn( _service, ErrorWrapper.ONLY_ENCR_CODE, _curLang );
						}
					}

					// The user lookup runs in the group's own database and matches the Users table
					// on Name.
					RWSDataSet.UsersRow userRow = this._FindUserRow(GroupName, UserName, UtilsObj.GetSQLConnString());
					if (userRow == null)
					{
						// No such user: an anonymous request to an anonymous group gets a session
						// keyed by the given name, with UserName also used as the user ID; any
						// other case is an authentication failure.
						if (groupRow.Anonymous == 1 && UseAnonymous != false)
						{
							SessionID = _CreateNewUserSession(GroupName, UserName, UserName, SessionPassword.TrimEnd(), UseEncryption, true, Lang, groupRow);
						}
						else
						{
							return new RWSReturn( _service, ErrorWrapper.NOT_VALID_AUTH_CODE, _curLang );
						}
					}
					else if (UseAnonymous)
					{
						// A user that exists in the group may not log in anonymously, so anonymous
						// names cannot take over real accounts.
						return new RWSReturn( _service, ErrorWrapper.NOT_VALID_AUTH_CODE, _curLang );
					}

					// Only named logins reach this block, and userRow is non-null here because a
					// missing user without the anonymous flag has already returned.
					if (!UseAnonymous)
					{
						// The stored PassHash integer is compared with String.GetHashCode of the
						// supplied password; the same hashing is used when a new password is
						// written below, so stored values match only while that hashing gives the
						// same numbers.
						if (userRow.PassHash != UserPassword.GetHashCode()) // name or password response
						{
							return new RWSReturn( _service, ErrorWrapper.NOT_VALID_AUTH_CODE, _curLang );
						}

						// A disabled account returns the same code as a wrong password, so a
						// caller cannot tell which check failed.
						if (userRow.Enabled != 1) // name or password response
						{
							return new RWSReturn( _service, ErrorWrapper.NOT_VALID_AUTH_CODE, _curLang );
						}

						// With bRemove true, _CheckSessionActive first deletes this user's
						// sessions from SQL and the cache and then looks for live ones, so in
						// practice a new login displaces an earlier session of the same user
						// rather than being refused.
						if (_CheckSessionActive(GroupName, UserName, true) != null)
						{
							return new RWSReturn( _service, ErrorWrapper.USER_ALREADY_LOGIN_CODE, _curLang );
						}

						// A non-empty UserNewPassword changes the password before the session is
						// created; it must pass UtilsObj.CheckPassword, otherwise PASS_ALPHA_CODE
						// is returned and the old password stays.
						if (UserNewPassword.Length != 0)
						{
							if (!UtilsObj.CheckPassword(UserNewPassword))
							{
								return new RWSReturn( _service, ErrorWrapper.PASS_ALPHA_CODE, _curLang );
							}

							// The update runs in the group database and is keyed by the user's ID
							// with trailing blanks trimmed; the new value is the hash of the new
							// password, matching the check above.
							OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
							OleDbCommand cmd = new OleDbCommand();
							cmd.Connection = conn;
							conn.Open();
							conn.ChangeDatabase(GroupName.TrimEnd());
							cmd.CommandText = "UPDATE Users SET PassHash = ? WHERE ID = ?";
							cmd.Parameters.Add(new OleDbParameter("?", UserNewPassword.GetHashCode()));
							cmd.Parameters.Add(new OleDbParameter("?", userRow.ID.TrimEnd()));
							cmd.ExecuteNonQuery();
							conn.Close();
						}

						// A session for a named user stores the database user ID; anonymous
						// sessions created above store the user name in that place instead.
						SessionID = _CreateNewUserSession(GroupName, UserName, userRow.ID.TrimEnd(), SessionPassword.TrimEnd(), UseEncryption, false, Lang, groupRow);
					}
				}

				// Start After Triggers
				if (groupRow.EnableTriggers == 1)
				{
					// After trigger: runs after whichever path produced SessionID, including the
					// replace trigger's, and may overwrite SessionID once more through index 7.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[0];
					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogIn", ScriptWrapper.TYPE_LOGIN_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("LogIn", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{GroupName, UserName, UserPassword, UserNewPassword, SessionPassword, UseEncryption, Lang, SessionID};
						host.Run(commArr);
						SessionID = (string) commArr[7];
					}
				}
				// End After Triggers


				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				// Any exception, including one thrown inside a trigger script, ends as EXT_ERROR;
				// only the global flag decides whether the text is attached here, because groupRow
				// is not consulted.
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Logout from RWS
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="SessionPassword">Session Password</param>
		/// <param name="SessionID">Session identifier</param>
		/// <param name="Lang">Result message language</param>
		/// <param name="UseEncryption">Session Encryption Flag</param>
		/// <returns>Return Object</returns>
		public RWSReturn LogOut(	string GroupName, string UserName, string SessionPassword, string SessionID, 
									string Lang, bool UseEncryption)
		{
			// Declared outside the try block so the catch can check the group's own ExtError flag.
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// Uses the cached groups table; an unknown group returns GROUP_NAME_EMPTY_CODE
				// before any trigger or delete runs.
				groupRow = this._FindGroupRow(GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, _curLang );
				}


				if (groupRow.EnableTriggers == 1)
				{
					// Before trigger for LogOut; object names are empty, so any enabled LogOut
					// script of this type matches.
					string groupName = GroupName.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[0];
					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogOut", ScriptWrapper.TYPE_LOGOUT_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("LogOut", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// The script gets the arguments, but nothing is read back from the array,
						// so LogOut triggers cannot change SessionID for the steps that follow.
						object[] commArr = new object[]{GroupName, UserName, SessionPassword, SessionID, Lang, UseEncryption};
						host.Run(commArr);
					}
				}

				// check replace triggers
				bool bIsIgnore = false;
				// Replace trigger: an enabled one sets bIsIgnore, and the built-in session removal
				// below is skipped entirely.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = GroupName.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[0];
					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogOut", ScriptWrapper.TYPE_LOGOUT_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("LogOut", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{GroupName, UserName, SessionPassword, SessionID, Lang, UseEncryption};
						host.Run(commArr);
					}
				}

                // Remove Session
                if (!bIsIgnore)
                {
                    // Without a replace trigger, the session is deleted from the shared "rws"
                    // database by ID and then from the cache, so GetUserSession can no longer find
                    // or reload it.
                    OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    conn.Open();
                    conn.ChangeDatabase("rws");

                    string commText = "DELETE FROM Sessions WHERE ID=?";

                    cmd.CommandText = commText;
                    cmd.Parameters.Add(new OleDbParameter("?", SessionID));
                    cmd.ExecuteNonQuery();

                    conn.Close();

                    // The cache entry is removed only when present; an unknown SessionID deletes
                    // no rows and still reports success, so logging out twice is not an error.
                    if (this._service.Context.Cache[SessionID] != null) this._service.Context.Cache.Remove(SessionID);
                }
				// end remove session

				// Start After Triggers
				if (groupRow.EnableTriggers == 1)
				{
					// After trigger: runs whether the built-in removal or a replace script handled
					// the logout.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[0];
					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "LogOut", ScriptWrapper.TYPE_LOGOUT_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("LogOut", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{GroupName, UserName, SessionPassword, SessionID, Lang, UseEncryption};
						host.Run(commArr);
					}
				}
				// End after Triggers

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				// Exception text is attached when either the group's ExtError flag or the global
				// flag is on; the group flag is checked first.
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Get publish meta from cache
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="Lang">Result Message Language</param>
		/// <param name="PublishInfo">Out: Publish Meta Information</param>
		/// <returns>Return Object</returns>
		internal RWSReturn GetPublish( string GroupName, string Lang, ref string PublishInfo )
		{
			// The language is stored before the cache check, so it applies to errors from this
			// call and to later calls on this instance.
			_curLang = Lang;
			try
			{
				// Publish data is cached per group name exactly as the caller typed it, under
				// "publish_"+GroupName, so differently cased names make separate cache entries
				// even though the group lookup ignores case.
				if (_service.Context.Cache["publish_"+GroupName] == null)
				{
					RWSGroupsDataSet.GroupsRow[] rows = null;
					RWSGroupsDataSet.GroupsDataTable table = this._GetCacheGroupsDataTable();
					table.CaseSensitive = false;
					rows = (RWSGroupsDataSet.GroupsRow[]) table.Select("Name = '"+_EscapeFilterValue(GroupName)+"'");
					if (rows.Length == 0) // check group name
					{
						// An unknown group returns GROUP_NAME_EMPTY_CODE with an empty language
						// string rather than Lang.
						return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, "" );
					}
				
					RWSGroupsDataSet.GroupsRow groupRow = rows[0];

					PublishInfo = groupRow.PublishInfo;
					// The entry depends on the file path that UtilsObj.CreateTempFile returns for
					// "publish" under GetDependPath, and ASP.NET drops the entry when that file
					// changes.
					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"publish" ) );
					_service.Context.Cache.Insert("publish_"+GroupName, PublishInfo, cacheDepend);

					return new RWSReturn( _service );
				}
				else
				{
					// Cache hit: the stored string is returned as is, without touching the groups
					// table.
					PublishInfo = (string)_service.Context.Cache["publish_"+GroupName];
					return new RWSReturn( _service );
				}
			}
			catch( System.Exception e )
			{
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// GetPropertySize method return property size
		/// </summary>
		/// <param name="UserSession">User Session</param>
		/// <param name="PropertyName">Property Name</param>
		/// <param name="Size">Out: Property Size</param>
		/// <returns>Return object</returns>
		public RWSReturn GetPropertySize( UserSessionCache UserSession, string PropertyName, ref long Size )
		{
			// Declared outside the try block so the catch can check the group's ExtError flag.
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				// Property definitions come from the group's cached Properties table, matched by
				// name without regard to case.
				RWSDataSet.PropertiesRow propertiesRow = this._GetProperty(PropertyName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (propertiesRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}

				// A disabled property returns the same code as an unknown one.
				if (propertiesRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}

				// Anonymous sessions may size a property only if it is marked Anonymous or
				// DefaultForAll; either flag is enough here, while GetProperty requires both.
				if (UserSession.UseAnonymous == true)
				{
					if (propertiesRow.Anonymous != 1 && propertiesRow.DefaultForAll != 1)
					{
						return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
					}
				}

				// Access is a string of permission letters; trimming and upper-casing means, for
				// example, " rw " becomes "RW", and an R anywhere grants reading.
				string perm = propertiesRow.Access.Trim().ToUpper();

				if (perm.IndexOf('R') == -1)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_ENOUGH_PERMS_CODE, UserSession.Lang );
				}


				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					// Property triggers are matched on the property name, so a trigger Object of
					// "cfg*" applies to every property whose name starts with cfg.
					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetPropertySize", ScriptWrapper.TYPE_GETPROPERTYSIZE_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetPropertySize", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Index 3 holds Size and is read back after the script runs; a script that
						// stores something other than a long there makes the cast throw, which
						// ends as EXT_ERROR.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Size};
						host.Run(commArr);
						Size = (long) commArr[3];
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips the built-in size query, and Size is
				// whatever the script left at index 3.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetPropertySize", ScriptWrapper.TYPE_GETPROPERTYSIZE_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("GetPropertySize", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Size};
						host.Run(commArr);
						Size = (long) commArr[3];
					}
				}


				// Start Main Part
				if (!bIsIgnore)
				{
					// DefaultForAll sets Size before the query; the same value is assigned again
					// after the query below.
					if (propertiesRow.DefaultForAll == 1)
					{
						Size = propertiesRow.DefaultValue.GetLength(0);
					}

					// The per-property table prp_<name> in the group database holds one row per
					// user, selected by UserName; only the first matching row is used.
					OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
					OleDbCommand cmd = new OleDbCommand();
					cmd.Connection = conn;
					conn.Open();
					conn.ChangeDatabase(groupRow.Name.TrimEnd());

					StringBuilder commText = new StringBuilder();
					commText.AppendFormat("Select * from prp_{0} where UserName = ?", propertiesRow.Name.TrimEnd());

					OleDbDataAdapter dbAdapter = new OleDbDataAdapter(commText.ToString(), conn);
					dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
					RWSDataSet dataSet = new RWSDataSet();
					dbAdapter.Fill(dataSet, "Property");

					// Size precedence: DefaultForAll uses the default value's length; otherwise
					// the user's own Content length when a row exists, else the default's length;
					// e.g. no row and a 12-byte default gives 12.
					if (propertiesRow.DefaultForAll == 1)
					{
						Size = propertiesRow.DefaultValue.GetLength(0);
					}
					else
						if (dataSet.Property.Rows.Count == 0)
						{
							Size = propertiesRow.DefaultValue.GetLength(0);
						}
						else
						{
							Size = dataSet.Property[0].Content.GetLength(0);
						}
					conn.Close();
					conn = null;
				}
				// end Main Part

				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for GetPropertySize; it may replace Size through index 3
					// whether or not the main part ran.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();
	

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetPropertySize", ScriptWrapper.TYPE_GETPROPERTYSIZE_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetPropertySize", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Size};
						host.Run(commArr);
						Size = (long) commArr[3];
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				// The group's ExtError flag uses the session's language, and the global flag uses
				// _curLang.
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Download property method
		/// </summary>
		/// <param name="UserSession">User Session</param>
		/// <param name="PropertyName">Property Name</param>
		/// <param name="FromPosition">From Position</param>
		/// <param name="ToPosition">To Position</param>
		/// <param name="Content">Out: Array with content</param>
		/// <returns>Return Object</returns>
		public RWSReturn GetProperty( UserSessionCache UserSession, string PropertyName, long FromPosition, 
									  long ToPosition, ref byte[] Content)
		{
			// Declared outside the try block so the catch can check the group's ExtError flag.
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				RWSDataSet.PropertiesRow propertiesRow = this._GetProperty(PropertyName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (propertiesRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}

				if (propertiesRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}

				// Permissions are parsed before the anonymous check because that check needs the R
				// flag too.
				string perm = propertiesRow.Access.Trim().ToUpper();

				// Anonymous sessions need all three: the property marked Anonymous, marked
				// DefaultForAll, and readable; any gap returns ANON_NON_ALLOWED_CODE.
				if (UserSession.UseAnonymous == true)
					{
						if (
							propertiesRow.Anonymous != 1 
							|| propertiesRow.DefaultForAll != 1
							|| perm.IndexOf('R') == -1
							)
						{
							return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
						}
					}

				if (perm.IndexOf('R') == -1)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_ENOUGH_PERMS_CODE, UserSession.Lang );
				}

				

				// start triggers before
				if (groupRow.EnableTriggers == 1)
				{
					// Before trigger for GetProperty, matched on the property name; it may set
					// Content through index 5.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetProperty", ScriptWrapper.TYPE_GETPROPERTY_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Index 5 holds Content; the positions at indexes 3 and 4 are passed in
						// but not read back.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, FromPosition, ToPosition, Content};
						host.Run(commArr);
						Content = (byte[]) commArr[5];
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips the built-in read, and Content is whatever
				// the script left at index 5.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetProperty", ScriptWrapper.TYPE_GETPROPERTY_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("GetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, FromPosition, ToPosition, Content};
						host.Run(commArr);
						Content = (byte[]) commArr[5];
					}
				}

				// Start main Part
				if (!bIsIgnore)
				{
					// Anonymous sessions never touch the database and read only the property's
					// default value.
					if (UserSession.UseAnonymous == true)
					{
						// A ToPosition of -1 means to the end, expressed as Length-1, which shows
						// that positions are inclusive indexes given to UtilsObj.GetPartOfArray
						// after narrowing to int; e.g. From 0 with To -1 on a 10-byte default asks
						// for indexes 0 to 9.
						if (ToPosition == -1)
						{
							Content = UtilsObj.GetPartOfArray((int)FromPosition, propertiesRow.DefaultValue.Length-1, propertiesRow.DefaultValue);
						}
						else
						{
							Content = UtilsObj.GetPartOfArray((int)FromPosition, (int)ToPosition, propertiesRow.DefaultValue);
						}
					}
					else
					{


						// Named users read through a DataSet that is later written back, so every
						// read also records LastRead in the user's row.
						OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
						OleDbCommand cmd = new OleDbCommand();
						cmd.Connection = conn;
						conn.Open();
						conn.ChangeDatabase(groupRow.Name.TrimEnd());

						StringBuilder commText = new StringBuilder();
						commText.AppendFormat("Select * from prp_{0} where UserName = ?", propertiesRow.Name.TrimEnd());

						OleDbDataAdapter dbAdapter = new OleDbDataAdapter(commText.ToString(), conn);
						dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
						RWSDataSet dataSet = new RWSDataSet();
						// The command builder creates the INSERT and UPDATE commands that
						// dbAdapter.Update uses, based on the SELECT; this requires the prp_
						// table's select to return its key column.
						OleDbCommandBuilder builder = new OleDbCommandBuilder(dbAdapter); // use it for update !!!
						dbAdapter.Fill(dataSet, "Property");


						DateTime curDate = System.DateTime.Now;
						// A user's first read creates their row: empty content when DefaultForAll
						// (the shared default is served instead), otherwise the default value, so
						// later reads come from the user's own row.
						if (dataSet.Property.Rows.Count == 0)
						{
							string id = UtilsObj.GetNewGuid();
							dataSet.Property.AddPropertyRow(id, UserSession.UserName, curDate, curDate, propertiesRow.DefaultForAll == 1 ? new byte[0] : propertiesRow.DefaultValue );   
						}
						else 
						{
							// An existing row only gets its LastRead time updated; its content is
							// unchanged.
							dataSet.Property[0].LastRead = curDate;
						}

						// DefaultForAll properties always serve a slice of the shared default,
						// whatever the user's row holds.
						if (propertiesRow.DefaultForAll == 1)
						{
							if (ToPosition == -1)
							{
								Content = UtilsObj.GetPartOfArray((int)FromPosition, propertiesRow.DefaultValue.Length-1, propertiesRow.DefaultValue);
							}
							else
							{
								Content = UtilsObj.GetPartOfArray((int)FromPosition, (int)ToPosition, propertiesRow.DefaultValue);
							}
						} 
						else 
							if (dataSet.Property.Rows.Count == 0)
							{
								if (ToPosition == -1)
								{
									Content = UtilsObj.GetPartOfArray((int)FromPosition, propertiesRow.DefaultValue.Length-1, propertiesRow.DefaultValue);
								}
								else
								{
									Content = UtilsObj.GetPartOfArray((int)FromPosition, (int)ToPosition, propertiesRow.DefaultValue);
								}
							}
							else
							{
								// Otherwise the slice comes from the user's row, which on a first
								// read holds the default value added above.
								if (ToPosition == -1)
								{
									Content = UtilsObj.GetPartOfArray((int)FromPosition, dataSet.Property[0].Content.GetLength(0)-1, dataSet.Property[0].Content);
								}
								else
								{
									Content = UtilsObj.GetPartOfArray((int)FromPosition, (int)ToPosition, dataSet.Property[0].Content);
								}
							}

						// Update writes the new row or the changed LastRead back, so each
						// successful read by a named user causes a write to prp_<name>.
						dbAdapter.Update(dataSet, "Property");
						conn.Close();
						conn = null;
					}
				}
				// end Main Part

				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for GetProperty; it may replace Content through index 5.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetProperty", ScriptWrapper.TYPE_GETPROPERTY_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, FromPosition, ToPosition, Content};
						host.Run(commArr);
						Content = (byte[]) commArr[5];
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Upload Property method
		/// </summary>
		public RWSReturn SetProperty( UserSessionCache UserSession, string PropertyName, byte[] Content)
		{
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// Anonymous sessions can never write properties, checked before the group or
				// property is even looked up.
				if (UserSession.UseAnonymous == true)
				{
					return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
				}

				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				RWSDataSet.PropertiesRow propertiesRow = this._GetProperty(PropertyName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (propertiesRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}
				if (propertiesRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_PROPERTY_CODE, UserSession.Lang );
				}

				// check perms
				string perm = propertiesRow.Access.Trim().ToUpper();
				// Writing needs W in Access and a property that is not DefaultForAll; properties
				// with a shared default are read-only through this method.
				if ((perm.IndexOf('W') == -1) || (propertiesRow.DefaultForAll == 1))
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_ENOUGH_PERMS_CODE, UserSession.Lang );
				}


				// start triggers before
				if (groupRow.EnableTriggers == 1)
				{
					// Before trigger for SetProperty, matched on the property name.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SetProperty", ScriptWrapper.TYPE_SETPROPERTY_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("SetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Nothing is read back from the array, so the value stored below is the
						// Content argument the caller sent.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Content};
						host.Run(commArr);
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips the built-in write entirely.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SetProperty", ScriptWrapper.TYPE_SETPROPERTY_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("SetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Content};
						host.Run(commArr);
					}
				}

				// Start Main Part
				if (!bIsIgnore)
				{
					// The write goes to prp_<name> in the group database, with the user's existing
					// row selected so the adapter can update it.
					OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
					OleDbCommand cmd = new OleDbCommand();
					cmd.Connection = conn;
					conn.Open();
					conn.ChangeDatabase(groupRow.Name.TrimEnd());

					StringBuilder commText = new StringBuilder();
					commText.AppendFormat("Select * from prp_{0} where UserName = ?", propertiesRow.Name.TrimEnd());

					OleDbDataAdapter dbAdapter = new OleDbDataAdapter(commText.ToString(), conn);
					dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
					RWSDataSet dataSet = new RWSDataSet();
					OleDbCommandBuilder builder = new OleDbCommandBuilder(dbAdapter); // use it for update !!!
					dbAdapter.Fill(dataSet, "Property");


					DateTime curDate = System.DateTime.Now;
					// A first write inserts a row with a new GUID and both time stamps set to now;
					// a later write replaces Content and sets only LastWrite.
					if (dataSet.Property.Rows.Count == 0)
					{
						string id = UtilsObj.GetNewGuid();
						dataSet.Property.AddPropertyRow(id, UserSession.UserName, curDate, curDate, Content );   
					}
					else 
					{
						dataSet.Property[0].LastWrite = curDate;
						dataSet.Property[0].Content = Content;
					}

					// The command builder created above supplies the INSERT or UPDATE that Update
					// runs here.
					dbAdapter.Update(dataSet, "Property");
					conn.Close();
					conn = null;
				}
				// end Main Part

				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for SetProperty; it runs whether the built-in write or a
					// replace script stored the value.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = propertiesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SetProperty", ScriptWrapper.TYPE_SETPROPERTY_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("SetProperty", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, PropertyName, Content};
						host.Run(commArr);
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// SendMessage - deliver message to other user
		/// </summary>
		/// <param name="UserSession">User session cache</param>
		/// <param name="MessageName">Message name</param>
		/// <param name="Content">Contant of message</param>
		/// <param name="MessageID">Out - message identifier for tracing answer</param>
		/// <returns>Return object</returns>
		public RWSReturn SendMessage(UserSessionCache UserSession, string MessageName, string Content, ref string MessageID)
		{
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// check anonymous
				if (UserSession.UseAnonymous == true)
				{
					// Anonymous sessions cannot send messages.
					return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
				}


				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				// Message definitions come from the group's cached Messages table; a missing or
				// disabled definition returns NOT_VALID_MESSAGE_CODE.
				RWSDataSet.MessagesRow messagesRow = this._GetMessage(MessageName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (messagesRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_MESSAGE_CODE, UserSession.Lang );
				}
				if (messagesRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_MESSAGE_CODE, UserSession.Lang );
				}


				// start triggers before
				if (groupRow.EnableTriggers == 1)
				{
					// Before trigger for SendMessage, matched on the message name; it may set
					// MessageID through index 4.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SendMessage", ScriptWrapper.TYPE_SENDMESSAGE_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("SendMessage", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Index 4 holds MessageID and is read back after the script runs.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, Content, MessageID};
						host.Run(commArr);
						MessageID = (string) commArr[4];
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips cleanup and insertion, and MessageID is
				// whatever the script left at index 4.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SendMessage", ScriptWrapper.TYPE_SENDMESSAGE_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("SendMessage", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, Content, MessageID};
						host.Run(commArr);
						MessageID = (string) commArr[4];
					}
				}



				// Start Main Part
				if (!bIsIgnore) // SendMessage
				{
					// The main part works in msg_<name> in the group database: it purges old rows,
					// enforces the per-user cap, then inserts the new message.
					OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
					OleDbCommand cmd = new OleDbCommand();
					cmd.Connection = conn;
					conn.Open();
					conn.ChangeDatabase(groupRow.Name.TrimEnd());

					// The new ID is generated before cleanup, but it is given to MessageID only
					// after the insert has run.
					string tMessageID = UtilsObj.GetNewGuid();

					// Check for delay removal
					if (messagesRow.DelayRemovalSeconds > 0)
					{
						// With DelayRemovalSeconds above 0, messages received longer ago than that
						// are purged for all users before inserting; e.g. 3600 deletes those older
						// than one hour. Times are written as yyyy-MM-dd HH:mm:ss, which SQL
						// Server's CONVERT style 120 reads.
						DateTime curDate = System.DateTime.Now.AddSeconds(-messagesRow.DelayRemovalSeconds); // delete older
						string commText = string.Format(	"DELETE FROM msg_{0} WHERE Received < CONVERT(DATETIME, '{1}', 120)", 
															messagesRow.Name.TrimEnd(), 
															curDate.ToString("yyyy-MM-dd HH:mm:ss") ); 

						cmd.CommandText = commText;
						cmd.ExecuteNonQuery();
					}

					// Check for messages clausterization
					if (messagesRow.MaxCountOfUser > 0)
					{
						// With a per-user cap, the user's current message count is read first.
						string commText = string.Format(	"SELECT Count(*) FROM msg_{0} WHERE UserName = ?", 
															messagesRow.Name.TrimEnd()); 

						cmd.CommandText = commText;
						cmd.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
						// COUNT(*) in SQL Server returns an int, which matches the cast.
						int iCount = (int)cmd.ExecuteScalar();
						// The parameters are cleared so the INSERT below starts with only its own
						// two parameters.
						cmd.Parameters.Clear();

						// At or over the cap, the user's messages are loaded newest first so that
						// the oldest ones can be deleted.
						if (messagesRow.MaxCountOfUser <= iCount)
						{
							string selectText = "Select * from msg_" + messagesRow.Name.TrimEnd() + " where UserName = ? order by Received desc";

							OleDbDataAdapter dbAdapter = new OleDbDataAdapter(selectText, conn);
							dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
							RWSDataSet dataSet = new RWSDataSet();
							OleDbCommandBuilder builder = new OleDbCommandBuilder(dbAdapter); // use it for update !!!
							dbAdapter.Fill(dataSet, "Message");

							// Deleting from index MaxCountOfUser-1 keeps the newest
							// MaxCountOfUser-1 rows and leaves room for the one about to be
							// inserted; e.g. a cap of 5 with 7 stored keeps 4, and the insert
							// brings the count back to 5.
							for (int i = messagesRow.MaxCountOfUser-1; i < dataSet.Message.Count; i++)
							{
								dataSet.Message.Rows[i].Delete();
							}

							// The command builder supplies the DELETE commands that Update runs
							// for the rows marked above.
							dbAdapter.Update(dataSet, "Message");
						}
					}

					// The ID and time are formatted into the text, while the user name and content
					// are passed as parameters; a null Content is stored as an empty string.
					string commText1 = 
						"INSERT msg_{0} (ID, UserName, Received, Content) \n" +
						"VALUES ('{1}', ?, CONVERT(DATETIME, '{2}', 120), ?)";
					commText1 = string.Format(commText1, 
						messagesRow.Name.TrimEnd(),
						tMessageID,
						System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
						);
					cmd.CommandText = commText1;
					cmd.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
					cmd.Parameters.Add(new OleDbParameter("?", Content == null ? "" : Content));
					cmd.ExecuteNonQuery();

					conn.Close();
					conn = null;

					// The generated ID is returned so the caller can later ask GetMessageStatus
					// about this message.
					MessageID = tMessageID;
				}
				// end main part
				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for SendMessage; it may replace MessageID through index 4.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "SendMessage", ScriptWrapper.TYPE_SENDMESSAGE_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("SendMessage", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, Content, MessageID};
						host.Run(commArr);
						MessageID = (string) commArr[4];
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Check if messages are read and recieve answer message
		/// </summary>
		/// <param name="UserSession">User Session Cache</param>
		/// <param name="MessageName">Message Name</param>
		/// <param name="MessageID">Message Identifier</param>
		/// <param name="IsRead">Out - for sign "message id read"</param>
		/// <param name="Answer">Out - contant for answer on old message</param>
		/// <returns>Return Object</returns>
		public RWSReturn GetMessageStatus(UserSessionCache UserSession, string MessageName, string MessageID, 
											ref bool IsRead, ref string Answer)
		{
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// check anonymous
				if (UserSession.UseAnonymous == true)
				{
					// Anonymous sessions cannot query message status.
					return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
				}


				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				// The message definition must exist and be enabled; the ID itself is checked later
				// against msg_<name>.
				RWSDataSet.MessagesRow messagesRow = this._GetMessage(MessageName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (messagesRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_MESSAGE_CODE, UserSession.Lang );
				}
				if (messagesRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_MESSAGE_CODE, UserSession.Lang );
				}


				// start triggers before
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetMessageStatus", ScriptWrapper.TYPE_GETMESSAGESTATUS_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetMessageStatus", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Indexes 4 and 5 hold IsRead and Answer and are read back; a script must
						// leave a bool and a string there or the casts throw.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, MessageID, IsRead, Answer};
						host.Run(commArr);
						IsRead = (bool)commArr[4];
						Answer = (string) commArr[5];
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips the database lookup, and IsRead and Answer
				// come from the script.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetMessageStatus", ScriptWrapper.TYPE_GETMESSAGESTATUS_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("GetMessageStatus", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, MessageID, IsRead, Answer};
						host.Run(commArr);
						IsRead = (bool)commArr[4];
						Answer = (string) commArr[5];
					}
				}



				// Start main part
				if (bIsIgnore == false)
				{
					// The main part reads one row of msg_<name> in the group database and changes
					// nothing.
					OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
					OleDbCommand cmd = new OleDbCommand();
					cmd.Connection = conn;
					conn.Open();
					conn.ChangeDatabase(groupRow.Name.TrimEnd());

					// Gettingbefore status message
					string selectText = "Select * from msg_" + messagesRow.Name.TrimEnd() + " where ID = ? and UserName = ?";

					OleDbDataAdapter dbAdapter = new OleDbDataAdapter(selectText, conn);
					dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", MessageID == null ? "" : MessageID));
					dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
					RWSDataSet dataSet = new RWSDataSet();
					dbAdapter.Fill(dataSet, "Message");

					// The connection is closed right after Fill because the row is already held in
					// dataSet.
					conn.Close();
					conn = null;

					// An unknown ID returns NOT_VALID_MESSAGE_CODE and skips the after trigger.
					if (dataSet.Message.Rows.Count == 0)
					{
						return new RWSReturn( _service, ErrorWrapper.NOT_VALID_MESSAGE_CODE, UserSession.Lang );
					}

					RWSDataSet.MessageRow messageRow = (RWSDataSet.MessageRow)dataSet.Message.Rows[0];

					// A null DtRead means unread, giving IsRead false and an empty Answer; once
					// read, Answer is the stored answer or empty when none was stored.
					if (messageRow.IsDtReadNull())
					{
						IsRead = false;
						Answer = "";
					}
					else
					{
						IsRead = true;
						if (messageRow.IsAnswerNull())
						{
							Answer = "";
						}
						else
						{
							Answer = messageRow.Answer;
						}
					}
				}
				// end main part


				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for GetMessageStatus; it may replace IsRead and Answer.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = messagesRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetMessageStatus", ScriptWrapper.TYPE_GETMESSAGESTATUS_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetMessageStatus", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, MessageName, MessageID, IsRead, Answer};
						host.Run(commArr);
						IsRead = (bool)commArr[4];
						Answer = (string) commArr[5];
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Get commands method
		/// </summary>
		/// <param name="UserSession">User Session Cache</param>
		/// <param name="CommandName">Command Name</param>
		/// <param name="CommandID">Out: Command identifier</param>
		/// <param name="Content">Out: Content of recieved command</param>
		/// <returns>Return Object</returns>
		public RWSReturn GetCommand(UserSessionCache UserSession, string CommandName, ref string CommandID, ref string Content)
		{
			RWSGroupsDataSet.GroupsRow groupRow = null;

			try
			{
				// check anonymous
				if (UserSession.UseAnonymous == true)
				{
					// Anonymous sessions cannot fetch commands.
					return new RWSReturn( _service, ErrorWrapper.ANON_NON_ALLOWED_CODE, UserSession.Lang );
				}


				groupRow = this._FindGroupRow(UserSession.GroupName);
				if (groupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, UserSession.Lang );
				}

				// Command definitions come from the group's cached Commands table; a missing or
				// disabled one returns NOT_VALID_COMMAND_CODE.
				RWSDataSet.CommandsRow commandRow = this._GetCommand(CommandName, groupRow.Name, UtilsObj.GetSQLConnString());
				if (commandRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_COMMAND_CODE, UserSession.Lang );
				}
				if (commandRow.Enabled == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.NOT_VALID_COMMAND_CODE, UserSession.Lang );
				}

		

				// start triggers before
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = commandRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetCommand", ScriptWrapper.TYPE_GETCOMMAND_BEFORE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetCommand", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						// Indexes 3 and 4 hold CommandID and Content and are read back after the
						// script runs.
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, CommandName, CommandID, Content};
						host.Run(commArr);
						CommandID = (string)commArr[3];
						Content = (string)commArr[4];
					}
				}


				// Check for cancel By NO
				bool bIsIgnore = false;
				// Replace trigger: an enabled one skips the built-in queue handling, and CommandID
				// and Content come from the script.
				if (groupRow.EnableTriggers == 1)
				{
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = commandRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetCommand", ScriptWrapper.TYPE_GETCOMMAND_REPLACE );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						bIsIgnore = true;
						ScriptHost host = new ScriptHost();
						host.Init("GetCommand", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, CommandName, CommandID, Content};
						host.Run(commArr);
						CommandID = (string)commArr[3];
						Content = (string)commArr[4];
					}
				}


				// Start Main Part
				if (bIsIgnore == false)
				{
					// The main part loads all of the user's commands from cmd_<name>, changes them
					// in memory and writes every change back with one Update.
					OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
					OleDbCommand cmd = new OleDbCommand();
					cmd.Connection = conn;
					conn.Open();
					conn.ChangeDatabase(groupRow.Name.TrimEnd());

					StringBuilder commText = new StringBuilder();
					// Rows are ordered by Written ascending, so the oldest pending command is
					// handed out first.
					commText.AppendFormat("Select * from cmd_{0} where UserName = ? order by Written asc", commandRow.Name.TrimEnd());

					OleDbDataAdapter dbAdapter = new OleDbDataAdapter(commText.ToString(), conn);
					dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserSession.UserName));
					RWSDataSet dataSet = new RWSDataSet();
					OleDbCommandBuilder builder = new OleDbCommandBuilder(dbAdapter); // use it for update !!!
	
					dbAdapter.Fill(dataSet, "Command");

					// One pass over the rows: expired rows (Expired earlier than now) are deleted
					// and subtracted from iCount, and the first remaining row without Sent becomes
					// the result.
					bool bIsFound = false;
					int iCount = dataSet.Command.Rows.Count;
					DateTime curDate = System.DateTime.Now;

					for (int ii = 0; ii < dataSet.Command.Rows.Count; ii++)
					{
						RWSDataSet.CommandRow commRow = (RWSDataSet.CommandRow) dataSet.Command.Rows[ii];
						
						// Rows with a null Expired never expire.
						if (!commRow.IsExpiredNull())
							if (commRow.Expired < curDate)
							{
								commRow.Delete();
								iCount--;
							}

						// Deleted rows are skipped because reading a field of a Deleted DataRow
						// throws.
						if (commRow.RowState != DataRowState.Deleted)
							if (commRow.IsSentNull())
								if (bIsFound == false)
								{
									// ID and Content are trimmed; a null Content is returned as an
									// empty string.
									CommandID = commRow.ID.Trim();
									if (commRow.IsContentNull())
									{
										Content = "";
									}
									else
									{
										Content = commRow.Content.Trim();
									}						
									// Stamping Sent keeps the row but hides it from later calls,
									// which then return the next pending command. When no pending
									// command exists, CommandID and Content keep whatever the
									// caller passed in, and success is still returned.
									commRow.Sent = curDate;
									bIsFound = true;
								}
					}

					// Check for max count
					if (commandRow.MaxCountOfUser > 0)
						if (commandRow.MaxCountOfUser < iCount)
						{
							// Over the cap, the oldest live rows are deleted first until iCount
							// equals MaxCountOfUser, which can include the command just handed
							// out; e.g. a cap of 3 with 5 live rows deletes the two oldest.
							for (int ii = 0; (ii < dataSet.Command.Rows.Count) && (commandRow.MaxCountOfUser < iCount); ii++)
							{
								RWSDataSet.CommandRow commRow = (RWSDataSet.CommandRow) dataSet.Command.Rows[ii];

								if (commRow.RowState !=  DataRowState.Deleted)
								{
									commRow.Delete();
									iCount--;
								}
							}
						}
					
					// The command builder supplies the DELETE and UPDATE commands for the expired,
					// trimmed and newly sent rows.
					dbAdapter.Update(dataSet, "Command");
					conn.Close();
					conn = null;
				}
				// end main part


				if (groupRow.EnableTriggers == 1)
				{
					// After trigger for GetCommand; it may replace CommandID and Content.
					string groupName = groupRow.Name.TrimEnd();
					string sqlConnString = UtilsObj.GetSQLConnString();

					string[] newArray = new string[1];
					newArray[0] = commandRow.Name.TrimEnd();

					RWSDataSet.TriggersRow trgRow = this._FindTrigger(groupName, sqlConnString, newArray, "GetCommand", ScriptWrapper.TYPE_GETCOMMAND_AFTER );

					if (trgRow != null)
					if (trgRow.Enabled == 1)
					{
						ScriptHost host = new ScriptHost();
						host.Init("GetCommand", trgRow.Lang.TrimEnd(), trgRow.Code.TrimEnd() );
						object[] commArr = new object[]{groupRow.Name.TrimEnd(), UserSession.UserName, CommandName, CommandID, Content};
						host.Run(commArr);
						CommandID = (string)commArr[3];
						Content = (string)commArr[4];
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if ((groupRow != null) && (groupRow.ExtError == 1)) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, UserSession.Lang, e.ToString() );
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );

				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}
		#endregion

		#region PRIVATE RWSDataSet
		/// <summary>
		/// Get Groups DataTable From Cache
		/// </summary>
		/// <returns>Groups DataTable</returns>
		private RWSGroupsDataSet.GroupsDataTable _GetCacheGroupsDataTable()
		{
			// Loads all groups from the shared "rws" database once and then serves the cached
			// table; every caller gets the same cached instance.
			RWSGroupsDataSet.GroupsDataTable table;

			if (_service.Context.Cache["groups"] == null)
			{
				OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
				conn.Open();
				conn.ChangeDatabase("rws");

				// Ordering by Name means that if two groups differ only in case, the
				// case-insensitive lookups return the one that sorts first.
				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Groups order by Name", conn);
				RWSGroupsDataSet dataSet = new RWSGroupsDataSet();
				dbAdapter.Fill(dataSet, "Groups");

				conn.Close();
				conn = null;

				// A copy of the table is cached, and the entry is dropped when the dependency file
				// "groups" under GetDependPath changes.
				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"groups") );
				table = (RWSGroupsDataSet.GroupsDataTable) dataSet.Groups.Copy();
				// Case-insensitive filtering lets callers find a group however its name is cased.
				table.CaseSensitive = false;
				_service.Context.Cache.Insert("groups", table, cacheDepend);
			}
			else
			{
				table = (RWSGroupsDataSet.GroupsDataTable) _service.Context.Cache["groups"];
			}

			return table;
		}

		/// <summary>
		/// Get Global External Error From Cache
		/// </summary>
		/// <returns>Get Global External Error</returns>
		private bool _GetGlobalExtError()
		{
			// Caches the global extended-error flag that UtilsObj.GetGlobalExtError reads.
			bool bRes;

			if (_service.Context.Cache["global_ext_error"] == null)
			{
				// It depends on the same "groups" file as the groups table, so the two cache
				// entries are refreshed together; the path comes straight from
				// HttpContext.Current, as in GetDependPath.
				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( System.Web.HttpContext.Current.Server.MapPath("")+@"\"+"groups") );
				
				bRes = UtilsObj.GetGlobalExtError();

				_service.Context.Cache.Insert("global_ext_error", bRes, cacheDepend);
			}
			else
			{
				bRes = (bool) _service.Context.Cache["global_ext_error"];
			}

			return bRes;
		}

		/// <summary>
		/// Find User Row
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="SQLConnString">SQL Connection String</param>
		/// <returns>User Row</returns>
		private RWSDataSet.UsersRow _FindUserRow(string GroupName, string UserName, string SQLConnString)
		{
			// Queries the Users table of the group's own database, so GroupName must also be a
			// database name on that server.
			RWSDataSet.UsersRow userRow;

			OleDbConnection conn = new OleDbConnection(SQLConnString);
			conn.Open();
			conn.ChangeDatabase(GroupName.TrimEnd());

			OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Users where Name = ?", conn);
			// A null user name is searched as an empty string.
			dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserName == null ? "" : UserName));
			RWSDataSet dataSet = new RWSDataSet();
			dbAdapter.Fill(dataSet, "Users");

			conn.Close();
			conn = null;

			if (dataSet.Users.Count == 0)
			{
				return null;
			}

			// The first row is returned from a copy of the table, so if several users share a name
			// the first one returned by the query wins.
			userRow = ((RWSDataSet.UsersDataTable)dataSet.Users.Copy())[0];

			return userRow;
		}

		/// <summary>
		/// _FindGroupRow
		/// </summary>
		/// <param name="GroupName">name of group that in "trim" loock</param>
		/// <returns>Return found row or null</returns>
		private RWSGroupsDataSet.GroupsRow _FindGroupRow(string GroupName)
		{
			// Shares the cached groups table with LogIn and AddToLog; returns null rather than
			// throwing for an unknown group.
			RWSGroupsDataSet.GroupsDataTable groupTable = this._GetCacheGroupsDataTable();
			
			groupTable.CaseSensitive = false;
			RWSGroupsDataSet.GroupsRow[] rows = (RWSGroupsDataSet.GroupsRow[])groupTable.Select("Name = '"+_EscapeFilterValue(GroupName)+"'");

			if (rows.Length == 0)
			{
				return null;
			}

			return rows[0];
		}

		/// <summary>
		/// Quote a string literal for a DataTable filter expression
		/// </summary>
		private static string _EscapeFilterValue(string value)
		{
			// Doubling apostrophes is how a DataTable filter expression writes a quote inside a
			// literal, so O'Neil becomes O''Neil; a null value becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}


		/// <summary>
		/// Create new session in cache and sql table
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="UserID">User Identifier</param>
		/// <param name="SessionPassword">Session Password</param>
		/// <param name="UseEncryption">Session Encryption Flag</param>
		/// <param name="UseAnonymous">Session Anonymous Flag</param>
		/// <param name="Lang">Result Message Language</param>
		/// <param name="GroupRow">Group Row</param>
		/// <returns>Return name of session</returns>
		public string _CreateNewUserSession(	string GroupName, string UserName, string UserID, string SessionPassword, 
												bool UseEncryption, bool UseAnonymous, string Lang, RWSGroupsDataSet.GroupsRow GroupRow)
		{
			// Expiry is SessionExpirySec seconds from now; it is used both for the SQL row and as
			// the cache's absolute expiry, so both copies lapse together, e.g. 1800 gives half an
			// hour.
			DateTime expDate = System.DateTime.Now.AddSeconds(GroupRow.SessionExpirySec);

			// The session ID is a new GUID string; it serves both as the Sessions key and as the
			// cache key.
			string SessionID = UtilsObj.GetNewGuid();

			// save to SQL
			OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = conn;
			conn.Open();
			conn.ChangeDatabase("rws");

			// Every new session first purges all expired sessions in every group, so the Sessions
			// table is trimmed at each login.
			string commText = string.Format("DELETE FROM Sessions WHERE Expiry < CONVERT(DATETIME, '{0}', 120)", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			cmd.CommandText = commText;
			cmd.ExecuteNonQuery();

			// The ID, expiry and 1/0 flags are formatted into the text, while the group, user,
			// password and language are passed as parameters, with null values stored as empty
			// strings.
			commText = 
				"INSERT Sessions (ID, GroupName, UserName, Expiry, Password, Encrypt, Lang, Anonymous) \n" +
				"VALUES ('{0}', ?, ?, CONVERT(DATETIME, '{1}', 120), ?, {2}, ?, {3})";

			commText = string.Format(commText, 
				SessionID, expDate.ToString("yyyy-MM-dd HH:mm:ss"), UseEncryption ? 1 : 0, UseAnonymous ? 1 : 0);

			cmd.CommandText = commText;
			cmd.Parameters.Add(new OleDbParameter("?", GroupName == null ? "" : GroupName));
			cmd.Parameters.Add(new OleDbParameter("?", UserName == null ? "" : UserName));
			cmd.Parameters.Add(new OleDbParameter("?", SessionPassword == null ? "" : SessionPassword));
			cmd.Parameters.Add(new OleDbParameter("?", Lang == null ? "" : Lang));
			cmd.ExecuteNonQuery();

			// After the row is written, the same session is cached under its ID with absolute
			// expiry expDate and no sliding expiration (TimeSpan.Zero).
			conn.Close();

			// save to cache
			this._service.Context.Cache.Insert(	SessionID, 
				new UserSessionCache(GroupName, UserName, UserID, SessionPassword, Lang, UseEncryption, UseAnonymous), 
				null, 
				expDate, 
				TimeSpan.Zero );


			// Callers pass this ID back to GetUserSession, which serves the cached entry or
			// rebuilds it from the Sessions row.
			return SessionID;
		}

		/// <summary>
		/// _CheckSessionActive 
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="bRemove">Remove_Old_Sessions</param>
		/// <returns>Return recieve or null</returns>
		private string _CheckSessionActive(string GroupName, string UserName, bool bRemove)
		{
			// Works in the shared "rws" database; bRemove decides whether the user's existing
			// sessions are cleared before the check.
			OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
			conn.Open();
			conn.ChangeDatabase("rws");


			// The cache entries of every stored session for this group and user are removed before
			// the rows are deleted, so neither store keeps the old sessions.
			if (bRemove == true)
			{
				OleDbDataAdapter oldAdapter = new OleDbDataAdapter("Select * from Sessions where GroupName = ? and UserName=?", conn);
				oldAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", GroupName));
				oldAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserName));
				RWSGroupsDataSet oldSet = new RWSGroupsDataSet();
				oldAdapter.Fill(oldSet, "Sessions");
				// IDs are trimmed before being used as cache keys, matching how session IDs are
				// trimmed elsewhere in this class.
				for (int i = 0; i < oldSet.Sessions.Count; i++)
					this._service.Context.Cache.Remove(oldSet.Sessions[i].ID.Trim());

				string commText = "DELETE from Sessions where GroupName = ? and UserName=?";
			
				OleDbCommand cmd = new OleDbCommand();
				cmd.CommandText = commText;
				cmd.Connection = conn;
				cmd.Parameters.Add(new OleDbParameter("?", GroupName));
				cmd.Parameters.Add(new OleDbParameter("?", UserName));
				cmd.ExecuteNonQuery();
			}

			StringBuilder commText1 = new StringBuilder();
			// Live sessions are those whose Expiry is later than the current time, written in
			// CONVERT style 120 format.
			commText1.AppendFormat("Select * from Sessions where GroupName = ? and UserName=? and Expiry > CONVERT(DATETIME, '{0}', 120)", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

			OleDbDataAdapter dataAdapter = new OleDbDataAdapter(commText1.ToString(), conn);
			dataAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", GroupName));
			dataAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", UserName));
			RWSGroupsDataSet dataSet = new RWSGroupsDataSet();
			dataAdapter.Fill(dataSet, "Sessions");

			conn.Close();
			conn = null;

			if (dataSet.Sessions.Count == 0)
			{
				return null;
			}

			// Returns the untrimmed ID of the first live session, or null when there is none.
			return dataSet.Sessions[0].ID;
		}

		/// <summary>
		/// Write text to log
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="UserName">User Name</param>
		/// <param name="LogCode">Code of operation</param>
		/// <param name="ObjectType">ObjectType to log Object name</param>
		/// <param name="Object">Object to log</param>
		/// <param name="Content">Content to log</param>
		/// <returns>Return Object</returns>
		public RWSReturn AddToLog(string GroupName, string UserName, int LogCode, int ObjectType, string Object, string Content)
		{
			// Writes one entry to the group's Log table when the cached Logs configuration asks
			// for this object, and trims older entries first.
			try
			{
				RWSGroupsDataSet.GroupsDataTable groupTable = this._GetCacheGroupsDataTable();
			
				groupTable.CaseSensitive = false;
				// Same case-insensitive, escaped lookup as _FindGroupRow, repeated here.
				RWSGroupsDataSet.GroupsRow[] rows = (RWSGroupsDataSet.GroupsRow[])groupTable.Select("Name = '"+_EscapeFilterValue(GroupName)+"'");

				if (rows.Length == 0)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, _curLang );
				}

				RWSGroupsDataSet.GroupsRow groupRow = rows[0];

				bool bUseLog = false;
				int logExpired = -1;
				bool bOnError = false;

				// _IsUseLog decides from the cached Logs configuration whether this object type
				// and name are logged, how long entries are kept and whether only errors are
				// written.
				RWSReturn result = _IsUseLog(groupRow, ObjectType, Object, ref bUseLog, ref logExpired, ref bOnError);
				if (result.Code != ErrorWrapper.OK_CODE)
				{
					return result;
				}

				if (bUseLog == true)
				{
					// With OnError set, only calls whose LogCode differs from OK_CODE are written;
					// otherwise every call is written.
					if ((!bOnError) || (LogCode != ErrorWrapper.OK_CODE))
					{
						OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
						OleDbCommand cmd = new OleDbCommand();
						cmd.Connection = conn;
						conn.Open();
						conn.ChangeDatabase(groupRow.Name.TrimEnd());

						// An Expired value above 0 purges this object's older entries first; e.g.
						// 86400 keeps one day of entries for the same Object and ObjectType.
						if (logExpired > 0)
						{
							DateTime curDate = System.DateTime.Now.AddSeconds(-logExpired); // delete older
							string commText = string.Format("DELETE FROM Log WHERE Object=? AND ObjectType = {0} AND DateTime < CONVERT(DATETIME, '{1}', 120)", ObjectType, curDate.ToString("yyyy-MM-dd HH:mm:ss")); 
							
							cmd.CommandText = commText;
							cmd.Parameters.Add(new OleDbParameter("?", Object == null ? "" : Object));
							cmd.ExecuteNonQuery();
							// The parameters are cleared so the INSERT below binds only its own
							// three parameters.
							cmd.Parameters.Clear();
						}


						// The ID, time, code and type are formatted into the text, while the user
						// name, object and content are parameters, with null values stored as
						// empty strings.
						string commText1 = "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) \n" +
											"VALUES ('{0}', CONVERT(DATETIME, '{1}', 120), ?, {2}, {3}, ?, ?)";

						commText1 = string.Format(commText1, UtilsObj.GetNewGuid(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), LogCode, ObjectType);
							
						cmd.CommandText = commText1;
						cmd.Parameters.Add(new OleDbParameter("?", UserName == null ? "" : UserName));
						cmd.Parameters.Add(new OleDbParameter("?", Object == null ? "" : Object));
						cmd.Parameters.Add(new OleDbParameter("?", Content == null ? "" : Content));
						cmd.ExecuteNonQuery();

						conn.Close();
						conn = null;
					}
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{

				// Errors here always use "en" instead of _curLang.
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, "en", e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, "en" );
			}
		}

		/// <summary>
		/// _IsUseLog
		/// </summary>
		/// <param name="GroupRow">Group Row</param>
		/// <param name="ObjectType">Object Type</param>
		/// <param name="Object">Check from string values</param>
		/// <param name="bUseLog">Out - */- True if use log and false if not</param>
		/// <param name="expired">Out - * - Log expired in seconds if param set</param>
		/// <param name="onerror">Out - * - Log on error. Write new log only on Error Messages.</param>
		/// <returns>Return Object</returns>
		private RWSReturn _IsUseLog(RWSGroupsDataSet.GroupsRow GroupRow, int ObjectType, string Object, ref bool bUseLog, ref int expired, ref bool onerror)
		{
			try
			{

				// The cache key is the trimmed group name plus "_logs", giving one configuration
				// table per group.
				string sCacheName = GroupRow.Name.TrimEnd() + "_logs" ;

				if (GroupRow == null)
				{
					return new RWSReturn( _service, ErrorWrapper.GROUP_NAME_EMPTY_CODE, _curLang );
				}

				// When logging is disabled for the group, bUseLog is false and no database is
				// touched.
				if (GroupRow.EnableLog == 1)
				{
					RWSDataSet.LogsDataTable table = null;

					// The Logs configuration table is loaded from the group database once and then
					// cached with a dependency file named after the cache key.
					if (_service.Context.Cache[sCacheName] == null)
					{
						OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
						conn.Open();
						conn.ChangeDatabase(GroupRow.Name.TrimEnd());

						OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Logs", conn);
						RWSDataSet dataSet = new RWSDataSet();
						dbAdapter.Fill(dataSet, "Logs");

						conn.Close();
						conn = null;

						CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+sCacheName) );
						table = (RWSDataSet.LogsDataTable) dataSet.Logs.Copy();
						table.CaseSensitive = false;
						_service.Context.Cache.Insert(sCacheName, table, cacheDepend);
					}
					else
					{
						table = (RWSDataSet.LogsDataTable) _service.Context.Cache[sCacheName];
					}


					// The first configuration row matching the object name (case-insensitive,
					// since CaseSensitive is false) and the numeric type supplies the expiry and
					// on-error settings; no row means no logging.
					RWSDataSet.LogsRow[] rows = (RWSDataSet.LogsRow[]) table.Select("ObjectToLog='"+ _EscapeFilterValue(Object) +"' AND ObjectType="+ObjectType.ToString());

					if (rows.Length == 0)
					{
						// When nothing matches, expired and onerror keep the values the caller
						// passed in.
						bUseLog = false;
					}
					else
					{
						bUseLog = true;
						expired = rows[0].Expired;
						onerror = (rows[0].OnError == 1) ? true : false;
					}

					return new RWSReturn( _service );
				}
				else
				{
					bUseLog = false;
					return new RWSReturn( _service );
				}
			}
			catch( System.Exception e )
			{
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// _GetTriggersTable - Get DataTable from cache. 
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="SqlConnString">Sql Connection String</param>
		private RWSDataSet.TriggersDataTable _GetTriggersTable(string GroupName, string SqlConnString)
		{
			// Triggers are cached per group under "<group>_triggers" with a dependency file of the
			// same name; the cached table is replaced only when that file changes or the cache
			// evicts the entry.
			string sCacheName = GroupName.Trim() + "_triggers" ;

			RWSDataSet.TriggersDataTable table = null;

			if (_service.Context.Cache[sCacheName] == null)
			{
				OleDbConnection conn = new OleDbConnection(SqlConnString);
				conn.Open();
				conn.ChangeDatabase(GroupName.TrimEnd());

				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Triggers", conn);
				RWSDataSet dataSet = new RWSDataSet();
				dbAdapter.Fill(dataSet, "Triggers");

				conn.Close();
				conn = null;

				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+sCacheName) );
				table = (RWSDataSet.TriggersDataTable) dataSet.Triggers.Copy();
				table.CaseSensitive = false;
				_service.Context.Cache.Insert(sCacheName, table, cacheDepend);
			}
			else
			{
				table = (RWSDataSet.TriggersDataTable) _service.Context.Cache[sCacheName];
			}

			return table;
		}

		/// <summary>
		/// _FindTrigger - Find trigger in cache
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="SqlConnString">SQL connection string</param>
		/// <param name="ObjectArray">Array of Object Name</param>
		/// <param name="MethodName">Specific Methond name</param>
		/// <param name="TriggerType">Trigger Type</param>
		/// <returns>null or trigger row</returns>
		private RWSDataSet.TriggersRow _FindTrigger(string GroupName, string SqlConnString, string[] ObjectArray, 
													string MethodName, int TriggerType)
		{
			// Every trigger check in the public methods comes through here, so each check reads
			// the cached table rather than the database.
			RWSDataSet.TriggersDataTable table = this._GetTriggersTable(GroupName, SqlConnString);

			if (table == null)
			{
				return null;
			}

			// Rows are first narrowed to the method name and trigger type, such as "LogIn" with
			// TYPE_LOGIN_BEFORE.
			string sFilter = string.Format("Method='{0}' and Type={1}", MethodName, TriggerType);
			RWSDataSet.TriggersRow[] rows = (RWSDataSet.TriggersRow[]) table.Select(sFilter);

			if (rows.Length == 0)
			{
				return null;
			}

			// A row matches when every name in ObjectArray matches its Object pattern, where *
			// stands for any run of characters and the match ignores case and must cover the whole
			// name; e.g. "user*" matches "UserColor" but not "myuser". Other characters in Object
			// are read as regular expression syntax.
			foreach ( RWSDataSet.TriggersRow row in rows )
			{
				// Get wildcard count
				int wcCount = 0;
				foreach( string o in ObjectArray )
				{
					if ( Regex.IsMatch(o, @"^"+row.Object.TrimEnd().Replace("*", @"(.*)")+"$", RegexOptions.IgnoreCase) )
					{
						wcCount++;
					}
				}
				// With an empty ObjectArray, wcCount stays 0 and every row passes this test.
				if ( wcCount == ObjectArray.Length)
				{
					// Disabled rows that match are skipped, and the first enabled row in table
					// order is returned.
					if (row.Enabled == 1)
					{
						return row;
					}
				}
			}
			return null;
		}
		#endregion

		#region PUBLIC CRYPT METHODS
		/// <summary>
		/// Reads the public key from the "ServiceRwsPubKey" app setting and caches it with a
		/// dependency file "RSAPubKey"; an empty value returns EXT_ERROR.
		/// </summary>
		internal RWSReturn GetPubKey( string Lang, ref string stPubKey )
		{
			_curLang = Lang;

			try
			{
				if (_service.Context.Cache["pubkey"] == null)
				{
					stPubKey = ConfigurationSettings.AppSettings["ServiceRwsPubKey"];
					if (stPubKey.Length == 0)
					{
						return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, "Empty Public Key" );
					}

					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"RSAPubKey" ) );
					_service.Context.Cache.Insert("pubkey", stPubKey, cacheDepend);
				}
				else
				{
					stPubKey = (string)_service.Context.Cache["pubkey"];
				}

				return new RWSReturn( _service );
			}
			catch ( System.Exception e )
			{
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Same pattern for the private key from "ServiceRwsPrivKey", cached with the dependency
		/// file "RSAPrivKey"; RSADecrypt obtains its key through this method.
		/// </summary>
		internal RWSReturn GetPrivKey( string Lang, ref string stPrivKey )
		{
			_curLang = Lang;

			try
			{
				if (_service.Context.Cache["privkey"] == null)
				{
					stPrivKey = ConfigurationSettings.AppSettings["ServiceRwsPrivKey"];
					if (stPrivKey.Length == 0)
					{
						return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, "Empty Private Key" );
					}

					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"RSAPrivKey" ) );
					_service.Context.Cache.Insert("privkey", stPrivKey, cacheDepend);
				}
				else
				{
					stPrivKey = (string)_service.Context.Cache["privkey"];
				}

				return new RWSReturn( _service );
			}
			catch ( System.Exception e )
			{
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// Reads the key date, name and code from app settings through three separate cache
		/// entries, each with its own dependency file; only the date is checked for being empty
		/// here.
		/// </summary>
		internal RWSReturn GetKey( ref string stKeyDate, ref string stKeyName, ref string stKeyCode)
		{
			try
			{
				if (_service.Context.Cache["keydate"] == null)
				{
					stKeyDate = ConfigurationSettings.AppSettings["ServiceRwsDate"];
					if (stKeyDate.Length == 0)
					{
						return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, "Empty KeyDate" );
					}

					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"KeyDate" ) );
					_service.Context.Cache.Insert("keydate", stKeyDate, cacheDepend);
				}
				else
				{
					stKeyDate = (string)_service.Context.Cache["keydate"];
				}

				// The name and code are cached even when empty; the key checks treat an empty
				// value as not registered.
				if (_service.Context.Cache["keyname"] == null)
				{
					stKeyName = ConfigurationSettings.AppSettings["ServiceRwsName"];

					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"KeyName" ) );
					_service.Context.Cache.Insert("keyname", stKeyName, cacheDepend);
				}
				else
				{
					stKeyName = (string)_service.Context.Cache["keyname"];
				}

				if (_service.Context.Cache["keycode"] == null)
				{
					stKeyCode = ConfigurationSettings.AppSettings["ServiceRwsKey"];
					
					CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+"KeyCode" ) );
					_service.Context.Cache.Insert("keycode", stKeyCode, cacheDepend);
				}
				else
				{
					stKeyCode = (string)_service.Context.Cache["keycode"];
				}

				return new RWSReturn( _service );
			}
			catch( System.Exception e )
			{
				if (_exterror) return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang, e.ToString() );
				return new RWSReturn( _service, ErrorWrapper.EXT_ERROR, _curLang );
			}
		}

		/// <summary>
		/// iDays starts at -1, so any decode failure leaves the trial counted as expired.
		/// </summary>
		internal RWSReturn GetLeaveDays( string stDate, ref int iDays)
		{
			iDays = -1;

			try
			{
				string outString;
				// The date setting is hex-decoded, decrypted with a fixed password string and then
				// parsed with en-US culture rules.
				_crypt.HexDecode(stDate, out outString);
				string outDecryptString;
				_crypt.DecryptString(outString, "52575353657276657220322E30", out outDecryptString);
				DateTime plateDate = DateTime.Parse(outDecryptString, new CultureInfo("en-US"));
				DateTime now = System.DateTime.Now;
				TimeSpan span = now.Subtract(plateDate);
				// Days left are 30 minus the whole days elapsed; a date 10 days and 5 hours ago
				// gives 30 - 10 = 20, and a future date gives more than 30.
				iDays = 30 - span.Days;
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt KeyDate String" );
			}
		}	
		/// <summary>
		/// Decodes the key name setting the same way as the date and returns the plain text in
		/// stName, which starts empty so a failure leaves it empty.
		/// </summary>
		internal RWSReturn GetKeyName(string stKeyName, ref string stName)
		{
			stName = "";

			try
			{
				string outString;
				_crypt.HexDecode(stKeyName, out outString);
				_crypt.DecryptString(outString, "52575353657276657220322E30", out stName);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt KeyName String" );
			}
		}

		/// <summary>
		/// An empty name or code returns success with bOk false; otherwise bOk is set when the
		/// _crypt.HashStr result of the decrypted name equals the decrypted code.
		/// </summary>
		internal RWSReturn CheckKeyName(string stKeyName, string stKeyCode, ref bool bOk)
		{
			bOk = false;
			if (stKeyName.Length == 0 || stKeyCode.Length == 0) return new RWSReturn( _service );

			try
			{
				string outString;
				_crypt.HexDecode(stKeyName, out outString);
				string stRealName;
				_crypt.DecryptString(outString, "52575353657276657220322E30", out stRealName);

				string outString2, stRealCode,stSrcName;

				_crypt.HashStr(stRealName, out stSrcName);

				_crypt.HexDecode(stKeyCode, out outString2);
				_crypt.DecryptString(outString2, "52575353657276657220322E30", out stRealCode);

				if(stSrcName == stRealCode)
					bOk = true;
				else
					bOk = false;

				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt KeyCode & KeyName String" );
			}
		}

		/// <summary>
		/// An empty name or code returns success with bOk false; decoding errors return
		/// CANNOT_DECRYPT_CODE, which LogIn treats as an invalid key.
		/// </summary>
		internal RWSReturn CheckKeyName1(string stKeyName, string stKeyCode, ref bool bOk)
		{
			bOk = false;
			if (stKeyName.Length == 0 || stKeyCode.Length == 0) return new RWSReturn( _service );

			try
			{
				string outString;
				_crypt.HexDecode(stKeyName, out outString);
				string stRealName;
				_crypt.DecryptString(outString, "52575353657276657220322E30", out stRealName);

				string outString2, stRealCode;

				// decode code
				_crypt.HexDecode(stKeyCode, out outString2);
				_crypt.DecryptString(outString2, "52575353657276657220322E30", out stRealCode);

				// for new crypt code
				stKeyCode = stRealCode.Replace("-","");

				// The decrypted code with its dashes removed is compared with each arKeys entry
				// below.
				bOk = false;

				// check for registered codes
				foreach ( string s in arKeys )
				{
					// Every entry is compared, and a match sets bOk; e.g. a decrypted code "AB-CD"
					// is compared as "ABCD".
					if ( s.Substring(1) == stKeyCode)
					{
						bOk = true;
					}
				}

				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt KeyCode & KeyName String" );
			}
		}

		/// <summary>
		/// Builds a human-readable license status string by running the same checks as LogIn, in
		/// the same order.
		/// </summary>
		internal string CheckKeyNameString()
		{
			// check regenegation
			string date, name, id;
			date = name = id = "";
			int leaveDays = -1;
			bool lic = false;
			RWSReturn res;

			// A failed key read or an empty date reports an expired trial, while decode failures
			// append the key-data error note.
			string unregkeymsg = "Trial period expired.";
			string errormsg = unregkeymsg + " Error key data.";

			res =  this.GetKey(ref date, ref name, ref id);
			if (res.Code != ErrorWrapper.OK_CODE || date.Length == 0)
			{
				return unregkeymsg;
			}

			res = this.GetLeaveDays( date, ref leaveDays);
			if (res.Code != ErrorWrapper.OK_CODE)
			{
				return errormsg;
			}

			res = this.CheckKeyName1(name, id, ref lic);
			if (res.Code != ErrorWrapper.OK_CODE)
			{
				return errormsg;
			}

			// The rejection case that LogIn also refuses: no days left and no registered code.
			if (leaveDays < 0 && lic == false)
			{
				return unregkeymsg;
			}

			// A running trial reports the days left; exactly 0 days with no registered code falls
			// past both tests and ends as errormsg.
			if (leaveDays > 0 && lic == false)
			{
				return string.Format("Trial period expired in {0} days.", leaveDays);
			}

			// A registered key is decoded again so the message can show the registered name and
			// the code as stored, dashes included.
			if (lic)
			{
				try
				{
					string outString;
					_crypt.HexDecode(name, out outString);
					string stRealName;
					_crypt.DecryptString(outString, "52575353657276657220322E30", out stRealName);

					string outString2, stRealCode;

					// decode code
					_crypt.HexDecode(id, out outString2);
					_crypt.DecryptString(outString2, "52575353657276657220322E30", out stRealCode);

					// for new crypt code
					string stKeyCode = stRealCode.Replace("-","");

					// check for registered codes
					foreach ( string s in arKeys )
					{
						if ( s.Substring(1) == stKeyCode)
						{
							return string.Format("This version of ReadyWebService registered to '{0}'. Registration code: {1}", stRealName, stRealCode);
						}
					}
				}
				catch (System.Exception )
				{
					return errormsg;
				}


				return errormsg;
			}

			return errormsg;
		}

		/// <summary>
		/// The private key comes from GetPrivKey, so it is read from config once and then served
		/// from the cache; errors from that lookup are passed through unchanged.
		/// </summary>
		internal RWSReturn RSADecrypt( string Msg, ref string Out )
		{
			try
			{
				string privkey = "";
				RWSReturn result = this.GetPrivKey( _curLang, ref privkey);

				if (result.Code != ErrorWrapper.OK_CODE)
				{
					return result;
				}
				_crypt.RSADecryptString(privkey, Msg, out Out);

				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "RSA Decrypt String" );
			}
		}

		/// <summary>
		/// Thin wrapper: any exception from _crypt becomes CANNOT_DECRYPT_CODE with a short
		/// description.
		/// </summary>
		internal RWSReturn DecryptString( string InString, string Password, ref string OutString )
		{
			try
			{
				_crypt.DecryptString(InString, Password, out OutString);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt String" );
			}
		}

		/// <summary>
		/// Encryption failures also report CANNOT_DECRYPT_CODE, the single crypto error code this
		/// class uses.
		/// </summary>
		internal RWSReturn EncryptString( string InString, string Password, ref string OutString )
		{
			try
			{
				_crypt.EncryptString(InString, Password, out OutString);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Encrypt String" );
			}
		}

		/// <summary>
		/// Base64 wrappers use the same error code and description as the decryption wrapper.
		/// </summary>
		internal RWSReturn Base64Decode( string InString, ref string OutString )
		{
			try
			{
				_crypt.Base64Decode(InString, out OutString);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt String" );
			}
		}


		internal RWSReturn Base64Encode( string InString, ref string OutString )
		{
			try
			{
				_crypt.Base64Encode(InString, out OutString);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt String" );
			}
		}

		/// <summary>
		/// _crypt returns the decoded bytes as an object, so the value is cast to byte[]; a value
		/// of any other type makes the cast throw and gives CANNOT_DECRYPT_CODE.
		/// </summary>
		internal RWSReturn Base64DecodeArray( string InString, ref byte[] OutAr )
		{
			try
			{
				object OutArray;
				_crypt.Base64DecodeArray(InString, out OutArray);
				OutAr = (byte[]) OutArray;
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt String" );
			}
		}

		internal RWSReturn Base64EncodeArray( byte[] InAr, ref string OutString )
		{
			try
			{
				_crypt.Base64EncodeArray(InAr, out OutString);
				return new RWSReturn( _service );
			}
			catch (System.Exception )
			{
				return new RWSReturn( _service, ErrorWrapper.CANNOT_DECRYPT_CODE, _curLang, "DES3 Decrypt String" );
			}
		}
		#endregion

		#region INTERNAL UTILS
		/// <summary>
		/// Cache first; on a miss the session row is reloaded from the Sessions table and cached
		/// again, so a session survives cache eviction as long as its SQL row has not expired.
		/// </summary>
		internal UserSessionCache GetUserSession(string SessionID)
		{
			if (_service.Context.Cache[SessionID] == null)
			{
				OleDbConnection conn = new OleDbConnection(UtilsObj.GetSQLConnString());
				conn.Open();
				conn.ChangeDatabase("rws");

				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Sessions Where ID=?", conn);
				dbAdapter.SelectCommand.Parameters.Add(new OleDbParameter("?", SessionID));
				RWSGroupsDataSet dataSet = new RWSGroupsDataSet();
				dbAdapter.Fill(dataSet, "Sessions");

				conn.Close();
				conn = null;

				// A missing row or one whose Expiry is not later than now returns null, which
				// callers treat as no session.
				if (dataSet.Sessions.Count == 0 || dataSet.Sessions[0].Expiry <= System.DateTime.Now)
				{
					return null;
				}

				RWSGroupsDataSet.SessionsRow row = dataSet.Sessions[0];
				// Columns are trimmed and the 1/0 flags turned into bools before the session
				// object is built.
				UserSessionCache val = new UserSessionCache(row.GroupName.Trim(), row.UserName.Trim(), row.ID.Trim(), row.Password.Trim(),row.Lang.Trim(), (row.Encrypt==1)?true:false, (row.Anonymous==1)?true:false );

				// The cached entry expires at the row's own Expiry with no sliding window,
				// matching the entry created at login.
				_service.Context.Cache.Insert(	SessionID, 
												val.Copy(),
												null, 
												row.Expiry, 
												TimeSpan.Zero );

				return val;
			}
			else
			{
				// Cache hit: the result of Copy() on the cached object is returned.
				return ((UserSessionCache)_service.Context.Cache[SessionID]).Copy();
			}
		}
		#endregion

		#region INTERNAL MESSAGES METHODS
		/// <summary>
		/// _GetMessagesTable
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="SqlConnString">DateBase Connection String</param>
		private RWSDataSet.MessagesDataTable _GetMessagesTable(string GroupName, string SqlConnString)
		{
			// Message definitions are cached per group under "<group>_messages" with a dependency
			// file of the same name.
			string sCacheName = GroupName.Trim() + "_messages" ;

			RWSDataSet.MessagesDataTable table = null;

			if (_service.Context.Cache[sCacheName] == null)
			{
				OleDbConnection conn = new OleDbConnection(SqlConnString);
				conn.Open();
				conn.ChangeDatabase(GroupName.TrimEnd());

				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Messages", conn);
				RWSDataSet dataSet = new RWSDataSet();
				dbAdapter.Fill(dataSet, "Messages");

				conn.Close();
				conn = null;

				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+sCacheName) );
				table = (RWSDataSet.MessagesDataTable) dataSet.Messages.Copy();
				table.CaseSensitive = false;
				_service.Context.Cache.Insert(sCacheName, table, cacheDepend);
			}
			else
			{
				table = (RWSDataSet.MessagesDataTable) _service.Context.Cache[sCacheName];
			}

			return table;
		}

		private RWSDataSet.CommandsDataTable _GetCommandsTable(string GroupName, string SqlConnString)
		{
			// Command definitions are cached under "<group>_Commands"; the cache key and
			// dependency file name use a capital C.
			string sCacheName = GroupName.Trim() + "_Commands" ;

			RWSDataSet.CommandsDataTable table = null;

			if (_service.Context.Cache[sCacheName] == null)
			{
				OleDbConnection conn = new OleDbConnection(SqlConnString);
				conn.Open();
				conn.ChangeDatabase(GroupName.TrimEnd());

				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Commands", conn);
				RWSDataSet dataSet = new RWSDataSet();
				dbAdapter.Fill(dataSet, "Commands");

				conn.Close();
				conn = null;

				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+sCacheName) );
				table = (RWSDataSet.CommandsDataTable) dataSet.Commands.Copy();
				table.CaseSensitive = false;
				_service.Context.Cache.Insert(sCacheName, table, cacheDepend);
			}
			else
			{
				table = (RWSDataSet.CommandsDataTable) _service.Context.Cache[sCacheName];
			}

			return table;
		}

		/// <summary>
		/// _GetPropertiesTable
		/// </summary>
		/// <param name="GroupName">Group Name</param>
		/// <param name="SqlConnString">DateBase Connection String</param>
		private RWSDataSet.PropertiesDataTable _GetPropertiesTable(string GroupName, string SqlConnString)
		{
			// Property definitions are cached under "<group>_properties" with a dependency file of
			// the same name.
			string sCacheName = GroupName.Trim() + "_properties" ;

			RWSDataSet.PropertiesDataTable table = null;

			if (_service.Context.Cache[sCacheName] == null)
			{
				OleDbConnection conn = new OleDbConnection(SqlConnString);
				conn.Open();
				conn.ChangeDatabase(GroupName.TrimEnd());

				OleDbDataAdapter dbAdapter = new OleDbDataAdapter("Select * from Properties", conn);
				RWSDataSet dataSet = new RWSDataSet();
				dbAdapter.Fill(dataSet, "Properties");

				conn.Close();
				conn = null;

				CacheDependency cacheDepend = new CacheDependency( UtilsObj.CreateTempFile( this.GetDependPath()+@"\"+sCacheName) );
				table = (RWSDataSet.PropertiesDataTable) dataSet.Properties.Copy();
				table.CaseSensitive = false;
				_service.Context.Cache.Insert(sCacheName, table, cacheDepend);
			}
			else
			{
				table = (RWSDataSet.PropertiesDataTable) _service.Context.Cache[sCacheName];
			}

			return table;
		}

		/// <summary>
		/// Trims the inputs, then picks the first definition whose name matches without regard to
		/// case; null means unknown.
		/// </summary>
		private RWSDataSet.MessagesRow _GetMessage(string MessageName, string GroupName, string SqlConnString)
		{
			MessageName = MessageName.TrimEnd();
			GroupName = GroupName.TrimEnd();
			SqlConnString = SqlConnString.TrimEnd();

			// Get MessagesTable
			RWSDataSet.MessagesDataTable table = this._GetMessagesTable(GroupName, SqlConnString);
			if (table == null)
			{
				return null;
			}

			// Get MessagesRow
			string sFilter = string.Format("Name = '{0}'", _EscapeFilterValue(MessageName));
			// The cached table has CaseSensitive set to false, so "Alerts" and "alerts" find the
			// same message definition.
			RWSDataSet.MessagesRow[] rows = (RWSDataSet.MessagesRow[]) table.Select(sFilter);

			if (rows.Length <= 0)
			{
				return null;
			}

			return rows[0];
		}

		/// <summary>
		/// Same lookup pattern as _GetMessage, applied to the Commands table.
		/// </summary>
		private RWSDataSet.CommandsRow _GetCommand(string CommandName, string GroupName, string SqlConnString)
		{
			CommandName = CommandName.TrimEnd();
			GroupName = GroupName.TrimEnd();
			SqlConnString = SqlConnString.TrimEnd();

			// Get CommandsTable
			RWSDataSet.CommandsDataTable table = this._GetCommandsTable(GroupName, SqlConnString);
			if (table == null)
			{
				return null;
			}

			// Get CommandsRow
			string sFilter = string.Format("Name = '{0}'", _EscapeFilterValue(CommandName));
			RWSDataSet.CommandsRow[] rows = (RWSDataSet.CommandsRow[]) table.Select(sFilter);

			if (rows.Length <= 0)
			{
				return null;
			}

			return rows[0];
		}

		/// <summary>
		/// Same lookup pattern again for property definitions, which GetPropertySize, GetProperty
		/// and SetProperty all use.
		/// </summary>
		private RWSDataSet.PropertiesRow _GetProperty(string PropertyName, string GroupName, string SqlConnString)
		{
			PropertyName = PropertyName.TrimEnd();
			GroupName = GroupName.TrimEnd();
			SqlConnString = SqlConnString.TrimEnd();

			// Get PropertiesTable
			RWSDataSet.PropertiesDataTable table = this._GetPropertiesTable(GroupName, SqlConnString);
			if (table == null)
			{
				return null;
			}

			// Get PropertiesRow
			string sFilter = string.Format("Name = '{0}'", _EscapeFilterValue(PropertyName));
			RWSDataSet.PropertiesRow[] rows = (RWSDataSet.PropertiesRow[]) table.Select(sFilter);

			if (rows.Length <= 0)
			{
				return null;
			}

			return rows[0];
		}
		#endregion

		#region INTERNAL TOOLS (For DLL only)
		/// <summary>
		/// GetDependPath
		/// </summary>
		internal string GetDependPath()
		{
			// Physical folder that MapPath("") gives for the current request; every dependency
			// file is created here, and it needs HttpContext.Current, so callers must run inside a
			// request.
			return System.Web.HttpContext.Current.Server.MapPath("");
		}

		/// <summary>
		/// GetGlobalExtError
		/// </summary>
		internal bool GetGlobalExtError()
		{
			// Returns the flag as last refreshed by the constructor or LogIn, without reading the
			// cache again.
			return _exterror;
		}
		#endregion
	}

}
