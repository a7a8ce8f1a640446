using System;

using Microsoft.Vsa;

namespace QualaNix
{
	/// <summary>
	/// The script engine's site: it records the compiler errors of a script in its ScriptHost's stError.
	/// </summary>
	internal class VsaSite : IVsaSite
	{
		ScriptHost host = null;

		internal VsaSite(ScriptHost host)
		{
			this.host = host;
		}

		public bool OnCompilerError(IVsaError error)
		{
			if (host != null)
			{
				host.stError += String.Format("({0},{1}) BC{2}: {3}\n", error.Line, error.StartColumn, error.Number, error.Description);
			}
			return true;
		}
	}
}
