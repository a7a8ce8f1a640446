/*
 * Compiles a VB trigger through ScriptHost and runs it on a message-status argument array,
 * capturing console output to see how a failed compile is reported. Run swaps the answer
 * expression into the script and restores the console even when the run throws.
 */
using System;
using System.IO;
using CydaRel;
using Xunit;

// Trigger scripts through CydaRel's ScriptHost as RWS.cs runs them: Init(method, "vb", code) then Run(arguments).
public class ScriptTests
{
	/// <summary>
	/// {0} becomes the VB expression assigned to Answer.
	/// </summary>
	const string Script = @"<trigger><references><reference name=""System"" assembly=""System.dll""/></references><script><![CDATA[
Public Class Main
	Public Shared Sub GetMessageStatus(ByRef GroupName As String, ByRef UserName As String, ByRef MessageName As String, ByRef MessageID As String, ByRef IsRead As Boolean, ByRef Answer As String)
		IsRead = True
		Answer = {0}
	End Sub
End Class
]]></script></trigger>";

	static object[] Run(string answer, out string console)
	{
		// ScriptHost is built through its non-public constructor.
		var host = (ScriptHost)Activator.CreateInstance(typeof(ScriptHost), true);
		host.Init("GetMessageStatus", "vb", Script.Replace("{0}", answer));
		object[] args = { "rwstest", "user", "MessageTest", "1", false, "old" };
		TextWriter saved = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { host.Run(args); }
		finally { Console.SetOut(saved); }
		console = output.ToString();
		return args;
	}

	[Fact]
	public void CompileErrorIsReportedAndNothingRuns()
	{
		string console;
		object[] args = Run("NotDeclared", out console);
		Assert.Contains("BC30451", console);
		Assert.Contains("-Script execution failed.", console);
		// Answer still holds its input value, so the script never ran.
		Assert.Equal("old", args[5]);
	}
}
