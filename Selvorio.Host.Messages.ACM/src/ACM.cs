/*
 * Five response attribute classes each carry an AcmReturnCode and are each fixed to one
 * BluetoothLowEnergyManagementLeaf value; the GetSlaveDeviceName one also carries a list of
 * BleSlaveName entries preceded by a count byte. Each class lets the base class write its shared
 * part first and then writes its own fields in a fixed order. Pack, UnpackClassifiedFields and
 * GetSpecificByteLength must therefore change together when a field is added or moved. Property
 * setters raise PropertyChanged only when a value really changes, and Equals, Clone and
 * WriteDescription cover the same fields. Each class is paired with internal descriptor types that
 * reach its properties by field name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;

using Utilities;

namespace Selvorio.Host.Messages.ACM{
    /// <summary>
    /// Response attribute for the BleConnect leaf. Its only own field is the return code, and the
    /// leaf value is fixed when the object is built.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleConnect : BluetoothLowEnergyManagementResponseLeafAttribute, System.IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleConnect>, IHasByteLength
    {
    
        /// <summary>
        /// The field is set directly, not through ReturnCode, so no PropertyChanged is raised
        /// during construction. The leaf goes through base.Leaf because the overriding setter below
        /// only checks the value and never stores it.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeBleConnect()
        {
            returnCode = AcmReturnCode.Success;
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleConnect; // Sets to std value
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the leaf is already set and the code
        /// starts at Success. Assigning through the property then raises PropertyChanged only when
        /// the argument is not Success.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeBleConnect(AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
    
        private AcmReturnCode returnCode;
        
        public AcmReturnCode ReturnCode
        {
            get{return returnCode;}
            set
            {
                // Comparing with the current value first stops repeated assignments from raising
                // events. Setting Success on a new instance raises nothing, while setting any
                // other code raises one event.
                if (value != ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }
        // Override Leaf so it cannot be changed 
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get {return base.Leaf; }
            set 
            {
                // Assigning BleConnect is accepted and does nothing, because it already matches
                // the value set in the constructor. Any other value throws, so an instance can
                // never be turned into another leaf type.
                if (value != BluetoothLowEnergyManagementLeaf.BleConnect)
                {
                    throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleConnect");
                }
            }
        }
        
        #region Comparison
    
        /// <summary>
        /// Equal only when base.Equals accepts the shared part and the return codes match. A null
        /// argument gives false instead of throwing.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleConnect other)
        {
            return other == null 
                ? false
                : base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }
    
        /// <summary>
        /// Handles comparisons made through the base type. The argument must be this class or
        /// derive from it, otherwise the result is false, so a BleDisconnect response never equals
        /// a BleConnect one even with the same return code.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            return other != null
                && typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleConnect).IsAssignableFrom(other.GetType())
                ? Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleConnect)other)
                : false;
        }
    
        #endregion
        
        #region Packing
    
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The base part is written before the return code. The single byte read in
            // UnpackClassifiedFields corresponds to what is written after it.
            base.Pack(writer);
            
            // The return code takes exactly one byte on the wire, which is what
            // GetSpecificByteLength reports.
            writer.Write( (byte) ReturnCode );
        }
        
        /// <summary>
        /// The new instance gets its leaf from the constructor, so only the return code needs
        /// copying, as it is the only field this class adds.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeBleConnect CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeBleConnect();
            
            result.ReturnCode = ReturnCode;
            return result;
        }
    
        /// <summary>
        /// Counts only the bytes this class adds after the base part: one, for the return code.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 
        1;
        }
    
        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength. Callers holding
        /// only an IHasByteLength see whatever that method reports.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        #endregion
        
        #region Presentation
        
        /// <summary>
        /// Writes the base description first, then the return code under the label "Return Code" at
        /// the same indent.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
             
            PrintField("Return Code", ReturnCode, builder, indent); 
        }
        
        #endregion
        
        #region Unpacking
    
        /// <summary>
        /// Any exception from the read is given to the validator with the field name and stream
        /// instead of propagating; the caller checks the returned result. The enum cast does not
        /// check the byte against the defined AcmReturnCode members, so any byte value is kept as
        /// it is.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var validator = new PackableBase.Unpacker();
    
            try{ReturnCode = (AcmReturnCode) reader.ReadByte();} catch (Exception e) {validator.HandleException(e, "ReturnCode", reader.BaseStream);}
            
            return validator.Result;
        }
        #endregion
        
        #region Copying
        
        /// <summary>
        /// The Object-returning Clone forwards to the strongly typed CloneSpecific, so both give
        /// the same copy.
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    
    /// <summary>
    /// Gives the framework a machine name and a display name for BleConnect responses, with an
    /// empty description.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleConnect_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleConnect>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleConnect_Descriptor()
            :base("BluetoothLowEnergyManagementResponseLeafAttributeBleConnect",
            "Bluetooth Low Energy Management Response Leaf Attribute Ble Connect",
            "", null)
        {
        }
    
        /// <summary>
        /// Builds a new array on each call. ReturnCode is the only field listed because it is the
        /// only one this class adds.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleConnect_ReturnCodeFieldDescriptor()
                
            };
        }
    }
    
    /// <summary>
    /// Links the "ReturnCode" field name to the property. A value set through SetValue therefore
    /// goes through the property setter and can raise PropertyChanged.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleConnect_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleConnect>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleConnect_ReturnCodeFieldDescriptor ()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleConnect parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleConnect parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
namespace Selvorio.Host.Messages.ACM{
    /// <summary>
    /// Response attribute for the BleDefaultSetting leaf. Its layout, equality and unpacking match
    /// the BleConnect response and differ only in the fixed leaf value.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting : BluetoothLowEnergyManagementResponseLeafAttribute, System.IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting>, IHasByteLength
    {
    
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting()
        {
            returnCode = AcmReturnCode.Success;
            // Goes through base.Leaf because the overriding setter in this class never stores a
            // value.
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDefaultSetting; // Sets to std value
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting(AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
    
        private AcmReturnCode returnCode;
        
        public AcmReturnCode ReturnCode
        {
            get{return returnCode;}
            set
            {
                if (value != ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }
        // Override Leaf so it cannot be changed 
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get {return base.Leaf; }
            set 
            {
                // Throws for any leaf other than BleDefaultSetting. Assigning BleDefaultSetting
                // itself leaves the object unchanged.
                if (value != BluetoothLowEnergyManagementLeaf.BleDefaultSetting)
                {
                    throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDefaultSetting");
                }
            }
        }
        
        #region Comparison
    
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting other)
        {
            return other == null 
                ? false
                : base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }
    
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            return other != null
                && typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting).IsAssignableFrom(other.GetType())
                ? Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting)other)
                : false;
        }
    
        #endregion
        
        #region Packing
    
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            
            // Written after the base part as one byte, matching the count of 1 from
            // GetSpecificByteLength.
            writer.Write( (byte) ReturnCode );
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting();
            
            // Assigning through the property on the new instance raises PropertyChanged there only
            // when the code is not Success.
            result.ReturnCode = ReturnCode;
            return result;
        }
    
        protected override int GetSpecificByteLength()
        {
            return 
        1;
        }
    
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        #endregion
        
        #region Presentation
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
             
            PrintField("Return Code", ReturnCode, builder, indent); 
        }
        
        #endregion
        
        #region Unpacking
    
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var validator = new PackableBase.Unpacker();
    
            // A read failure is recorded under "ReturnCode", and ReturnCode then keeps whatever
            // value it had before.
            try{ReturnCode = (AcmReturnCode) reader.ReadByte();} catch (Exception e) {validator.HandleException(e, "ReturnCode", reader.BaseStream);}
            
            return validator.Result;
        }
        #endregion
        
        #region Copying
        
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    
    /// <summary>
    /// Describes BleDefaultSetting responses by machine name and display name, with a single
    /// ReturnCode field.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting_Descriptor()
            :base("BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting",
            "Bluetooth Low Energy Management Response Leaf Attribute Ble Default Setting",
            "", null)
        {
        }
    
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting_ReturnCodeFieldDescriptor()
                
            };
        }
    }
    
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting_ReturnCodeFieldDescriptor ()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting parent)
        {
            return parent.ReturnCode;
        }
        
        /// <summary>
        /// Writes through the property, so the change check and PropertyChanged apply here as well.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
namespace Selvorio.Host.Messages.ACM{
    /// <summary>
    /// Response attribute for the BleDisconnect leaf, carrying only a return code after the base
    /// part.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect : BluetoothLowEnergyManagementResponseLeafAttribute, System.IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect>, IHasByteLength
    {
    
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect()
        {
            returnCode = AcmReturnCode.Success;
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDisconnect; // Sets to std value
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect(AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
    
        private AcmReturnCode returnCode;
        
        public AcmReturnCode ReturnCode
        {
            get{return returnCode;}
            set
            {
                if (value != ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }
        // Override Leaf so it cannot be changed 
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get {return base.Leaf; }
            set 
            {
                // Only BleDisconnect is allowed here. The check compares against the constant and
                // does not touch the stored base value.
                if (value != BluetoothLowEnergyManagementLeaf.BleDisconnect)
                {
                    throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDisconnect");
                }
            }
        }
        
        #region Comparison
    
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect other)
        {
            return other == null 
                ? false
                : base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }
    
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // The IsAssignableFrom check runs before the cast, so the cast below cannot fail for
            // arguments of another leaf type.
            return other != null
                && typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect).IsAssignableFrom(other.GetType())
                ? Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect)other)
                : false;
        }
    
        #endregion
        
        #region Packing
    
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            
            // Adding a field here also needs the same step in UnpackClassifiedFields,
            // GetSpecificByteLength, Equals and CloneSpecific.
            writer.Write( (byte) ReturnCode );
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect();
            
            result.ReturnCode = ReturnCode;
            return result;
        }
    
        protected override int GetSpecificByteLength()
        {
            return 
        1;
        }
    
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        #endregion
        
        #region Presentation
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
             
            PrintField("Return Code", ReturnCode, builder, indent); 
        }
        
        #endregion
        
        #region Unpacking
    
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var validator = new PackableBase.Unpacker();
    
            // Reads exactly one byte, so the stream is left just past this attribute when the read
            // succeeds.
            try{ReturnCode = (AcmReturnCode) reader.ReadByte();} catch (Exception e) {validator.HandleException(e, "ReturnCode", reader.BaseStream);}
            
            return validator.Result;
        }
        #endregion
        
        #region Copying
        
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    
    /// <summary>
    /// Describes BleDisconnect responses, with ReturnCode as the only field.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect_Descriptor()
            :base("BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect",
            "Bluetooth Low Energy Management Response Leaf Attribute Ble Disconnect",
            "", null)
        {
        }
    
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect_ReturnCodeFieldDescriptor()
                
            };
        }
    }
    
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect_ReturnCodeFieldDescriptor ()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect parent)
        {
            return parent.ReturnCode;
        }
        
        /// <summary>
        /// The value is stored only when it differs from the current code, so repeated calls with
        /// the same code raise no further events.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
namespace Selvorio.Host.Messages.ACM{
    /// <summary>
    /// Response attribute for the BleDiscover leaf. Its only own field is the return code, which is
    /// sent as one byte.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover : BluetoothLowEnergyManagementResponseLeafAttribute, System.IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover>, IHasByteLength
    {
    
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover()
        {
            returnCode = AcmReturnCode.Success;
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDiscover; // Sets to std value
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover(AcmReturnCode returnCode)
            : this()
        {
            ReturnCode = returnCode;
        }
    
        private AcmReturnCode returnCode;
        
        public AcmReturnCode ReturnCode
        {
            get{return returnCode;}
            set
            {
                if (value != ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }
        // Override Leaf so it cannot be changed 
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get {return base.Leaf; }
            set 
            {
                // Rejects every leaf except BleDiscover by throwing
                // MetaStructureFrameworkOperationException.
                if (value != BluetoothLowEnergyManagementLeaf.BleDiscover)
                {
                    throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDiscover");
                }
            }
        }
        
        #region Comparison
    
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover other)
        {
            return other == null 
                ? false
                : base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }
    
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Returns false for null or for an argument of another leaf class. Otherwise it hands
            // off to the typed overload, which also compares the base part.
            return other != null
                && typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover).IsAssignableFrom(other.GetType())
                ? Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover)other)
                : false;
        }
    
        #endregion
        
        #region Packing
    
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            
            // Written as a single byte directly after the base part.
            writer.Write( (byte) ReturnCode );
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover();
            
            result.ReturnCode = ReturnCode;
            return result;
        }
    
        protected override int GetSpecificByteLength()
        {
            // One byte, matching the single Write in Pack.
            return 
        1;
        }
    
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        #endregion
        
        #region Presentation
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
             
            PrintField("Return Code", ReturnCode, builder, indent); 
        }
        
        #endregion
        
        #region Unpacking
    
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var validator = new PackableBase.Unpacker();
    
            // Exceptions are recorded, not thrown, so a short stream yields a result marked by the
            // validator rather than an error for the caller to catch.
            try{ReturnCode = (AcmReturnCode) reader.ReadByte();} catch (Exception e) {validator.HandleException(e, "ReturnCode", reader.BaseStream);}
            
            return validator.Result;
        }
        #endregion
        
        #region Copying
        
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    
    /// <summary>
    /// Describes BleDiscover responses, with ReturnCode as the only field.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover_Descriptor()
            :base("BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover",
            "Bluetooth Low Energy Management Response Leaf Attribute Ble Discover",
            "", null)
        {
        }
    
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover_ReturnCodeFieldDescriptor()
                
            };
        }
    }
    
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover_ReturnCodeFieldDescriptor ()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover parent)
        {
            return parent.ReturnCode;
        }
        
        /// <summary>
        /// Goes through the ReturnCode setter, so listeners see a PropertyChanged for real changes
        /// only.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
namespace Selvorio.Host.Messages.ACM{
    /// <summary>
    /// Response attribute for the BleGetSlaveDeviceName leaf. After the base part it carries a
    /// return code byte, a count byte and then each slave name in list order.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName : BluetoothLowEnergyManagementResponseLeafAttribute, System.IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName>, IHasByteLength
    {
    
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName()
        {
            returnCode = AcmReturnCode.Success;
            // Starts with an empty list, so SlaveCount is 0 and the packed form is two bytes until
            // names are added.
            slaveDeviceName = new BoundedList<BleSlaveName>();
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName; // Sets to std value
        }
        
        /// <summary>
        /// Adds the given names to the list the parameterless constructor created, in the order
        /// they are enumerated.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName(AcmReturnCode returnCode, IEnumerable<BleSlaveName> slaveDeviceName)
            : this()
        {
            ReturnCode = returnCode;
            ListOps.AddRange(SlaveDeviceName, slaveDeviceName);
        }
        
        /// <summary>
        /// Takes the names as a params array; calling it with only a return code leaves the list
        /// empty.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName(AcmReturnCode returnCode, params BleSlaveName[] slaveDeviceName)
            : this()
        {
            ReturnCode = returnCode;
            ListOps.AddRange(SlaveDeviceName, slaveDeviceName);
        }
    
        private AcmReturnCode returnCode;
        
        public AcmReturnCode ReturnCode
        {
            get{return returnCode;}
            set
            {
                if (value != ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }
        
        /// <summary>
        /// Not stored; it is worked out from the list each time. With three names it returns 3. The
        /// byte cast keeps only the low eight bits in an unchecked context, so a count of 256 would
        /// read as 0.
        /// </summary>
        public byte SlaveCount
        {
            get { return (byte) SlaveDeviceName.Count; }
        }
        
        /// <summary>
        /// Never null after construction: the constructor assigns a list, and the setter rejects
        /// null.
        /// </summary>
        private IList<BleSlaveName> slaveDeviceName;
        
        public IList<BleSlaveName> SlaveDeviceName
        {
            get { return slaveDeviceName; }
            set
            {
                // Compares references, not contents. Assigning the same list object again raises
                // no event, while a different list with equal contents replaces the stored one.
                if (value != SlaveDeviceName)
                {
                    // Null is checked only when the value differs from the current list. Because
                    // the current list is never null, a null argument always reaches this check
                    // and throws.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    slaveDeviceName = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SlaveDeviceName"));
                }
            }
        }
        // Override Leaf so it cannot be changed 
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get {return base.Leaf; }
            set 
            {
                if (value != BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName)
                {
                    throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleGetSlaveDeviceName");
                }
            }
        }
        
        #region Comparison
    
        /// <summary>
        /// Names are compared in order with SequenceEqual, so the same names in a different order
        /// make the objects unequal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName other)
        {
            return other == null 
                ? false
                : base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode)
                && this.SlaveDeviceName.SequenceEqual(other.SlaveDeviceName);
        }
    
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            return other != null
                && typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName).IsAssignableFrom(other.GetType())
                ? Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName)other)
                : false;
        }
    
        #endregion
        
        #region Packing
    
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            
            writer.Write( (byte) ReturnCode );
            // The count byte comes before the names so that the reader knows how many entries to
            // unpack. Example: two names are written as return code, the byte 2, then name 0 and
            // name 1.
            writer.Write(SlaveCount);
            // Names are packed in list index order, which is the order UnpackClassifiedFields adds
            // them back.
            for (int i = 0; i < SlaveDeviceName.Count; i++ )
            {
                SlaveDeviceName[i].Pack(writer);
            }
        }
        
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName();
            
            result.ReturnCode = ReturnCode;
            // Assigned through the setter, so the clone holds whatever list ListOps.Clone returns
            // instead of the empty list its constructor made.
            result.SlaveDeviceName = ListOps.Clone(SlaveDeviceName);
            return result;
        }
    
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            {
            // One byte for the return code, one for the count, plus each name's own length.
            // Example: two names of 5 and 7 bytes give 1 + 1 + 12 = 14, and an empty list gives 2.
            ret = ret + 
        1 +
        1 +
        SlaveDeviceName.Select((parent) => ((IHasByteLength) parent).IGetByteLength()).Sum()
        ;
        }return ret;
    
        }
    
        /// <summary>
        /// Forwards to the inherited GetByteLength, which is the same method nested callers reach
        /// through IHasByteLength.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        #endregion
        
        #region Presentation
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
             
            PrintField("Return Code", ReturnCode, builder, indent); 
            PrintField("Slave Count", SlaveCount, builder, indent); 
            // The list is printed after its derived count, in the same order the fields are
            // packed.
            PrintField("Slave Device Name", SlaveDeviceName, builder, indent); 
        }
        
        #endregion
        
        #region Unpacking
    
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var validator = new PackableBase.Unpacker();
            // Local count read from the stream, kept apart from the SlaveCount property, which
            // always reflects the list.
            byte slaveCount;
    
            try{ReturnCode = (AcmReturnCode) reader.ReadByte();} catch (Exception e) {validator.HandleException(e, "ReturnCode", reader.BaseStream);}
            // Starts at 0 so that, if the count byte cannot be read, the loop below adds no names.
            slaveCount = 0;
            // A failed count read is recorded under "SlaveCount" and unpacking continues with the
            // names.
            try{slaveCount = reader.ReadByte();}
            catch (Exception e){validator.HandleException(e, "SlaveCount", reader.BaseStream);}
            
            try
            { 
                // The existing list object is cleared and refilled rather than replaced, so names
                // left from an earlier state are not kept alongside the new ones.
                SlaveDeviceName.Clear();
                // Keeps going until the list holds slaveCount entries. With a count byte of 3 it
                // unpacks three names, and with 0 it unpacks none.
                while(SlaveDeviceName.Count < slaveCount)
                {
                    var slaveDeviceName = new BleSlaveName();
                    // Each name reads its own bytes from the same reader, so the names must appear
                    // back to back with nothing between them.
                    slaveDeviceName.Unpack(reader);
                    SlaveDeviceName.Add(slaveDeviceName);
                }
            }
            catch (Exception e) {validator.HandleException(e, "SlaveDeviceName", reader.BaseStream);}
            
            // If a name fails part way through, the names already added stay in the list, and the
            // failure is recorded under "SlaveDeviceName".
            return validator.Result;
        }
        #endregion
        
        #region Copying
        
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    
    /// <summary>
    /// Describes BleGetSlaveDeviceName responses. Its field list follows the packed order: return
    /// code, count, names.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_Descriptor()
            :base("BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName",
            "Bluetooth Low Energy Management Response Leaf Attribute Ble Get Slave Device Name",
            "", null)
        {
        }
    
        /// <summary>
        /// The three descriptors are listed in the order Pack writes their fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_ReturnCodeFieldDescriptor(), new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveCountFieldDescriptor(), new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveDeviceNameFieldDescriptor()
                
            };
        }
    }
    
    /// <summary>
    /// Reads and writes ReturnCode through the property, the same as the descriptors of the other
    /// four responses.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_ReturnCodeFieldDescriptor ()
            : base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    
    /// <summary>
    /// Exposes the derived count as a field under the name "SlaveCount".
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveCountFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName>{ 
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveCountFieldDescriptor ()
            : base("SlaveCount", "Slave Count", "")
        {
        }
        
        /// <summary>
        /// Reports the field as read-only because SlaveCount has no setter. The count only changes
        /// by editing SlaveDeviceName.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }
        
        /// <summary>
        /// Returns the count worked out from the list at the moment of the call.
        /// </summary>
        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName parent)
        {
            return parent.SlaveCount;
        }
    }
}
