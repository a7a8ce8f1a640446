/*
 * A Windows Forms dialog that either creates a new typed entry in an Envelope container or
 * overwrites the value of an existing one. Load picks add or edit mode from the value name. In add
 * mode it suggests an unused "Value_n" name and preselects Boolean. In edit mode it shows the name
 * read-only, locks the type buttons and loads the stored type and value. Every radio button
 * handler goes through SetEntryType, which shows one of three input controls that share the same
 * spot. OK parses the input into the entry's typed setter, adds a new entry to the container, and
 * closes the form.
 */
namespace EnvelopeCSharpClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DALDAVELEnvelopeLib;

	/// <summary>
	/// Dialog that adds a new named value to Envelope or edits the value of an existing one. The
	/// mode is decided once, on Load, from ValueName.
	/// </summary>
	public class FormAddEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxEdit;
		private System.Windows.Forms.DateTimePicker dateTimePickerEdit;
		private System.Windows.Forms.OpenFileDialog openFileDialogEdit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonFile;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.RadioButton radioButtonBoolean;
		private System.Windows.Forms.RadioButton radioButtonByte;
		private System.Windows.Forms.RadioButton radioButtonByteArray;
		private System.Windows.Forms.RadioButton radioButtonChar;
		private System.Windows.Forms.RadioButton radioButtonCurrency;
		private System.Windows.Forms.RadioButton radioButtonDateTime;
		private System.Windows.Forms.RadioButton radioButtonDouble;
		private System.Windows.Forms.RadioButton radioButtonFloat;
		private System.Windows.Forms.RadioButton radioButtonInteger;
		private System.Windows.Forms.RadioButton radioButtonLong;
		private System.Windows.Forms.RadioButton radioButtonString;
		private System.Windows.Forms.RadioButton radioButtonUInteger;
		private System.Windows.Forms.RadioButton radioButtonULong;
		/// <summary>
		/// Holds the name from ValueName. Load tests it for the empty string, and in edit mode both
		/// Load and OK use it to find the entry by name.
		/// </summary>
		private string m_stValueName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Must be set before the form is shown, because Load reads Count and looks up names in it.
		/// </summary>
		public DALDAVELEnvelopeClass Envelope = null;
		/// <summary>
		/// Used only for its type name constants, which are compared by string equality with the
		/// Type of each entry and with the arguments to SetEntryType.
		/// </summary>
		private DALDAVELEnvelopeTypeClass EnvelopeType = new DALDAVELEnvelopeTypeClass();
		/// <summary>
		/// Set in Load and read in OK, where it decides between building and adding a new object
		/// and changing the existing one in place.
		/// </summary>
		private bool bIsNewEntry = false;

		public FormAddEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Load chooses add mode only for an empty name, so a caller that never sets ValueName
			// gets add mode only if UNKNOWN is the empty string.
			m_stValueName = EnvelopeType.UNKNOWN;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose. A finalizer call
			// skips it and goes straight to the base class.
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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxEdit = new System.Windows.Forms.TextBox();
			this.dateTimePickerEdit = new System.Windows.Forms.DateTimePicker();
			this.openFileDialogEdit = new System.Windows.Forms.OpenFileDialog();
			this.buttonOK = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonFile = new System.Windows.Forms.Button();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioButtonULong = new System.Windows.Forms.RadioButton();
			this.radioButtonUInteger = new System.Windows.Forms.RadioButton();
			this.radioButtonString = new System.Windows.Forms.RadioButton();
			this.radioButtonLong = new System.Windows.Forms.RadioButton();
			this.radioButtonInteger = new System.Windows.Forms.RadioButton();
			this.radioButtonFloat = new System.Windows.Forms.RadioButton();
			this.radioButtonDouble = new System.Windows.Forms.RadioButton();
			this.radioButtonDateTime = new System.Windows.Forms.RadioButton();
			this.radioButtonCurrency = new System.Windows.Forms.RadioButton();
			this.radioButtonChar = new System.Windows.Forms.RadioButton();
			this.radioButtonByteArray = new System.Windows.Forms.RadioButton();
			this.radioButtonByte = new System.Windows.Forms.RadioButton();
			this.radioButtonBoolean = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.groupBoxType.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Entry Source:";
			// 
			// textBoxEdit
			// 
			this.textBoxEdit.Location = new System.Drawing.Point(16, 72);
			this.textBoxEdit.Name = "textBoxEdit";
			this.textBoxEdit.Size = new System.Drawing.Size(296, 20);
			this.textBoxEdit.TabIndex = 1;
			this.textBoxEdit.Text = "";
			// 
			// dateTimePickerEdit
			// 
			this.dateTimePickerEdit.Location = new System.Drawing.Point(16, 72);
			this.dateTimePickerEdit.Name = "dateTimePickerEdit";
			this.dateTimePickerEdit.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(80, 264);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(0, 240);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(328, 4);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(160, 264);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonFile
			// 
			this.buttonFile.Location = new System.Drawing.Point(16, 72);
			this.buttonFile.Name = "buttonFile";
			this.buttonFile.Size = new System.Drawing.Size(88, 23);
			this.buttonFile.TabIndex = 6;
			this.buttonFile.Text = "Select File ...";
			this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioButtonULong);
			this.groupBoxType.Controls.Add(this.radioButtonUInteger);
			this.groupBoxType.Controls.Add(this.radioButtonString);
			this.groupBoxType.Controls.Add(this.radioButtonLong);
			this.groupBoxType.Controls.Add(this.radioButtonInteger);
			this.groupBoxType.Controls.Add(this.radioButtonFloat);
			this.groupBoxType.Controls.Add(this.radioButtonDouble);
			this.groupBoxType.Controls.Add(this.radioButtonDateTime);
			this.groupBoxType.Controls.Add(this.radioButtonCurrency);
			this.groupBoxType.Controls.Add(this.radioButtonChar);
			this.groupBoxType.Controls.Add(this.radioButtonByteArray);
			this.groupBoxType.Controls.Add(this.radioButtonByte);
			this.groupBoxType.Controls.Add(this.radioButtonBoolean);
			this.groupBoxType.Location = new System.Drawing.Point(16, 104);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(296, 120);
			this.groupBoxType.TabIndex = 7;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Value type";
			// 
			// radioButtonULong
			// 
			this.radioButtonULong.Location = new System.Drawing.Point(224, 16);
			this.radioButtonULong.Name = "radioButtonULong";
			this.radioButtonULong.Size = new System.Drawing.Size(56, 24);
			this.radioButtonULong.TabIndex = 12;
			this.radioButtonULong.Text = "ULong";
			this.radioButtonULong.CheckedChanged += new System.EventHandler(this.radioButtonULong_CheckedChanged);
			// 
			// radioButtonUInteger
			// 
			this.radioButtonUInteger.Location = new System.Drawing.Point(152, 88);
			this.radioButtonUInteger.Name = "radioButtonUInteger";
			this.radioButtonUInteger.Size = new System.Drawing.Size(72, 24);
			this.radioButtonUInteger.TabIndex = 11;
			this.radioButtonUInteger.Text = "UInteger";
			this.radioButtonUInteger.CheckedChanged += new System.EventHandler(this.radioButtonUInteger_CheckedChanged);
			// 
			// radioButtonString
			// 
			this.radioButtonString.Location = new System.Drawing.Point(152, 64);
			this.radioButtonString.Name = "radioButtonString";
			this.radioButtonString.Size = new System.Drawing.Size(72, 24);
			this.radioButtonString.TabIndex = 10;
			this.radioButtonString.Text = "String";
			this.radioButtonString.CheckedChanged += new System.EventHandler(this.radioButtonString_CheckedChanged);
			// 
			// radioButtonLong
			// 
			this.radioButtonLong.Location = new System.Drawing.Point(152, 40);
			this.radioButtonLong.Name = "radioButtonLong";
			this.radioButtonLong.Size = new System.Drawing.Size(72, 24);
			this.radioButtonLong.TabIndex = 9;
			this.radioButtonLong.Text = "Long";
			this.radioButtonLong.CheckedChanged += new System.EventHandler(this.radioButtonLong_CheckedChanged);
			// 
			// radioButtonInteger
			// 
			this.radioButtonInteger.Location = new System.Drawing.Point(152, 16);
			this.radioButtonInteger.Name = "radioButtonInteger";
			this.radioButtonInteger.Size = new System.Drawing.Size(72, 24);
			this.radioButtonInteger.TabIndex = 8;
			this.radioButtonInteger.Text = "Integer";
			this.radioButtonInteger.CheckedChanged += new System.EventHandler(this.radioButtonInteger_CheckedChanged);
			// 
			// radioButtonFloat
			// 
			this.radioButtonFloat.Location = new System.Drawing.Point(80, 88);
			this.radioButtonFloat.Name = "radioButtonFloat";
			this.radioButtonFloat.Size = new System.Drawing.Size(72, 24);
			this.radioButtonFloat.TabIndex = 7;
			this.radioButtonFloat.Text = "Float";
			this.radioButtonFloat.CheckedChanged += new System.EventHandler(this.radioButtonFloat_CheckedChanged);
			// 
			// radioButtonDouble
			// 
			this.radioButtonDouble.Location = new System.Drawing.Point(80, 64);
			this.radioButtonDouble.Name = "radioButtonDouble";
			this.radioButtonDouble.Size = new System.Drawing.Size(72, 24);
			this.radioButtonDouble.TabIndex = 6;
			this.radioButtonDouble.Text = "Double";
			this.radioButtonDouble.CheckedChanged += new System.EventHandler(this.radioButtonDouble_CheckedChanged);
			// 
			// radioButtonDateTime
			// 
			this.radioButtonDateTime.Location = new System.Drawing.Point(80, 40);
			this.radioButtonDateTime.Name = "radioButtonDateTime";
			this.radioButtonDateTime.Size = new System.Drawing.Size(72, 24);
			this.radioButtonDateTime.TabIndex = 5;
			this.radioButtonDateTime.Text = "DateTime";
			this.radioButtonDateTime.CheckedChanged += new System.EventHandler(this.radioButtonDateTime_CheckedChanged);
			// 
			// radioButtonCurrency
			// 
			this.radioButtonCurrency.Location = new System.Drawing.Point(80, 16);
			this.radioButtonCurrency.Name = "radioButtonCurrency";
			this.radioButtonCurrency.Size = new System.Drawing.Size(72, 24);
			this.radioButtonCurrency.TabIndex = 4;
			this.radioButtonCurrency.Text = "Currency";
			this.radioButtonCurrency.CheckedChanged += new System.EventHandler(this.radioButtonCurrency_CheckedChanged);
			// 
			// radioButtonChar
			// 
			this.radioButtonChar.Location = new System.Drawing.Point(8, 88);
			this.radioButtonChar.Name = "radioButtonChar";
			this.radioButtonChar.Size = new System.Drawing.Size(72, 24);
			this.radioButtonChar.TabIndex = 3;
			this.radioButtonChar.Text = "Char";
			this.radioButtonChar.CheckedChanged += new System.EventHandler(this.radioButtonChar_CheckedChanged);
			// 
			// radioButtonByteArray
			// 
			this.radioButtonByteArray.Location = new System.Drawing.Point(8, 64);
			this.radioButtonByteArray.Name = "radioButtonByteArray";
			this.radioButtonByteArray.Size = new System.Drawing.Size(72, 24);
			this.radioButtonByteArray.TabIndex = 2;
			this.radioButtonByteArray.Text = "ByteArray";
			this.radioButtonByteArray.CheckedChanged += new System.EventHandler(this.radioButtonByteArray_CheckedChanged);
			// 
			// radioButtonByte
			// 
			this.radioButtonByte.Location = new System.Drawing.Point(8, 40);
			this.radioButtonByte.Name = "radioButtonByte";
			this.radioButtonByte.Size = new System.Drawing.Size(72, 24);
			this.radioButtonByte.TabIndex = 1;
			this.radioButtonByte.Text = "Byte";
			this.radioButtonByte.CheckedChanged += new System.EventHandler(this.radioButtonByte_CheckedChanged);
			// 
			// radioButtonBoolean
			// 
			this.radioButtonBoolean.Checked = true;
			this.radioButtonBoolean.Location = new System.Drawing.Point(8, 16);
			this.radioButtonBoolean.Name = "radioButtonBoolean";
			this.radioButtonBoolean.Size = new System.Drawing.Size(72, 24);
			this.radioButtonBoolean.TabIndex = 0;
			this.radioButtonBoolean.TabStop = true;
			this.radioButtonBoolean.Text = "Boolean";
			this.radioButtonBoolean.CheckedChanged += new System.EventHandler(this.radioButtonBoolean_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "Entry Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(104, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(208, 20);
			this.textBoxName.TabIndex = 9;
			this.textBoxName.Text = "";
			// 
			// FormAddEdit
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(328, 301);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.buttonFile);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.dateTimePickerEdit);
			this.Controls.Add(this.textBoxEdit);
			this.Controls.Add(this.label1);
			this.Name = "FormAddEdit";
			this.Text = "FormAddEdit";
			this.Load += new System.EventHandler(this.FormAddEdit_Load);
			this.groupBoxType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Write-only. It must be set before Load runs, since that is when the add or edit mode is
		/// chosen.
		/// </summary>
		public string ValueName
		{
			set
			{
				// Setting this after Load does not change the mode. In edit mode it does change
				// which entry OK looks up, because OK searches by this field and not by the name
				// text box.
				m_stValueName = value;
			}
		}

		private void FormAddEdit_Load(object sender, System.EventArgs e)
		{
			// Only an empty name selects add mode. Any other value is treated as the name of an
			// existing entry.
			if (m_stValueName == "")
			{
				bIsNewEntry = true;
			}
			else
			{
				bIsNewEntry = false;
			}

			// Runs before the type is set, so in edit mode the buttons are already disabled when
			// SetEntryType checks one of them.
			SetEnabledView(bIsNewEntry);
			if (bIsNewEntry)
			{
				// Matches the designer default, where Boolean is checked. The text box is shown,
				// and the date picker and file button are hidden.
				SetEntryType(EnvelopeType.BOOLEAN);
				// Tries names from Value_<Count> upward until one is unused. For example, with 3
				// entries where Value_3 exists but Value_4 does not, the suggestion is Value_4.
				// The loop ends only when a free name is found.
				for(int i=0; true; i++)
				{
					// Count is read again on each pass. The suggestion depends only on the count
					// and on which names exist, not on the order of the entries.
					textBoxName.Text = "Value_" + (Envelope.Count + i).ToString();
					if (!Envelope.get_IsExist(textBoxName.Text))
					{
						break;
					}
				}
			}
			else
			{
				textBoxName.Text = m_stValueName;
				// Renaming is not offered. OK finds the entry through m_stValueName, so a changed
				// text here would have no effect.
				textBoxName.ReadOnly = true;
				// If no entry has this name, the type and value controls keep their designer
				// state.
				foreach(IRWSEnvelopeObj EnvelopeObj in Envelope)
				{                
					if (EnvelopeObj.Name == m_stValueName)
					{
						// The type goes first so the matching control is visible and its button
						// checked. SetEntryValue then fills that control.
						SetEntryType(EnvelopeObj.Type);
						SetEntryValue(EnvelopeObj);
						break;
					}
				}
			}
		}

		private void SetEnabledView(bool bEnabled)
		{
			// Disables the group and each button, so in edit mode the type stays the one the entry
			// already has.
			groupBoxType.Enabled = bEnabled;
			radioButtonBoolean.Enabled = bEnabled;
			radioButtonByte.Enabled = bEnabled;
			radioButtonByteArray.Enabled = bEnabled;
			radioButtonChar.Enabled = bEnabled;
			radioButtonCurrency.Enabled = bEnabled;
			radioButtonDateTime.Enabled = bEnabled;
			radioButtonDouble.Enabled = bEnabled;
			radioButtonFloat.Enabled = bEnabled;
			radioButtonInteger.Enabled = bEnabled;
			radioButtonLong.Enabled = bEnabled;
			radioButtonString.Enabled = bEnabled;
			radioButtonUInteger.Enabled = bEnabled;
			radioButtonULong.Enabled = bEnabled;
		}

		/// <summary>
		/// Shows the input control for the type first, then checks its radio button. Checking a
		/// button raises CheckedChanged, which calls back here with the same type and changes
		/// nothing further. A type string not listed here leaves the form unchanged.
		/// </summary>
		private void SetEntryType(string stType)
		{
			if (stType==EnvelopeType.BOOLEAN || stType==EnvelopeType.BYTE || stType==EnvelopeType.CHAR || 
				stType==EnvelopeType.CURRENCY || stType==EnvelopeType.DOUBLE || stType==EnvelopeType.FLOAT || 
				stType==EnvelopeType.INT || stType==EnvelopeType.LONG || stType==EnvelopeType.STRING || 
				stType==EnvelopeType.UINT || stType==EnvelopeType.ULONG)
			{
				textBoxEdit.Show();
				dateTimePickerEdit.Hide();
				buttonFile.Hide();
			}
			// Exactly one of these three visibility branches runs for a known type, so exactly one
			// input control is visible afterwards.
			if (stType==EnvelopeType.DATETIME)
			{
				textBoxEdit.Hide();
				dateTimePickerEdit.Show();
				buttonFile.Hide();
			}
			if (stType==EnvelopeType.BYTEARRAY)
			{
				textBoxEdit.Hide();
				dateTimePickerEdit.Hide();
				buttonFile.Show();
			}

			// Checking one button in the group unchecks the one that was checked before. That
			// button's handler sees Checked as false and does nothing, so only one SetEntryType
			// call follows.
			if (stType == EnvelopeType.BOOLEAN)
			{
				radioButtonBoolean.Checked = true;
			}
			if (stType == EnvelopeType.BYTE)
			{
				radioButtonByte.Checked = true;
			}
			if (stType == EnvelopeType.CHAR)
			{
				radioButtonChar.Checked = true;
			}
			if (stType == EnvelopeType.CURRENCY)
			{
				radioButtonCurrency.Checked = true;
			}
			if (stType == EnvelopeType.DOUBLE)
			{
				radioButtonDouble.Checked = true;
			}
			if (stType == EnvelopeType.FLOAT)
			{
				radioButtonFloat.Checked = true;
			}
			if (stType == EnvelopeType.INT)
			{
				radioButtonInteger.Checked = true;
			}
			if (stType == EnvelopeType.LONG)
			{
				radioButtonLong.Checked = true;
			}
			if (stType == EnvelopeType.STRING)
			{
				radioButtonString.Checked = true;
			}
			if (stType == EnvelopeType.UINT)
			{
				radioButtonUInteger.Checked = true;
			}
			if (stType == EnvelopeType.ULONG)
			{
				radioButtonULong.Checked = true;
			}
			if (stType == EnvelopeType.DATETIME)
			{
				radioButtonDateTime.Checked = true;
			}
			if (stType == EnvelopeType.BYTEARRAY)
			{
				radioButtonByteArray.Checked = true;
			}
		}

		private void SetEntryValue(IRWSEnvelopeObj EnvelopeObj)
		{
			// CHAR is left out here so the branch below can show it as a character through
			// Convert.ToChar. BYTEARRAY puts no value into any control.
			if (EnvelopeObj.Type==EnvelopeType.BOOLEAN || EnvelopeObj.Type==EnvelopeType.BYTE || 
				EnvelopeObj.Type==EnvelopeType.CURRENCY || EnvelopeObj.Type==EnvelopeType.DOUBLE || 
				EnvelopeObj.Type==EnvelopeType.FLOAT || EnvelopeObj.Type==EnvelopeType.INT || 
				EnvelopeObj.Type==EnvelopeType.LONG || EnvelopeObj.Type==EnvelopeType.STRING || 
				EnvelopeObj.Type==EnvelopeType.UINT || EnvelopeObj.Type==EnvelopeType.ULONG)
			{
				// The boxed value is formatted with the current culture. Parse in OK uses the same
				// culture when the text comes back.
				textBoxEdit.Text = EnvelopeObj.Value.ToString();
			}
			if (EnvelopeObj.Type==EnvelopeType.CHAR)
			{
				// The stored value is converted as a character code. For example, a stored 65 is
				// shown as "A", and OK turns "A" back into 65.
				textBoxEdit.Text = Convert.ToChar(EnvelopeObj.Value).ToString();
			}
			if (EnvelopeObj.Type==EnvelopeType.DATETIME)
			{
				// The stored value is an OLE Automation date, so the cast requires a boxed double.
				dateTimePickerEdit.Value = DateTime.FromOADate((double)EnvelopeObj.Value);
			}
		}

		/// <summary>
		/// Every CheckedChanged handler below follows this pattern. It acts only when its own
		/// button becomes checked and ignores the event raised for the button losing its check.
		/// </summary>
		private void radioButtonBoolean_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonBoolean.Checked)
			{
				SetEntryType(EnvelopeType.BOOLEAN);
			}
		}

		private void radioButtonCurrency_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonCurrency.Checked)
			{
				SetEntryType(EnvelopeType.CURRENCY);
			}
		}

		private void radioButtonInteger_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonInteger.Checked)
			{
				SetEntryType(EnvelopeType.INT);
			}
		}

		private void radioButtonULong_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonULong.Checked)
			{
				SetEntryType(EnvelopeType.ULONG);
			}
		}

		private void radioButtonByte_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonByte.Checked)
			{
				SetEntryType(EnvelopeType.BYTE);
			}
		}

		/// <summary>
		/// Switches the visible input from the text box to the date picker. Any text already typed
		/// stays in the hidden text box.
		/// </summary>
		private void radioButtonDateTime_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonDateTime.Checked)
			{
				SetEntryType(EnvelopeType.DATETIME);
			}
		}

		private void radioButtonLong_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonLong.Checked)
			{
				SetEntryType(EnvelopeType.LONG);
			}
		}

		/// <summary>
		/// Shows only the file button. The value is read from the chosen file when OK is pressed,
		/// not here.
		/// </summary>
		private void radioButtonByteArray_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonByteArray.Checked)
			{
				SetEntryType(EnvelopeType.BYTEARRAY);
			}
		}

		private void radioButtonDouble_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonDouble.Checked)
			{
				SetEntryType(EnvelopeType.DOUBLE);
			}
		}

		private void radioButtonString_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonString.Checked)
			{
				SetEntryType(EnvelopeType.STRING);
			}
		}

		private void radioButtonChar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonChar.Checked)
			{
				SetEntryType(EnvelopeType.CHAR);
			}
		}

		private void radioButtonFloat_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonFloat.Checked)
			{
				SetEntryType(EnvelopeType.FLOAT);
			}
		}

		private void radioButtonUInteger_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonUInteger.Checked)
			{
				SetEntryType(EnvelopeType.UINT);
			}
		}

		/// <summary>
		/// The result of the file dialog is not checked. OK later reads whatever FileName holds at
		/// that time.
		/// </summary>
		private void buttonFile_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves FileName unchanged, so an earlier selection made in
			// this form still counts when OK is pressed.
			openFileDialogEdit.ShowDialog();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Kept as the concrete class because Add receives this object. EnvelopeObj refers to
			// the same object through the interface, for the setters.
			DALDAVELEnvelopeObjClass NewEnvelopeObj = null;
			IRWSEnvelopeObj EnvelopeObj = null;

			if (bIsNewEntry)
			{
				NewEnvelopeObj = new DALDAVELEnvelopeObjClass();
				EnvelopeObj = NewEnvelopeObj;
				EnvelopeObj.Name = textBoxName.Text;
			}
			else
			{
				// Searches the container again by the stored name. The reference found is the live
				// entry, so the setters below change it in place.
				foreach(IRWSEnvelopeObj EnvelopeObjX in Envelope)
				{                
					if (EnvelopeObjX.Name == m_stValueName)
					{
						EnvelopeObj = EnvelopeObjX;
						break;
					}
				}
			}
			// Each branch fires on the stored type or on the checked button. In edit mode the
			// buttons mirror the stored type. If the text does not parse, the Parse call throws
			// before Add, so no new entry is added: its message is shown and the dialog stays open.
			try
			{
				if (EnvelopeObj.Type==EnvelopeType.BOOLEAN || radioButtonBoolean.Checked)
				{
					// Boolean.Parse accepts "true" or "false" in any letter case. A value such as
					// "1" or "yes" throws and ends up in the catch below.
					EnvelopeObj.AsBoolean = System.Boolean.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.BYTE || radioButtonByte.Checked)
				{
					// Byte.Parse accepts 0 to 255. For example, "256" throws OverflowException and
					// "-1" is rejected the same way.
					EnvelopeObj.AsByte = System.Byte.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.CHAR || radioButtonChar.Checked)
				{
					// Char.Parse needs exactly one character. The conversion to SByte throws
					// OverflowException for character codes above 127.
					EnvelopeObj.AsChar = Convert.ToSByte(Char.Parse(textBoxEdit.Text));
				}
				if (EnvelopeObj.Type==EnvelopeType.CURRENCY || radioButtonCurrency.Checked)
				{
					// Decimal.Parse uses the current culture, so the decimal separator the user
					// must type depends on the system settings.
					EnvelopeObj.AsCurrency = System.Decimal.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.DOUBLE || radioButtonDouble.Checked)
				{
					EnvelopeObj.AsDouble = System.Double.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.FLOAT || radioButtonFloat.Checked)
				{
					EnvelopeObj.AsFloat = System.Single.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.INT || radioButtonInteger.Checked)
				{
					EnvelopeObj.AsInt = System.Int32.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.LONG || radioButtonLong.Checked)
				{
					EnvelopeObj.AsLong = System.Int64.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.STRING || radioButtonString.Checked)
				{
					// No parsing here, so any text is accepted, including an empty box.
					EnvelopeObj.AsString = textBoxEdit.Text;
				}
				if (EnvelopeObj.Type==EnvelopeType.UINT || radioButtonUInteger.Checked)
				{
					EnvelopeObj.AsUInt = System.UInt32.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.ULONG || radioButtonULong.Checked)
				{
					EnvelopeObj.AsULong = System.UInt64.Parse(textBoxEdit.Text);
				}
				if (EnvelopeObj.Type==EnvelopeType.DATETIME || radioButtonDateTime.Checked)
				{
					// Takes the picker's DateTime directly. This branch does no parsing on the
					// user's input.
					EnvelopeObj.AsDateTime = dateTimePickerEdit.Value;
				}
				if (EnvelopeObj.Type==EnvelopeType.BYTEARRAY || radioButtonByteArray.Checked)
				{
					// FileName stays empty if no file was picked.
					EnvelopeObj.LoadByteArrayFromFile(openFileDialogEdit.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			if (bIsNewEntry)
			{
				// The entry is added only after its name and value are set, so the container never
				// holds a half-filled new entry.
				Envelope.Add(NewEnvelopeObj);
			}

			// An edited entry was changed through the reference held by the container, so it needs
			// no Add before the form closes.
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// This button is also the form's CancelButton with DialogResult Cancel, so Escape
			// reaches it too. Nothing is written to Envelope on this path.
			this.Close();
		}
	}
}
