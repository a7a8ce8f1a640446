/*
 * Shows the code of one group trigger in an editable window, saves edits back to it, and tests it
 * through an ActiveX client control. At load, the form walks the admin object's group triggers for
 * "rwstest" and keeps the one whose method, type (2) and object name match, putting its code in
 * the script box. Update copies the script box into that trigger and saves it. Test logs the
 * client in if needed, calls GetMessageStatus with the test text, and shows the returned message.
 * The trigger field is the only state the handlers share, so Update acts only after Load has found
 * a match.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using QualaNix;

namespace TriggerTest
{
	public class TestTriggerForm : Form
	{
		[AccessedThroughProperty("TextBoxTest")]
		private TextBox _TextBoxTest;

		[AccessedThroughProperty("ButtonUpdate")]
		private Button _ButtonUpdate;

		[AccessedThroughProperty("AxRWSClient")]
		private AxTaltaVia.AxRWSClient _AxRWSClient;

		[AccessedThroughProperty("ButtonTest")]
		private Button _ButtonTest;

		private Admin admin;

		[AccessedThroughProperty("TextBoxScript")]
		private TextBox _TextBoxScript;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only by the Load handler and read by the Update handler; null until a match is
		/// found.
		/// </summary>
		private QualaNix.GroupTrigger trigger;

		[STAThread]
		public static void Main()
		{
			// STAThread on Main gives the single-threaded apartment that hosting the ActiveX
			// client control needs.
			Application.Run(new TestTriggerForm());
		}

		public TestTriggerForm()
		{
			base.Load += TestTriggerForm_Load;
			// Created before the form shows, because the Load handler reads triggers through it.
			admin = new Admin();
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Assigning through this property stores the field under a lock on the form instance,
		/// since the setter is Synchronized.
		/// </summary>
		internal virtual TextBox TextBoxScript
		{
			get
			{
				return _TextBoxScript;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBoxScript != null)
				{
				}
				_TextBoxScript = value;
				if (_TextBoxScript != null)
				{
				}
			}
		}

		internal virtual Button ButtonUpdate
		{
			get
			{
				return _ButtonUpdate;
			}
			// Moves the Click handler from the old button to the new one, so a replaced button no
			// longer fires it.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_ButtonUpdate != null)
				{
					_ButtonUpdate.Click -= this.ButtonUpdate_Click;
				}
				_ButtonUpdate = value;
				if (_ButtonUpdate != null)
				{
					_ButtonUpdate.Click += this.ButtonUpdate_Click;
				}
			}
		}

		internal virtual TextBox TextBoxTest
		{
			get
			{
				return _TextBoxTest;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBoxTest != null)
				{
				}
				_TextBoxTest = value;
				if (_TextBoxTest != null)
				{
				}
			}
		}

		internal virtual Button ButtonTest
		{
			get
			{
				return _ButtonTest;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_ButtonTest != null)
				{
					_ButtonTest.Click -= this.ButtonTest_Click;
				}
				_ButtonTest = value;
				if (_ButtonTest != null)
				{
					_ButtonTest.Click += this.ButtonTest_Click;
				}
			}
		}

		internal virtual AxTaltaVia.AxRWSClient AxRWSClient
		{
			get
			{
				return _AxRWSClient;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_AxRWSClient != null)
				{
				}
				_AxRWSClient = value;
				if (_AxRWSClient != null)
				{
				}
			}
		}

		/// <summary>
		/// Controls are assigned through the properties, so the ButtonUpdate and ButtonTest setters
		/// attach the Click handlers here; the ActiveX setup, including the OcxState read from
		/// resources, sits between BeginInit and EndInit.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TestTriggerForm));
			TextBoxScript = new System.Windows.Forms.TextBox();
			ButtonUpdate = new System.Windows.Forms.Button();
			TextBoxTest = new System.Windows.Forms.TextBox();
			ButtonTest = new System.Windows.Forms.Button();
			AxRWSClient = new AxTaltaVia.AxRWSClient();
			((System.ComponentModel.ISupportInitialize)AxRWSClient).BeginInit();
			SuspendLayout();
			TextBoxScript.Location = new System.Drawing.Point(8, 8);
			TextBoxScript.Multiline = true;
			TextBoxScript.Name = "TextBoxScript";
			TextBoxScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			TextBoxScript.Size = new System.Drawing.Size(448, 200);
			TextBoxScript.TabIndex = 0;
			TextBoxScript.Text = "";
			ButtonUpdate.Location = new System.Drawing.Point(8, 216);
			ButtonUpdate.Name = "ButtonUpdate";
			ButtonUpdate.Size = new System.Drawing.Size(56, 23);
			ButtonUpdate.TabIndex = 1;
			ButtonUpdate.Text = "Update";
			TextBoxTest.Location = new System.Drawing.Point(8, 264);
			TextBoxTest.Name = "TextBoxTest";
			TextBoxTest.Size = new System.Drawing.Size(448, 20);
			TextBoxTest.TabIndex = 2;
			TextBoxTest.Text = "abcdefg";
			ButtonTest.Location = new System.Drawing.Point(8, 296);
			ButtonTest.Name = "ButtonTest";
			ButtonTest.Size = new System.Drawing.Size(56, 23);
			ButtonTest.TabIndex = 3;
			ButtonTest.Text = "Test";
			AxRWSClient.Enabled = true;
			AxRWSClient.Location = new System.Drawing.Point(424, 224);
			AxRWSClient.Name = "AxRWSClient";
			AxRWSClient.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("AxRWSClient.OcxState");
			AxRWSClient.Size = new System.Drawing.Size(16, 16);
			AxRWSClient.TabIndex = 4;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(464, 325);
			Controls.Add(AxRWSClient);
			Controls.Add(ButtonTest);
			Controls.Add(TextBoxTest);
			Controls.Add(ButtonUpdate);
			Controls.Add(TextBoxScript);
			Name = "TestTriggerForm";
			Text = "TestTrigger Sample";
			((System.ComponentModel.ISupportInitialize)AxRWSClient).EndInit();
			ResumeLayout(false);
		}

		private void TestTriggerForm_Load(object sender, EventArgs e)
		{
			IEnumerator enumerator = null;
			try
			{
				// Casting to IEnumerable lets the loop walk whatever collection the call returns
				// without naming its type.
				enumerator = ((IEnumerable)admin.GetGroupTriggers("rwstest")).GetEnumerator();
				while (enumerator.MoveNext())
				{
					QualaNix.GroupTrigger i = (QualaNix.GroupTrigger)enumerator.Current;
					// All three conditions are always evaluated, since & does not short-circuit.
					// The string comparisons are case-sensitive.
					if (Operators.CompareString(i.Method, "GetMessageStatus", false) == 0 & i.Type == 2 & Operators.CompareString(i.Object, "TriggerTest", false) == 0)
					{
						// There is no break, so when several triggers match, the last one found is
						// the one edited.
						trigger = i;
						TextBoxScript.Text = trigger.Code;
					}
				}
			}
			finally
			{
				// The finally block disposes the enumerator even when the loop throws, but only if
				// it implements IDisposable.
				if (enumerator is IDisposable)
				{
					((IDisposable)enumerator).Dispose();
				}
			}
		}

		private void ButtonUpdate_Click(object sender, EventArgs e)
		{
			// trigger stays null when no group trigger matched at load, and Update then does
			// nothing.
			if (trigger != null)
			{
				// Code is assigned before Update so that the saved trigger carries the edited
				// text.
				trigger.Code = TextBoxScript.Text;
				trigger.Update();
			}
		}

		private void ButtonTest_Click(object sender, EventArgs e)
		{
			// Prompts for login only when the client control is not already logged in.
			if (!AxRWSClient.IsLogin)
			{
				AxRWSClient.LogInDlg(0);
			}
			// Both locals are filled by GetMessageStatus through its out parameters.
			bool bIsRead;
			string strMessage;
			// Uses the same object name the load filter selects on, so the test targets the edited
			// trigger's object.
			AxRWSClient.GetMessageStatus("TriggerTest", TextBoxTest.Text, out bIsRead, out strMessage);
			// Only the message is shown; bIsRead is not displayed.
			Interaction.MsgBox(strMessage, MsgBoxStyle.OkOnly, null);
		}
	}
}
