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
    /// Describes the OssAliyunManagementResponseLeafAttributeCreateBucket leaf of the OssAliyunManagementResponseLeafAttribute
    /// </summary> 
    #region attribute definitions

    [Serializable]
    [GuidAttribute("2e88013c-9072-4efe-ade1-d4bdc4d31a98")]
    #endregion
    public class OssAliyunManagementResponseLeafAttributeCreateBucket : OssAliyunManagementResponseLeafAttribute,   IEquatable<OssAliyunManagementResponseLeafAttributeCreateBucket>, IHasByteLength
    {
        /// <summary>
        /// One-byte result code for the create-bucket response. It starts as Success.
        /// </summary>
        private AcmReturnCode returnCode;

        public OssAliyunManagementResponseLeafAttributeCreateBucket()
        {
            // After the default, the constructor writes the leaf through base.Leaf. The override
            // below never stores a value, so this constructor is the only place the leaf is set.
            returnCode = AcmReturnCode.Success;

            // set the classifier for the class
            base.Leaf = OssAliyunManagementLeaf.CreateBucket;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttributeCreateBucket"/> class with a set of values for each property.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCreateBucket(AcmReturnCode returnCode)
            : this()
        {
            // Uses the property, so passing a code other than Success raises PropertyChanged.
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode 
        { 
            get
            {
                return this.returnCode;
            }
            set
            {
                // Skipping equal values keeps change notification limited to real changes.
                if (value == this.ReturnCode)
                {
                    return;
                }

                this.returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override OssAliyunManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            } 
            set
            {
            // Only CreateBucket is allowed, and it is ignored because it is already stored.
            // StaticUnpack and UnpackCommonFields depend on this accepting the matching value.
            if (value != OssAliyunManagementLeaf.CreateBucket)
                {
                     // Any other leaf throws. During UnpackCommonFields the throw is caught and
                     // reported as a Leaf error.
                     throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateBucket");
                }
            }
        }

        #region Equality
        /// <summary>
        /// Compare this structure to another OssAliyunManagementResponseLeafAttributeCreateBucket.
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if they're the same</returns>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeCreateBucket other)
        {

            if (other == null)
            {
                return false;
            }

            // Base comparison checks Leaf. Two CreateBucket objects always share it, so the result
            // rests on ReturnCode.
            if (!base.Equals(other))
            {
                return false;
            }


            // Compare ReturnCode
            if (!ReturnCode.Equals(other.ReturnCode))
            {
                return false;
            }

            return true;
        }

	    /// <summary>
	    /// Compare this structure to another OssAliyunManagementResponseLeafAttribute.
	    /// </summary>
	    /// <param name="other">Object to compare against</param>
	    /// <returns>True if they're the same</returns>
	    public override bool Equals(OssAliyunManagementResponseLeafAttribute  other)
	    {
		    // Reached through the base-typed overload. Null or another response subtype gives
		    // false; CreateBucket or a derived type is compared field by field.
		    if (((other != null) && (typeof(OssAliyunManagementResponseLeafAttributeCreateBucket).IsAssignableFrom(other.GetType()))))
		    {
			    return Equals((OssAliyunManagementResponseLeafAttributeCreateBucket )other);
		    }
		    else
		    {
			    return false;
		    }
	    }
        #endregion

        /// <summary>
        /// Serializes the object to the specified writer
        /// </summary>
        /// <param name="writer">The object where the serialized instance will be written</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Order on the wire: Leaf byte from the base, then ReturnCode, 2 bytes in all.
            base.Pack(writer);

            // Write ReturnCode (AcmReturnCode)
            writer.Write((byte)ReturnCode);
        }

        /// <summary>
        /// Gets an object that has a copy of each property in this structure.
        /// </summary>
        /// <returns>A structure that has the same type and values as this structure</returns>
        public  OssAliyunManagementResponseLeafAttributeCreateBucket CloneSpecific()
        {
            // The constructor sets the CreateBucket leaf, so copying ReturnCode is enough for an
            // equal clone.
            OssAliyunManagementResponseLeafAttributeCreateBucket returnValue = new OssAliyunManagementResponseLeafAttributeCreateBucket();
            returnValue.ReturnCode = this.ReturnCode;
            return returnValue;
        }

        /// <summary>
        /// Gets the size in bytes of the byte representation of this type, minus any length due to a specific subclass.
        /// </summary>
        /// <returns>Size of this object's byte representation in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            // One byte for ReturnCode; with the Leaf byte from GetCommonByteLength the message is
            // 2 bytes.
            int length = 0;

            // Add length serialized specific to this type (OssAliyunManagementResponseLeafAttributeCreateBucket)
            length += 1; 
            return length;
        }

        /// <summary>
        /// Re-implemented here so the interface maps to this class. It still returns common plus
        /// specific length.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Rewrites base method to write all data in structure from most base to most derived.
        /// </summary>
        /// <param name="builder">reference to the string builder we're adding the description to</param>
        /// <param name="indent">indentation string to indent the display, if needed</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {

            // Prints base fields first, keeping the most-base-to-most-derived order.
            base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", ReturnCode , builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
        }

        /// <summary> 
        /// Deserializes all classified fields to the internal property values 
        /// </summary> 
        /// <param name="reader">The reader object that contains the serialized data</param> 
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Reads the byte after Leaf. Unnamed byte values are stored as they are, with no
                // range check.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch(Exception e)
            {
                // A failure is added to the returned result under "ReturnCode" and not thrown
                // here.
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Gets an object that has a copy of each property in this structure.
        /// </summary>
        /// <returns>A structure that has the same type and values as this structure</returns>
        public override object  Clone()
        {
            return CloneSpecific();
        }

    }
 
    /// <summary>
    /// The structure framework descriptor for OssAliyunManagementResponseLeafAttributeCreateBucket 
    /// Framework type information for OssAliyunManagementResponseLeafAttributeCreateBucket that can  
    /// Describe the members and the layout of this type. 
    /// </summary>  
    internal class _OssAliyunManagementResponseLeafAttributeCreateBucket_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeCreateBucket> 
    { 
        /// <summary> 
        /// Initializes a new instance of the _OssAliyunManagementResponseLeafAttributeCreateBucket_Descriptor class.   
        /// </summary> 
        public _OssAliyunManagementResponseLeafAttributeCreateBucket_Descriptor()
            : base("OssAliyunManagementResponseLeafAttributeCreateBucket","OSS Aliyun Management Response Leaf Attribute Create bucket", "",       (ILengthFieldInfo)(null))
        { 
        } 

        /// <summary>
        /// Only ReturnCode belongs to this subtype; Leaf is listed by the base descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
                {
                    new OssAliyunManagementResponseLeafAttributeCreateBucket_ReturnCodeFieldDescriptor()
                }; 
        }
    } 


    #region field descriptor definitions
    /// <summary>
    /// Framework field descriptor definition for OssAliyunManagementResponseLeafAttributeCreateBucket.ReturnCode 
    /// Field descriptor allows access to the field as a reference, but will call put and get on the field as 
    /// necessary if the parent is not a PackableBase type.
    /// </summary>
    [Serializable]
    #region attribute definitions
    [GuidAttribute("19fb97c2-c2b4-44ed-9d8f-b9957ba3cb0a")]
    #endregion
    internal class OssAliyunManagementResponseLeafAttributeCreateBucket_ReturnCodeFieldDescriptor
        : FieldDescriptor <AcmReturnCode, OssAliyunManagementResponseLeafAttributeCreateBucket>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttributeCreateBucket_ReturnCodeFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCreateBucket_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeCreateBucket parent)
        {
            return parent.ReturnCode; 
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementResponseLeafAttributeCreateBucket parent, AcmReturnCode value)
        {
            // Set through the property, so equal values raise no event.
            parent.ReturnCode = value;
        }
    }
    #endregion

}
