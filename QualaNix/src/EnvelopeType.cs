/*
 * These are the type tags written into the type attribute and matched against it by the
 * case-sensitive switch cases in EnvelopeObj. Changing a value changes the text form, and text
 * written with the old value would then parse as no value.
 */
using System;
using System.Runtime.InteropServices;

namespace QualaNix
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class EnvelopeType
	{
		public const String STRING = "String";
		public const String BOOLEAN = "Boolean";
		public const String BYTE = "Byte";
		public const String CHAR = "Char";
		public const String DATETIME = "DateTime";
		public const String FLOAT = "Float";
		public const String DOUBLE = "Double";
		public const String CURRENCY = "Currency";
		public const String INT = "Int32";
		public const String UINT = "UInt32";
		public const String LONG = "Int64";
		public const String ULONG = "UInt64";
		public const String BYTEARRAY = "ByteArray";
		public const String UNKNOWN = "Unknown";
	}
}
