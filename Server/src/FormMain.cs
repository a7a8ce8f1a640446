/*
 * A Windows Forms window that lists messages from one fixed source,
 * Admin.Groups["rwstest"].GroupMessages["MessageTest"], in a checkbox ListView, and lets the user
 * mark unread messages as read, remove selected rows, and open property and log dialogs. ShowAll
 * and ShowUnread clear the list, fetch a collection into msgs, and add one row per message. The
 * read and remove handlers work on that stored msgs, so they do nothing until one of the show
 * buttons has been clicked. After changing msgs they call Update and then ShowAll to reload the
 * list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QualaNix;
using Message = QualaNix.Message;

namespace Server
{
	public class FormMain : System.Windows.Forms.Form
	{
		#region Private Fields + Properties
		private ListView _ListViewMessages;
		internal virtual ListView ListViewMessages 
		{
			get { return this._ListViewMessages; }
			set 
			{ 
				this._ListViewMessages = value; 
			}
		}

		private ColumnHeader _ColumnHeaderUser;
		internal virtual ColumnHeader ColumnHeaderUser 
		{
			get { return this._ColumnHeaderUser; }
			set 
			{ 
				this._ColumnHeaderUser = value; 
			}
		}

		private ColumnHeader _ColumnHeaderTime;
		internal virtual ColumnHeader ColumnHeaderTime 
		{
			get { return this._ColumnHeaderTime; }
			set 
			{ 
				this._ColumnHeaderTime = value; 
			}
		}

		private ColumnHeader _ColumnContent;
		internal virtual ColumnHeader ColumnContent 
		{
			get { return this._ColumnContent; }
			set 
			{ 
				this._ColumnContent = value; 
			}
		}

		private ColumnHeader _ColumnHeaderID;
		internal virtual ColumnHeader ColumnHeaderID 
		{
			get { return this._ColumnHeaderID; }
			set 
			{ 
				this._ColumnHeaderID = value; 
			}
		}

		/// <summary>
		/// Each button property setter detaches the Click handler from the old button before
		/// attaching it to the new one. This is how the assignments in InitializeComponent wire the
		/// handlers, and it keeps a reassignment from leaving a duplicate or stale subscription.
		/// </summary>
		private Button _ButtonShowAll;
		internal virtual Button ButtonShowAll 
		{
			get { return this._ButtonShowAll; }
			set 
			{ 
				if (this._ButtonShowAll != null)
					this._ButtonShowAll.Click -= new EventHandler(this.ButtonShowAll_Click);
				this._ButtonShowAll = value; 
				if (this._ButtonShowAll != null)
					this._ButtonShowAll.Click += new EventHandler(this.ButtonShowAll_Click);
			}
		}

		private Button _ButtonUnread;
		internal virtual Button ButtonUnread 
		{
			get { return this._ButtonUnread; }
			set 
			{ 
				if (this._ButtonUnread != null)
					this._ButtonUnread.Click -= new EventHandler(this.ButtonUnread_Click);
				this._ButtonUnread = value; 
				if (this._ButtonUnread != null)
					this._ButtonUnread.Click += new EventHandler(this.ButtonUnread_Click);
			}
		}

		private Button _ButtonRead;
		internal virtual Button ButtonRead 
		{
			get { return this._ButtonRead; }
			set 
			{ 
				if (this._ButtonRead != null)
					this._ButtonRead.Click -= new EventHandler(this.ButtonRead_Click);
				this._ButtonRead = value; 
				if (this._ButtonRead != null)
					this._ButtonRead.Click += new EventHandler(this.ButtonRead_Click);
			}
		}

		private Button _ButtonRemove;
		internal virtual Button ButtonRemove 
		{
			get { return this._ButtonRemove; }
			set 
			{ 
				if (this._ButtonRemove != null)
					this._ButtonRemove.Click -= new EventHandler(this.ButtonRemove_Click);
				this._ButtonRemove = value; 
				if (this._ButtonRemove != null)
					this._ButtonRemove.Click += new EventHandler(this.ButtonRemove_Click);
			}
		}

		private Button _ButtonProperties;
		internal virtual Button ButtonProperties 
		{
			get { return this._ButtonProperties; }
			set 
			{ 
				if (this._ButtonProperties != null)
					this._ButtonProperties.Click -= new EventHandler(this.ButtonProperties_Click);
				this._ButtonProperties = value; 
				if (this._ButtonProperties != null)
					this._ButtonProperties.Click += new EventHandler(this.ButtonProperties_Click);
			}
		}

		private Button _ButtonLog;
		internal virtual Button ButtonLog 
		{
			get { return this._ButtonLog; }
			set 
			{ 
				if (this._ButtonLog != null)
					this._ButtonLog.Click -= new EventHandler(this.ButtonLog_Click);
				this._ButtonLog = value; 
				if (this._ButtonLog != null)
					this._ButtonLog.Click += new EventHandler(this.ButtonLog_Click);
			}
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		public Admin Admin;
		/// <summary>
		/// Holds the collection last loaded by ShowAll or ShowUnread, and stays null until one of
		/// them runs; ButtonRemove_Click and ButtonRead_Click return early while it is null.
		/// </summary>
		private Messages msgs;
		private ColumnHeader _ColumnHeaderAnswer;

		internal virtual ColumnHeader ColumnHeaderAnswer
		{
			get
			{
				return _ColumnHeaderAnswer;
			}
			set
			{
				_ColumnHeaderAnswer = value;
			}
		}

		[STAThread]
		public static void Main()
		{
			// an exception in an event handler is shown, and the form stays open, as on .NET
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message); };
			Application.Run(new FormMain());
		}

		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			this.Load += new System.EventHandler(this.FormMain_Load);
			// Admin is created before the controls exist, and every button handler later reaches
			// the message source through it.
			Admin = new Admin();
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
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.ButtonShowAll = new System.Windows.Forms.Button();
			this.ListViewMessages = new System.Windows.Forms.ListView();
			this.ColumnHeaderUser = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.ColumnContent = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeaderAnswer = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeaderID = new System.Windows.Forms.ColumnHeader();
			this.ButtonUnread = new System.Windows.Forms.Button();
			this.ButtonRead = new System.Windows.Forms.Button();
			this.ButtonRemove = new System.Windows.Forms.Button();
			this.ButtonProperties = new System.Windows.Forms.Button();
			this.ButtonLog = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ButtonShowAll
			// 
			this.ButtonShowAll.Location = new System.Drawing.Point(8, 216);
			this.ButtonShowAll.Name = "ButtonShowAll";
			this.ButtonShowAll.Size = new System.Drawing.Size(80, 23);
			this.ButtonShowAll.TabIndex = 0;
			this.ButtonShowAll.Text = "Show All";
			// 
			// ListViewMessages
			// 
			this.ListViewMessages.CheckBoxes = true;
			this.ListViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.ColumnHeaderUser,
																							this.ColumnHeaderTime,
																							this.ColumnContent,
																							this.ColumnHeaderAnswer,
																							this.ColumnHeaderID});
			this.ListViewMessages.Location = new System.Drawing.Point(8, 8);
			this.ListViewMessages.Name = "ListViewMessages";
			this.ListViewMessages.Size = new System.Drawing.Size(544, 200);
			this.ListViewMessages.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.ListViewMessages.TabIndex = 2;
			this.ListViewMessages.View = System.Windows.Forms.View.Details;
			// 
			// ColumnHeaderUser
			// 
			this.ColumnHeaderUser.Text = "User";
			// 
			// ColumnHeaderTime
			// 
			this.ColumnHeaderTime.Text = "Time";
			this.ColumnHeaderTime.Width = 120;
			// 
			// ColumnContent
			// 
			this.ColumnContent.Text = "Content";
			this.ColumnContent.Width = 200;
			// 
			// ColumnHeaderAnswer
			// 
			this.ColumnHeaderAnswer.Text = "Answer";
			this.ColumnHeaderAnswer.Width = 200;
			// 
			// ColumnHeaderID
			// 
			this.ColumnHeaderID.Text = "ID";
			// 
			// ButtonUnread
			// 
			this.ButtonUnread.Location = new System.Drawing.Point(96, 216);
			this.ButtonUnread.Name = "ButtonUnread";
			this.ButtonUnread.Size = new System.Drawing.Size(88, 24);
			this.ButtonUnread.TabIndex = 3;
			this.ButtonUnread.Text = "Show Unread";
			// 
			// ButtonRead
			// 
			this.ButtonRead.Location = new System.Drawing.Point(192, 216);
			this.ButtonRead.Name = "ButtonRead";
			this.ButtonRead.Size = new System.Drawing.Size(88, 23);
			this.ButtonRead.TabIndex = 4;
			this.ButtonRead.Text = "Read Unread";
			// 
			// ButtonRemove
			// 
			this.ButtonRemove.Location = new System.Drawing.Point(288, 216);
			this.ButtonRemove.Name = "ButtonRemove";
			this.ButtonRemove.Size = new System.Drawing.Size(104, 23);
			this.ButtonRemove.TabIndex = 5;
			this.ButtonRemove.Text = "Remove Selected";
			// 
			// ButtonProperties
			// 
			this.ButtonProperties.Location = new System.Drawing.Point(400, 216);
			this.ButtonProperties.Name = "ButtonProperties";
			this.ButtonProperties.Size = new System.Drawing.Size(72, 23);
			this.ButtonProperties.TabIndex = 6;
			this.ButtonProperties.Text = "Properties";
			// 
			// ButtonLog
			// 
			this.ButtonLog.Location = new System.Drawing.Point(480, 216);
			this.ButtonLog.Name = "ButtonLog";
			this.ButtonLog.Size = new System.Drawing.Size(72, 23);
			this.ButtonLog.TabIndex = 7;
			this.ButtonLog.Text = "View Log";
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 253);
			this.Controls.Add(this.ButtonLog);
			this.Controls.Add(this.ButtonProperties);
			this.Controls.Add(this.ButtonRemove);
			this.Controls.Add(this.ButtonRead);
			this.Controls.Add(this.ButtonUnread);
			this.Controls.Add(this.ListViewMessages);
			this.Controls.Add(this.ButtonShowAll);
			this.Name = "FormMain";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		private void ShowAll()
		{
			ListViewMessages.Items.Clear();
			msgs = null;
			// Every handler uses the same fixed group and message keys, so this form only ever
			// shows one message source.
			msgs = Admin.Groups["rwstest"].GroupMessages["MessageTest"].GetMessages();
			foreach (Message msg in msgs)
			{
				// Row layout is user, received time, content, answer, ID, so the ID lands in
				// sub-item index 4, which ButtonRemove_Click reads back. The checkbox only
				// displays IsRead; no handler in this form reads the checked state.
				ListViewItem li = new ListViewItem(msg.UserName);
				li.Checked = msg.IsRead;
				li.SubItems.Add(msg.Received.ToString());
				li.SubItems.Add(msg.Content);
				li.SubItems.Add(msg.Answer);
				li.SubItems.Add(msg.ID);
				ListViewMessages.Items.Add(li);
			}
		}

		private void ShowUnread()
		{
			ListViewMessages.Items.Clear();
			msgs = null;
			// Builds rows exactly as ShowAll does but from GetMessagesUnRead, so the checkbox
			// column still mirrors IsRead.
			msgs = Admin.Groups["rwstest"].GroupMessages["MessageTest"].GetMessagesUnRead();
			foreach (Message msg in msgs)
			{
				ListViewItem li = new ListViewItem(msg.UserName);
				li.Checked = msg.IsRead;
				li.SubItems.Add(msg.Received.ToString());
				li.SubItems.Add(msg.Content);
				li.SubItems.Add(msg.Answer);
				li.SubItems.Add(msg.ID);
				ListViewMessages.Items.Add(li);
			}
		}

		private void ButtonShowAll_Click(object sender, System.EventArgs e)
		{
			// abrir todos os mensagens
			ShowAll();
		}

		private void ButtonUnread_Click(object sender, System.EventArgs e)
		{
			ShowUnread();
		}

		private void ButtonRemove_Click(object sender, System.EventArgs e)
		{
			if (msgs == null)
				return;
			foreach (ListViewItem sli in ListViewMessages.SelectedItems)
			{
				// Looks up each selected row's ID in the fifth column, so this depends on the
				// column order used when the rows were built.
				msgs.Remove(sli.SubItems[4].Text);
			}
			// Update runs once after all removals; the following ShowAll switches the view to all
			// messages even if the unread view was showing.
			msgs.Update();
			ShowAll();
		}

		private void ButtonRead_Click(object sender, System.EventArgs e)
		{
			if (msgs == null)
				return;
			// msgs was already enumerated when the list was filled, so Reset is called before this
			// second pass over it.
			msgs.Reset();
			foreach (Message msg in msgs)
			{
				if (!msg.IsRead)
				{
					msg.IsRead = true;
					// For example, a message with Content "Hello" gets the Answer "Your 'Hello'
					// read."; messages already read keep their existing answer.
					msg.Answer = "Your '" + msg.Content + "' read.";
				}
			}
			msgs.Update();
			ShowAll();
		}

		private void ButtonProperties_Click(object sender, System.EventArgs e)
		{
			FormProperties f = new FormProperties();
			f.Admin = Admin;
			f.PropMsg = Admin.Groups["rwstest"].GroupMessages["MessageTest"];
			// ShowDialog blocks until the dialog closes, and a form shown this way is not disposed
			// on close, hence the explicit Dispose that follows.
			f.ShowDialog();
			f.Dispose();
		}

		private void ButtonLog_Click(object sender, System.EventArgs e)
		{
			// The log dialog gets the same Admin and fixed message source as the properties
			// dialog.
			FormLog f = new FormLog();
			f.Admin = Admin;
			f.GrMsg = Admin.Groups["rwstest"].GroupMessages["MessageTest"];
			f.ShowDialog();
			f.Dispose();
		}

		/// <summary>
		/// Subscribed in the constructor but empty, so loading the form does no extra work.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{

		}

	}
}
