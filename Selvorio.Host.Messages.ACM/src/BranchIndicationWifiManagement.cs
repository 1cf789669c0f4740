/*
 * Models a branch indication pinned to the WifiManagement classifier, holding one leaf attribute
 * as its own field. The default constructor seeds a scan-result leaf, and the Leaf setter refuses
 * null from then on, so Leaf always has a value. Pack writes the base part and then the leaf, and
 * UnpackClassifiedFields reads only the leaf back, so the two must stay aligned.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    public class BranchIndicationWifiManagement : BranchIndication, IEquatable<BranchIndicationWifiManagement>, IHasByteLength {
        /// <summary>
        /// Written directly only by the default constructor, so that first value raises no
        /// PropertyChanged.
        /// </summary>
        private WifiManagementIndicationLeafAttribute leaf;

        public BranchIndicationWifiManagement() {
            leaf = new WifiManagementIndicationLeafAttributeScanResult();
            // Set via base because this class's Branch setter only validates and never stores.
            base.Branch = AcmBranch.WifiManagement;
        }

        public BranchIndicationWifiManagement(WifiManagementIndicationLeafAttribute leaf)
            : this() {

            // Goes through the setter once this() has placed the default leaf, so null throws
            // ArgumentNullException.
            Leaf = leaf;
        }

        public WifiManagementIndicationLeafAttribute Leaf {
            get { return leaf; }
            set {
                // The field is never null, so a null value never takes this early return and
                // always reaches the throw.
                if ((object)value == (object)Leaf) return;
                if ((object)value == null) throw new ArgumentNullException();
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }


        public override AcmBranch Branch {
            get { return base.Branch; }
            set {
                // WifiManagement is accepted as a no-op; anything else throws.
                if (value != AcmBranch.WifiManagement)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiManagement");
            }
        }

        public virtual bool Equals(BranchIndicationWifiManagement other) {
            if ((object)other == null) return false;
            return base.Equals(other) &&
                   Leaf.Equals(other.Leaf);
        }

        public override bool Equals(BranchIndication other) {
            // IsAssignableFrom also lets subclass instances through.
            if ((object)other != null && typeof(BranchIndicationWifiManagement).IsAssignableFrom(other.GetType())) {
                return Equals((BranchIndicationWifiManagement)other);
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

        public BranchIndicationWifiManagement CloneSpecific() {
            var clone = new BranchIndicationWifiManagement();
            // Replaces the clone's default leaf with a copy of this leaf; Branch is fixed by the
            // constructor, so it is not copied.
            clone.Leaf = (WifiManagementIndicationLeafAttribute)Leaf.Clone();
            return clone;
        }

        #endregion

        #region GetSpecificByteLength

        protected override int GetSpecificByteLength() {
            var length = 0;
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
                // Both a failed read and a null result end up in the catch, the latter because the
                // setter throws on null. Leaf keeps its old value, and the unpacker gets the
                // exception, the field name and the stream.
                Leaf = WifiManagementIndicationLeafAttribute.StaticUnpack(reader);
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
