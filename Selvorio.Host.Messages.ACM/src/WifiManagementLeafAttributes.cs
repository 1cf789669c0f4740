/*
 * Encodes and decodes the Wi-Fi management response leaf attribute: one byte holding a
 * WifiManagementLeaf value, followed by fields that depend on that value. The abstract base owns
 * the leaf byte: it packs that byte first and counts it in the length. Each subclass adds its own
 * fields in Pack, UnpackClassifiedFields and GetSpecificByteLength. StaticUnpack reads the leaf
 * byte, creates the subclass that matches it, or the Default subclass for any other value, and
 * lets that subclass read the rest. Descriptor classes repeat the leaf-to-subclass mapping and
 * reach each field through its public property, so setter rules and change events apply to them
 * too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Base for all leaf variants. Subclasses must keep the wire order: first the leaf byte written
    /// and read here, then their own fields. Equality at this level compares only Leaf.
    /// </summary>
    public abstract class WifiManagementResponseLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable,
    IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<WifiManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Backing store for Leaf. It starts as WifiOn until a subclass constructor or the setter
        /// replaces it.
        /// </summary>
        private WifiManagementLeaf leaf;

        public WifiManagementResponseLeafAttribute()
        {
            this.leaf = global::Selvorio.Host.Messages.ACM.WifiManagementLeaf.WifiOn;
        }

        public virtual WifiManagementLeaf Leaf
        {
            get { return this.leaf; }
            set
            {
                // The comparison reads through the virtual getter, so a subclass override decides
                // what the current value is. An unchanged value returns early and raises no
                // PropertyChanged event.
                if (value == this.Leaf)
                     return;
                leaf = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Every field packed in this file is a single byte, so the declared byte order does not
        /// change how any of them is encoded.
        /// </summary>
        protected override Utilities.Endianness GetEndianness()
        {
            return Utilities.Endianness.LittleEndian;
        }

        /// <summary>
        /// Compares only the leaf value. Subclasses override this to add their own fields and a
        /// type check.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttribute other)
        {
            if (other == null)
                return false;
            return this.Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Writes the leaf as one byte. Subclass overrides call this first, so the classifier
        /// always comes before their fields.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write((Byte)this.Leaf);
        }

        /// <summary>
        /// Reads the fields that follow the leaf byte into this instance. The returned result is
        /// merged by callers with the result of the leaf read.
        /// </summary>
        protected  abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);

        /// <summary>
        /// Fills an existing instance in place: the leaf byte first, then the subclass fields, with
        /// both results merged into one. It does not choose a type from the leaf. On a subclass
        /// with a fixed leaf, a different byte makes the Leaf setter throw inside the try of
        /// UnpackCommonFields, and that exception is handed to the unpacker under Leaf.
        /// </summary>
        public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            var result = this.UnpackCommonFields(ref reader);

            result.Append(this.UnpackClassifiedFields(reader));

            return result;
        }

        /// <summary>
        /// Reads one byte as the leaf. Any exception from the read or from the setter goes to the
        /// unpacker with the field name and stream instead of propagating, so the caller still gets
        /// a result.
        /// </summary>
        protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // The enum cast does not check the byte against the named leaf values, so any byte
                // from 0 to 255 is accepted here.
                this.Leaf = (WifiManagementLeaf)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "Leaf", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// Factory for decoding a stream. It reads the leaf byte, creates the matching subclass and
        /// has it read the remaining fields. Results from the leaf read and from the subclass read
        /// collect in one unpacker, and the finally block checks that result after the instance has
        /// been built.
        /// </summary>
        public static WifiManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
			// Fallback value if the leaf byte cannot be read. The dispatch below still runs with
			// it and selects the WifiOn subclass before the finally block checks the result.
			var local_Leaf = global::Selvorio.Host.Messages.ACM.WifiManagementLeaf.WifiOn;
			try
			{
				local_Leaf = (WifiManagementLeaf)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Leaf", reader.BaseStream);
			}

			// Each branch creates the subclass for one leaf and sets Leaf to the value that
			// subclass already holds, which a fixed-leaf subclass such as DisableAMPDU accepts
			// without change. It then appends that subclass's read result. Example: a byte equal
			// to DisableAMPDU creates WifiManagementResponseLeafAttributeDisableAMPDU, which then
			// reads one more byte as its return code.
			try
			{
				if(local_Leaf == WifiManagementLeaf.WifiOn)
				{
					var result = new WifiManagementResponseLeafAttributeWifiOn(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.WifiOff)
				{
					var result = new WifiManagementResponseLeafAttributeWifiOff(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.WifiJoin)
				{
					var result = new WifiManagementResponseLeafAttributeWifiJoin(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.WifiLeave)
				{
					var result = new WifiManagementResponseLeafAttributeWifiLeave(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetCountryCode)
				{
					var result = new WifiManagementResponseLeafAttributeSetCountryCode(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetCountryCode)
				{
					var result = new WifiManagementResponseLeafAttributeGetCountryCode(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.ScanWifiNetwork)
				{
					var result = new WifiManagementResponseLeafAttributeScanWifiNetwork(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetApInfo)
				{
					var result = new WifiManagementResponseLeafAttributeGetApInfo(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetStaStatus)
				{
					var result = new WifiManagementResponseLeafAttributeGetStaStatus(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetRoamingControl)
				{
					var result = new WifiManagementResponseLeafAttributeSetRoamingControl(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetRoamingControl)
				{
					var result = new WifiManagementResponseLeafAttributeGetRoamingControl(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetWifiBand)
				{
					var result = new WifiManagementResponseLeafAttributeSetWifiBand(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetWifiBand)
				{
					var result = new WifiManagementResponseLeafAttributeGetWifiBand(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetWifiSleepParam)
				{
					var result = new WifiManagementResponseLeafAttributeSetWifiSleepParam(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetWifiSleepParam)
				{
					var result = new WifiManagementResponseLeafAttributeGetWifiSleepParam(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetWifiMacAddress)
				{
					var result = new WifiManagementResponseLeafAttributeGetWifiMacAddress(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetupApMode)
				{
					var result = new WifiManagementResponseLeafAttributeSetupApMode(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetSoftApClients)
				{
					var result = new WifiManagementResponseLeafAttributeGetSoftApClients(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.WifiDown)
				{
					var result = new WifiManagementResponseLeafAttributeWifiDown(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetInterface)
				{
					var result = new WifiManagementResponseLeafAttributeGetInterface(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetEapMethodList)
				{
					var result = new WifiManagementResponseLeafAttributeGetEapMethodList(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetEapGeneralConfig)
				{
					var result = new WifiManagementResponseLeafAttributeSetEapGeneralConfig(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetEapCertification)
				{
					var result = new WifiManagementResponseLeafAttributeSetEapCertification(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.EapModAndExpCalculateResult)
				{
					var result = new WifiManagementResponseLeafAttributeEapModAndExpCalculateResult(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.HideSoftAp)
				{
					var result = new WifiManagementResponseLeafAttributeHideSoftAp(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.WifiJoinMesh)
				{
					var result = new WifiManagementResponseLeafAttributeWifiJoinMesh(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.EnableAMPDU)
				{
					var result = new WifiManagementResponseLeafAttributeEnableAMPDU(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.DisableAMPDU)
				{
					var result = new WifiManagementResponseLeafAttributeDisableAMPDU(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetSoftApSwitch)
				{
					var result = new WifiManagementResponseLeafAttributeSetSoftApSwitch(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.GetSoftApSwitch)
				{
					var result = new WifiManagementResponseLeafAttributeGetSoftApSwitch(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.Setsslcertification)
				{
					var result = new WifiManagementResponseLeafAttributeSetsslcertification(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				if(local_Leaf == WifiManagementLeaf.SetScanSpecifiedSsid)
				{
					var result = new WifiManagementResponseLeafAttributeSetScanSpecifiedSsid(); 
					result.Leaf = local_Leaf;
					unpacker.Result.Append(result.UnpackClassifiedFields(reader));
					return result;
				}
				// Any leaf value not matched above falls through to the Default subclass,
				// including byte values with no named member. Default keeps the byte as its Leaf
				// and reads nothing more, so any bytes after the leaf stay in the reader.
				var defaultResult = new WifiManagementResponseLeafAttributeDefault();
				defaultResult.Leaf = local_Leaf;
				unpacker.Result.Append(defaultResult.UnpackClassifiedFields(reader));
				return defaultResult;
            }
            finally
            {
                // Runs on every exit from the try, including each return above, after the chosen
                // instance has read its fields.
                unpacker.Result.ThrowExceptionIfError();
            }
        }


        /// <summary>
        /// Prints the leaf. Subclass overrides call this first and then print their own fields.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
        	PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Regular);
        }

		/// <summary>
		/// Size of the part owned by the base: one byte for Leaf.
		/// </summary>
		protected int GetCommonByteLength()
        {
			var length = 0;
			length += sizeof (byte); // Leaf
            return length;
        }

        /// <summary>
        /// Total packed size is 1 byte of leaf plus the subclass part. For DisableAMPDU that is 1 +
        /// 1 = 2 bytes; for Default it is 1 + 0 = 1.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Each subclass returns the byte count of the fields it writes after the leaf. It must
        /// match what its Pack writes and its UnpackClassifiedFields reads.
        /// </summary>
        protected abstract int GetSpecificByteLength();



        /// <summary>
        /// Each subclass returns a new instance of its own type with its fields copied.
        /// </summary>
        public abstract object Clone();
    }

    /// <summary>
    /// Metadata for the base structure: its names, its shared Leaf field and the list that ties
    /// each leaf value to the subclass that carries it.
    /// </summary>
    internal class _WifiManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<WifiManagementResponseLeafAttribute, WifiManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// Passes the type name, the display name and a Leaf field descriptor to the classified
        /// base.
        /// </summary>
        public _WifiManagementResponseLeafAttribute_Descriptor()
			: base("WifiManagementResponseLeafAttribute", "Wifi Management Response Leaf Attribute", "", null, new WifiManagementResponseLeafAttribute_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// Leaf is the one field every variant shares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
			return new IFieldDescriptor[] {
				new WifiManagementResponseLeafAttribute_LeafFieldDescriptor()
			};
        }

        /// <summary>
        /// Mirrors the dispatch in StaticUnpack. Default comes first with no leaf value, and every
        /// other entry pairs a subclass with its leaf. Adding a leaf variant means updating both
        /// this list and StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<WifiManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<WifiManagementLeaf>[] { new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeDefault)), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiOn), WifiManagementLeaf.WifiOn), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiOff), WifiManagementLeaf.WifiOff), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiJoin), WifiManagementLeaf.WifiJoin), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiLeave), WifiManagementLeaf.WifiLeave), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetCountryCode), WifiManagementLeaf.SetCountryCode), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetCountryCode), WifiManagementLeaf.GetCountryCode), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeScanWifiNetwork), WifiManagementLeaf.ScanWifiNetwork), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetApInfo), WifiManagementLeaf.GetApInfo), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetStaStatus), WifiManagementLeaf.GetStaStatus), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetRoamingControl), WifiManagementLeaf.SetRoamingControl), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetRoamingControl), WifiManagementLeaf.GetRoamingControl), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetWifiBand), WifiManagementLeaf.SetWifiBand), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetWifiBand), WifiManagementLeaf.GetWifiBand), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetWifiSleepParam), WifiManagementLeaf.SetWifiSleepParam), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetWifiSleepParam), WifiManagementLeaf.GetWifiSleepParam), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetWifiMacAddress), WifiManagementLeaf.GetWifiMacAddress), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetupApMode), WifiManagementLeaf.SetupApMode), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetSoftApClients), WifiManagementLeaf.GetSoftApClients), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiDown), WifiManagementLeaf.WifiDown), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetInterface), WifiManagementLeaf.GetInterface), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetEapMethodList), WifiManagementLeaf.GetEapMethodList), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetEapGeneralConfig), WifiManagementLeaf.SetEapGeneralConfig), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetEapCertification), WifiManagementLeaf.SetEapCertification), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeEapModAndExpCalculateResult), WifiManagementLeaf.EapModAndExpCalculateResult), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeHideSoftAp), WifiManagementLeaf.HideSoftAp), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeWifiJoinMesh), WifiManagementLeaf.WifiJoinMesh), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeEnableAMPDU), WifiManagementLeaf.EnableAMPDU), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeDisableAMPDU), WifiManagementLeaf.DisableAMPDU), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetSoftApSwitch), WifiManagementLeaf.SetSoftApSwitch), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeGetSoftApSwitch), WifiManagementLeaf.GetSoftApSwitch), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetsslcertification), WifiManagementLeaf.Setsslcertification), 
			new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementResponseLeafAttributeSetScanSpecifiedSsid), WifiManagementLeaf.SetScanSpecifiedSsid) 
			};
        }

        /// <summary>
        /// Explicit interface form that returns the same list as GetSubStructures.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }

    /// <summary>
    /// Reads and writes Leaf through the property. Setting a different value on a subclass with a
    /// fixed leaf therefore throws, and a real change raises PropertyChanged.
    /// </summary>
    internal class WifiManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<WifiManagementLeaf, WifiManagementResponseLeafAttribute>
    {
        public WifiManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override WifiManagementLeaf GetValue(WifiManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(WifiManagementResponseLeafAttribute parent, WifiManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }

    /// <summary>
    /// Fallback variant for leaf values without a dedicated subclass. It has no fields of its own
    /// and does not override Leaf, so unlike the fixed-leaf variants it can hold any leaf value.
    /// </summary>
    public class WifiManagementResponseLeafAttributeDefault : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeDefault>, IHasByteLength
    {

        public WifiManagementResponseLeafAttributeDefault()
        {
            // Starts as WifiOn, the same as the base default. StaticUnpack overwrites it with the
            // byte it read.
            base.Leaf = global::Selvorio.Host.Messages.ACM.WifiManagementLeaf.WifiOn;
        }

        public virtual bool Equals(WifiManagementResponseLeafAttributeDefault other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Matches only when other is this type or derives from it. Otherwise the result is false
        /// even if the leaf values agree.
        /// </summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            if (other != null
                && typeof(WifiManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType())) 
                return this.Equals((WifiManagementResponseLeafAttributeDefault)other);
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Copies Leaf because this variant's constructor does not fix the leaf.
        /// </summary>
        public WifiManagementResponseLeafAttributeDefault CloneSpecific()
        {
            var clone = new WifiManagementResponseLeafAttributeDefault();
            clone.Leaf = this.Leaf;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
			var length = 0;
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// No fields follow the leaf here, so nothing is read and the new unpacker's result is
        /// returned unchanged.
        /// </summary>
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Metadata for the Default variant. It lists no fields beyond the shared leaf.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeDefault>
    {
        public _WifiManagementResponseLeafAttributeDefault_Descriptor()
			: base("WifiManagementResponseLeafAttributeDefault", "Wifi Management Response Leaf Attribute Default", "", null) 
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
        	return new IFieldDescriptor[] {
        	};
        }
    }

    /// <summary>
    /// Response to the DisableAMPDU leaf: the leaf byte followed by a one-byte AcmReturnCode.
    /// </summary>
    public class WifiManagementResponseLeafAttributeDisableAMPDU : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeDisableAMPDU>, IHasByteLength
    {
        /// <summary>
        /// Backing store for ReturnCode. It holds Success until it is set or read from a stream.
        /// </summary>
        private AcmReturnCode returnCode;

        public WifiManagementResponseLeafAttributeDisableAMPDU()
        {
            this.returnCode = global::Selvorio.Host.Messages.ACM.AcmReturnCode.Success;
            // Calls the base setter directly, because this class's own Leaf setter never stores a
            // value. The base field starts as WifiOn, so this assignment changes it and calls
            // OnPropertyChanged once.
            base.Leaf = global::Selvorio.Host.Messages.ACM.WifiManagementLeaf.DisableAMPDU;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so Leaf is fixed before the return code is set
        /// through the property.
        /// </summary>
        public WifiManagementResponseLeafAttributeDisableAMPDU(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return this.returnCode; }
            set
            {
                // Unchanged values return early, so PropertyChanged fires only on a real change.
                if (value == this.ReturnCode)
                     return;
                returnCode = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }


		/// <summary>
		/// Locks the leaf to DisableAMPDU. Setting that same value does nothing and any other value
		/// throws. StaticUnpack and the Leaf field descriptor can therefore assign DisableAMPDU and
		/// nothing else.
		/// </summary>
		public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != global::Selvorio.Host.Messages.ACM.WifiManagementLeaf.DisableAMPDU)
                {
                    throw new MetaStructureFrameworkOperationException(
                        "Classifier value cannot be changed from DisableAMPDU");
                }
            }
        }

        public virtual bool Equals(WifiManagementResponseLeafAttributeDisableAMPDU other)
        {
            if (other == null)
                return false;
            // Equal only when the leaf, checked by the base, and the return code both match.
            return (base.Equals(other)
                    && this.ReturnCode.Equals(other.ReturnCode));
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            if (other != null
                && typeof(WifiManagementResponseLeafAttributeDisableAMPDU).IsAssignableFrom(other.GetType())) 
                return this.Equals((WifiManagementResponseLeafAttributeDisableAMPDU)other);
            return false;
        }

        /// <summary>
        /// Wire layout is the leaf byte and then the return code byte. GetSpecificByteLength and
        /// UnpackClassifiedFields follow the same layout.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            // Written as a single byte, the size that GetSpecificByteLength counts.
            writer.Write((Byte)this.ReturnCode);
        }

        public WifiManagementResponseLeafAttributeDisableAMPDU CloneSpecific()
        {
            // Leaf is not copied because the constructor already fixes it to DisableAMPDU.
            var clone = new WifiManagementResponseLeafAttributeDisableAMPDU();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
			var length = 0;
			length += sizeof (byte); // ReturnCode
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        	PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Regular);
        }

        /// <summary>
        /// Reads the byte after the leaf as the return code. If ReadByte throws, the exception goes
        /// to the unpacker under ReturnCode and the property keeps its previous value.
        /// </summary>
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

			try
            {
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Metadata for the DisableAMPDU variant, listing ReturnCode as its one field.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeDisableAMPDU_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeDisableAMPDU>
    {
        public _WifiManagementResponseLeafAttributeDisableAMPDU_Descriptor()
			: base("WifiManagementResponseLeafAttributeDisableAMPDU", "Wifi Management Response Leaf Attribute Wifi disable AMPDU", "", null) 
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
        	return new IFieldDescriptor[] {
        		new WifiManagementResponseLeafAttributeDisableAMPDU_ReturnCodeFieldDescriptor()
        	};
        }
    }

    /// <summary>
    /// Routes get and set through the ReturnCode property, so writes made through the descriptor
    /// raise PropertyChanged when the value changes.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeDisableAMPDU_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeDisableAMPDU>
    {
        public WifiManagementResponseLeafAttributeDisableAMPDU_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeDisableAMPDU parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeDisableAMPDU parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
