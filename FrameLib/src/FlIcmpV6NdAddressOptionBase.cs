/*
 * Shared base for the link-layer address options. It adds one MacAddress after the two-byte type
 * and length header, which the base class packs or unpacks first.
 */
using System;
using Utilities;

namespace FrameLib
{
    public abstract class FlIcmpV6NdAddressOptionBase : FlIcmpV6NdOptionBase
    {
        #region Class Properties
        public MacAddress Address { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlIcmpV6NdAddressOptionBase()
        {
            this.Address = new MacAddress();
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
            this.Address.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            this.Address.Unpack(b);
        }
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        /// <summary>
        /// Length counts 8-byte units, so the Length of 1 that the subclasses set gives 8 bytes.
        /// </summary>
        public override UInt16 GetLengthInBytes()
        {
            return (UInt16)(this.Length * 8);
        }
        #endregion
    }
}
