/*
 * Base for descriptors of a structure type that must have a parameterless constructor. Subclasses
 * supply the field list through GetFields, and the constructors pass names and description to the
 * base while storing an optional length field.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
    public abstract class StructureDescriptor<TStruct> : CustomTypeDescriptor<TStruct>, IStructureDescriptor where TStruct : new()
    {
        public abstract IEnumerable<IFieldDescriptor> GetFields();

        public ILengthFieldInfo LengthFieldInfo
        {
            get { return lengthFieldInfo; }
            private set { lengthFieldInfo = value; }
        }

        /// <summary>
        /// Defaults to false; subclasses override it to mark a bit-level structure.
        /// </summary>
        public virtual bool IsBitStructure => false;

        private ILengthFieldInfo lengthFieldInfo;

        public StructureDescriptor(
            string shortName,
            string longName,
            string description,
            ILengthFieldInfo lengthFieldInfo)
            : base(shortName, longName, description)
        {
            this.LengthFieldInfo = lengthFieldInfo;
        }

        /// <summary>
        /// A structure without a length field.
        /// </summary>
        public StructureDescriptor(string shortName, string longName, string description)
            : this(shortName, longName, description, null)
        {
        }

        /// <summary>
        /// Uses an empty description and no length field.
        /// </summary>
        public StructureDescriptor(string shortName, string longName)
            : this(shortName, longName, string.Empty, null)
        {
        }
    }
}
