/*
 * Gives two sets of local names to the integer codes defined in RWSErrCodes, so the data layer and
 * the service methods return and compare the same values without naming RWSErrCodes directly.
 */
namespace CydaRel
{
	/// <summary>
	/// Result codes of the data layer, by the names RWS.cs uses.
	/// </summary>
	public class ErrorWrapper
	{
		/// <summary>
		/// These are const fields, so each value is copied into any code that uses it when that
		/// code is compiled; a change in RWSErrCodes reaches that code only after it is rebuilt.
		/// </summary>
		public const int OK_CODE = RWSErrCodes.ERR_OK;
		public const int EXT_ERROR = RWSErrCodes.ERR_NETEXCEPTION;
		public const int NOT_VALID_KEY_CODE = RWSErrCodes.ERR_TRIAL_EXPIRED;
		public const int GROUP_NAME_EMPTY_CODE = RWSErrCodes.ERR_GROUP_UNKNOWN;
		public const int ONLY_ENCR_CODE = RWSErrCodes.ERR_GROUP_NEEDENCRYPT;
		public const int CANNOT_DECRYPT_CODE = RWSErrCodes.ERR_CRYPTERROR;
		public const int ANON_NON_ALLOWED_CODE = RWSErrCodes.ERR_ACCESS_NOANONYMOUS;
		public const int NOT_VALID_AUTH_CODE = RWSErrCodes.ERR_USER_UNKNOWN;
		public const int USER_ALREADY_LOGIN_CODE = RWSErrCodes.ERR_USER_ALWAYS_LOGIN;
		public const int PASS_ALPHA_CODE = RWSErrCodes.ERR_USER_NEWPASSWORD;
		public const int NOT_VALID_MESSAGE_CODE = RWSErrCodes.ERR_MESSAGE_UNKNOWN;
		public const int NOT_VALID_COMMAND_CODE = RWSErrCodes.ERR_COMMAND_UNKNOWN;
		public const int NOT_VALID_PROPERTY_CODE = RWSErrCodes.ERR_PROPERTY_UNKNOWN;
		public const int NOT_ENOUGH_PERMS_CODE = RWSErrCodes.ERR_PROPERTY_ACCESS;
	}

	/// <summary>
	/// Result codes of the service methods, by the names CydaRel.cs uses.
	/// </summary>
	public class RWSErrors
	{
		public const int NO = RWSErrCodes.ERR_OK;
		public const int INVALIDPARAMS = RWSErrCodes.ERR_CALL_METHOD;
		/// <summary>
		/// Same value as ErrorWrapper.EXT_ERROR, so a caller comparing result codes cannot tell
		/// these two names apart.
		/// </summary>
		public const int RWSEXCEPTION = RWSErrCodes.ERR_NETEXCEPTION;
		public const int SESSIONINVALID = RWSErrCodes.ERR_SESSION_UNKNOWN;
	}
}
