using System;
using System.Configuration;
using System.Data.OleDb;
using System.IO;
using Microsoft.Win32;
using RWSSECLib;

namespace Pelnemex.Utils
{
	/// <summary>
	/// Helpers shared by the service (as UtilsObj) and the admin library.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Web.config appSetting ServiceRwsSqlConnString, else the registry value AdminRwsSQLConnString.
		/// </summary>
		public static string GetSQLConnString()
		{
			string conn = ConfigurationManager.AppSettings["ServiceRwsSqlConnString"];
			if (conn != null && conn.Length != 0)
				return conn;
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\RWS", false);
			return rk == null ? "" : (string)rk.GetValue("AdminRwsSQLConnString", "");
		}

		/// <summary>
		/// Web.config appSetting ServiceRwsExtError: "true" in any case means on.
		/// </summary>
		public static bool GetGlobalExtError()
		{
			string val = ConfigurationManager.AppSettings["ServiceRwsExtError"];
			return val != null && val.ToLower() == "true";
		}

		/// <summary>
		/// Makes sure the cache-dependency file exists and returns its path.
		/// </summary>
		public static string CreateTempFile(string path)
		{
			path = path.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path))
				File.WriteAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			return path;
		}

		/// <summary>
		/// Deletes the service's cache-dependency file of that name, so the service reloads the cached item.
		/// </summary>
		public static void RemoveTempFile(string name)
		{
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\RWS", false);
			string path = (rk == null ? "c:\\temp" : (string)rk.GetValue("TempServicePath", "c:\\temp")) + @"\" + name;
			path = path.Replace('\\', Path.DirectorySeparatorChar);
			if (File.Exists(path))
				File.Delete(path);
		}

		public static string GetNewGuid()
		{
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// A password is accepted when it has only letters and digits.
		/// </summary>
		public static bool CheckPassword(string password)
		{
			foreach (char c in password)
				if (!char.IsLetterOrDigit(c))
					return false;
			return true;
		}

		/// <summary>
		/// Bytes from..toInclusive of the array; the end is cut at the array's end.
		/// </summary>
		public static byte[] GetPartOfArray(int from, int toInclusive, byte[] bytes)
		{
			if (toInclusive > bytes.Length - 1)
				toInclusive = bytes.Length - 1;
			if (from < 0 || from > toInclusive)
				return new byte[0];
			byte[] part = new byte[toInclusive - from + 1];
			Array.Copy(bytes, from, part, 0, part.Length);
			return part;
		}

		/// <summary>
		/// Opens and closes a connection: "OK", or the error's text.
		/// </summary>
		public static string TestSQLConnection(string connString)
		{
			try
			{
				OleDbConnection conn = new OleDbConnection(connString);
				conn.Open();
				conn.Close();
				return "OK";
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}

		public void Base64Encode(string inString, ref string outString)
		{
			new RWSCryptClass().Base64Encode(inString, out outString);
		}

		public void Base64Decode(string inString, ref string outString)
		{
			new RWSCryptClass().Base64Decode(inString, out outString);
		}

		public void Base64EncodeArray(byte[] inArray, ref string outString)
		{
			new RWSCryptClass().Base64EncodeArray(inArray, out outString);
		}

		public void Base64DecodeArray(string inString, ref byte[] outArray)
		{
			object arr;
			new RWSCryptClass().Base64DecodeArray(inString, out arr);
			outArray = (byte[])arr;
		}
	}
}
