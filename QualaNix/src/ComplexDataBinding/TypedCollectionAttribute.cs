/*
 * Attribute for any target except generic parameters that stores one Type, given at construction
 * and read back through CollectionType.
 */
using System;

namespace ComplexDataBinding
{
	[AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
	public class TypedCollectionAttribute : Attribute
	{
		private Type UnderlyingType;
		public TypedCollectionAttribute(Type underlyingType) : base()
		{
			UnderlyingType = underlyingType;
		}

		public Type CollectionType
		{
			get
			{
				return UnderlyingType;
			}
		}
	}

}
