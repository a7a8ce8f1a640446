/*
 * Carries a numeric result code together with a message text and an optional extra detail string.
 * The plain constructor makes the success result, code 0 with "OK". The other two constructors
 * look up the message for the code in the requested language through the service's GetErrorInfo.
 * They fall back to RWSErrCodes default text when the service or language is null, or when the
 * lookup throws.
 */
namespace CydaRel
{
    using System;

    public class RWSReturn
    {
        private int _code;
        private string _info = string.Empty;
        private string _infoExt;
        private CydaRel _service = null;

        public RWSReturn(CydaRel Service)
        {
            this._code = 0;
            this._info = "OK";
            this._infoExt = "";
            this._service = Service;
        }

        /// <summary>
        /// InfoExt stays empty here, and Info is never left unset: any exception from the service
        /// lookup is swallowed and replaced by the default text for the same code.
        /// </summary>
        public RWSReturn(CydaRel Service, int Code, string Lang)
        {
            this._code = Code;
            this._service = Service;
            this._info = "";
            this._infoExt = "";
            try
            {
                if ((Service != null) && (Lang != null))
                {
                    this._info = this._service.GetErrorInfo(Code, Lang);
                }
                else
                {
                    this._info = RWSErrCodes.GetDefaultInfoString(Code);
                }
            }
            catch (Exception)
            {
                this._info = RWSErrCodes.GetDefaultInfoString(Code);
            }
        }

        /// <summary>
        /// Same lookup and fallback as the three-argument constructor. InfoExt is stored exactly as
        /// passed, so it can be null.
        /// </summary>
        public RWSReturn(CydaRel Service, int Code, string Lang, string InfoExt)
        {
            this._code = Code;
            this._infoExt = InfoExt;
            this._info = "";
            this._service = Service;
            try
            {
                if ((Service != null) && (Lang != null))
                {
                    this._info = Service.GetErrorInfo(Code, Lang);
                }
                else
                {
                    this._info = RWSErrCodes.GetDefaultInfoString(Code);
                }
            }
            catch (Exception)
            {
                this._info = RWSErrCodes.GetDefaultInfoString(Code);
            }
        }

        public int Code
        {
            get
            {
                return this._code;
            }
        }

        public string Info
        {
            get
            {
                return this._info;
            }
        }

        public string InfoExt
        {
            get
            {
                return this._infoExt;
            }
        }
    }
}
