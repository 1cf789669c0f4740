/*
 * Forms the common base of indication leaf attributes, whose first byte is a Leaf classifier that
 * picks the concrete subtype. Instance unpacking reads the Leaf through UnpackCommonFields and
 * then hands the rest of the stream to the subtype's UnpackClassifiedFields. StaticUnpack instead
 * reads the Leaf itself, creates the matching subtype or the default one for unlisted values,
 * fills it and raises any collected error. Byte length is the one Leaf byte plus the subtype's own
 * count, and the descriptor classes publish Leaf as the classifier field with the same
 * subtype-to-Leaf mapping that StaticUnpack uses.
 */
using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    public abstract class BluetoothLowEnergyManagementIndicationLeafAttribute : PackableNotifyBase, ICloneable, IHasByteLength, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttribute>
    {
        /// <summary>
        /// Defaults to BleOn, which matches none of the subtype branches in StaticUnpack.
        /// </summary>
        private BluetoothLowEnergyManagementLeaf leaf;

        public BluetoothLowEnergyManagementIndicationLeafAttribute()
        {

            this.leaf = BluetoothLowEnergyManagementLeaf.BleOn;

        }

        /// <summary>
        /// Classifier field
        /// </summary>
        public virtual BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return this.leaf; }

            set
            {
                // The same value returns early with no PropertyChanged event; any enum value,
                // named or not, is stored.
                if (value == this.Leaf)
                {
                    return;
                }

                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Endianness of the packable
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }


        public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Compares only the Leaf; subtypes can override this virtual method to add their
                // own fields.
                return this.Leaf.Equals(other.Leaf);
            }
        }

        /// <summary>
        /// Packs the object into the provided writer
        /// </summary>
        /// <param name="writer">Writer to put the serialized attribute into</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the classifier as a single byte, the same width that UnpackCommonFields and
            // StaticUnpack read back.
            writer.Write((byte)this.Leaf);
        }

        /// <summary>
        /// Unpacks the object from the reader byte stream
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Common fields are read first because they come first on the wire; the classified
            // result is appended so errors from both parts are reported together.
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }

        /// <summary>
        /// Each subtype reads its own fields after the Leaf byte; StaticUnpack calls this directly
        /// on the instance it creates, skipping the common part it has already read.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // Leaf field
            try
            {
                // Any byte value is cast into the enum without a range check; a failed read leaves
                // Leaf unchanged and is recorded under Leaf.
                this.Leaf = (BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// Used when the concrete type is unknown before reading: the Leaf byte chooses which
        /// subtype to create.
        /// </summary>
        public static BluetoothLowEnergyManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // If the Leaf read fails this stays BleOn, so the default subtype is created and the
            // recorded error is raised in the finally block.
            BluetoothLowEnergyManagementLeaf classifierLocal = BluetoothLowEnergyManagementLeaf.BleOn;
            // Leaf field
            try
            {
                classifierLocal = (BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }

            try
            {
                // Each branch sets Leaf on the new object before unpacking the rest, because the
                // Leaf byte has already been consumed from the stream by the read above.
                if (classifierLocal == BluetoothLowEnergyManagementLeaf.BleReceiveIndicate)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                if (classifierLocal == BluetoothLowEnergyManagementLeaf.BleScanResultIndication)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                if (classifierLocal == BluetoothLowEnergyManagementLeaf.BleConnectionStatusIndication)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                if (classifierLocal == BluetoothLowEnergyManagementLeaf.DiscoverServiceResultIndication)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                if (classifierLocal == BluetoothLowEnergyManagementLeaf.DiscoverCharacteristicsResultIndication)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                if (classifierLocal == BluetoothLowEnergyManagementLeaf.BleReceiveDataByHandle)
                {
                    var localSubStructure = new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle();
                    localSubStructure.Leaf = classifierLocal;
                    unpacker.Result.Append(localSubStructure.UnpackClassifiedFields(reader));
                    return localSubStructure;
                }

                // Any Leaf value not listed above, including unnamed byte values, falls back to
                // the default subtype, which still keeps that value in Leaf.
                var localDefault =  new BluetoothLowEnergyManagementIndicationLeafAttributeDefault();
                localDefault.Leaf = classifierLocal;
                unpacker.Result.Append(localDefault.UnpackClassifiedFields(reader));
                return localDefault;
            }
            finally
            {
                // Runs after whichever branch returns, so an error collected from the Leaf read or
                // the subtype fields throws instead of handing back the partly filled object.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Normal);
        }

        public abstract object Clone();

        protected int GetCommonByteLength()
        {
            int count = 0;
            // One byte for the Leaf classifier.
            count++;

            return count;
        }

        protected abstract int GetSpecificByteLength();

        public int GetByteLength()
        {
            // Total size is the Leaf byte plus the subtype's own count: a subtype reporting 4
            // gives 5.
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }

    internal class _BluetoothLowEnergyManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttribute, BluetoothLowEnergyManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// The Leaf field descriptor passed here marks Leaf as the classifier that selects among
        /// the substructures.
        /// </summary>
        public _BluetoothLowEnergyManagementIndicationLeafAttribute_Descriptor()
            : base( "BluetoothLowEnergyManagementIndicationLeafAttribute", "Bluetooth Low Energy Management Indication Leaf Attribute", "", null, new BluetoothLowEnergyManagementIndicationLeafAttribute_LeafFieldDescriptor() ) {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                new BluetoothLowEnergyManagementIndicationLeafAttribute_LeafFieldDescriptor()};
        }
        
        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>> GetSubStructures()
        {
            // The default subtype has no classifier value; the other six are keyed by the same
            // Leaf values that StaticUnpack tests, so both lists must change together.
            return new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>[] {
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDefault)),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate), BluetoothLowEnergyManagementLeaf.BleReceiveIndicate),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication), BluetoothLowEnergyManagementLeaf.BleScanResultIndication),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication), BluetoothLowEnergyManagementLeaf.BleConnectionStatusIndication),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication), BluetoothLowEnergyManagementLeaf.DiscoverServiceResultIndication),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication), BluetoothLowEnergyManagementLeaf.DiscoverCharacteristicsResultIndication),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle), BluetoothLowEnergyManagementLeaf.BleReceiveDataByHandle)
            };
        }
        
        System.Collections.Generic.IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    internal class BluetoothLowEnergyManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothLowEnergyManagementLeaf, BluetoothLowEnergyManagementIndicationLeafAttribute>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") {
        }
        public override BluetoothLowEnergyManagementLeaf GetValue(BluetoothLowEnergyManagementIndicationLeafAttribute parent)
        {
            return parent.Leaf;
        }
        /// <summary>
        /// Writes through the Leaf property, so a changed value raises PropertyChanged.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttribute parent, BluetoothLowEnergyManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
