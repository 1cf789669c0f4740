using Selvorio.MetaStructure.Framework;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response for the WifiManagement branch. It adds one Leaf attribute after the BranchResponse
    /// fields, and its Branch stays fixed at AcmBranch.WifiManagement.
    /// </summary>
    public class BranchResponseWifiManagement : BranchResponse, IEquatable<BranchResponseWifiManagement>, IHasByteLength
    {
        private WifiManagementResponseLeafAttribute leaf;

        /// <summary>
        /// Initializes a new instance of the <see cref="BranchResponseWifiManagement" /> class.
        /// </summary>
        public BranchResponseWifiManagement()
        {
            // The default leaf is the WifiOn type. The field is set directly, so construction
            // raises no PropertyChanged and Leaf is never null.
            this.leaf = new WifiManagementResponseLeafAttributeWifiOn();
            // This goes through base.Branch because the Branch override below only validates and
            // never stores a value.
            base.Branch = AcmBranch.WifiManagement;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BranchResponseWifiManagement" /> class.
        /// </summary>
        /// <param name="leaf">Sets the value of the <see cref="Leaf" /> property.</param>
        public BranchResponseWifiManagement(WifiManagementResponseLeafAttribute leaf)
            : this()
        {
            // The default leaf is replaced through the property, so a null argument throws
            // ArgumentNullException.
            this.Leaf = leaf;
        }

        public WifiManagementResponseLeafAttribute Leaf
        {
            get 
            {
                return this.leaf;
            }
            set 
            {
                // Assigning the current leaf again returns early, without the null check and
                // without PropertyChanged.
                if (this.Leaf == value)
                {
                    // Ignore because value is not being changed.
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        public override AcmBranch Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // Setting WifiManagement is accepted and changes nothing. Any other value throws,
                // so Branch always reads back as WifiManagement.
                if (value != AcmBranch.WifiManagement)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiManagement");
                }
            }
        }

        #region IEquatable<BranchResponseWifiManagement> implementation

        /// <summary>
        /// Indicates whether the current <see cref="BranchResponseWifiManagement" /> is equal
        /// to another <see cref="BranchResponseWifiManagement" /> object.
        /// </summary>
        /// <param name="other">A <see cref="BranchResponseWifiManagement" /> object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public virtual bool Equals(BranchResponseWifiManagement other)
        {
            if (other == null)
            {
                return false;
            }
            // The BranchResponse part is compared first, then the leaf's own Equals decides.
            return (base.Equals(other)
                    && (this.Leaf.Equals(other.Leaf)));
        }

        #endregion IEquatable<BranchResponseWifiManagement> implementation

        #region BranchResponse Overrides

        #region Equals

        public override bool Equals(BranchResponse other)
        {
            // Subclasses of this type are accepted. Null, or a response of any other branch type,
            // compares unequal.
            if ((other != null)
                && (typeof(BranchResponseWifiManagement).IsAssignableFrom(other.GetType())))
            {
                return this.Equals((BranchResponseWifiManagement)other);
            }
            else
            {
                return false;
            }
        }

        #endregion Equals

        #region IPackable Implementation

        /// <summary>
        /// Packs the message into an <see cref="IEndianBinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="IEndianBinaryWriter" /> to pack the message into.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Packs all of the classified items then the unclassified.
            base.Pack(writer);
            // The leaf bytes follow whatever base.Pack wrote. Changing this order changes the wire
            // layout.
            this.Leaf.Pack(writer);
        }

        #endregion IPackable Implementation

        #endregion BranchResponse Overrides

        #region ICloneable Implementation

        /// <summary>
        /// Provides a new <see cref="BranchResponseWifiManagement" /> instance with the same property values as the current object.
        /// </summary>
        /// <returns>A new <see cref="BranchResponseWifiManagement" /> instance with the same property values as the current object.</returns>
        public BranchResponseWifiManagement CloneSpecific()
        {
            // The copy takes its Branch from the constructor. Only Leaf is taken from this object.
            BranchResponseWifiManagement newObj = new BranchResponseWifiManagement();
            // The leaf is cloned rather than shared between the two messages.
            newObj.Leaf = (WifiManagementResponseLeafAttribute)this.Leaf.Clone();
            return newObj;
        }

        #endregion ICloneable Implementation

        #region Packing Length Related Methods

        /// <summary>
        /// Gets the serialized size of the class not including common class items.
        /// </summary>
        /// <returns>The required number of bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int r = 0;
            // Only the leaf counts here. For example, a leaf reporting 6 bytes gives 6.
            r += ((IHasByteLength)this.Leaf).IGetByteLength();
            return r;
        }

        #endregion Packing Length Related Methods

        #region IHasPackingLength implementation

        int IHasByteLength.IGetByteLength()
        {
            // This forwards to GetByteLength, not to GetSpecificByteLength.
            return this.GetByteLength();
        }

        #endregion IHasPackingLength implementation

        #region Object Member Related Methods

        /// <summary>
        /// Writes a description of the class instance to a <see cref="System.Text.StringBuilder" />.
        /// </summary>
        /// <param name="builder">The <see cref="System.Text.StringBuilder" /> to use for writing the description.</param>
        /// <param name="indent">Used to indent all the lines of this description.</param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // The leaf is printed after the base description, the same order used for packing.
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, default(FieldDisplayMode));
        }

        #endregion Object Member Related Methods

        #region IUnpackable Members

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var result = new PackableBase.Unpacker();
             
            try
            {
                // If this throws, the assignment never happens and the current leaf is kept.
                this.Leaf = WifiManagementResponseLeafAttribute.StaticUnpack(reader);
            }
            catch (Exception e)
            {
                // The exception is recorded against "Leaf" and not rethrown, so the caller sees it
                // only in the returned result.
                result.HandleException(e, "Leaf", reader.BaseStream);
            }


            return result.Result;
        }

        #endregion IUnpackable Members

        #region ICloneable Implementation
       
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion ICloneable Implementation

    } // end class BranchResponseWifiManagement
}
