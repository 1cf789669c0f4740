/*
 * Models a branch indication pinned to the EthernetDataManagement classifier, carrying a single
 * leaf attribute as its own payload. The default constructor creates a send-data-to-host leaf, and
 * from then on the Leaf setter refuses null, so Leaf always holds an object. Serialization writes
 * the base part and then the leaf, while UnpackClassifiedFields restores only the leaf. Equality,
 * length, description and cloning likewise pair the base part with the leaf.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    public class BranchIndicationEthernetDataManagement : BranchIndication, IEquatable<BranchIndicationEthernetDataManagement>, IHasByteLength {
        /// <summary>
        /// Assigned directly once in the default constructor, bypassing the setter, so no
        /// PropertyChanged fires at that point.
        /// </summary>
        private EthernetDataManagementIndicationLeafAttribute leaf;

        public BranchIndicationEthernetDataManagement() {
            leaf = new EthernetDataManagementIndicationLeafAttributeSendDataToHost();
            // Written through base since the Branch override here only checks values and stores
            // nothing.
            base.Branch = AcmBranch.EthernetDataManagement;
        }

        public BranchIndicationEthernetDataManagement(EthernetDataManagementIndicationLeafAttribute leaf)
            : this() {

            // The setter runs after this() has installed the default leaf, so passing null throws
            // ArgumentNullException.
            Leaf = leaf;
        }

        public EthernetDataManagementIndicationLeafAttribute Leaf {
            get { return leaf; }
            set {
                // Because leaf is never null, a null value never matches here and goes on to the
                // throw on the next line.
                if ((object)value == (object)Leaf) return;
                if ((object)value == null) throw new ArgumentNullException();
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }


        public override AcmBranch Branch {
            get { return base.Branch; }
            set {
                // EthernetDataManagement is accepted as a no-op; every other value throws.
                if (value != AcmBranch.EthernetDataManagement)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EthernetDataManagement");
            }
        }

        public virtual bool Equals(BranchIndicationEthernetDataManagement other) {
            if ((object)other == null) return false;
            return base.Equals(other) &&
                   Leaf.Equals(other.Leaf);
        }

        public override bool Equals(BranchIndication other) {
            // Instances of classes derived from this type also pass the check.
            if ((object)other != null && typeof(BranchIndicationEthernetDataManagement).IsAssignableFrom(other.GetType())) {
                return Equals((BranchIndicationEthernetDataManagement)other);
            } else {
                return false;
            }
        }

        #region Pack

        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            Leaf.Pack(writer);
        }

        #endregion

        #region CloneSpecific

        public BranchIndicationEthernetDataManagement CloneSpecific() {
            var clone = new BranchIndicationEthernetDataManagement();
            // The new instance already holds a default leaf; this replaces it with a clone of the
            // current leaf. Branch needs no copy because the constructor sets it.
            clone.Leaf = (EthernetDataManagementIndicationLeafAttribute)Leaf.Clone();
            return clone;
        }

        #endregion

        #region GetSpecificByteLength

        protected override int GetSpecificByteLength() {
            var length = 0;
            // The leaf is sized through IHasByteLength, the same interface this class implements
            // just below.
            length += ((IHasByteLength)Leaf).IGetByteLength();
            return length;
        }

        int IHasByteLength.IGetByteLength() {
            return GetByteLength();
        }

        #endregion

        #region WriteDescription

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Normal);
        }

        #endregion

        #region UnpackClassifiedFields

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            try {
                // A read failure ends in the catch, and so does a null return, because the setter
                // throws on null. Leaf then keeps its earlier value, and the unpacker receives the
                // exception with the field name and the stream.
                Leaf = EthernetDataManagementIndicationLeafAttribute.StaticUnpack(reader);
            } catch (Exception e) {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        #endregion

        #region Clone

        public override object Clone() {
            return CloneSpecific();
        }

        #endregion
    }
}
