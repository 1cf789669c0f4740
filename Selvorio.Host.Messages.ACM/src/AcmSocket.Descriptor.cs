using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Definition of AcmSocket
    /// </summary>
    internal class _AcmSocket_Descriptor : StructureDescriptor<AcmSocket>
    {
        public _AcmSocket_Descriptor()
            : base("AcmSocket",
                   "Acm Socket",
                   "",
                   null)
        {
            
        }
        /// <summary>
        ///Structure defined on bit boundaries 
        /// </summary>
        /// <remarks>
        /// Returns true if there is a bit-field somewhere in this structure, or a
        ///  a complex structure that is embedded/included
        /// </remarks>
        public override bool IsBitStructure
        {
            get
            {
                // Always true, because both fields are bit fields inside a single byte.
                return true;
            }
        }
		/// <summary>
		/// Gets the fields that belong to this 'structure'.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // The order of these descriptors follows the packing order: socket type first,
                // then socket id.
                return new IFieldDescriptor[] {
                 new AcmSocket_SocketTypeFieldDescriptor(),
				 new AcmSocket_SocketIdFieldDescriptor()
                };
            }
	}
    /// <summary>
    /// Gives generic code get and set access to SocketType by name. Setting a value goes through
    /// the property, so change notification applies.
    /// </summary>
    internal class AcmSocket_SocketTypeFieldDescriptor : FieldDescriptor<AcmSocketType, AcmSocket>
    {
        public AcmSocket_SocketTypeFieldDescriptor()
            : base("SocketType",
                   "Socket Type",
                   "")
        {

        }
        public override AcmSocketType GetValue(AcmSocket parent)
        {
            return parent.SocketType;
        }
        public override void SetValue(AcmSocket parent, AcmSocketType value)
        {
            parent.SocketType = value;
        }
    }
    /// <summary>
    /// Get and set access to SocketId. Setting a value raises the property's change event when the
    /// value differs.
    /// </summary>
    internal class AcmSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, AcmSocket>
    {
        public AcmSocket_SocketIdFieldDescriptor()
            : base("SocketId",
                   "Socket Id",
                   "")
        {

        }
        public override byte GetValue(AcmSocket parent)
        {
            return parent.SocketId;
        }
        public override void SetValue(AcmSocket parent, byte value)
        {
            parent.SocketId = value;
        }
    }
}
