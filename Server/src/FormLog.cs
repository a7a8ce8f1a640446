/*
 * Shows a window listing log entries taken from GrMsg, with one block per entry giving its user
 * name, date and time, and code. When the form loads, it fills the text box from the current logs.
 * Clean removes every entry, updates the log collection, then refills the text box. Ok closes the
 * window. GrMsg must be set before the form loads.
 */
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Windows;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using QualaNix;


namespace Server {
    public class FormLog : System.Windows.Forms.Form
    {


        //Form overrides dispose to clean up the component list.

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [AccessedThroughProperty("TextBoxLog")]
        private System.Windows.Forms.TextBox _TextBoxLog;
        [AccessedThroughProperty("ButtonClean")]
        private System.Windows.Forms.Button _ButtonClean;
        [AccessedThroughProperty("ButtonOk")]
        private System.Windows.Forms.Button _ButtonOk;

        public QualaNix.Admin Admin;
        /// <summary>
        /// Source of the log collection, read on load and on every Clean click; a null value makes
        /// LoadLog throw.
        /// </summary>
        public QualaNix.GroupMessage GrMsg;
        public FormLog()
        {
            base.Load += FormLog_Load;

            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }
        /// <summary>
        /// The setter unhooks the Click handler from the old button before hooking the new one, so
        /// the handler is never attached twice. InitializeComponent assigns through this property,
        /// which is how the handler gets wired.
        /// </summary>
        internal virtual System.Windows.Forms.Button ButtonOk {
            get { return _ButtonOk; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_ButtonOk != null) {
                    _ButtonOk.Click -= ButtonOk_Click;
                }
                _ButtonOk = value;
                if (_ButtonOk != null) {
                    _ButtonOk.Click += ButtonOk_Click;
                }
            }
        }
        /// <summary>
        /// Unlike the buttons, no events are wired here, so the setter only stores the control.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TextBoxLog {
            get { return _TextBoxLog; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TextBoxLog = value;
            }
        }
        internal virtual System.Windows.Forms.Button ButtonClean {
            get { return _ButtonClean; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_ButtonClean != null) {
                    _ButtonClean.Click -= ButtonClean_Click;
                }
                _ButtonClean = value;
                if (_ButtonClean != null) {
                    _ButtonClean.Click += ButtonClean_Click;
                }
            }
        }
        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ButtonOk = new System.Windows.Forms.Button();
            this.TextBoxLog = new System.Windows.Forms.TextBox();
            this.ButtonClean = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //ButtonOk
            //
            this.ButtonOk.Location = new System.Drawing.Point(400, 256);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "Ok";
            //
            //TextBoxLog
            //
            this.TextBoxLog.Location = new System.Drawing.Point(8, 8);
            this.TextBoxLog.Multiline = true;
            this.TextBoxLog.Name = "TextBoxLog";
            this.TextBoxLog.Size = new System.Drawing.Size(464, 232);
            this.TextBoxLog.TabIndex = 1;
            this.TextBoxLog.Text = "";
            //
            //ButtonClean
            //
            this.ButtonClean.Location = new System.Drawing.Point(312, 256);
            this.ButtonClean.Name = "ButtonClean";
            this.ButtonClean.TabIndex = 2;
            this.ButtonClean.Text = "Clean";
            //
            //FormLog
            //
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 293);
            this.Controls.Add(this.ButtonClean);
            this.Controls.Add(this.TextBoxLog);
            this.Controls.Add(this.ButtonOk);
            this.Name = "FormLog";
            this.Text = "FormLog";
            this.ResumeLayout(false);
        }
        private void LoadLog()
        {
            QualaNix.Logs lgs = GrMsg.GetLogs();
            StringBuilder sb = new StringBuilder();

            TextBoxLog.Text = "";

            foreach (Log lg in lgs)
            {
                // "\\n" is a literal backslash followed by n, not a line break; the Replace below
                // turns each one into Environment.NewLine.
                sb.Append(string.Format("User: {0}\\nDateTime: {1}\\nCode: {2}\\n\\n", lg.UserName, lg.DateTime, lg.Code));
            }
            TextBoxLog.Text = sb.ToString().Replace("\\n", Environment.NewLine);
            // Forces an immediate repaint, so a reload after Clean shows at once.
            TextBoxLog.Update();
        }

        private void FormLog_Load(object sender, System.EventArgs e)
        {
            LoadLog();
        }

        private void ButtonClean_Click(object sender, System.EventArgs e)
        {
            QualaNix.Logs lgs = GrMsg.GetLogs();
            // Entries are removed and then Update is called on the collection before reloading, so
            // the text box reflects the emptied logs.
            lgs.RemoveAll();
            lgs.Update();
            LoadLog();
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
