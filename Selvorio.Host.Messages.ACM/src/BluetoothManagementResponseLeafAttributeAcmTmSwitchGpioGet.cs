/*
 * Models the response to the AcmTmSwitchGpioGet leaf: after the classifier byte it carries a
 * return code byte and a GPIO number byte. Pack and UnpackClassifiedFields handle the two fields
 * in that order. ValidatedUnpack or StaticUnpack in the base supplies the classifier. The
 * classifier is pinned by the constructor and guarded by the Leaf override. Equality, cloning,
 * byte length and the description all cover the classifier plus these two fields.
 */
using System;
using Selvorio.MetaStructure.Framework;
using System.Reflection;
using System.Linq;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{   
    public class BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet>, IHasByteLength        
    {
        private AcmReturnCode returnCode;
		private byte gpioNumber;

        /// <summary>
        /// Defaults are Success and 0. Because the setters skip equal values, passing those same
        /// values to the other constructor raises no change notifications.
        /// </summary>
        public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet()
            : base()
        {
            returnCode = AcmReturnCode.Success;
			gpioNumber = 0;

            // Stored through the base setter; the guarded override only checks the value and
            // throws for any other leaf.
            base.Leaf = BluetoothManagementLeaf.AcmTmSwitchGpioGet;
        }

        public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet(
			AcmReturnCode returnCode,
			byte gpioNumber)
			:this()
		{            
           	ReturnCode=returnCode;            
           	GpioNumber=gpioNumber;            
		}

        public AcmReturnCode ReturnCode
        {
            get
            {
                return returnCode;
            }
            set
            {
                // Equal assignments return early, so ReturnCode notifications fire only on a real
                // change; GpioNumber follows the same rule.
                if (value==ReturnCode)
                {
                    return;
                }
                returnCode=value;
                OnPropertyChanged("ReturnCode");
            }
        }

        public byte GpioNumber
        {
            get
            {
                return gpioNumber;
            }
            set
            {
                if (value==GpioNumber)
                {
                    return;
                }
                gpioNumber=value;
                OnPropertyChanged("GpioNumber");
            }
        }

        public override BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any value other than AcmTmSwitchGpioGet throws. When ValidatedUnpack reads a
                // different classifier into this instance, the throw becomes a recorded Leaf error
                // rather than a silent change.
                if (!value.Equals(BluetoothManagementLeaf.AcmTmSwitchGpioGet))
                {
                    throw new MetaStructureFrameworkOperationException(@"Classifier value cannot be changed from AcmTmSwitchGpioGet");
                }
                
            }
        }

        public virtual bool Equals(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet other)
        {
            if (other == null)
            {
                return false;
            }
            // The base part compares Leaf, which for this type is always AcmTmSwitchGpioGet; the
            // two payload fields decide the rest.
            return 
                base.Equals(other)
                && ReturnCode.Equals(other.ReturnCode)
                && GpioNumber.Equals(other.GpioNumber)
                ;
        }

        public override bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass; a response of any other leaf, or null, is unequal.
            if (other != null && typeof(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The return code is cast to a byte, so only its low eight bits are written.
            writer.Write((byte)(ReturnCode));
            writer.Write(GpioNumber);
        }

		/// <summary>
		/// Copies the two payload fields; the new instance's constructor already sets the
		/// classifier.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet CloneSpecific()
        {
            BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet result = new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet();
            result.ReturnCode = ReturnCode;
            result.GpioNumber = GpioNumber;

            return result;
        }

        
        /// <summary>
        /// Two one-byte fields, giving 2. With the common classifier byte the whole leaf is 3
        /// bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            
            return byteLength;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder,indent);
            PrintField(@"Return Code",ReturnCode,builder,indent);
            PrintField(@"Gpio Number",GpioNumber,builder,indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(
            IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try
            {
            	// The enum cast does not check that the byte names a defined AcmReturnCode, so any
            	// value from 0 to 255 is stored as read.
            	ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
            }
            // Read in its own try, so a failure on the return code is recorded and reading still
            // goes on to the GPIO number.
            try
            {
            	GpioNumber = reader.ReadByte();
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "GpioNumber", reader.BaseStream);
            }
            return unpacker.Result;
        }

		public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
