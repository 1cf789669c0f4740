/*
 * Serves as the response leaf for status replies that carry nothing beyond the base attribute. It
 * adds no fields: Pack writes only the base part, GetSpecificByteLength adds 0 bytes, and
 * UnpackClassifiedFields reads nothing, so all three stay consistent by all being empty. Unlike
 * the typed leaves, it has no Leaf override, so its classifier can be changed after construction,
 * and CloneSpecific copies it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// -
    ///  This class is used to unpack all status responses that do not require additional data.
    /// </summary>
    public class BluetoothManagementResponseLeafAttributeDefault : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeDefault>, IHasByteLength
    {
        #region construction

            /// <summary>
            /// Starts with BtOn as the classifier; because this class does not override Leaf, the
            /// assignment goes straight to the base property.
            /// </summary>
            public BluetoothManagementResponseLeafAttributeDefault()
            {
                this.Leaf = BluetoothManagementLeaf.BtOn;
            }

        #endregion

        #region overriden properties

        #endregion

        #region public methods

            #region overriden public methods

            public virtual bool Equals( BluetoothManagementResponseLeafAttributeDefault other )
            {
                if ( other == null )
                {
                    return false;
                }

                
                // The trailing true adds no condition, so equality is exactly the base comparison;
                // null gives false.
                return base.Equals( other ) &&
                       true;
            }

            public override bool Equals( BluetoothManagementResponseLeafAttribute other )
            {
                // Accepts this type or any type derived from it; other leaf attributes and null
                // are unequal.
                if ( other != null && typeof( BluetoothManagementResponseLeafAttributeDefault ).IsAssignableFrom( other.GetType() ) )
                {
                    return this.Equals( ( BluetoothManagementResponseLeafAttributeDefault )other );
                }
                else
                {
                    return false;
                }
            }

            #endregion

            #region overriden public methods

                public override void Pack(IEndianBinaryWriter writer)
                {
                    base.Pack( writer );
                }

            #endregion
            

        #endregion
        
        #region methods

        public BluetoothManagementResponseLeafAttributeDefault CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeDefault r =
                new BluetoothManagementResponseLeafAttributeDefault();

            // The leaf is copied because it can differ from the BtOn default, so a clone of a
            // response for another leaf keeps that leaf.
            r.Leaf = this.Leaf;

            return r;
        }

        #endregion

        #region IHasByteLength Interface

        /// <summary>
        /// Returns 0 because Pack writes nothing after base.Pack.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;

            return length;
        }

        Int32 IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region description

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        #endregion

        #region unpack

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Nothing is read from the stream; a fresh unpacker's result is returned without any
            // field having been handed to it.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    internal class _BluetoothManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeDefault>
    {
        public
            _BluetoothManagementResponseLeafAttributeDefault_Descriptor
            ()
            : base
              (
              "BluetoothManagementResponseLeafAttributeDefault",
              "Bluetooth Management Response Leaf Attribute Default",
              ""
              )
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty list: the framework sees no fields for this type.
            return new IFieldDescriptor[] 
            {
            };
        }
    }
}
