/*
 * Defines a COM-visible exception that carries a message, optionally looked up from an error code,
 * plus separate Info and Code values that callers assign after construction.
 */
using System.Runtime.InteropServices;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// QualaNix Exceptions
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public class RWSException : System.ApplicationException
	{
		private string	m_Info;
		private int		m_Code;

		public RWSException()
		{}

		/// <summary>
		/// Only the message is derived from the code here; the Code property keeps its default of 0
		/// unless set.
		/// </summary>
		public RWSException(int iErrorCode) : base(RWSErrCodes.GetDefaultInfoString(iErrorCode))
		{}

		public RWSException(string ErrorInfo) : base(ErrorInfo)
		{}

		public RWSException(string ErrorInfo, System.Exception except) : base(ErrorInfo, except)
		{}

		public string Info
		{
			get { return m_Info; }
			set { m_Info = value; }
		}

		public int Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}


	}
}
