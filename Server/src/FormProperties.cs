/*
 * A properties dialog for one QualaNix GroupMessage held in PropMsg. When the form loads, it
 * copies the message's enabled, log and publish flags, its removal delay, its info text and its
 * max user count into the controls. OK parses both numeric boxes, writes every value back, calls
 * PropMsg.Update and closes the form. PropMsg must be assigned before the form is shown, because
 * the Load handler reads it directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QualaNix;

namespace Server
{
	/// <summary>
	/// Summary description for FormProperties.
	/// </summary>
	public class FormProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox	_TextBoxInfo;

		private System.Windows.Forms.CheckBox	_CheckBoxEnabled;

		private System.Windows.Forms.TextBox	_TextBoxDelay;

		private System.Windows.Forms.Label		_Label2;

		private System.Windows.Forms.Label		_Label3;

		private System.Windows.Forms.TextBox	_TextBoxMaxCount;

		private System.Windows.Forms.CheckBox	_CheckBoxPublish;

		private System.Windows.Forms.Label		_Label1;

		private System.Windows.Forms.CheckBox	_CheckBoxLog;

		public QualaNix.Admin Admin;
		/// <summary>
		/// The message being edited. The Load handler reads it and the OK handler writes to it;
		/// neither checks it for null.
		/// </summary>
		public QualaNix.GroupMessage PropMsg;

		private System.Windows.Forms.Button _ButtonCancel;

		private System.Windows.Forms.Button _ButtonOk;

		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormProperties()
		{
			//
			// Required for Windows Form Designer support
			//

			this.Load += new EventHandler(this.FormProperties_Load);

			InitializeComponent();
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// ButtonOk_Click is wired through this setter, so when InitializeComponent assigns the
		/// property the OK button gets its handler. Assigning the backing field directly would skip
		/// that.
		/// </summary>
		internal virtual System.Windows.Forms.Button ButtonOk
		{
			get
			{
				return this._ButtonOk;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				// A fresh delegate still unsubscribes the old one, because delegates compare equal
				// when their target and method match.
				EventHandler handler = new EventHandler(this.ButtonOk_Click);
				// The handler is moved from the previous button, if any, to the new one, so a
				// button that is replaced stops raising the click.
				if ((this._ButtonOk != null))
				{
					this._ButtonOk.Click -= handler;
				}
				
				this._ButtonOk = value;
				
				if ((this._ButtonOk != null))
				{
					this._ButtonOk.Click += handler;
				}
			}
		}

		/// <summary>
		/// This and the remaining control properties only store the control and attach no handlers.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox TextBoxInfo
		{
			get
			{
				return this._TextBoxInfo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._TextBoxInfo = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return this._Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._Label1 = value;
			}
		}

		internal virtual System.Windows.Forms.CheckBox CheckBoxEnabled
		{
			get
			{
				return this._CheckBoxEnabled;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._CheckBoxEnabled = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return this._Label2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._Label2 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBoxDelay
		{
			get
			{
				return this._TextBoxDelay;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._TextBoxDelay = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label3
		{
			get
			{
				return this._Label3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._Label3 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBoxMaxCount
		{
			get
			{
				return this._TextBoxMaxCount;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._TextBoxMaxCount = value;
			}
		}

		internal virtual System.Windows.Forms.CheckBox CheckBoxPublish
		{
			get
			{
				return this._CheckBoxPublish;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._CheckBoxPublish = value;
			}
		}

		internal virtual System.Windows.Forms.CheckBox CheckBoxLog
		{
			get
			{
				return this._CheckBoxLog;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._CheckBoxLog = value;
			}
		}

		/// <summary>
		/// Cancel has no Click handler. Its DialogResult and the form's CancelButton setting close
		/// the dialog without touching PropMsg.
		/// </summary>
		internal virtual System.Windows.Forms.Button ButtonCancel
		{
			get
			{
				return this._ButtonCancel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				this._ButtonCancel = value;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.ButtonOk = new System.Windows.Forms.Button();
			this.TextBoxInfo = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.CheckBoxEnabled = new System.Windows.Forms.CheckBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.TextBoxDelay = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.TextBoxMaxCount = new System.Windows.Forms.TextBox();
			this.CheckBoxPublish = new System.Windows.Forms.CheckBox();
			this.CheckBoxLog = new System.Windows.Forms.CheckBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ButtonOk
			// 
			this.ButtonOk.Location = new System.Drawing.Point(184, 176);
			this.ButtonOk.Name = "ButtonOk";
			this.ButtonOk.TabIndex = 0;
			this.ButtonOk.Text = "OK";
			// 
			// TextBoxInfo
			// 
			this.TextBoxInfo.Location = new System.Drawing.Point(192, 16);
			this.TextBoxInfo.Name = "TextBoxInfo";
			this.TextBoxInfo.Size = new System.Drawing.Size(160, 20);
			this.TextBoxInfo.TabIndex = 1;
			this.TextBoxInfo.Text = "";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(72, 16);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Info:";
			// 
			// CheckBoxEnabled
			// 
			this.CheckBoxEnabled.Location = new System.Drawing.Point(8, 128);
			this.CheckBoxEnabled.Name = "CheckBoxEnabled";
			this.CheckBoxEnabled.TabIndex = 3;
			this.CheckBoxEnabled.Text = "Enabled";
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(8, 48);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(160, 23);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Delay of seconds to remove:";
			// 
			// TextBoxDelay
			// 
			this.TextBoxDelay.Location = new System.Drawing.Point(192, 48);
			this.TextBoxDelay.Name = "TextBoxDelay";
			this.TextBoxDelay.Size = new System.Drawing.Size(160, 20);
			this.TextBoxDelay.TabIndex = 5;
			this.TextBoxDelay.Text = "";
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(8, 88);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(152, 24);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Max count of user:";
			// 
			// TextBoxMaxCount
			// 
			this.TextBoxMaxCount.Location = new System.Drawing.Point(192, 88);
			this.TextBoxMaxCount.Name = "TextBoxMaxCount";
			this.TextBoxMaxCount.Size = new System.Drawing.Size(160, 20);
			this.TextBoxMaxCount.TabIndex = 7;
			this.TextBoxMaxCount.Text = "";
			// 
			// CheckBoxPublish
			// 
			this.CheckBoxPublish.Location = new System.Drawing.Point(120, 128);
			this.CheckBoxPublish.Name = "CheckBoxPublish";
			this.CheckBoxPublish.TabIndex = 8;
			this.CheckBoxPublish.Text = "Publish";
			// 
			// CheckBoxLog
			// 
			this.CheckBoxLog.Location = new System.Drawing.Point(232, 128);
			this.CheckBoxLog.Name = "CheckBoxLog";
			this.CheckBoxLog.TabIndex = 9;
			this.CheckBoxLog.Text = "Log";
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(272, 176);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(72, 24);
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "Cancel";
			// 
			// FormProperties
			// 
			this.AcceptButton = this.ButtonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(360, 213);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.CheckBoxLog);
			this.Controls.Add(this.CheckBoxPublish);
			this.Controls.Add(this.TextBoxMaxCount);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.TextBoxDelay);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.CheckBoxEnabled);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.TextBoxInfo);
			this.Controls.Add(this.ButtonOk);
			this.Name = "FormProperties";
			this.Text = "Properties";
			this.ResumeLayout(false);

		}
		#endregion

		private void FormProperties_Load(object sender, System.EventArgs e)
		{
			CheckBoxEnabled.Checked		= PropMsg.Enabled;
			CheckBoxLog.Checked			= PropMsg.IsLog;
			CheckBoxPublish.Checked		= PropMsg.IsPublish;
			// Numbers are shown as plain text; a delay of 30 appears as "30", and ButtonOk_Click
			// parses it back.
			TextBoxDelay.Text			= PropMsg.DelayRemovalSeconds.ToString();
			TextBoxInfo.Text			= PropMsg.Info;
			TextBoxMaxCount.Text		= PropMsg.MaxCountOfUser.ToString();
		}

		private void ButtonOk_Click(object sender, System.EventArgs e)
		{
			// Parsed before anything is written: empty or non-numeric text throws FormatException,
			// and values outside the Int32 range throw OverflowException, while PropMsg is still
			// unchanged, Update has not run, and the form stays open.
			int delay					= System.Convert.ToInt32(TextBoxDelay.Text);
			// Parsed up front like the delay. A max count of " 5 " parses to 5, while "5.0"
			// throws.
			int maxCount				= System.Convert.ToInt32(TextBoxMaxCount.Text);
			// All six fields are assigned before Update, so Update runs only after the message
			// holds the complete new state.
			PropMsg.Enabled				= CheckBoxEnabled.Checked;
			PropMsg.IsLog				= CheckBoxLog.Checked;
			PropMsg.IsPublish			= CheckBoxPublish.Checked;
			PropMsg.DelayRemovalSeconds	= delay;
			PropMsg.Info				= TextBoxInfo.Text;
			PropMsg.MaxCountOfUser		= maxCount;

			// Update runs only when both conversions succeed, since an exception above leaves this
			// method before any assignment.
			PropMsg.Update();

			// The OK button sets no DialogResult, so the dialog is closed here explicitly once the
			// values are saved.
			this.Close();
		}
	}
}
