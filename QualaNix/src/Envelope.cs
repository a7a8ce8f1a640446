/*
 * Holds an ordered list of named, typed values and converts it to and from a text form: "<doc>",
 * then one "<e ...>" element per entry, then "</doc>". Parsing splits the text on "<e " and passes
 * each piece to EnvelopeObj, which reads that entry's name, type and value. ToString does the
 * reverse by joining each entry's own ToString. The typed Add, Get and Set methods all go through
 * AddObject, GetObject and SetObject, which scan the list by name in order. The IList and
 * IEnumerator members expose the same list and accept only EnvelopeObj items.
 */
using System;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using ComplexDataBinding;

namespace QualaNix
{
	/// <summary>
	/// Names are compared with ordinal, case-sensitive equality, and lookups take the first entry
	/// with a name. The string constructor and IList.Add do not check names, so if two entries
	/// share a name, list order decides which one is found.
	/// </summary>
	[TypedCollection(typeof(EnvelopeObj))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Envelope : IEnumerator, IList
	{
		/// <summary>
		/// The string constructor matches the "&lt;doc&gt;" and "&lt;e " tags case-sensitively
		/// and does no other XML checking at the envelope level. Each entry's element is parsed by
		/// EnvelopeObj.
		/// </summary>
		public Envelope(String stXml)
		{
			String stTemp;

			// Every "<doc>" and "</doc>" is removed wherever it appears, not only at the ends. For
			// "<doc><e name=\"a\" type=\"Int32\">5</e></doc>" this leaves "<e name=\"a\"
			// type=\"Int32\">5</e>", which Split turns into an empty piece and "name=\"a\"
			// type=\"Int32\">5</e>".
			stTemp = stXml.Replace("<doc>","");
			
			stTemp = stTemp.Replace("</doc>","");

			// Split drops the "<e " separator, so each piece is put back together with "<e "
			// before it is parsed.
			String [] arrTemp = Regex.Split(stTemp,"<e "); // remember regex is case sensitive

			// Text before the first "<e ", and whitespace-only pieces, give blank chunks that are
			// skipped. The untrimmed chunk is the one that gets parsed.
			foreach(String st in arrTemp)
			{
				String stCur = st.Trim();

				if(stCur != "")
				{
					// Entries keep the order of the text, and unlike AddObject this step does not
					// check for duplicate names.
					m_list.Add(new EnvelopeObj("<e " + st));
				}
			}
		}

		/// <summary>
		/// Gives an empty envelope to fill with the Add methods.
		/// </summary>
		public Envelope()
		{

		}

		/// <summary>
		/// Holds only EnvelopeObj items, because every path that adds an item checks its type. The
		/// casts in ToString and in the lookups rely on this.
		/// </summary>
		private ArrayList m_list = new ArrayList();

		public override String ToString()
		{
			StringBuilder stOut = new StringBuilder();

			stOut.Append("<doc>");
			
			foreach(Object o in m_list)
			{
				stOut.Append(((EnvelopeObj)o).ToString());
			}
			
			stOut.Append("</doc>");
			
			return stOut.ToString();
		}

		public bool IsExist(String Name)
		{
			// Goes through the private name indexer, so true means at least one entry has exactly
			// this name.
			if(this[Name] != null)
			{
				return true;
			}

			return false;
		}

		public void AddObject(String Name, Object Value, String Type)
		{
			// A name that is already present is refused with ArgumentException, so entries added
			// through this method have distinct names.
			if(IsExist(Name) == true)
			{
				throw new ArgumentException("Name does not exist");
			}

			m_list.Add(new EnvelopeObj(Name,Value,Type));
		}

		public Object GetObject(String Name)
		{
			// The first entry with the name wins, and its value is returned as stored, boxed, with
			// no type check.
			foreach(Object o in m_list)
			{
				if(((EnvelopeObj)o).Name == Name)
				{
					return ((EnvelopeObj)o).Data;
				}
			}
 
			throw new ArgumentException("Name does not exist");
		}

		public void SetObject(String Name, Object Value, String Type)
		{
			foreach(Object o in m_list)
			{
				// Both name and type must match. Setting a name stored as Int32 through SetLong
				// therefore throws instead of changing the entry's type.
				if(((EnvelopeObj)o).Name == Name && ((EnvelopeObj)o).Type == Type)
				{
					((EnvelopeObj)o).Data = Value;
					return;
				}
			}
 
			throw new ArgumentException("Name does not exist");
		}

		public void AddString(String Name, String Value)
		{
			AddObject(Name,Value,EnvelopeType.STRING);
		}

		/// <summary>
		/// Each Get method checks the name first and then casts what GetObject returns. The cast
		/// needs the stored value's exact type, so a name added with AddInt and read with GetLong
		/// throws InvalidCastException.
		/// </summary>
		public String GetString(String Name)
		{
			if(IsExist(Name))
			{
				return (String)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetString(String Name, String Value)
		{
			SetObject(Name,Value,EnvelopeType.STRING);
		}

		public void AddBoolean(String Name, bool Value)
		{
			AddObject(Name,Value,EnvelopeType.BOOLEAN);
		}

		public bool GetBoolean(String Name)
		{
			if(IsExist(Name))
			{
				return (bool)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetBoolean(String Name, bool Value)
		{
			SetObject(Name,Value,EnvelopeType.BOOLEAN);
		}

		public void AddByte(String Name, byte Value)
		{
			AddObject(Name,Value,EnvelopeType.BYTE);
		}

		public byte GetByte(String Name)
		{
			if(IsExist(Name))
			{
				return (byte)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetByte(String Name, byte Value)
		{
			SetObject(Name,Value,EnvelopeType.BYTE);
		}

		public void AddChar(String Name, char Value)
		{
			AddObject(Name,Value,EnvelopeType.CHAR);
		}

		public char GetChar(String Name)
		{
			if(IsExist(Name))
			{
				return (char)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetChar(String Name, char Value)
		{
			SetObject(Name,Value,EnvelopeType.CHAR);
		}

		/// <summary>
		/// The value is written as its Ticks count, so its Kind is not kept once the envelope goes
		/// to text and back.
		/// </summary>
		public void AddDateTime(String Name, DateTime Value)
		{
			AddObject(Name,Value,EnvelopeType.DATETIME);
		}

		public DateTime GetDateTime(String Name)
		{
			if(IsExist(Name))
			{
				return (DateTime)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetDateTime(String Name, DateTime Value)
		{
			SetObject(Name,Value,EnvelopeType.DATETIME);
		}

		public void AddDouble(String Name, double Value)
		{
			AddObject(Name,Value,EnvelopeType.DOUBLE);
		}

		public double GetDouble(String Name)
		{
			if(IsExist(Name))
			{
				return (double)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetDouble(String Name, double Value)
		{
			SetObject(Name,Value,EnvelopeType.DOUBLE);
		}

		public void AddFloat(String Name, float Value)
		{
			AddObject(Name,Value,EnvelopeType.FLOAT);
		}

		public float GetFloat(String Name)
		{
			if(IsExist(Name))
			{
				return (float)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetFloat(String Name, float Value)
		{
			SetObject(Name,Value,EnvelopeType.FLOAT);
		}

		public void AddCurrency(String Name, decimal Value)
		{
			AddObject(Name,Value,EnvelopeType.CURRENCY);
		}

		public decimal GetCurrency(String Name)
		{
			if(IsExist(Name))
			{
				return (decimal)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetCurrency(String Name, decimal Value)
		{
			SetObject(Name,Value,EnvelopeType.CURRENCY);
		}

		public void AddInt(String Name, int Value)
		{
			AddObject(Name,Value,EnvelopeType.INT);
		}

		public int GetInt(String Name)
		{
			if(IsExist(Name))
			{
				return (int)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetInt(String Name, int Value)
		{
			SetObject(Name,Value,EnvelopeType.INT);
		}

		public void AddUInt(String Name, uint Value)
		{
			AddObject(Name,Value,EnvelopeType.UINT);
		}

		public uint GetUInt(String Name)
		{
			if(IsExist(Name))
			{
				return (uint)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetUInt(String Name, uint Value)
		{
			SetObject(Name,Value,EnvelopeType.UINT);
		}

		public void AddLong(String Name, long Value)
		{
			AddObject(Name,Value,EnvelopeType.LONG);
		}

		public long GetLong(String Name)
		{
			if(IsExist(Name))
			{
				return (long)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetLong(String Name, long Value)
		{
			SetObject(Name,Value,EnvelopeType.LONG);
		}

		public void AddULong(String Name, ulong Value)
		{
			AddObject(Name,Value,EnvelopeType.ULONG);
		}

		public ulong GetULong(String Name)
		{
			if(IsExist(Name))
			{
				return (ulong)GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetULong(String Name, ulong Value)
		{
			SetObject(Name,Value,EnvelopeType.ULONG);
		}

		/// <summary>
		/// The array is stored by reference, so later changes to the caller's array show in the
		/// envelope.
		/// </summary>
		public void AddByteArray(String Name, byte[] Value)
		{
			AddObject(Name,Value,EnvelopeType.BYTEARRAY);
		}
    
		public byte[] GetByteArray(String Name)
		{
			if(IsExist(Name))
			{
				return (byte[])GetObject(Name);
			}

			throw new ArgumentException("Name does not exist");
		}

		public void SetByteArray(String Name, byte[] Value)
		{
			SetObject(Name,Value,EnvelopeType.BYTEARRAY);
		}

		#region IEnumerable Members

		/// <summary>
		/// Gives the same count as the explicit ICollection.Count below.
		/// </summary>
		public int Count
		{
			get
			{
				return m_list.Count;
			}
		}

		#endregion

		#region IEnumerator Members		

		/// <summary>
		/// This position serves a caller that walks the envelope itself as an IEnumerator, who
		/// must Reset it before walking the list again. GetEnumerator hands out an enumerator of
		/// its own each time, so repeated and nested walks each start from the first entry.
		/// </summary>
		int pos = -1;

		// Declare the MoveNext method required by IEnumerator:
		bool IEnumerator.MoveNext()
		{ 
			// pos stops at Count. With two entries, successive calls move it from -1 to 0 (true),
			// 1 (true) and 2 (false), and further calls leave it at 2 and keep returning false.
			if(pos < m_list.Count)
				pos++;
			return (pos != m_list.Count);
		}

		void IEnumerator.Reset()
		{
			pos = -1;
		}

		// Declare the Current property required by IEnumerator:
		object IEnumerator.Current 
		{
			get
			{
				// Reading Current before the first MoveNext, or after the walk ends, indexes out
				// of range, and ArrayList throws ArgumentOutOfRangeException.
				return (EnvelopeObj)(m_list[pos]);
			}
		}

		// GetEnumerator is required to return a type Enumerator.
		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_list.GetEnumerator();
		}


		#endregion

		#region ICollection Members

		int System.Collections.ICollection.Count
		{
			get
			{
				return m_list.Count;
			}
		}

		public void CopyTo(Array arr, int i)
		{
			// Do not implement
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			get
			{
				return false;
			}
		}

		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				return m_list.SyncRoot;
			}
		}

		#endregion

		#region IList Members

		/// <summary>
		/// A null or non-EnvelopeObj value is not added and 0 is returned; otherwise the new item's
		/// index is returned. No duplicate-name check is made.
		/// </summary>
		int System.Collections.IList.Add(object o)
		{
			if(o != null)
			{
				if(o is EnvelopeObj)
				{
					m_list.Add(o);
					return m_list.Count - 1;
				}
			}

			return 0;
		}

		void System.Collections.IList.Clear()
		{
			m_list.Clear();
		}

		/// <summary>
		/// An out-of-range index is ignored instead of throwing.
		/// </summary>
		void System.Collections.IList.RemoveAt(int i)
		{
			if(i >= 0 && i < m_list.Count)
			{
				m_list.RemoveAt(i);
			}
		}

		/// <summary>
		/// ArrayList.Remove takes out the first item equal to o. EnvelopeObj does not override
		/// Equals, so only the same instance matches.
		/// </summary>
		void System.Collections.IList.Remove(object o)
		{
			if(o != null)
			{
				if(o is EnvelopeObj)
				{
					m_list.Remove(o);
				}
			}
		}

		int System.Collections.IList.IndexOf(object o)
		{
			return m_list.IndexOf(o);
		}

		bool System.Collections.IList.Contains(object o)
		{
			return m_list.Contains(o);
		}

		/// <summary>
		/// i is not range-checked here, so ArrayList.Insert throws ArgumentOutOfRangeException for
		/// i below 0 or above Count.
		/// </summary>
		void System.Collections.IList.Insert(int i, object o)
		{
			if(o != null)
			{
				if(o is EnvelopeObj)
				{
					m_list.Insert(i, o);
				}
			}
		}

		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Out-of-range reads give null, and out-of-range or non-EnvelopeObj writes are ignored, so
		/// this indexer never throws.
		/// </summary>
		object System.Collections.IList.this[int index]
		{
			get
			{
				if(index >= 0 && index < m_list.Count)
				{
					return (EnvelopeObj)m_list[index];
				}

				return null;
			}
			set
			{
				if(value != null)
				{
					if(value is EnvelopeObj)
					{
						if(index >= 0 && index < m_list.Count)
						{
							m_list[index] = value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up by exact name. The getter returns the first match or null. The setter replaces
		/// every entry with that name and leaves the list untouched when none match.
		/// </summary>
		private object this[String index]
		{
			get
			{
				foreach(Object o in m_list)
				{
					if(((EnvelopeObj)o).Name == index)
					{
						return (EnvelopeObj)o;
					}
				}
		
				return null;
			}
			set
			{
				if(value != null)
				{
					if(value is EnvelopeObj)
					{
						for(int i=0;i<m_list.Count;i++)
						{
							if(((EnvelopeObj)m_list[i]).Name == index)
							{
								m_list[i] = value;
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
