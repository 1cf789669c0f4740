/*
 * Fallback subclass for any Leaf value that has no type of its own. It carries no fields beyond
 * Leaf, so it packs to one byte and reads nothing after it. Two instances are equal only when the
 * other is of this type or derived from it and has the same Leaf.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System.Text;
    using System;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    
    public class EthernetDataManagementResponseLeafAttributeDefault : EthernetDataManagementResponseLeafAttribute, IEquatable<EthernetDataManagementResponseLeafAttributeDefault>, IHasByteLength
    {
        
        public EthernetDataManagementResponseLeafAttributeDefault() : 
                base()
        {
            // Only an initial value; StaticUnpack overwrites it with the byte it read.
            this.Leaf = EthernetDataManagementLeaf.SendDataToWifi;
        }
        
        public virtual bool Equals(EthernetDataManagementResponseLeafAttributeDefault other)
        {
            if((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// The type check means a Default object never equals a SendDataToWifi object, even with
        /// the same Leaf.
        /// </summary>
        public override bool Equals(EthernetDataManagementResponseLeafAttribute other)
        {
            if(((other != null) 
                        && typeof(EthernetDataManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((EthernetDataManagementResponseLeafAttributeDefault)(other)));
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Copies Leaf, the only state this type holds.
        /// </summary>
        public EthernetDataManagementResponseLeafAttributeDefault CloneSpecific()
        {
            EthernetDataManagementResponseLeafAttributeDefault ret = new EthernetDataManagementResponseLeafAttributeDefault();
            ret.Leaf = this.Leaf;
            return ret;
        }
        
        /// <summary>
        /// Nothing follows the Leaf byte, so GetByteLength returns 1.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            return length;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }
        
        /// <summary>
        /// Returns an empty result because there are no fields to read.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            return _unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
