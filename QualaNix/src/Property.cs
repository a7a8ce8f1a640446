using System;
using System.Runtime.InteropServices;
using System.Text;
using CydaRel;

namespace QualaNix
{
	/// <summary>
	/// A user's own value of a property, over its row in prp_&lt;name&gt;. LastRead and
	/// LastWrite may be NULL: check IsLastReadNull and IsLastWriteNull first.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Property
	{
		internal RWSDataSet.PropertyRow m_PropertyRow = null;

		internal Property(RWSDataSet.PropertyRow propertyRow)
		{
			m_PropertyRow = propertyRow;
		}

		/// <summary>
		/// The value's bytes read as UTF-8 text.
		/// </summary>
		public string Content
		{
			get { return Encoding.UTF8.GetString(m_PropertyRow.Content); }
		}

		public string UserName
		{
			get { return m_PropertyRow.UserName.TrimEnd(); }
		}

		public string ID
		{
			get { return m_PropertyRow.ID.TrimEnd(); }
		}

		public DateTime LastRead
		{
			get { return m_PropertyRow.LastRead; }
		}

		public DateTime LastWrite
		{
			get { return m_PropertyRow.LastWrite; }
		}

		public bool IsLastReadNull()
		{
			return m_PropertyRow.IsLastReadNull();
		}

		public bool IsLastWriteNull()
		{
			return m_PropertyRow.IsLastWriteNull();
		}
	}
}
