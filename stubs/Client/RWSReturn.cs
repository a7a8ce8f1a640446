// Stands in for RWSReturn, the result object of the native client component behind TaltaVia:
// a managed class with the CLSID of AxRWSReturn implementing DALDAVELReturn (IRWSReturn).
using System.Runtime.InteropServices;
using TaltaVia;

namespace RWSClientLib
{
    [Guid("3f9b0d05-87d4-43b2-a39e-0b5eb93dcabd"), ClassInterface(ClassInterfaceType.None)]
    public class RWSReturn : DALDAVELReturn
    {
        // The client's own codes, with the numbers and texts the service uses for them.
        public const int ERR_CALL_METHOD = 3;
        public const int ERR_PUBKEY = 4;
        public const int ERR_NETEXCEPTION = 5;
        public const int ERR_OUTOFRANGE = 6;
        public const int ERR_OBJECT_UNKNOWN = 7;
        public const int ERR_CRYPTERROR = 102;

        private int code;
        private string info;
        private string infoExt;

        public RWSReturn() : this(0, "OK", "")
        {
        }

        public RWSReturn(int code, string info, string infoExt)
        {
            this.code = code;
            this.info = info;
            this.infoExt = infoExt;
        }

        public static string DefaultInfo(int code)
        {
            switch (code)
            {
                case ERR_CALL_METHOD: return "Error of function calling (ERR_CALL_METHOD)";
                case ERR_PUBKEY: return "Error of public key (ERR_PUBKEY)";
                case ERR_NETEXCEPTION: return ".Net Exception (ERR_NETEXCEPTION)";
                case ERR_OUTOFRANGE: return "Out of range (ERR_OUTOFRANGE)";
                case ERR_OBJECT_UNKNOWN: return "Unknown pointer to object (ERR_OBJECT_UNKNOWN)";
                case ERR_CRYPTERROR: return "Crypto error (ERR_CRYPTERROR)";
            }
            return "Unknown error code";
        }

        public int Code { get { return code; } }
        public int _Code { set { code = value; } }
        public string Info { get { return info; } }
        public string _Info { set { info = value; } }
        public string InfoExt { get { return infoExt; } }
        public string _InfoExt { set { infoExt = value; } }

        public override string ToString()
        {
            return code + ": " + info + (string.IsNullOrEmpty(infoExt) ? "" : " (" + infoExt + ")");
        }
    }
}
