using System;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {
    /// <summary>
    /// Branch response with no payload. Its specific length is zero and it packs only what the
    /// base writes.
    /// </summary>
    public class BranchResponseDefault : BranchResponse, IEquatable<BranchResponseDefault>, IHasByteLength {

        public BranchResponseDefault() {
            // This uses the inherited setter because Branch is not overridden here, so callers may
            // later change it.
            Branch = AcmBranch.ConfirmationMessage;
        }


        public virtual bool Equals(BranchResponseDefault other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        public override bool Equals(BranchResponse other) {
            if ((object)other != null && typeof(BranchResponseDefault).IsAssignableFrom(other.GetType())) {
                return Equals((BranchResponseDefault)other);
            } else {
                return false;
            }
        }

        #region Pack

        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }

        #endregion

        #region CloneSpecific

        public BranchResponseDefault CloneSpecific() {
            var clone = new BranchResponseDefault();
            clone.Branch = this.Branch;
            return clone;
        }

        #endregion

        #region GetSpecificByteLength

        protected override int GetSpecificByteLength() {
            // There are no fields of its own, so an instance packs to the base bytes alone.
            return 0;
        }

        int IHasByteLength.IGetByteLength() {
            return GetByteLength();
        }

        #endregion

        #region WriteDescription

        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
        }

        #endregion

        #region UnpackClassifiedFields

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            // Reads no bytes and returns the result of an unpacker that handled no field.
            var unpacker = new PackableBase.Unpacker();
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
