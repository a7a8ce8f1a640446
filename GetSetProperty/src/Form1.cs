/*
 * A form holding a text box and an ActiveX client control: on load it shows the client's login
 * dialog and, if that returns zero, reads the "PropertyTest" value into the text box. On close, if
 * still logged in, it writes the text back under the same name and logs out. The constructor wires
 * both handlers, which depend on InitializeComponent having created the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GetSetProperty
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox _TextBox1;
		
		internal virtual TextBox TextBox1
		{
			get
			{
				return _TextBox1;
			}
			// Synchronized makes the setter lock on this form instance, so concurrent assignments
			// are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)] 
			set
			{
				if (_TextBox1 != null)
				{
				}
				_TextBox1 = value;
				if (_TextBox1 != null)
				{
				}
			}
		}
		private AxTaltaVia.AxRWSClient _AxRWSClient;
		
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
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		[STAThread]
		public static void Main()
		{
			Application.Run(new Form1());
		}

		public Form1()
		{
			base.Load += new EventHandler(Form1_Load);
			base.Closed += new EventHandler(Form1_Closed);
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.AxRWSClient = new AxTaltaVia.AxRWSClient();
			((System.ComponentModel.ISupportInitialize)(this.AxRWSClient)).BeginInit();
			this.SuspendLayout();
			// 
			// TextBox1
			// 
			this.TextBox1.Location = new System.Drawing.Point(8, 8);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(256, 20);
			this.TextBox1.TabIndex = 1;
			this.TextBox1.Text = "";
			// 
			// AxRWSClient
			// 
			this.AxRWSClient.Enabled = true;
			this.AxRWSClient.Location = new System.Drawing.Point(256, 24);
			this.AxRWSClient.Name = "AxRWSClient";
			this.AxRWSClient.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxRWSClient.OcxState")));
			this.AxRWSClient.Size = new System.Drawing.Size(16, 16);
			this.AxRWSClient.TabIndex = 2;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 37);
			this.Controls.Add(this.AxRWSClient);
			this.Controls.Add(this.TextBox1);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gets Sets Sample";
			((System.ComponentModel.ISupportInitialize)(this.AxRWSClient)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void Form1_Load(System.Object sender, System.EventArgs e)
		{
			short result;
			string strPropertyValue;
			
			// The form's window handle is passed as an int, and each checked cast throws
			// OverflowException if a returned code does not fit in a short.
			result = checked((short)AxRWSClient.LogInDlg(this.Handle.ToInt32()));
			if( result == 0 )
			{
				result = checked((short)AxRWSClient.GetProperty("PropertyTest",out strPropertyValue));
				if (result == 0)
				{
					TextBox1.Text = strPropertyValue;
				}
			}
		}

		private void Form1_Closed(System.Object sender, System.EventArgs e)
		{
			short result;
			
			// The return codes below are overwritten and never inspected.
			if( AxRWSClient.IsLogin == true)
			{
				result = checked((short)AxRWSClient.SetProperty("PropertyTest",(TextBox1.Text)));
				result = checked((short)AxRWSClient.LogOut());
			}
		}
	}
}
