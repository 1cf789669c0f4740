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
    /// Describes the OssAliyunManagementResponseLeafAttributeCloseStream leaf of the OssAliyunManagementResponseLeafAttribute
    /// </summary> 
    #region attribute definitions

    [Serializable]
    [GuidAttribute("9f5a8dae-8871-4029-8460-4625d6c62953")]
    #endregion
    public class OssAliyunManagementResponseLeafAttributeCloseStream : OssAliyunManagementResponseLeafAttribute,   IEquatable<OssAliyunManagementResponseLeafAttributeCloseStream>, IHasByteLength
    {
        /// <summary>
        /// One-byte result code for the close-stream response. It defaults to Success in the
        /// constructor.
        /// </summary>
        private AcmReturnCode returnCode;

        public OssAliyunManagementResponseLeafAttributeCloseStream()
        {
            // The classifier is then stored through base.Leaf. The overriding setter below never
            // stores a value; it only rejects wrong ones, so the constructor is the only place the
            // leaf gets stored.
            returnCode = AcmReturnCode.Success;

            // set the classifier for the class
            base.Leaf = OssAliyunManagementLeaf.CloseStream;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttributeCloseStream"/> class with a set of values for each property.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCloseStream(AcmReturnCode returnCode)
            : this()
        {
            // Goes through the property, so PropertyChanged fires only when the code differs from
            // the Success default.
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
                // Same value: return without raising PropertyChanged.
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
            // CloseStream is accepted but discarded, because the stored leaf is already
            // CloseStream. Any other value throws, which also makes a mismatched Leaf byte fail
            // during unpacking.
            if (value != OssAliyunManagementLeaf.CloseStream)
                {
                     throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseStream");
                }
            }
        }

        #region Equality
        /// <summary>
        /// Compare this structure to another OssAliyunManagementResponseLeafAttributeCloseStream.
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if they're the same</returns>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeCloseStream other)
        {

            if (other == null)
            {
                return false;
            }

            // Calls the base comparison directly, which checks Leaf. Then only ReturnCode remains
            // to compare.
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
		    // The base-typed overload dispatches here. Any other response subtype, or null,
		    // compares unequal; CloseStream or a type derived from it goes to the typed
		    // comparison.
		    if (((other != null) && (typeof(OssAliyunManagementResponseLeafAttributeCloseStream).IsAssignableFrom(other.GetType()))))
		    {
			    return Equals((OssAliyunManagementResponseLeafAttributeCloseStream )other);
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
            // Base writes the Leaf byte first, then ReturnCode follows: 2 bytes in total, matching
            // GetByteLength.
            base.Pack(writer);

            // Write ReturnCode (AcmReturnCode)
            writer.Write((byte)ReturnCode);
        }

        /// <summary>
        /// Gets an object that has a copy of each property in this structure.
        /// </summary>
        /// <returns>A structure that has the same type and values as this structure</returns>
        public  OssAliyunManagementResponseLeafAttributeCloseStream CloneSpecific()
        {
            // The new instance already carries the CloseStream leaf from its constructor, so only
            // ReturnCode needs copying. It is an enum value, so the clone shares nothing with this
            // object.
            OssAliyunManagementResponseLeafAttributeCloseStream returnValue = new OssAliyunManagementResponseLeafAttributeCloseStream();
            returnValue.ReturnCode = this.ReturnCode;
            return returnValue;
        }

        /// <summary>
        /// Gets the size in bytes of the byte representation of this type, minus any length due to a specific subclass.
        /// </summary>
        /// <returns>Size of this object's byte representation in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            // ReturnCode is packed as a single byte, whatever the underlying enum type.
            int length = 0;

            // Add length serialized specific to this type (OssAliyunManagementResponseLeafAttributeCloseStream)
            length += 1; 
            return length;
        }

        /// <summary>
        /// Re-implements the interface member on this class. It returns the same total as the base:
        /// 1 + 1 = 2 bytes.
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

            // Base is printed first, so Leaf appears before Return Code.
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
                // Only ReturnCode is read here; the caller has already consumed the Leaf byte. Any
                // byte is accepted as an enum value.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch(Exception e)
            {
                // A read failure is recorded under "ReturnCode" and returned rather than thrown.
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
    /// The structure framework descriptor for OssAliyunManagementResponseLeafAttributeCloseStream 
    /// Framework type information for OssAliyunManagementResponseLeafAttributeCloseStream that can  
    /// Describe the members and the layout of this type. 
    /// </summary>  
    internal class _OssAliyunManagementResponseLeafAttributeCloseStream_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeCloseStream> 
    { 
        /// <summary> 
        /// Initializes a new instance of the _OssAliyunManagementResponseLeafAttributeCloseStream_Descriptor class.   
        /// </summary> 
        public _OssAliyunManagementResponseLeafAttributeCloseStream_Descriptor()
            : base("OssAliyunManagementResponseLeafAttributeCloseStream","OSS Aliyun Management Response Leaf Attribute Close Stream", "",       (ILengthFieldInfo)(null))
        { 
        } 

        /// <summary>
        /// Lists only ReturnCode. Leaf is described by the base descriptor's common fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
                {
                    new OssAliyunManagementResponseLeafAttributeCloseStream_ReturnCodeFieldDescriptor()
                }; 
        }
    } 


    #region field descriptor definitions
    /// <summary>
    /// Framework field descriptor definition for OssAliyunManagementResponseLeafAttributeCloseStream.ReturnCode 
    /// Field descriptor allows access to the field as a reference, but will call put and get on the field as 
    /// necessary if the parent is not a PackableBase type.
    /// </summary>
    [Serializable]
    #region attribute definitions
    [GuidAttribute("26d9708c-cc55-4095-bf65-16be0c3e3103")]
    #endregion
    internal class OssAliyunManagementResponseLeafAttributeCloseStream_ReturnCodeFieldDescriptor
        : FieldDescriptor <AcmReturnCode, OssAliyunManagementResponseLeafAttributeCloseStream>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OssAliyunManagementResponseLeafAttributeCloseStream_ReturnCodeFieldDescriptor"/> class.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCloseStream_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Gets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to get the value for</param>
        /// <returns>The value for the specified parent</returns>
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeCloseStream parent)
        {
            return parent.ReturnCode; 
        }

        /// <summary>
        /// Sets the value for the specified parent type.
        /// </summary>
        /// <param name="parent">Parent type to set the value for</param>
        /// <param name="value">The value the field is to be set to</param>
        public override void SetValue(OssAliyunManagementResponseLeafAttributeCloseStream parent, AcmReturnCode value)
        {
            // Uses the property, so the change check and notification apply.
            parent.ReturnCode = value;
        }
    }
    #endregion

}
