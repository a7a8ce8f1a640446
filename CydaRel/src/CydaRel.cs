using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Security.Cryptography;
using RWSSECLib;
using UtilsObj = Pelnemex.Utils.Utils;

namespace CydaRel
{
	/// <summary>
	/// Summary description for CydaRel.
	/// </summary>
	[WebService(Namespace="http://www.soap-endpoint.example/")]
	public class CydaRel : System.Web.Services.WebService
	{
	    private System.ComponentModel.IContainer components = null;

		public CydaRel()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ // InitializeComponent
		} // InitializeComponent

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{ // Dispose
		    // components stays null unless designer components are added, so the null check is
		    // required before disposing.
		    if(disposing && components != null) 
			{
			    components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose
		
		#endregion

		#region Service Methods

		[WebMethod]
		public string HelloWorld() 
		{ // HelloWorld
			if (System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString() == "127.0.0.1")
			{ // local service test
				RWS rws = new RWS(this);
				return rws.CheckKeyNameString();
			} // local service test
			else
				return "Hello World";
		} // HelloWorld


		/// <summary>
		/// Needs no session. Returns the GetPubKey result in plain XML.
		/// </summary>
		[WebMethod]
		public string GetKey(string Parameters)
		{ // GetKey
			string content = "";
			string lang = "";

			RWSReturn res;

			try
			{
				rws_env_v1 env			= new rws_env_v1();
				StringReader sr			= new StringReader(Parameters);
				// With XmlResolver set to null, no external DTD or entity is fetched while reading
				// the caller's XML.
				env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

				// If the package has no getkey element, indexing row 0 throws and the catch
				// reports code 3, with lang possibly still empty.
				rws_env_v1.getkeyRow irow	= env.getkey[0];
				lang						= irow.lang;

				RWS rws						= new RWS(this);

				res							= rws.GetPubKey(lang, ref content);
			}
			catch(Exception e)
			{
				res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, lang, e.ToString());
			}

			// The reply is built even after a failure, with empty content. GetKey and GetPublish
			// replies are never encrypted, since no session key exists for them.
			rws_env_v1 oenv					= new rws_env_v1();
			rws_env_v1.resultRow orow		= oenv.result.AddresultRow(res.Code, res.Info, res.InfoExt);
			oenv.getkeya.AddgetkeyaRow(content, orow);
			
			StringWriter sw			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sw));
			return sw.ToString();
		} // GetKey

		/// <summary>
		/// Same shape as GetKey, but keyed by the group name from the publish row.
		/// </summary>
		[WebMethod]
		public string GetPublish(string Parameters)
		{ // GetPublish
			string content = "";
			string lang = "";

			RWSReturn res;

			try
			{
				rws_env_v1 env			= new rws_env_v1();
				StringReader sr			= new StringReader(Parameters);
				env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

				rws_env_v1.publishRow irow	= env.publish[0];
				lang						= irow.lang;

				RWS rws						= new RWS(this);

				res							= rws.GetPublish(irow.gname, lang, ref content);
			}
			catch(Exception e)
			{
				res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, lang, e.ToString());
			}

			rws_env_v1 oenv					= new rws_env_v1();
			rws_env_v1.resultRow orow		= oenv.result.AddresultRow(res.Code, res.Info, res.InfoExt);
			oenv.publisha.AddpublishaRow(content, orow);
			
			StringWriter sw			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sw));
			return sw.ToString();
		} // GetPublish

		/// <summary>
		/// Reads the login row from an RSA-encrypted XML package and returns a session ID, which
		/// stays empty when the login does not produce one.
		/// </summary>
		[WebMethod]
		public string LogIn(string EncParameters)
		{ // LogIn 
			RWSReturn res;
			string sid = "";
			string key = "";
			string sDec = "";
			bool use_enc = true;

			RWS rws = new RWS(this);

			try
			{
				// The whole parameter package arrives RSA-encrypted. On a decrypt error, res
				// carries that code and nothing is parsed.
				res = rws.RSADecrypt(EncParameters, ref sDec);
				if(res.Code == RWSErrors.NO)
				{ // decrypt was OK
					rws_env_v1 env			= new rws_env_v1();
					StringReader sr			= new StringReader(sDec);
					env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

					rws_env_v1.loginRow irow	= env.login[0];
					// The reply key comes from the decrypted request before the login runs. Any
					// reply outside the codes excluded below is therefore encrypted with the key
					// the client sent, whether or not the login succeeded.
					key							= irow.spass.Trim();
					use_enc						= irow.enc;

					// Every field is trimmed on both ends before the login, while the log entries
					// below trim only trailing blanks.
					res = rws.LogIn(irow.gname.Trim(), irow.name.Trim(), irow.pass.Trim(), irow.newpass.Trim(), irow.spass.Trim(), irow.enc, irow.lang.Trim(), irow.anonymous, ref sid);
					// A failed log write replaces the login result, and the second entry is
					// written only when the first succeeded. sid keeps whatever LogIn returned in
					// either case.
					RWSReturn tmpres = rws.AddToLog(irow.gname.TrimEnd(), irow.name.TrimEnd(), res.Code, 1, "LogIn", HttpContext.Current.Request.UserHostAddress);
					if (tmpres.Code != RWSErrors.NO)
						res = tmpres;
					else
					{
						tmpres = rws.AddToLog(irow.gname.TrimEnd(), irow.name.TrimEnd(), res.Code, 5, irow.name.TrimEnd(), "LogIn");
						if (tmpres.Code != RWSErrors.NO)
							res = tmpres;
					}
				} // decrypt was OK
			}
			catch(Exception e)
			{
				res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, e.ToString());
			}

			rws_env_v1 oenv					= new rws_env_v1();
			// The result row is added first and passed in as the parent of the logina row, so the
			// reply carries exactly one of each.
			rws_env_v1.loginaRow orow		= oenv.logina.AddloginaRow(sid, oenv.result.AddresultRow(res.Code, res.Info, res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			// key stays empty when RSA decryption fails or the package cannot be read, so those
			// replies go out in plain text.
			if (key == "")
			{ // key is empty, return plain text
				return sos.ToString();
			} // key is empty
			else
			{ // Enc Part
				// Result codes 3, 4 and 101 keep the reply in plain text even when the client sent
				// a session key. 3 is also the code the catch above sets.
				if ((res.Code != RWSErrCodes.ERR_PUBKEY) && (res.Code != RWSErrCodes.ERR_GROUP_NEEDENCRYPT) && (res.Code != RWSErrors.INVALIDPARAMS))
				{ // try to encrypt string
					string EncResult= "";

					if (use_enc)
					{ // encrypt the string
						res = rws.EncryptString(sos.ToString(), key, ref EncResult); 

						if (res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							// When encrypting the reply fails, it is rewritten in plain text with
							// the encryption error as result and the session ID cleared.
							oenv.result[0].code = res.Code;
							oenv.result[0].info = res.Info;
							oenv.logina[0].sid = "";
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					}
					else
					{ // dont encrypt the string
						return sos.ToString();
					}
				} // try to encrypt string
				else
				{// no encryption
					return sos.ToString();
				}// no encryption
			} // Enc Part
		} // LogIn

		[WebMethod]
		public string LogOut(string SessionID, string Parameters)
		{ // LogOut
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				// With no cached session for this ID, the reply is in English and never encrypted,
				// because there is no key to encrypt with.
				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						// DecryptString writes the plain text back into Parameters.
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							// Cleared before parsing so that a throw from ReadXml or a missing
							// logout row leaves the package rejected.
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								// The row is read only to prove the decrypted text is a logout
								// package. None of its fields are used.
								rws_env_v1.logoutRow irow	= env.logout[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								// A package that decrypts but does not parse is reported as an
								// invalid session, the same as a wrong key.
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					// Sessions without encryption skip the package check, and Parameters is never
					// read.
					if (pck_ok)
					{ // call logout
						// Group, user and language come from the cache entry fetched above, so the
						// log writes below still have them after the logout.
						logger_res = rws.LogOut(usercache.GroupName, usercache.UserName, usercache.SessionPassword, SessionID, usercache.Lang, usercache.UseEncryption);

						RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "LogOut", "");
						if (logger2_res.Code != RWSErrors.NO)
							logger_res = logger2_res;
						else
						{
							logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "LogOut");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
						}
					} // call logout
				} // Session is ok
			}
			catch(Exception e)
			{
				logger_res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, e.ToString());
			}

			rws_env_v1 oenv					= new rws_env_v1();
			rws_env_v1.logoutaRow orow		= oenv.logouta.AddlogoutaRow(oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ 
				// A session with an empty password replies in plain text even when UseEncryption
				// is set.
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					}
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // LogOut

		[WebMethod]
		public string GetProperty(string SessionID, string Parameters)
		{ // GetProperty
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.getpropRow irow = null;

			// Parameters
			string content		= "";
			
			// Results
			byte[] PropArray	= new byte[0];

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						// Parameters now holds the decrypted package. irow set below marks the
						// encrypted path as already parsed.
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getprop[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						// irow is still null here only for sessions without encryption, so the
						// plain Parameters are parsed now. A failure leaves irow null, and no
						// property call or log entry follows.
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getprop[0];

							} // check the package
							catch(Exception)
							{ // error in package
								// On the plain path, an unreadable package is reported as
								// INVALIDPARAMS. On the encrypted path it counts as an invalid
								// session.
								logger_res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, "en");
							} // error in package
						} // no parameter package

						// Real Get Prop
						if (irow != null)
						{ // call real getprop
							// name, from and to are passed on as given. PropArray stays empty
							// unless the read returns data.
							logger_res = rws.GetProperty(usercache, irow.name, irow.from, irow.to, ref PropArray);
							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "GetProperty", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "GetProperty: " + irow.name.Trim());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									// This third log entry is written only when the call and both
									// earlier log writes returned no error code.
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 4, irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real getprop
					} // correct parameter package

				} // Session is ok
			}
			catch(Exception e)
			{
				// GetGlobalExtError decides whether the exception text is included in the reply.
				// The language falls back to "en" when no session was found.
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();
			// An empty property, or a Base64 failure, leaves content empty in the reply.
			if (PropArray.Length > 0)
			{
				string enc_s = "";
				RWSReturn b64_res = rws.Base64EncodeArray(PropArray, ref enc_s);
					
				if (b64_res.Code == RWSErrors.NO)
					content = enc_s;
			}
				
			oenv.getpropa.AddgetpropaRow(content, oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			// Without a session there is no key, so the reply is plain text.
			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							// When encrypting the reply fails, it is sent in plain text carrying
							// only the encryption error, with the property data removed.
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							oenv.getpropa[0].content = "";
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					}
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // GetProperty

		[WebMethod]
		public string SetProperty(string SessionID, string Parameters)
		{ // SetProperty
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.setpropRow irow = null;

			string content		= "";

			byte[] PropArray	= new byte[0];

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.setprop[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.setprop[0];

							} // check the package
							catch(Exception)
							{ // error in package
								logger_res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, "en");
							} // error in package
						} // no parameter package

						// Real Call SetProp
						if (irow != null)
						{ // call real setprop
							// Trailing whitespace is trimmed before Base64 decoding. If the
							// content is empty, PropArray stays empty and an empty value is passed
							// to SetProperty; if it does not decode, the decode error is the reply
							// and the property is left as it was.
							content = irow.content.TrimEnd();
							if (content.Length > 0)
							{
								byte[] decoded = new byte[0];
								RWSReturn b64_res = rws.Base64DecodeArray(content, ref decoded);
					
								if (b64_res.Code == RWSErrors.NO)
									PropArray = decoded;
								else
									logger_res = b64_res;
							}

							// Only the name is trimmed here. GetProperty passes its name
							// untrimmed.
							if (logger_res == null)
								logger_res = rws.SetProperty(usercache, irow.name.Trim(), PropArray);

							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "SetProperty", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "SetProperty: " + irow.name.Trim());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "SetProperty: " + irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real setprop
					} // correct parameter package
				} // Session is ok
			}
			catch(Exception e)
			{
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();

			if (content.Length > 0)
			{
				string enc_s = "";
				RWSReturn b64_res = rws.Base64Encode(content, ref enc_s);
					
				if (b64_res.Code == RWSErrors.NO)
					content = enc_s;
			}

			oenv.setpropa.AddsetpropaRow(oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{ // encrypt it
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							// The setpropa row has no payload, so only the result fields need
							// replacing in the plain-text fallback.
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					} // encrypt it
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // SetProperty

		[WebMethod]
		public string GetPropertySize(string SessionID, string Parameters)
		{ // GetPropertySize
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.getpropsizeRow irow = null;

			// Results
			long Size		= 0;

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getpropsize[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getpropsize[0];

							} // check the package
							catch(Exception)
							{ // error in package
								logger_res = new RWSReturn(this, RWSErrors.INVALIDPARAMS, "en");
							} // error in package
						} // no parameter package

						// Real Call GetPropSize
						if (irow != null)
						{ // call real getpropsize
							// Size stays 0 when the session, the package or the lookup fails.
							logger_res = rws.GetPropertySize(usercache, irow.name.Trim(), ref Size);

							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "GetPropertySize", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "GetPropertySize: " + irow.name.Trim());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "GetPropertySize: " + irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real getpropsize
					} // correct parameter package
				} // Session is ok
			}
			catch(Exception e)
			{
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();
			oenv.getpropsizea.AddgetpropsizeaRow(Size,  oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{ // encrypt it
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							// The size is reset to 0 so the plain-text fallback carries only the
							// error.
							oenv.getpropsizea[0].size = 0;
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					} // encrypt it
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // GetPropertySize

		[WebMethod]
		public string SendMessage(string SessionID, string Parameters)
		{ // SendMessage
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.sendmsgRow irow = null;

			string id			= "";

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.sendmsg[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.sendmsg[0];

							} // check the package
							catch(Exception)
							{ // error in package
								// An unreadable plain package is reported here with code 401
								// rather than INVALIDPARAMS.
								logger_res = new RWSReturn(this, RWSErrCodes.ERR_MESSAGE_BAD, "en");
							} // error in package
						} // no parameter package

						// Real Call SendMessage
						if (irow != null)
						{ // call real Send msg
							//Base64 Decoding
							if (irow.content.Length > 0)
							{
								string dec_s = "";
								// content is Base64-decoded in place. If decoding fails, the text
								// as received is sent on unchanged.
								RWSReturn b64_res = rws.Base64Decode(irow.content, ref dec_s);
					
								if (b64_res.Code == RWSErrors.NO)
									irow.content = dec_s;
							}

							// id receives the message ID from the send. It stays empty on failure
							// and is cleared in the plain-text fallback.
							logger_res = rws.SendMessage(usercache, irow.name, irow.content, ref id);

							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "SendMessage", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "SendMessage: " + irow.name.TrimEnd());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 2, irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real send msg
					} // correct parameter package
				} // Session is ok
			}
			catch(Exception e)
			{
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();
			oenv.sendmsga.AddsendmsgaRow(id,  oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{ // encrypt it
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							oenv.sendmsga[0].id = "";
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					} // encrypt it
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // SendMessage

		[WebMethod]
		public string GetMessageStatus(string SessionID, string Parameters)
		{ // GetMessageStatus
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.getmsgstatusRow irow = null;

			// Msg Batch
			bool isread		= false;
			string answer	= "";

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getmsgstatus[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getmsgstatus[0];

							} // check the package
							catch(Exception)
							{ // error in package
								// An unreadable plain package is reported with code 401, as in
								// SendMessage.
								logger_res = new RWSReturn(this, RWSErrCodes.ERR_MESSAGE_BAD, "en");
							} // error in package
						} // no parameter package

						// Real Get Status
						if (irow != null)
						{ // call real getstatus
							// isread and answer keep false and empty unless the status lookup
							// fills them.
							logger_res = rws.GetMessageStatus(usercache, irow.name, irow.mid, ref isread, ref answer);

							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "GetMessageStatus", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "GetMessageStatus: " + irow.name.TrimEnd() + " - " + irow.mid.TrimEnd());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 2, irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real getstatus
					} // correct parameter package
				} // Session is ok
			}
			catch(Exception e)
			{
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();

			// answer is Base64-encoded for the reply. If encoding fails, the raw answer is sent
			// instead.
			if (answer.Length > 0)
			{
				string enc_s = "";
				RWSReturn b64_res = rws.Base64Encode(answer, ref enc_s);
					
				if (b64_res.Code == RWSErrors.NO)
					answer = enc_s;
			}

			// isread goes into the reply as 1 or 0.
			oenv.getmsgstatusa.AddgetmsgstatusaRow(isread?1:0, answer, oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{ // encrypt it
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							// Both status fields are reset so the plain-text fallback carries only
							// the error.
							oenv.getmsgstatusa[0].isread = 0;
							oenv.getmsgstatusa[0].answer = "";
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					} // encrypt it
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // GetMessageStatus

		[WebMethod]
		public string GetCommand(string SessionID, string Parameters)
		{ // GetCommand
			RWSReturn res;

			RWSReturn logger_res = null;
			UserSessionCache usercache = null;
			rws_env_v1.getcmdRow irow = null;


			// Cmd Batch
			string content	= "";
			string cmd		= "";

			RWS rws = new RWS(this);
			try
			{
				usercache = rws.GetUserSession(SessionID);

				if (usercache == null)
				{ // Session is Invalid, CASE TEST
					logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
				} // Session is Invalid, CASE TEST
				else
				{ // Session is ok
					bool pck_ok = true;

					if(usercache.UseEncryption)
					{ // decrypt it
						res = rws.DecryptString(Parameters, usercache.SessionPassword, ref Parameters);
						if (res.Code == RWSErrors.NO)
						{ // decyrption OK
							pck_ok = false;
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getcmd[0];

								pck_ok = true;
							} // check the package
							catch(Exception)
							{ // error in package
								pck_ok = false;
								logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
							} // error in package
						} // decrypt OK
						else
						{ // decrypt ERROR, no session for that key - CASE TEST
							pck_ok = false;
							logger_res = new RWSReturn(this, RWSErrors.SESSIONINVALID, "en");
						} // decyrpt ERROR
					} // decrypt it

					if (pck_ok)
					{ // correct parameter package
						if (irow == null)
						{ // no parameter package
							try
							{ // check the package
								rws_env_v1 env			= new rws_env_v1();
								StringReader sr			= new StringReader(Parameters);
								env.ReadXml(new XmlTextReader(sr) { XmlResolver = null });

								irow	= env.getcmd[0];

							} // check the package
							catch(Exception)
							{ // error in package
								// An unreadable plain package is reported with code 501 here.
								logger_res = new RWSReturn(this, RWSErrCodes.ERR_COMMAND_BAD, "en");
							} // error in package
						} // no parameter package

						// Real Get Cmd
						if (irow != null)
						{ // call real getcmd
							// cmd is returned as is. Only content is Base64-encoded for the reply
							// below.
							logger_res		= rws.GetCommand(usercache, irow.name, ref cmd, ref content);
							RWSReturn logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 1, "GetCommand", "");
							if (logger2_res.Code != RWSErrors.NO)
								logger_res = logger2_res;
							else
							{
								logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 5, usercache.UserName, "GetCommand: " + irow.name.Trim());
								if (logger2_res.Code != RWSErrors.NO)
									logger_res = logger2_res;
								else
								{ // Success!
									logger2_res = rws.AddToLog(usercache.GroupName, usercache.UserName, logger_res.Code, 3, irow.name.TrimEnd(), "");
									if (logger2_res.Code != RWSErrors.NO)
										logger_res = logger2_res;
								}
							}
						} // call real getcmd
					} // correct parameter package
				} // Session is ok
			}
			catch(Exception e)
			{
				if (rws.GetGlobalExtError())
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en", e.ToString());
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang, e.ToString());
				}
				else
				{
					if (usercache == null)
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, "en");
					else
						logger_res = new RWSReturn(this, RWSErrors.RWSEXCEPTION, usercache.Lang);
				}
			}

			rws_env_v1 oenv					= new rws_env_v1();

			// If encoding fails, the raw content is sent.
			if (content.Length > 0)
			{
				string enc_s = "";
				RWSReturn b64_res = rws.Base64Encode(content, ref enc_s);
					
				if (b64_res.Code == RWSErrors.NO)
					content = enc_s;
			}
				
			oenv.getcmda.AddgetcmdaRow(cmd, content, oenv.result.AddresultRow(logger_res.Code, logger_res.Info, logger_res.InfoExt));
			StringWriter sos			= new StringWriter();
			oenv.WriteXml(new XmlTextWriter(sos));

			if (usercache == null)
			{ // session was cleaned, no key to Enc
				return sos.ToString();
			} // session was cleaned, no key to Enc
			else
			{ // update was necessary
				if (usercache.SessionPassword == "")
				{ // key is empty, return plain text
					return sos.ToString();
				} // key is empty
				else
				{ // Enc Part
					if (usercache.UseEncryption)
					{
						string EncResult= "";
						logger_res = rws.EncryptString(sos.ToString(), usercache.SessionPassword, ref EncResult); 

						if (logger_res.Code == RWSErrors.NO)
						{ // encryption OK
							return EncResult;
						}
						else
						{ // but if encryption failed -> anonymous login with no enc
							oenv.result[0].code = logger_res.Code;
							oenv.result[0].info = logger_res.Info;
							// Both command fields are cleared so the plain-text fallback carries
							// only the error.
							oenv.getcmda[0].id = "";
							oenv.getcmda[0].content = "";
							StringWriter sos1		= new StringWriter();
							oenv.WriteXml(new XmlTextWriter(sos1));
							return sos1.ToString();
						} // but if encryption failed -> anonymous login with no enc
					}
					else //no encryption required
						return sos.ToString();
				} // Enc Part
			} // update was necessary
		} // GetCommand


		/// <summary>
		/// Looks up the text for a result code in the caller's language, first in the ASP.NET cache
		/// and then in the ErrCodes table of the rws database. It is not marked [WebMethod], so it
		/// is not offered as a service operation.
		/// </summary>
		public string GetErrorInfo(int Code, string Lang)
		{ // GetErrorInfo
			// Cached texts are keyed as language, underscore, code. Lang "en" with Code 101 gives
			// "en_101". A null Lang gives "_101", while the query below searches for an empty
			// language. Only texts found in the table are cached, so a code with no row reaches
			// the database on every call.
			if (this.Context.Cache[Lang + "_" + Code.ToString() ] == null)
			{
				OleDbConnection ORWSConnection = new OleDbConnection(UtilsObj.GetSQLConnString());
				ORWSConnection.Open();
				ORWSConnection.ChangeDatabase("rws");
				// Code is an int, so concatenating it adds only digits to the SQL. Lang goes
				// through the positional OLE DB placeholder, where the parameter name given below
				// plays no part in matching.
				OleDbDataAdapter adapter = new OleDbDataAdapter("Select * from ErrCodes Where Code=" + Code.ToString() + " and Lang = ?",ORWSConnection);
				adapter.SelectCommand.Parameters.AddWithValue("@Lang", Lang == null ? "" : Lang);

				RWSGroupsDataSet ds = new RWSGroupsDataSet();
				adapter.Fill(ds, "ErrCodes");

				ORWSConnection.Close();
				ORWSConnection = null;

				if (ds.ErrCodes.Count != 0)
				{
					// The cache holds the Content of the first matching row, which is the same
					// value returned on this call.
					this.Context.Cache.Insert(Lang + "_" + Code.ToString(), ds.ErrCodes[0].Content);
					return ds.ErrCodes.Rows[0]["Content"].ToString();
				}
				else
				{
					// With no row for this code and language, the built-in default text is
					// returned and nothing is cached.
					return RWSErrCodes.GetDefaultInfoString(Code);
				}
			}
			else
				return (string) this.Context.Cache[Lang + "_" + Code.ToString()];
		} // GetErrorInfo
		#endregion

	} // class CydaRel
} // namespace CydaRel
