/*
 * Drives the envelope editor dialog through its private controls as a user would: it fills in the
 * name, type and value, presses OK, then checks what ended up in the envelope. Open hands the
 * dialog an envelope and the name of the value to edit, with an empty name meaning a new value.
 * The tests read each control through Get by its private field name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALDAVELEnvelopeLib;
using EnvelopeCSharpClient;
using Xunit;

// Drives EnvelopeCSharpClient's FormAddEdit as a user would (it needs a display: the tests run under xvfb-run).
public class EnvelopeTests
{
	/// <summary>
	/// Reads a private instance field of the dialog by name. A misspelt name makes GetField answer
	/// null, so the GetValue call throws.
	/// </summary>
	static T Get<T>(FormAddEdit form, string name) => (T)typeof(FormAddEdit).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

	static FormAddEdit Open(DALDAVELEnvelopeClass envelope, string valueName)
	{
		var form = new FormAddEdit();
		form.Envelope = envelope;
		form.ValueName = valueName;
		form.Show();
		return form;
	}

	[Fact]
	public void AddProposesFreeNameAndAddsTypedValue()
	{
		var envelope = new DALDAVELEnvelopeClass();
		// With Value_1 taken, the dialog is expected to propose Value_2 as the free name.
		var existing = new DALDAVELEnvelopeObjClass { Name = "Value_1" };
		existing.AsInt = 1;
		envelope.Add(existing);
		using (var form = Open(envelope, ""))
		{
			Assert.Equal("Value_2", Get<TextBox>(form, "textBoxName").Text);
			Get<RadioButton>(form, "radioButtonLong").Checked = true;
			Get<TextBox>(form, "textBoxEdit").Text = "-7";
			Get<Button>(form, "buttonOK").PerformClick();
		}
		// The added value is taken as the envelope's last item.
		IRWSEnvelopeObj added = envelope.Cast<IRWSEnvelopeObj>().Last();
		Assert.Equal(2, envelope.Count);
		Assert.Equal("Value_2", added.Name);
		// The Long choice stores the value as Int64, so -7 comes back as a long.
		Assert.Equal("Int64", added.Type);
		Assert.Equal(-7L, added.Value);
	}

	[Fact]
	public void EditShowsValueAndWritesNewOneBack()
	{
		var envelope = new DALDAVELEnvelopeClass();
		var date = new DALDAVELEnvelopeObjClass { Name = "Value_0" };
		date.AsDateTime = new DateTime(2024, 3, 15, 10, 30, 0);
		envelope.Add(date);
		using (var form = Open(envelope, "Value_0"))
		{
			var picker = Get<DateTimePicker>(form, "dateTimePickerEdit");
			Assert.True(Get<RadioButton>(form, "radioButtonDateTime").Checked);
			Assert.Equal(new DateTime(2024, 3, 15, 10, 30, 0), picker.Value);
			picker.Value = new DateTime(2025, 1, 2);
			Get<Button>(form, "buttonOK").PerformClick();
		}
		Assert.Equal(1, envelope.Count);
		Assert.Equal("DateTime", date.Type);
		// A date value is held as its OLE Automation number, hence the ToOADate comparison.
		Assert.Equal(new DateTime(2025, 1, 2).ToOADate(), date.Value);
	}

	[Fact]
	public void ValueThatDoesNotParseIsRefused()
	{
		var envelope = new DALDAVELEnvelopeClass();
		using (var form = Open(envelope, ""))
		{
			// OK (also Enter, the form's AcceptButton) shows the refusal in a box and keeps the dialog open
			int boxes = 0;
			var timer = new Timer { Interval = 200 };
			// Each refusal opens a modal box that PerformClick waits on. Every 200 ms the timer
			// closes the first open form other than the dialog and counts it, which lets the click
			// return.
			timer.Tick += (s, e) => { foreach (Form open in Application.OpenForms) if (open != form) { boxes++; open.Close(); return; } };
			timer.Start();
			var ok = Get<Button>(form, "buttonOK");
			ok.PerformClick(); // the default type, Boolean, with the empty text
			Get<RadioButton>(form, "radioButtonInteger").Checked = true;
			Get<TextBox>(form, "textBoxEdit").Text = "twelve";
			ok.PerformClick();
			Get<RadioButton>(form, "radioButtonByteArray").Checked = true;
			ok.PerformClick(); // no file picked
			timer.Stop();
			// Three refusals: empty Boolean text, an integer that does not parse, and a byte array
			// with no file.
			Assert.Equal(3, boxes);
			Assert.True(form.Visible);
		}
		// Nothing that was refused reached the envelope.
		Assert.Equal(0, envelope.Count);
	}
}
