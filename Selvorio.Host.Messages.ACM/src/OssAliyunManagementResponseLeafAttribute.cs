using System;
using System.Runtime.InteropServices;
using Selvorio.MetaStructure.Framework;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base structureframework type for all ClassifiedStructure types in the OSS Aliyun Management Response Leaf Attribute structure.  Use this type for identification and casting purposes.
    /// </summary>
    #region attribute definitions

    [Serializable]
    [GuidAttribute("2c865d96-5a2a-417f-9e28-82c135d49ab8")]
    #endregion
    public abstract class OssAliyunManagementResponseLeafAttribute : PackableNotifyBase, IPackableType, IGetDescription, IEndianPackable, IValidatedUnpackable, IHasByteLength, IEquatable<OssAliyunManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Stored discriminator that selects the response subtype. Subclasses set it once in their
        /// constructor through base.Leaf.
        /// </summary>
        private OssAliyunManagementLeaf  leaf;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttribute"/> class.
        /// </summary>
        public OssAliyunManagementResponseLeafAttribute()
        {
            // Default classifier for the base object. Every subclass constructor shown overwrites
            // it with its own leaf.
            leaf = OssAliyunManagementLeaf.OssInitialization;
        }

        /// <summary>
        /// Marks Leaf as the classifier. Subclasses override this property so that their setter
        /// rejects any other leaf.
        /// </summary>
        public virtual OssAliyunManagementLeaf  Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // An unchanged value returns early, so assigning the same leaf raises no
                // PropertyChanged event.
                if (value == this.Leaf)
                {
                    return;
                }

                this.leaf = value;
                // Raised after the field is stored, so handlers read the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Gets the specific endianness for this structure type.
        /// </summary>
        protected override Utilities.Endianness GetEndianness()
        {
            // No fixed byte order is forced for this structure; the default applies.
            return Utilities.Endianness.Default;
        }

        #region Equality
        /// <summary>
        /// Compare this structure to another OssAliyunManagementResponseLeafAttribute.
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if they're the same</returns>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            // A null argument is never equal.
            if (other == null)
            {
                return false;
            }

            // Compare Leaf
            if (!Leaf.Equals(other.Leaf))
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Serializes the object to the specified writer
        /// </summary>
        /// <param name="writer">The object where the serialized instance will be written</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Write Leaf (OssAliyunManagementLeaf)
            writer.Write((byte)Leaf);
        }
        /// <summary> 
        /// Deserializes the object to the internal property values 
        /// </summary> 
        /// <param name="reader">The reader object that contains the serialized data</param> 
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Leaf is read before the subtype's fields, matching Pack, which writes the Leaf byte
            // before any subclass field. Swapping the order would shift every later field by one
            // byte.
            ValidatedUnpackResult ret = UnpackCommonFields(ref reader);

            // Errors from both steps are merged into one result, so a failure in Leaf does not
            // stop the subtype fields from being read.
            ret.Append(UnpackClassifiedFields(reader));
            return ret;
        }

        /// <summary> 
        /// Deserializes all classified fields to the internal property values 
        /// </summary> 
        /// <param name="reader">The reader object that contains the serialized data</param> 
        /// <remarks>Base version of this method should never be called.</remarks>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        /// <summary> 
        /// Manages serialization of the Leaf field from the internal property. 
        /// </summary> 
        /// <param name="reader">The reader object that contains the serialized data</param> 
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Casting a byte to the enum accepts any value 0..255, including unnamed ones. On
                // a subclass this goes through the overriding setter, which throws if the byte
                // differs from that subclass's leaf. The throw is caught below.
                this.Leaf = (OssAliyunManagementLeaf )reader.ReadByte();
            }
            catch(Exception e)
            {
                // The failure is handed to the unpacker under the name "Leaf" instead of
                // propagating. The method still returns a result.
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Static Unpack factory method for OssAliyunManagementResponseLeafAttribute that instantiates the correct subtype given the
        /// specified discriminator value.
        /// </summary>
        /// <param name="reader">The reader object containing the serialized data</param>
        /// <returns>A OssAliyunManagementResponseLeafAttribute subtype</returns>
        public static OssAliyunManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            // Reads the one-byte leaf, builds the matching subtype, then lets that subtype read
            // its own fields from the same reader.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
             // discriminator variable
             OssAliyunManagementLeaf  _leaf = OssAliyunManagementLeaf.OssInitialization;
            // If this read fails, _leaf keeps OssInitialization. The OssInitialization branch then
            // runs, and the recorded error is checked in the finally block.
            try
            {
                _leaf = (OssAliyunManagementLeaf )reader.ReadByte();
            }
            catch(Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }

            try
            {
                // Each branch pairs one leaf with one subtype. This list must agree with
                // GetSubStructures in the descriptor below.
                if (_leaf == OssAliyunManagementLeaf.OssInitialization)
                {
                    OssAliyunManagementResponseLeafAttributeOssInitialization returnValue = new OssAliyunManagementResponseLeafAttributeOssInitialization();
                    
                    // The constructor already set this leaf, so the overriding setter accepts the
                    // value and changes nothing. A different value would throw.
                    returnValue.Leaf = _leaf;
                    // Only the subtype's fields are read here. The Leaf byte was consumed above,
                    // so UnpackCommonFields is not called again.
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.CreateBucket)
                {
                    OssAliyunManagementResponseLeafAttributeCreateBucket returnValue = new OssAliyunManagementResponseLeafAttributeCreateBucket();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.GetBucketAcl)
                {
                    OssAliyunManagementResponseLeafAttributeGetBucketAcl returnValue = new OssAliyunManagementResponseLeafAttributeGetBucketAcl();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.SetBucketAcl)
                {
                    OssAliyunManagementResponseLeafAttributeSetBucketAcl returnValue = new OssAliyunManagementResponseLeafAttributeSetBucketAcl();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.DeleteBucket)
                {
                    OssAliyunManagementResponseLeafAttributeDeleteBucket returnValue = new OssAliyunManagementResponseLeafAttributeDeleteBucket();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.GetObjectInformation)
                {
                    OssAliyunManagementResponseLeafAttributeGetObjectInformation returnValue = new OssAliyunManagementResponseLeafAttributeGetObjectInformation();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.SetupStream)
                {
                    OssAliyunManagementResponseLeafAttributeSetupStream returnValue = new OssAliyunManagementResponseLeafAttributeSetupStream();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.SendPacket)
                {
                    OssAliyunManagementResponseLeafAttributeSendPacket returnValue = new OssAliyunManagementResponseLeafAttributeSendPacket();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.CloseStream)
                {
                    OssAliyunManagementResponseLeafAttributeCloseStream returnValue = new OssAliyunManagementResponseLeafAttributeCloseStream();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.OssDeInitialization)
                {
                    OssAliyunManagementResponseLeafAttributeOssDeInitialization returnValue = new OssAliyunManagementResponseLeafAttributeOssDeInitialization();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.DeleteObject)
                {
                    OssAliyunManagementResponseLeafAttributeDeleteObject returnValue = new OssAliyunManagementResponseLeafAttributeDeleteObject();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                if (_leaf == OssAliyunManagementLeaf.CreateJob)
                {
                    OssAliyunManagementResponseLeafAttributeCreateJob returnValue = new OssAliyunManagementResponseLeafAttributeCreateJob();
                    
                    returnValue.Leaf = _leaf;
                    unpacker.Result.Append(returnValue.UnpackClassifiedFields(reader));
                    return returnValue;
                }

                // Any leaf not matched above, including bytes with no named enum value, falls back
                // to the Default subtype, which keeps the received leaf.
                OssAliyunManagementResponseLeafAttributeDefault returnValue1 = new OssAliyunManagementResponseLeafAttributeDefault();
                returnValue1.Leaf = _leaf;
                unpacker.Result.Append(returnValue1.UnpackClassifiedFields(reader));
                return returnValue1;
            }
            finally
            {
                // Runs on every exit, including after a branch's return, so errors collected while
                // reading are checked before the caller gets the object.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        /// <summary>
        /// Rewrites base method to write all data in structure from most base to most derived.
        /// </summary>
        /// <param name="builder">reference to the string builder we're adding the description to</param>
        /// <param name="indent">indentation string to indent the display, if needed</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
			// Prints only Leaf. Subclasses call this first and then append their own fields.
			PrintableBase.PrintField("Leaf", Leaf , builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);

        }

        /// <summary>
        /// Gets the size in bytes of this structure instance.  Does not include the length of all leaf member data, only this instance.
        /// </summary>
        /// <returns>Size of this structure's byte representation in bytes</returns>
        /// <remarks>
        /// The value returned from this method does not reflect the size of the specific byte representation of the structure.
        /// This is only the size of the structure including all common types, but not subtypes (inherited leaves).
        /// </remarks>
        protected int GetCommonByteLength()
        {
            // Common part is only the Leaf byte. Example: for CloseStream, 1 common byte plus 1
            // specific byte gives 2, which is what Pack writes.
            int length = 0;


            // Add Leaf length (read Leaf) (OssAliyunManagementLeaf)
            length += 1; 

            return length;
        }

        /// <summary>
        /// Gets the size in bytes of the byte representation of this OssAliyunManagementResponseLeafAttribute instance.
        /// </summary>
        /// <returns>Size of this OssAliyunManagementResponseLeafAttribute's byte representation in bytes</returns>
        public int GetByteLength()
        {
            // Total wire size is common plus subtype-specific length. Both must match what Pack
            // writes, or length-based framing will be off.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength so callers holding only
        /// IHasByteLength get the same total.
        /// </summary>
        int  IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Gets the size in bytes of the byte representation of this type, minus any length due to a specific subclass.
        /// </summary>
        /// <returns>Size of this OssAliyunManagementResponseLeafAttribute's byte representation in bytes</returns>
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Makes a deep copy of the specific implementation from a OssAliyunManagementResponseLeafAttribute. 
        /// </summary>
        /// <returns> 
        /// deep copy of the OssAliyunManagementResponseLeafAttribute subclass. 
        /// </returns> 
        public abstract object Clone();
    }

    /// <summary>
    /// The structure framework descriptor for OssAliyunManagementResponseLeafAttribute 
    /// Framework type information for OssAliyunManagementResponseLeafAttribute that can  
    /// Describe the members and the layout of this type. 
    /// </summary>  
    internal class _OssAliyunManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<OssAliyunManagementResponseLeafAttribute,OssAliyunManagementLeaf> , ICanGetSubStructurees 
    { 
        /// <summary> 
        /// Initializes a new instance of the _OssAliyunManagementResponseLeafAttribute_Descriptor class.   
        /// </summary> 
        public _OssAliyunManagementResponseLeafAttribute_Descriptor()
            : base("OssAliyunManagementResponseLeafAttribute","OSS Aliyun Management Response Leaf Attribute", "",       (ILengthFieldInfo)(null), (FieldDescriptor<OssAliyunManagementLeaf>)(new OssAliyunManagementResponseLeafAttribute_LeafFieldDescriptor()))
        { 
        } 

        /// <summary>
        /// Leaf is the only field shared by all response subtypes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] 
                {
                    new OssAliyunManagementResponseLeafAttribute_LeafFieldDescriptor()
                }; 
        }
        /// <summary>
        /// Default has no classifier value and catches every unmatched leaf, as in StaticUnpack.
        /// Adding a leaf means updating both lists.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OssAliyunManagementLeaf>> GetSubStructures()
        { 
            return new SubStructureDescriptor<OssAliyunManagementLeaf>[] 
                {
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeDefault)),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeOssInitialization), OssAliyunManagementLeaf.OssInitialization),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeCreateBucket), OssAliyunManagementLeaf.CreateBucket),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeGetBucketAcl), OssAliyunManagementLeaf.GetBucketAcl),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeSetBucketAcl), OssAliyunManagementLeaf.SetBucketAcl),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeDeleteBucket), OssAliyunManagementLeaf.DeleteBucket),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeGetObjectInformation), OssAliyunManagementLeaf.GetObjectInformation),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeSetupStream), OssAliyunManagementLeaf.SetupStream),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeSendPacket), OssAliyunManagementLeaf.SendPacket),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeCloseStream), OssAliyunManagementLeaf.CloseStream),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeOssDeInitialization), OssAliyunManagementLeaf.OssDeInitialization),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeDeleteObject), OssAliyunManagementLeaf.DeleteObject),
                    new SubStructureDescriptor<OssAliyunManagementLeaf>(typeof(OssAliyunManagementResponseLeafAttributeCreateJob), OssAliyunManagementLeaf.CreateJob)
                }; 
        }
        /// <summary>
        /// Interface form of GetSubStructures, returning the same array.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    } 

    #region field descriptor definitions
    /// <summary>
    /// Framework field descriptor definition for OssAliyunManagementResponseLeafAttribute.Leaf 
    /// Field descriptor allows access to the field as a reference, but will call put and get on the field as 
    /// necessary if the parent is not a PackableBase type.
    /// </summary>
    [Serializable]
    #region attribute definitions
    [GuidAttribute("9f60fe1b-e1ca-4416-af9d-5c9765e0f44c")]
    #endregion
    internal class OssAliyunManagementResponseLeafAttribute_LeafFieldDescriptor
        : FieldDescriptor <OssAliyunManagementLeaf , OssAliyunManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttribute_LeafFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override OssAliyunManagementLeaf  GetValue(OssAliyunManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementResponseLeafAttribute parent, OssAliyunManagementLeaf  value)
        {
            // Goes through the virtual Leaf property. On a subclass, any value other than its own
            // leaf throws.
            parent.Leaf = value;
        }
    }
    #endregion

}
