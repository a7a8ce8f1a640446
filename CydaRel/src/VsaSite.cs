namespace CydaRel
{
    using System;
    using Microsoft.Vsa;

    /// <summary>
    /// The script engine's site: it is told the compiler errors of a trigger script and writes
    /// them to the console, where ScriptHost reports its other script failures.
    /// </summary>
    internal class VsaSite : IVsaSite
    {
        /// <summary>The service builds it without a host.</summary>
        internal VsaSite(ScriptHost host)
        {
        }

        public bool OnCompilerError(IVsaError error)
        {
            Console.WriteLine("-Script compile error ({0},{1}) BC{2}: {3}", error.Line, error.StartColumn, error.Number, error.Description);
            return true;
        }
    }
}
