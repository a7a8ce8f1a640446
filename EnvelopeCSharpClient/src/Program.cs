namespace EnvelopeCSharpClient
{
	using System;
	using System.Windows.Forms;
	using DALDAVELEnvelopeLib;

	/// <summary>
	/// Opens FormAddEdit on an envelope holding one sample value, Value_0: with no argument it adds a
	/// value, with a name it edits that value. The envelope's values are printed when the dialog closes.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			DALDAVELEnvelopeClass Envelope = new DALDAVELEnvelopeClass();
			DALDAVELEnvelopeObjClass Sample = new DALDAVELEnvelopeObjClass();
			Sample.Name = "Value_0";
			Sample.AsInt = 42;
			Envelope.Add(Sample);

			FormAddEdit Form = new FormAddEdit();
			Form.Envelope = Envelope;
			Form.ValueName = args.Length > 0 ? args[0] : "";
			// an exception in an event handler is shown, and the form stays open, as on .NET
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message); };
			Application.Run(Form);

			DALDAVELEnvelopeTypeClass EnvelopeType = new DALDAVELEnvelopeTypeClass();
			foreach (IRWSEnvelopeObj EnvelopeObj in Envelope)
			{
				object Value = EnvelopeObj.Value;
				if (EnvelopeObj.Type == EnvelopeType.DATETIME)
				{
					Value = DateTime.FromOADate((double)Value);
				}
				if (EnvelopeObj.Type == EnvelopeType.BYTEARRAY)
				{
					Value = ((byte[])Value).Length + " bytes";
				}
				Console.WriteLine("{0} ({1}) = {2}", EnvelopeObj.Name, EnvelopeObj.Type, Value);
			}
		}
	}
}
