/*
 * Names the trigger timings for each service call: login, logout, property get, set and size,
 * message send and status, and command fetch. All eight calls share the values 0, 1 and 2, so
 * constants of different calls compare equal.
 */
namespace CydaRel
{
	/// <summary>
	/// Trigger types as stored in Triggers.Type: 0 runs before the call, 1 after it, 2 instead of it.
	/// </summary>
	public class ScriptWrapper
	{
		/// <summary>
		/// The login set; each later set repeats 0, 1 and 2 for another call.
		/// </summary>
		public const int TYPE_LOGIN_BEFORE = 0;
		public const int TYPE_LOGIN_AFTER = 1;
		public const int TYPE_LOGIN_REPLACE = 2;
		public const int TYPE_LOGOUT_BEFORE = 0;
		public const int TYPE_LOGOUT_AFTER = 1;
		public const int TYPE_LOGOUT_REPLACE = 2;
		public const int TYPE_GETPROPERTY_BEFORE = 0;
		public const int TYPE_GETPROPERTY_AFTER = 1;
		public const int TYPE_GETPROPERTY_REPLACE = 2;
		public const int TYPE_SETPROPERTY_BEFORE = 0;
		public const int TYPE_SETPROPERTY_AFTER = 1;
		public const int TYPE_SETPROPERTY_REPLACE = 2;
		/// <summary>
		/// For example, TYPE_GETPROPERTYSIZE_AFTER equals TYPE_GETPROPERTY_AFTER, since both are 1.
		/// </summary>
		public const int TYPE_GETPROPERTYSIZE_BEFORE = 0;
		public const int TYPE_GETPROPERTYSIZE_AFTER = 1;
		public const int TYPE_GETPROPERTYSIZE_REPLACE = 2;
		public const int TYPE_SENDMESSAGE_BEFORE = 0;
		public const int TYPE_SENDMESSAGE_AFTER = 1;
		public const int TYPE_SENDMESSAGE_REPLACE = 2;
		public const int TYPE_GETMESSAGESTATUS_BEFORE = 0;
		public const int TYPE_GETMESSAGESTATUS_AFTER = 1;
		public const int TYPE_GETMESSAGESTATUS_REPLACE = 2;
		public const int TYPE_GETCOMMAND_BEFORE = 0;
		public const int TYPE_GETCOMMAND_AFTER = 1;
		public const int TYPE_GETCOMMAND_REPLACE = 2;
	}
}
