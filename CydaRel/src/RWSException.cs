/*
 * Defines an ApplicationException subtype that can carry a message and an inner exception, plus
 * public Info and Code fields.
 */
using System;
 namespace CydaRel
{
    /// <summary>
    /// RWS异常类
    /// </summary>
    public class RWSException : ApplicationException
    {  
        /// <summary>
        /// No constructor sets these fields, so Info stays null and Code stays zero unless the
        /// thrower assigns them.
        /// </summary>
        public string Info;   
        public int Code;        
        public RWSException()
        {     
        }
        public RWSException(string ErrorInfo)
            : base(ErrorInfo)
        {           
        }
        public RWSException(string ErrorInfo, Exception except)
            : base(ErrorInfo, except)
        {           
        }
    }
}
