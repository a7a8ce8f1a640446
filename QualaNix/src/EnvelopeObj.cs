/*
 * Holds one named value with a type tag and converts it to and from a single element of the form
 * <e name="..." type="...">value</e>. The tag, one of the EnvelopeType strings, decides how
 * ToString writes the value and how InitXml parses it: strings and byte arrays go through Base64
 * via Utils, booleans become "1" or "0", DateTime becomes its ticks, and numbers use their
 * ToString text. The As getters return the value only when the tag matches and a default
 * otherwise, and each As setter replaces both value and tag.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using Pelnemex.Utils;

namespace QualaNix
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class EnvelopeObj
	{
		/// <summary>
		/// ToString and the As getters unbox this value by the tag in m_type, so the two must
		/// agree. Data and Type can be set separately, and a mismatch makes those casts throw
		/// InvalidCastException.
		/// </summary>
		private Object m_data;
		private String m_type;
		private String m_name;

		public EnvelopeObj()
		{
			m_data = null;
			m_type = EnvelopeType.UNKNOWN;
			m_name = "Unknown";
		}

		public EnvelopeObj(String Name, Object Value, String Type)
		{
			m_data = Value;
			m_type = Type;
			// Trim throws NullReferenceException on a null Name.
			m_name = Name.Trim();
		}

		public void Init(String Name, Object Value, String Type)
		{
			m_data = Value;
			m_type = Type;
			m_name = Name.Trim();
		}

		private void InitXml(String stXml)
		{
			String stData = "";
			Byte[] arrData = new byte[0];

			// The fields are reset first, so text without a name or type attribute leaves
			// "Unknown" in them and no value.
			m_data = null;
			m_type = EnvelopeType.UNKNOWN;
			m_name = "Unknown";

			Utils uUtils = new Utils();

			XmlTextReader reader = null;

			// The string is read as an element fragment, and with XmlResolver set to null no
			// external resources are fetched.
			reader = new XmlTextReader(stXml,System.Xml.XmlNodeType.Element,null);
			reader.XmlResolver = null;
			
			while (reader.Read()) 
			{
				switch(reader.NodeType)
				{
					case XmlNodeType.Element:
						// Attributes of every element are read, so a nested element's name or type
						// would overwrite the outer ones.
						if(reader.HasAttributes)
						{
							while (reader.MoveToNextAttribute()) 
							{
								if(reader.Name == "name")
								{
									m_name = reader.Value.Trim();
								}
								if(reader.Name == "type")
								{
									m_type = reader.Value.Trim();
								}
							}
						}
						break;
					// The type attribute has already been read when text arrives, because
					// attributes come with the start tag. If there are several text nodes, the
					// last one sets the value.
					case XmlNodeType.Text:
						switch(m_type)
						{
							case EnvelopeType.UNKNOWN:
								// Unknown Do Nothing
								break;
								
							case EnvelopeType.STRING: // String
								uUtils.Base64Decode(reader.Value, ref stData);
								m_data = stData;
								break;
								
							case EnvelopeType.BOOLEAN: // Bool
								// Only "1", after trimming, reads as true; any other text gives
								// false.
								m_data = ((reader.Value.Trim()=="1")?true:false);
								break;
								
							case EnvelopeType.BYTE: // Byte
								m_data = Convert.ToByte(reader.Value);
								break;
							
							case EnvelopeType.CHAR: // Char
								m_data = Convert.ToChar(reader.Value);
								break;
							
							case EnvelopeType.DATETIME: // DateTime
								// The text is a tick count, as ToString writes it, and the
								// DateTime built from it has Kind Unspecified.
								m_data = new DateTime(Convert.ToInt64(reader.Value));
								break;

							case EnvelopeType.FLOAT: // Float
								// Float text is read as a double and then narrowed. Here and in
								// ToString the current culture sets the number format, so both
								// ends need the same culture for decimal values to read back.
								m_data = (float)Convert.ToDouble(reader.Value);
								break;
								
							case EnvelopeType.DOUBLE: // Double
								m_data = Convert.ToDouble(reader.Value);
								break;
								
							case EnvelopeType.CURRENCY: // Currency
								m_data = Convert.ToDecimal(reader.Value);
								break;
								
							case EnvelopeType.INT: // Int
								m_data = Convert.ToInt32(reader.Value);
								break;
								
							case EnvelopeType.UINT: // UInt
								m_data = Convert.ToUInt32(reader.Value);
								break;
								
							case EnvelopeType.LONG: // Long
								m_data = Convert.ToInt64(reader.Value);
								break;

							case EnvelopeType.ULONG: // ULong
								m_data = Convert.ToUInt64(reader.Value);
								break;

							case EnvelopeType.BYTEARRAY: // ByteArray
								uUtils.Base64DecodeArray(reader.Value, ref arrData);
								m_data = arrData;
								break;
								
							default:
								break;
						}
	
						break;
				}
			}

			reader.Close();
		}

		/// <summary>
		/// Used by Envelope's string constructor, which passes one "&lt;e ...&gt;" piece.
		/// </summary>
		internal EnvelopeObj(String stXml)
		{
			InitXml(stXml);
		}

		public Object Data
		{
			get
			{
				return m_data;
			}
			set
			{
				m_data = value;
			}
		}

		public String Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		public String Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public override String ToString()
		{
			// Name and type are trimmed and placed into the attributes as they are.
			String xmlElement = String.Format("<e name=\"{0}\" type=\"{1}\">",m_name.Trim(),m_type.Trim());

			String data = "";

			Utils uUtils = new Utils();

			switch(m_type)
			{
				case EnvelopeType.STRING: // String
					uUtils.Base64Encode((String)m_data,ref data);
					break;
				case EnvelopeType.BOOLEAN: // Bool
					data = ((bool)m_data == true)?"1":"0";
					break;
				case EnvelopeType.BYTE: // Byte
					data = ((byte)m_data).ToString();
					break;
				case EnvelopeType.CHAR: // char
					data = ((char)m_data).ToString();
					break;
				case EnvelopeType.DATETIME: // DateTime
					data = ((DateTime)m_data).Ticks.ToString();
					break;
				case EnvelopeType.FLOAT: // float
					data = ((float)m_data).ToString();
					break;
				case EnvelopeType.DOUBLE: // double
					data = ((double)m_data).ToString();
					break;
				case EnvelopeType.CURRENCY: // Currency
					data = ((decimal)m_data).ToString();
					break;
				case EnvelopeType.INT: // Int
					data = ((int)m_data).ToString();
					break;
				case EnvelopeType.UINT: // UInt
					data = ((uint)m_data).ToString();
					break;
				case EnvelopeType.LONG: // Long
					data = ((long)m_data).ToString();
					break;
				case EnvelopeType.ULONG: // ULong
					data = ((ulong)m_data).ToString();
					break;
				case EnvelopeType.BYTEARRAY: // ByteArray
					uUtils.Base64EncodeArray((byte[])m_data,ref data);
					break;
				// Unknown and unlisted tags give an empty element body, which InitXml reads back
				// as no value.
				case EnvelopeType.UNKNOWN: // Unknown
					break;
				default:
					data = "";
					break;
			}

			xmlElement += data + "</e>";
			
			return xmlElement;
		}

		/// <summary>
		/// Compares the tag with ordinal, case-sensitive equality, and the As getters use it to
		/// guard their casts.
		/// </summary>
		private bool IsExist(String Type)
		{
			if(Type == m_type)
			{
				return true;
			}

			return false;
		}

		public String AsString
		{
			get
			{
				if(IsExist(EnvelopeType.STRING))
				{
					return (String)(m_data);
				}

				// When the tag differs, each As getter returns a default: "" here, and below
				// false, 0, a space, DateTime(0) or an empty array.
				return "";
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.STRING;
			}
		}

		public bool AsBoolean
		{
			get
			{
				if(IsExist(EnvelopeType.BOOLEAN))
				{
					return (bool)(m_data);
				}

				return false;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.BOOLEAN;
			}
		}

		public byte AsByte
		{
			get
			{
				if(IsExist(EnvelopeType.BYTE))
				{
					return (byte)(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.BYTE;
			}
		}

		public char AsChar
		{
			get
			{
				if(IsExist(EnvelopeType.CHAR))
				{
					return (char)(m_data);
				}

				return ' ';
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.CHAR;
			}
		}

		public DateTime AsDateTime
		{
			get
			{
				if(IsExist(EnvelopeType.DATETIME))
				{
					return (DateTime)(m_data);
				}

				return new DateTime(0);
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.DATETIME;
			}
		}

		/// <summary>
		/// A float value is widened to double on read. A double that is assigned is stored as a
		/// float under the Float type.
		/// </summary>
		public double AsFloat
		{
			get
			{
				if(IsExist(EnvelopeType.FLOAT))
				{
					return (float)(m_data);
				}

				return 0.0;
			}
			set
			{
				m_data = (float)value;
				m_type = EnvelopeType.FLOAT;
			}
		}

		public double AsDouble
		{
			get
			{
				if(IsExist(EnvelopeType.DOUBLE))
				{
					return (double)(m_data);
				}

				return 0.0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.DOUBLE;
			}
		}

		public decimal AsCurrency
		{
			get
			{
				if(IsExist(EnvelopeType.CURRENCY))
				{
					// Convert.ToDecimal converts rather than unboxes, so a value of another
					// numeric type stored under the Currency tag through Data can still be read.
					return Convert.ToDecimal(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.CURRENCY;
			}
		}

		public int AsInt
		{
			get
			{
				if(IsExist(EnvelopeType.INT))
				{
					return (int)(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.INT;
			}
		}

		public uint AsUInt
		{
			get
			{
				if(IsExist(EnvelopeType.UINT))
				{
					return (uint)(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.UINT;
			}
		}

		public long AsLong
		{
			get
			{
				if(IsExist(EnvelopeType.LONG))
				{
					return (long)(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.LONG;
			}
		}

		public ulong AsULong
		{
			get
			{
				if(IsExist(EnvelopeType.ULONG))
				{
					return (ulong)(m_data);
				}

				return 0;
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.ULONG;
			}
		}

		public byte[] AsByteArray
		{
			get
			{
				if(IsExist(EnvelopeType.BYTEARRAY))
				{
					return (byte[])(m_data);
				}

				return new byte[0];
			}
			set
			{
				m_data = value;
				m_type = EnvelopeType.BYTEARRAY;
			}
		}

		public String Xml
		{
			get
			{
				return ToString();
			}
			set
			{
				// Parsing resets all three fields first, so the old name, type and value do not
				// survive a set.
				InitXml(value);
			}
		}
	}
}
