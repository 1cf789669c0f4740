/*
 * Fallback indication subclass for Leaf values without their own type. It holds only Leaf, packs
 * to one byte, reads nothing further, and equals only objects of this type or a derived one with
 * the same Leaf.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System.Text;
    using System;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    
    public class HttpManagementIndicationLeafAttributeDefault : HttpManagementIndicationLeafAttribute, IEquatable<HttpManagementIndicationLeafAttributeDefault>, IHasByteLength
    {
        
        public HttpManagementIndicationLeafAttributeDefault() : 
                base()
        {
            // An initial value only; StaticUnpack replaces it with the byte read.
            this.Leaf = HttpManagementLeaf.HttpGet;
        }
        
        public virtual bool Equals(HttpManagementIndicationLeafAttributeDefault other)
        {
            if((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// The type check keeps a Default object from equaling an HttpReceivePacketIndication
        /// object with the same Leaf.
        /// </summary>
        public override bool Equals(HttpManagementIndicationLeafAttribute other)
        {
            if(((other != null) 
                        && typeof(HttpManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((HttpManagementIndicationLeafAttributeDefault)(other)));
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
        /// Copies Leaf, the only state held.
        /// </summary>
        public HttpManagementIndicationLeafAttributeDefault CloneSpecific()
        {
            HttpManagementIndicationLeafAttributeDefault ret = new HttpManagementIndicationLeafAttributeDefault();
            ret.Leaf = this.Leaf;
            return ret;
        }
        
        /// <summary>
        /// No bytes follow Leaf, so GetByteLength is 1.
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
        /// Empty result: nothing is read after Leaf.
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
