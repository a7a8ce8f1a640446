// Stands in for the native envelope COM library DALDAVELEnvelopeLib (not to be had): only the members that
// EnvelopeCSharpClient's FormAddEdit calls. The type names are those of the project's own managed
// envelope (QualaNix.EnvelopeType); a DateTime value reads back as an OLE Automation date.
namespace DALDAVELEnvelopeLib
{
	using System;
	using System.Collections;
	using System.IO;

	public class DALDAVELEnvelopeTypeClass
	{
		public readonly string UNKNOWN = "Unknown", BOOLEAN = "Boolean", BYTE = "Byte", BYTEARRAY = "ByteArray",
			CHAR = "Char", CURRENCY = "Currency", DATETIME = "DateTime", DOUBLE = "Double", FLOAT = "Float",
			INT = "Int32", LONG = "Int64", STRING = "String", UINT = "UInt32", ULONG = "UInt64";
	}

	public interface IRWSEnvelopeObj
	{
		string Name { get; set; }
		string Type { get; }
		object Value { get; }
		bool AsBoolean { set; }
		byte AsByte { set; }
		sbyte AsChar { set; }
		decimal AsCurrency { set; }
		double AsDouble { set; }
		float AsFloat { set; }
		int AsInt { set; }
		long AsLong { set; }
		string AsString { set; }
		uint AsUInt { set; }
		ulong AsULong { set; }
		DateTime AsDateTime { set; }
		void LoadByteArrayFromFile(string path);
	}

	/// <summary>
	/// One named value; each setter stores the value and switches the entry to that type.
	/// </summary>
	public class DALDAVELEnvelopeObjClass : IRWSEnvelopeObj
	{
		static readonly DALDAVELEnvelopeTypeClass T = new DALDAVELEnvelopeTypeClass();
		string type = T.UNKNOWN;
		object data;

		public string Name { get; set; }
		public string Type { get { return type; } }
		public object Value { get { return data; } }

		void Set(object v, string t) { data = v; type = t; }

		public bool AsBoolean { set { Set(value, T.BOOLEAN); } }
		public byte AsByte { set { Set(value, T.BYTE); } }
		public sbyte AsChar { set { Set(value, T.CHAR); } }
		public decimal AsCurrency { set { Set(value, T.CURRENCY); } }
		public double AsDouble { set { Set(value, T.DOUBLE); } }
		public float AsFloat { set { Set(value, T.FLOAT); } }
		public int AsInt { set { Set(value, T.INT); } }
		public long AsLong { set { Set(value, T.LONG); } }
		public string AsString { set { Set(value, T.STRING); } }
		public uint AsUInt { set { Set(value, T.UINT); } }
		public ulong AsULong { set { Set(value, T.ULONG); } }
		public DateTime AsDateTime { set { Set(value.ToOADate(), T.DATETIME); } }

		public void LoadByteArrayFromFile(string path)
		{
			Set(File.ReadAllBytes(path), T.BYTEARRAY);
		}
	}

	/// <summary>
	/// The envelope: named values in the order they were added.
	/// </summary>
	public class DALDAVELEnvelopeClass : IEnumerable
	{
		readonly ArrayList list = new ArrayList();

		public int Count { get { return list.Count; } }

		public bool get_IsExist(string name)
		{
			foreach (IRWSEnvelopeObj o in list)
			{
				if (o.Name == name)
				{
					return true;
				}
			}
			return false;
		}

		public void Add(IRWSEnvelopeObj obj)
		{
			list.Add(obj);
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
