using System;

namespace QualaNix
{
	/// <summary>
	/// Base of the library's objects. Each object answers the error of its own last call; this
	/// base has none to report.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class RWSBase
	{
		public virtual Error GetLastError()
		{
			return new Error();
		}
	}

	/// <summary>
	/// The stored value of the on/off columns (Active, EnableTriggers, Publish, ...).
	/// </summary>
	public enum ActiveFlag
	{
		INACTIVE = 0,
		ACTIVE = 1
	}
}
