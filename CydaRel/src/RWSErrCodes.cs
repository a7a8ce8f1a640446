namespace CydaRel
{
    /// <summary>
    /// Codes of REMOTEWARE errors
    /// </summary>
    public class RWSErrCodes
    {
        /// <summary>
        /// OK
        /// </summary>
        public const int ERR_OK = 0;
        /// <summary>
        /// Unknown error
        /// </summary>
        public const int ERR_UNKNOWN = 1;
        /// <summary>
        /// Internal REMOTEWARE error (see ErrorDescr property in remoteware.ini file)
        /// </summary>
        public const int ERR_INTERNAL = 2;
        /// <summary>
        /// Error calling function
        /// </summary>
        public const int ERR_CALL_METHOD = 3;
        /// <summary>
        /// Server did not receive public key or it is incorrect
        /// </summary>
        public const int ERR_PUBKEY = 4;
        /// <summary>
        /// Error .Net Exception
        /// </summary>
        public const int ERR_NETEXCEPTION = 5;
        /// <summary>
        /// Index or key is outside bounds of collection
        /// </summary>
        public const int ERR_OUTOFRANGE = 6;
        /// <summary>
        /// Do not have object for this pointer
        /// </summary>
        public const int ERR_OBJECT_UNKNOWN = 7;
        /// <summary>
        /// Anonymous user was logged in but method requires user authentication 
        /// </summary>
        public const int ERR_ACCESS_NOANONYMOUS = 8;
        /// <summary>
        /// Trial period expired
        /// </summary>
        public const int ERR_TRIAL_EXPIRED = 70;
        /// <summary>
        /// Error of group (Unknown group)
        /// </summary>
        public const int ERR_GROUP_UNKNOWN = 100;
        /// <summary>
        /// Group of users need encrypt sending messages
        /// </summary>
        public const int ERR_GROUP_NEEDENCRYPT = 101;
        /// <summary>
        /// Error of encryption (for example group did use non-existent public key)
        /// </summary>
        public const int ERR_CRYPTERROR = 102;
        /// <summary>
        /// Message always exist in group
        /// </summary>
        public const int ERR_GROUP_MESSAGE_ALWAYS_EXIST = 120;
        /// <summary>
        /// Group does not have Message (Incorrect Message index)
        /// </summary>
        public const int ERR_GROUP_MESSAGE_UNKNOWN = 121;
        /// <summary>
        /// Error of user (for example unknown or new user email)
        /// </summary>
        public const int ERR_USER_UNKNOWN = 200;
        /// <summary>
        /// User always logged in (user call LogIn second time)
        /// </summary>
        public const int ERR_USER_ALWAYS_LOGIN = 201;
        /// <summary>
        /// Error of new user password
        /// </summary>
        public const int ERR_USER_NEWPASSWORD = 202;
        /// <summary>
        /// User not logged
        /// </summary>
        public const int ERR_USER_NOT_LOGIN = 203;
        /// <summary>
        /// Error new user registration (new email already exist)
        /// </summary>
        public const int ERR_USER_ALWAYS_EXIST = 204;
        /// <summary>
        /// Unknown session error
        /// </summary>
        public const int ERR_SESSION_UNKNOWN = 300;
        /// <summary>
        /// Error of message (for example, incorrect MessageType)
        /// </summary>
        public const int ERR_MESSAGE_UNKNOWN = 400;
        /// <summary>
        /// Bad body in message
        /// </summary>
        public const int ERR_MESSAGE_BAD = 401;
        /// <summary>
        /// Error of command (Command is not defined or not have any action or use user/group for this command)
        /// </summary>
        public const int ERR_COMMAND_UNKNOWN = 500;
        /// <summary>
        /// Bad body in command
        /// </summary>
        public const int ERR_COMMAND_BAD = 501;
        /// <summary>
        /// Error of getting or setting properties in server (incorrect property name or user/group cannot use this property)
        /// </summary>
        public const int ERR_PROPERTY_UNKNOWN = 600;
        /// <summary>
        /// Bad format of property
        /// </summary>
        public const int ERR_PROPERTY_BAD = 601;
        /// <summary>
        /// Reject access to the property
        /// </summary>
        public const int ERR_PROPERTY_ACCESS = 602;

        /// <summary>
        /// Get default error description for error code
        /// </summary>
        /// <param name="Code">Error code</param>
        /// <returns>Error code decsription</returns>
        static public string GetDefaultInfoString(int Code)
        {
            // Each new constant needs its own case here, or it falls through to the generic text.
            // Each text ends with the constant's name in parentheses, which is what tells apart
            // codes whose wording is alike.
            switch (Code)
            {
                // Code 0 is the only one whose text carries no constant name, because it reports
                // success rather than an error.
                case ERR_OK:
                    return "OK";
                case ERR_UNKNOWN:
                    return "Unknown error (ERR_UNKNOWN)";
                case ERR_INTERNAL:
                    return "Internal error (ERR_INTERNAL)";
                case ERR_CALL_METHOD:
                    return "Error of function calling (ERR_CALL_METHOD)";
                case ERR_PUBKEY:
                    return "Error of public key (ERR_PUBKEY)";
                case ERR_NETEXCEPTION:
                    return ".Net Exception (ERR_NETEXCEPTION)";
                case ERR_OUTOFRANGE:
                    return "Out of range (ERR_OUTOFRANGE)";
                case ERR_OBJECT_UNKNOWN:
                    return "Unknown pointer to object (ERR_OBJECT_UNKNOWN)";
                case ERR_ACCESS_NOANONYMOUS:
                    return "Object is not accessible for anonymous users (ERR_ACCESS_NOANONYMOUS)";
                // Trial expiry sits at 70, apart from both the general codes 0–8 and the group
                // codes from 100, so it cannot be mistaken for either range.
                case ERR_TRIAL_EXPIRED:
                    return "Trial period expired (ERR_TRIAL_EXPIRED)";
                case ERR_GROUP_UNKNOWN:
                    return "Unknown group (ERR_GROUP_UNKNOWN)";
                case ERR_GROUP_NEEDENCRYPT:
                    return "Need encrypt (ERR_GROUP_NEEDENCRYPT)";
                case ERR_CRYPTERROR:
                    return "Crypto error (ERR_CRYPTERROR)";
                // The message-in-group codes 120 and 121 belong to the group range 100–199,
                // separate from the standalone message codes at 400.
                case ERR_GROUP_MESSAGE_ALWAYS_EXIST:
                    return "Message always exist (ERR_GROUP_MESSAGE_ALWAYS_EXIST)";
                case ERR_GROUP_MESSAGE_UNKNOWN:
                    return "Unknown message (ERR_GROUP_MESSAGE_UNKNOWN)";
                // The text for 200 mentions a group as well as a user, so callers may see it for
                // either kind of target, even though the constant's own summary speaks only of a
                // user.
                case ERR_USER_UNKNOWN:
                    return "Unknown user or group (ERR_USER_UNKNOWN)";
                case ERR_USER_ALWAYS_LOGIN:
                    return "User always call LogIn (ERR_USER_ALWAYS_LOGIN)";
                case ERR_USER_NEWPASSWORD:
                    return "Error in new user password (ERR_USER_NEWPASSWORD)";
                case ERR_USER_NOT_LOGIN:
                    return "User no logged (ERR_USER_NOT_LOGIN)";
                case ERR_USER_ALWAYS_EXIST:
                    return "User exist (ERR_USER_ALWAYS_EXIST)";
                case ERR_SESSION_UNKNOWN:
                    return "Unknown session error (ERR_SESSION_UNKNOWN)";
                // This has the same wording as 121. Only the name in parentheses shows whether the
                // error concerns a message inside a group or the message itself.
                case ERR_MESSAGE_UNKNOWN:
                    return "Unknown message (ERR_MESSAGE_UNKNOWN)";
                case ERR_MESSAGE_BAD:
                    return "Bad message body (ERR_MESSAGE_BAD)";
                case ERR_COMMAND_UNKNOWN:
                    return "Unknown command (ERR_COMMAND_UNKNOWN)";
                case ERR_COMMAND_BAD:
                    return "Bad command body (ERR_COMMAND_BAD)";
                case ERR_PROPERTY_UNKNOWN:
                    return "Unknown property (ERR_PROPERTY_UNKNOWN)";
                case ERR_PROPERTY_BAD:
                    return "Bad property body (ERR_PROPERTY_BAD)";
                case ERR_PROPERTY_ACCESS:
                    return "Reject access to the property (ERR_PROPERTY_ACCESS)";
            }
            // Any code outside the listed set, including negative values and values the service
            // never defines, ends here. The method therefore always returns a non-null string and
            // never throws, so callers can show its result without checking it first.
            return "Unknown error code";
        }
    }
}
