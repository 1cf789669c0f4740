/*
 * Represents the reply body for the GetSoftApClients leaf: a list of MAC addresses, written as a
 * one-byte count followed by each address in list order. The default constructor creates the list
 * and fixes the leaf classifier. After that, the overridden Leaf property refuses any other leaf,
 * so an instance always reports this one. Pack, GetSpecificByteLength and UnpackClassifiedFields
 * must agree on the same layout: the count byte, then the addresses. The descriptor classes at the
 * end expose ClientCount and Clients to the metadata framework in that same order, with
 * ClientCount read-only because it is derived from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    #region WifiManagementResponseLeafAttributeGetSoftApClients

    public class WifiManagementResponseLeafAttributeGetSoftApClients : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetSoftApClients>, IHasByteLength
    {
        // Constructors
        public WifiManagementResponseLeafAttributeGetSoftApClients()
        {
            // The list is created here so Clients is never null, and the setter keeps that true
            // later by rejecting null.
            clients = new BoundedList<MacAddress>();
            // Assigns through base.Leaf because the overriding setter below only validates and
            // never stores, so this line is the only place the classifier is recorded.
            base.Leaf = WifiManagementLeaf.GetSoftApClients;
        }

        /// <summary>
        /// Chains to the default constructor first, so the list exists and the leaf is set before
        /// the addresses are appended.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetSoftApClients(IEnumerable<MacAddress> clients) : this()
        {
            Clients.AddRange(clients);
        }

        public WifiManagementResponseLeafAttributeGetSoftApClients(params MacAddress[] clients) : this()
        {
            Clients.AddRange(clients);
        }

        // Properties
        public byte ClientCount { get { return (byte)Clients.Count; } }

        /// <summary>
        /// Replacing the list raises PropertyChanged for "Clients". Adding or removing items on the
        /// existing list goes through the list itself and raises nothing here.
        /// </summary>
        public IList<MacAddress> Clients
        {
            get { return clients; }
            set
            {
                // This is a reference comparison, so assigning the same list object does nothing
                // and raises no event. Because the field is never null, a null value passes this
                // test and reaches the throw on the next line.
                if (value == Clients) return;
                if (value == null) throw new ArgumentNullException();
                clients = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clients"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Setting the current leaf again is accepted silently and stores nothing. Any
                // other leaf throws, which keeps the type and its classifier in step.
                if( value != WifiManagementLeaf.GetSoftApClients)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSoftApClients");
                }
            }
        }

        // Operations

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetSoftApClients.</summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetSoftApClients other)
        {
            if ((object)other == null) return false;
            // Base content is compared first, then the lists element by element in order. The same
            // addresses in a different order are therefore not equal, while two empty lists
            // compare equal.
            if (!base.Equals(other)) return false;
            if (!Clients.SequenceEqual(other.Clients)) return false;
            return true;
        }

        /// <summary>Compares two WifiManagementResponseLeafAttributeGetSoftApClients.</summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Accepts other only when its runtime type is this class or derives from it, then
            // defers to the typed overload. Null or any other leaf kind gives false.
            if ((object)other != null && typeof(WifiManagementResponseLeafAttributeGetSoftApClients).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementResponseLeafAttributeGetSoftApClients)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base content is written before this leaf's fields, and UnpackClassifiedFields reads
            // the fields back in the same order.
            base.Pack(writer);
            // The count is a single byte, taken from ClientCount, which casts Clients.Count to
            // byte.
            writer.Write(ClientCount);
            for (int i = 0; i < Clients.Count; i++)
            {
                // Each address writes itself, and GetSpecificByteLength counts six bytes per
                // address.
                Clients[i].Pack(writer);
            }
        }
            
        /// <summary>Clone a WifiManagementResponseLeafAttributeGetSoftApClients.</summary>
        public WifiManagementResponseLeafAttributeGetSoftApClients CloneSpecific()
        {
            WifiManagementResponseLeafAttributeGetSoftApClients value = new WifiManagementResponseLeafAttributeGetSoftApClients();

            // Assigned through the Clients setter, so the clone raises PropertyChanged for its new
            // list. The clone's classifier comes from the default constructor.
            value.Clients = Clients.Clone();
            return value;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1; // ClientCount
            // For example, three clients give 1 + 6 × 3 = 19 bytes, and an empty list gives 1.
            length += 6 * Clients.Count; // Clients
            return length;
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }


        /// <summary>Pretty print a WifiManagementResponseLeafAttributeGetSoftApClients.</summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Client Count", (object)ClientCount, builder, indent, FieldDisplayMode.Value);
            PrintField("Clients", (object)Clients, builder, indent, FieldDisplayMode.Value);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            byte _clientCount = 0;
            // If reading the count fails, the exception is recorded under "ClientCount" and
            // _clientCount stays 0, so the loop below reads no addresses.
            try {  _clientCount = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "ClientCount", reader.BaseStream); }
            // The existing list is cleared and refilled in place rather than replaced, so no
            // Clients change event fires. An exception part-way leaves the addresses read so far
            // in the list and is recorded under "Clients".
            try { Clients.Clear();  while (Clients.Count < _clientCount) {  MacAddress _item = new MacAddress();  _item.Unpack(reader); Clients.Add(_item); } }
            catch (Exception ex) { unpacker.HandleException(ex, "Clients", reader.BaseStream); }

            // Carries any errors that HandleException recorded for either field.
            return unpacker.Result;
        }

        // Operation overriden from PackableBase
        public override object Clone() { return this.CloneSpecific(); }

        // Fields

        private IList<MacAddress> clients;
    }

    #region Structure Metadata

    internal class _WifiManagementResponseLeafAttributeGetSoftApClients_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetSoftApClients>
    {
        public _WifiManagementResponseLeafAttributeGetSoftApClients_Descriptor()
            : base("WifiManagementResponseLeafAttributeGetSoftApClients", "Wifi Management Response Leaf Attribute Get Soft Ap Clients", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field order matches the wire order: the count, then the list.
            return new IFieldDescriptor[]
            {
                new WifiManagementResponseLeafAttributeGetSoftApClients_ClientCountFieldDescriptor(),
                new WifiManagementResponseLeafAttributeGetSoftApClients_ClientsFieldDescriptor(),
            };
        }
    }

    internal class WifiManagementResponseLeafAttributeGetSoftApClients_ClientCountFieldDescriptor : FieldDescriptor<byte, WifiManagementResponseLeafAttributeGetSoftApClients>
    {
        public WifiManagementResponseLeafAttributeGetSoftApClients_ClientCountFieldDescriptor() : base("ClientCount", "Client Count", "") { }
        /// <summary>
        /// The count cannot be set directly because it always follows the list's length.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(WifiManagementResponseLeafAttributeGetSoftApClients parent) { return parent.ClientCount; }
    }
    
    internal class WifiManagementResponseLeafAttributeGetSoftApClients_ClientsFieldDescriptor : FieldDescriptor<IList<MacAddress>, WifiManagementResponseLeafAttributeGetSoftApClients>
    {
        public WifiManagementResponseLeafAttributeGetSoftApClients_ClientsFieldDescriptor() : base("Clients", "Clients", "") { }
        /// <summary>
        /// Links the list field to a ClientCount descriptor as its length field.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<MacAddress>(null, null, new WifiManagementResponseLeafAttributeGetSoftApClients_ClientCountFieldDescriptor(), null); }
        public override IList<MacAddress> GetValue(WifiManagementResponseLeafAttributeGetSoftApClients parent) { return parent.Clients; }
        /// <summary>
        /// Goes through the Clients setter, so null is rejected and a real change raises
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(WifiManagementResponseLeafAttributeGetSoftApClients parent, IList<MacAddress> value) { parent.Clients = value; }
    }
    #endregion

    #endregion
}
