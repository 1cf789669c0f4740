using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response to a Get Advertisement Name operation
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName>, IHasByteLength
    {
        /// <summary>
        /// Each instance packs its fields after the base fields, which carry the
        /// GetAdvertisementName leaf.
        /// </summary>
        private AcmReturnCode returnCode;
        private IList<byte> advName;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName()
        {
            this.returnCode = AcmReturnCode.Success;
            // The name starts empty, so a default instance packs a Length of zero and no name
            // bytes.
            this.advName = new BoundedList<byte>();

            // This goes through base so that the overriding Leaf setter below, which only accepts
            // this leaf, is not involved during construction.
            base.Leaf = BluetoothLowEnergyManagementLeaf.GetAdvertisementName;
        }
        
        /// <summary>
        /// This constructor takes all structure fields as arguments if none are named, and sets default values if invoked without any arguments.
        /// </summary>
        /// <param name="returnCode">Value for the returned result status code.</param>
        /// <param name="advName">Value of the advertisement name.</param>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName(
            AcmReturnCode returnCode, 
            IEnumerable<byte> advName
            )
            : this()
        {
            this.ReturnCode = returnCode;
            // The bytes are added to the list created by this(), so the caller's sequence is never
            // kept as AdvName.
            ListOps.AddRange(this.AdvName,advName);
            
        }

        /// <summary>
        /// This constructor takes all structure fields as arguments if none are named, and sets default values if invoked without any arguments.
        /// </summary>
        /// <param name="returnCode">Value for the returned result status code.</param>
        /// <param name="advName">Value of the advertisement name.</param>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName(
            AcmReturnCode returnCode, 
            params byte[] advName
            )
            : this()
        {
            this.ReturnCode = returnCode;
            ListOps.AddRange(this.AdvName,advName);
            
        }

        /// <summary>
        /// Accessor for the ReturnCode field.
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change.
                if(value == this.ReturnCode) return;
                this.returnCode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }

        /// <summary>
        /// Accessor for the Length field.
        /// </summary>
        public byte Length
        {
            get
            {
                // Length is derived from AdvName on every read and never stored, so it always
                // follows the list. The Length descriptor below marks it read-only.
                return (byte)this.AdvName.Count;
            }
        }

        /// <summary>
        /// Accessor for the AdvName field.
        /// </summary>
        public IList<byte> AdvName
        {
            get
            {
                return this.advName;
            }
            set
            {
                // This is checked before the null test: assigning the same list reference does
                // nothing and raises no event.
                if(value == this.AdvName) return;
                // A null list is rejected, so Pack, Equals and the byte-length count can read
                // AdvName without a null check.
                if(value == null) throw new ArgumentNullException();
                this.advName = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AdvName"));
            }
        }

        /// <summary>
        /// Accessor for the Leaf classifier field.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning the same leaf is accepted and changes nothing. Any other value throws,
                // so this type always carries the GetAdvertisementName classifier.
                if(value == BluetoothLowEnergyManagementLeaf.GetAdvertisementName)
                {
                }
                else
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetAdvertisementName");
            }
        }
        
        #region Comparison Members

        /// <summary>
        /// A value comparison between two BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName objects for structural equality.
        /// </summary>
        /// <param name="other">The other value to compare.</param>
        /// <returns>True if equal, false if otherwise.</returns>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName other)
        {
            if(other == null) return false;
            // base.Equals covers the base fields. AdvName compares by contents, so two instances
            // with separate lists holding the same bytes are equal.
            return 
                base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode) &&
                this.AdvName.SequenceEqual(other.AdvName)
                ;

        }

        /// <summary>
        /// A value comparison between two BluetoothLowEnergyManagementResponseLeafAttribute objects.
        /// </summary>
        /// <param name="other">The other value to compare.</param>
        /// <returns>True if they are equal, false if not.</returns>
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom admits derived types as well as this exact type. Anything else,
            // including null, is unequal.
            if(other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName) other);
            }
            else
                return false;
        }
       
  
        #endregion

        #region Pack overloads
        /// <summary>
        /// Packs structure to the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter sink for the serialized data.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The base fields go first, then the return code, then Length, then the name bytes.
            // UnpackClassifiedFields and GetSpecificByteLength must keep this order and these
            // sizes.
            base.Pack(writer);

            writer.Write((byte)this.ReturnCode);
            // The count precedes the bytes so the reader knows how many to take. A 3-byte name
            // packs as 1 + 1 + 3 = 5 bytes after the base fields.
            writer.Write(this.Length);

            for(int i = 0; i < this.AdvName.Count; ++i)
            {
                writer.Write(this.AdvName[i]);
            }
        }
        #endregion

        #region Structure interface

        /// <summary>
        /// Provides a deep clone of BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName.
        /// </summary>
        /// <returns></returns>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName CloneSpecific()
        {
            // Leaf is not copied because the default constructor already sets it.
            var cloneObject = new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName();
            cloneObject.ReturnCode = this.ReturnCode;
            // The list goes through ListOps.Clone instead of sharing this instance's reference.
            cloneObject.AdvName = ListOps.Clone(this.AdvName);

            return cloneObject;
        }
        #endregion



        #region IHasByteLength Members

        /// <summary>
        /// Protected method to compute length of concrete class data.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // This must agree with Pack: one byte each for ReturnCode and Length, plus one per
            // name byte. For example, a five-byte name gives 1 + 1 + 5 = 7.
            int length = 0;
            length += 1; // ReturnCode
            length += 1; // Length
            length += this.AdvName.Count; // AdvName
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        #endregion

        

        #region PrintStructure Members

        /// <summary>
        /// Writes a multi-line, indented printout of all header fields.
        /// </summary>
        /// <param name="builder">The <see cref="System.Text.StringBuilder>"/> base of the printed output.</param>
        /// <param name="indent">The prefix to apply for all indented output.</param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Show);
            PrintableBase.PrintField("Length", this.Length, builder, indent, FieldDisplayMode.Show);
            // The name is printed in Description mode, which matches the DisplayMode of the
            // AdvName descriptor.
            PrintableBase.PrintField("Adv Name", this.AdvName, builder, indent, FieldDisplayMode.Description);
        }
        #endregion

        #region UnpackStructureFields
        /// <summary>
        /// Handles fields after the classifier has been evaluated, and invokes the constructors
        /// for classified structures or throws an exception if it can't be classified.
        /// </summary>
        /// <param name="reader">The BinaryReader source for the serialized data.</param>
        /// <returns>A <see cref="ValidatedUnpackResult"/> containing validation results.</returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block. A failure goes to the unpacker and reading
            // continues with the next field, so problems are reported in the result instead of
            // being thrown.
            var unpacker = new Unpacker();

            #region ReturnCode
            try
            {
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }
            #endregion

            #region Length
            // This stays 0 if the Length read fails, so AdvName is then read as empty.
            Byte length = default(byte);
            try
            {
            length = reader.ReadByte();
        }
        catch(Exception e)
        { unpacker.HandleException(e, "Length", reader.BaseStream); }
            #endregion
            #region AdvName
            try
            {
                // The list is cleared first so that an instance reused for unpacking does not keep
                // bytes from an earlier message.
                this.AdvName.Clear();
                // The loop reads exactly Length bytes. If the stream ends early, the exception
                // goes to the unpacker and AdvName keeps the bytes read so far.
                while(this.AdvName.Count < length)
                {
                    var value = reader.ReadByte();
                    this.AdvName.Add(value);
                }
                
                
                
            }
            catch(Exception  e)
            {
                unpacker.HandleException(e, "AdvName", reader.BaseStream);
            }
            #endregion
            
            
           
            return unpacker.Result;




        }

        #endregion


        #region Object comparison members

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion
    }

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_Descriptor() : base("BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName", "Bluetooth Low Energy Management Response Leaf Attribute Get Advertisement Name", "", null){ }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_ReturnCodeFieldDescriptor();
                // The field order here matches the wire order in Pack.
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_LengthFieldDescriptor();
                yield return new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_AdvNameFieldDescriptor();
                 

        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName parent)
        {
            return parent.ReturnCode;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_LengthFieldDescriptor : FieldDescriptor<Byte, BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_LengthFieldDescriptor() : base("Length", "Length", "") { }
        /// <summary>
        /// Length is derived from AdvName, so it cannot be set through the descriptor.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }
        public override Byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName parent)
        {
            return parent.Length;
        }
    }
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_AdvNameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_AdvNameFieldDescriptor() : base("AdvName", "Adv Name", "") { }
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Description;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // This ties the element count of AdvName to the Length descriptor.
            return new ListFieldInfo<byte>(null, null, new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName_LengthFieldDescriptor(), null);
        }
        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName parent)
        {
            return parent.AdvName;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName parent, IList<byte> value)
        {
            parent.AdvName = value;
        }
    }
}
