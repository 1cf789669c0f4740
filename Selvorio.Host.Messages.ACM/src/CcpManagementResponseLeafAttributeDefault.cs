using System;
using System.Reflection;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response attribute for the Default leaf. It declares no fields of its own, so packing,
    /// unpacking and comparison cover only what the base class holds.
    /// </summary>
    public class CcpManagementResponseLeafAttributeDefault : CcpManagementResponseLeafAttribute,
                      IEquatable<CcpManagementResponseLeafAttributeDefault>,
                      Utilities.IHasByteLength
    {
        // Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeDefault() : base()
        {
          // Fixes the classifier to 0, the code no Ccp leaf uses, for every new instance.
          Leaf=(CcpManagementLeaf)0;

        }



        // End Constructors

        // NotifyChanged Block

        // End NotifyChanged Block

        public virtual Boolean Equals(CcpManagementResponseLeafAttributeDefault other)
        {
            if (other == null) return false;


            // There are no extra fields to compare, so two Default attributes are equal exactly
            // when their base parts are.
            return base.Equals(other); // not strict base class comparison!!
       }

        public override Boolean Equals(CcpManagementResponseLeafAttribute other)
        {
            // Derived types are accepted too. Null or any other leaf type yields false rather than
            // an exception.
            if ((other != null) && (typeof (CcpManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType())))
            {
                return Equals((CcpManagementResponseLeafAttributeDefault) other);
            }
            else
            {
                return false;
            }
        }

        // Methods

        /// <summary>
        /// Write the binary contents of this object to the supplied writer
        /// </summary>
        /// <param name="writer">Endian (byte order aware) binary writer</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
           // Only the base contents are written; this leaf adds no bytes.
           base.Pack(writer);





        }

          #region IDeepClone

          /// <summary>
          /// Builds a new Default attribute. This class holds no fields of its own to copy.
          /// </summary>
          public CcpManagementResponseLeafAttributeDefault CloneSpecific()
          {
              CcpManagementResponseLeafAttributeDefault result 
      = new CcpManagementResponseLeafAttributeDefault();
              result.Leaf = this.Leaf;

              return result;
          }

          #endregion IDeepClone




      protected override Int32 GetSpecificByteLength()
      {
         Int32 result=0;

         result+=0; //sizeof (Selvorio.Host.Leaf);


      // Always 0: neither the classifier nor any own field adds bytes at this level.
      return result;

      }

      /// <summary>
      /// Explicit interface member, so IHasByteLength callers get the full GetByteLength total.
      /// </summary>
      Int32 IHasByteLength.IGetByteLength()
      {
          return GetByteLength();
      }




        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);


        }

        /// <summary>
        /// Nothing follows the classifier for this leaf, so no bytes are read. The result comes
        /// from a fresh unpacker with no recorded failures.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        #region IDeepClone

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion IDeepClone

        // End Methods
    }
}
