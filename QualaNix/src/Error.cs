/*
 * Carries a numeric code with two text details. The full constructor replaces a null or empty
 * detail with "Unknown". IsError is true for any nonzero code, so the parameterless constructor's
 * code 0 with empty details reads as no error.
 */
using System;

using System.Runtime.InteropServices;

namespace QualaNix
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Error
	{
		private int m_iLastError = 0;
		private String m_stLastError = "";
		private String m_stLastErrorExt = "";

		
		public Error()
		{
			
		}
		
		public Error(int Code, String Info, String InfoExt)
		{
			m_iLastError = Code;
			if(Info == null)
			{
				m_stLastError = "Unknown";
			}
			else if(Info.Length == 0)
			{
				m_stLastError = "Unknown";
			}
			else
			{
				m_stLastError = Info;
			}

			if(InfoExt == null)
			{
				m_stLastErrorExt = "Unknown";
			}
			else if (InfoExt.Length == 0)
			{
				m_stLastErrorExt = "Unknown";
			}
			else
			{
				m_stLastErrorExt = InfoExt;
			}
		}

		public int Code
		{
			get
			{
				return m_iLastError;
			}
		}

		public String Info
		{
			get
			{
				return m_stLastError;
			}
		}

		public String InfoExt
		{
			get
			{
				return m_stLastErrorExt;
			}
		}

		public override String ToString()
		{
			// The lines are joined with "\n" only, not with the platform newline.
			String s = String.Format("Code: {0}\nInfo: {1}\nInfoExt: {2}",m_iLastError,m_stLastError,m_stLastErrorExt);

			return s;
		}

		public bool IsError
		{
			get
			{
				if(m_iLastError != 0)
				{
					return true;
				}

				return false;
			}
		}
	}
}
