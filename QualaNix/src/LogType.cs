using System;
using System.Collections.Specialized;

namespace QualaNix
{
	/// <summary>
	/// The objects a group logs, by type: service calls (1), messages (2), commands (3),
	/// properties (4) and users (5).
	/// </summary>
	public class LogType
	{
		/// <summary>
		/// The names of the service's methods, as logged under type 1.
		/// </summary>
		public static StringCollection GetServicesCollection()
		{
			StringCollection names = new StringCollection();
			names.AddRange(new string[] { "LogIn", "LogOut", "GetProperty", "GetPropertySize", "SetProperty",
				"SendMessage", "GetMessageStatus", "GetCommand" });
			return names;
		}
	}
}
