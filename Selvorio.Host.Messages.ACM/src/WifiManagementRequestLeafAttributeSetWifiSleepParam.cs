/*
 * Models the SetWifiSleepParam leaf of a Wi-Fi management request. The leaf carries a UInt16
 * return-to-sleep delay and a Byte listen interval, which follow the base attribute's bytes. Pack
 * writes the base and then both fields, and UnpackClassifiedFields reads them back in the same
 * order, so these two methods and GetSpecificByteLength must change together. Property setters
 * raise PropertyChanged only when the value actually changes. The descriptor classes at the end
 * read and write both fields through those same setters, so framework-driven edits behave like
 * direct ones.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeSetWifiSleepParam : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetWifiSleepParam>, IHasByteLength
    {
        private UInt16 returnToSleepDelay;

        private Byte listenInterval;

        /// <summary>
        /// Assigns base.Leaf directly because the Leaf override below only validates and never
        /// stores. This is the one place where the fixed leaf code is set.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetWifiSleepParam()
        {
            returnToSleepDelay = 0;
            listenInterval = 0;
            base.Leaf = WifiManagementLeaf.SetWifiSleepParam;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the leaf code and zeroed fields exist.
        /// It then assigns through the properties, so a non-zero argument such as a delay of 100
        /// raises PropertyChanged, while a zero argument is silent because both fields already
        /// start at 0.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetWifiSleepParam(
            UInt16 returnToSleepDelay,
            Byte listenInterval)
            : this()
        {
            ReturnToSleepDelay = returnToSleepDelay;
            ListenInterval = listenInterval;
        }

        public UInt16 ReturnToSleepDelay
        {
            get { return returnToSleepDelay; }
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing when nothing
                // changed, for example when 0 is set on a fresh instance.
                if (value == ReturnToSleepDelay) return;
                returnToSleepDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnToSleepDelay"));
            }
        }

        public Byte ListenInterval
        {
            get { return listenInterval; }
            set
            {
                if (value == ListenInterval) return;
                listenInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ListenInterval"));
            }
        }

        /// <summary>
        /// Specific Leaf Code of this Attribute.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // Nothing is stored here. Passing SetWifiSleepParam is a no-op and any other leaf
            // throws, so the code set in the constructor stays fixed for the object's life.
            set
            {
                // Allow only same value since Classifier must be Fixed Value in this class.
                if (value != WifiManagementLeaf.SetWifiSleepParam)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetWifiSleepParam");
            }
        }

        public virtual bool Equals(WifiManagementRequestLeafAttributeSetWifiSleepParam other)
        {
            if (ReferenceEquals(other, null)) return false;
            return
                base.Equals(other) &&
                ReturnToSleepDelay.Equals(other.ReturnToSleepDelay) &&
                ListenInterval.Equals(other.ListenInterval);
        }

        /// <summary>
        /// Accepts any attribute whose runtime type is this class or derives from it, then defers
        /// to the typed overload. Null or any other leaf type gives false.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other)
        {
            if ((other != null) &&
                (typeof(WifiManagementRequestLeafAttributeSetWifiSleepParam)).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementRequestLeafAttributeSetWifiSleepParam)other);
            return false;
        }

        /// <summary>
        /// Wire order is the base bytes, then ReturnToSleepDelay as two bytes, then ListenInterval
        /// as one. The byte order of the UInt16 is left to the supplied writer.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(ReturnToSleepDelay);
            writer.Write(ListenInterval);
        }

        public WifiManagementRequestLeafAttributeSetWifiSleepParam CloneSpecific()
        {
            WifiManagementRequestLeafAttributeSetWifiSleepParam newObj = new WifiManagementRequestLeafAttributeSetWifiSleepParam();
            newObj.ReturnToSleepDelay = ReturnToSleepDelay;
            newObj.ListenInterval = ListenInterval;
            return newObj;
        }

        /// <summary>
        /// 2 bytes for the UInt16 plus 1 for the Byte that Pack writes after the base, giving 3.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 3;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return To Sleep Delay", ReturnToSleepDelay, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Listen Interval", ListenInterval, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Each read sits in its own try, so a failure is handed to the unpacker tagged with that
        /// field's name and the stream. Values go through the setters and so raise PropertyChanged
        /// when they differ.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // order of read must match order of fields above

            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try { ReturnToSleepDelay = reader.ReadUInt16(); }
            catch (Exception ex) { unpacker.HandleException(ex, "ReturnToSleepDelay", reader.BaseStream); }
            try { ListenInterval = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "ListenInterval", reader.BaseStream); }
            return unpacker.Result;
        }

        /// <summary>
        /// Returns the instance built by CloneSpecific, a default object with both value fields
        /// assigned from this one.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the structure's name and display name with the framework and lists the field
    /// descriptors in the same order that Pack writes the fields.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetWifiSleepParam_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeSetWifiSleepParam>
    {
        public _WifiManagementRequestLeafAttributeSetWifiSleepParam_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetWifiSleepParam", "Wifi Management Request Leaf Attribute Set Wifi Sleep Param", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
       new WifiManagementRequestLeafAttributeSetWifiSleepParam_ReturnToSleepDelayFieldDescriptor(),
       new WifiManagementRequestLeafAttributeSetWifiSleepParam_ListenIntervalFieldDescriptor()
      };
        }
    }

    internal class WifiManagementRequestLeafAttributeSetWifiSleepParam_ReturnToSleepDelayFieldDescriptor : FieldDescriptor<UInt16, WifiManagementRequestLeafAttributeSetWifiSleepParam>
    {
        public WifiManagementRequestLeafAttributeSetWifiSleepParam_ReturnToSleepDelayFieldDescriptor()
            : base("ReturnToSleepDelay", "Return To Sleep Delay", "")
        {
        }

        public override UInt16 GetValue(WifiManagementRequestLeafAttributeSetWifiSleepParam parent)
        {
            return parent.ReturnToSleepDelay;
        }

        /// <summary>
        /// Goes through the property, so the equality short-circuit and change notification apply
        /// to descriptor-driven edits as well.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetWifiSleepParam parent, UInt16 value)
        {
            parent.ReturnToSleepDelay = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetWifiSleepParam_ListenIntervalFieldDescriptor : FieldDescriptor<Byte, WifiManagementRequestLeafAttributeSetWifiSleepParam>
    {
        public WifiManagementRequestLeafAttributeSetWifiSleepParam_ListenIntervalFieldDescriptor()
            : base("ListenInterval", "Listen Interval", "")
        {
        }

        public override Byte GetValue(WifiManagementRequestLeafAttributeSetWifiSleepParam parent)
        {
            return parent.ListenInterval;
        }

        /// <summary>
        /// Like the delay descriptor, this assigns through the property, so an equal value raises
        /// no event.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetWifiSleepParam parent, Byte value)
        {
            parent.ListenInterval = value;
        }
    }
}
