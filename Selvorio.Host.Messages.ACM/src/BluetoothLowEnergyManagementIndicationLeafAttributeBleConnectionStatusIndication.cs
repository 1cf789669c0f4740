/*
 * Models a connection status indication leaf with two fields, an address and a status, and raises
 * a property change event whenever either field actually changes. The constructor fixes the leaf
 * classifier, and the Leaf override then refuses any other value. Pack writes the base fields,
 * then the address, then one status byte, and UnpackClassifiedFields reads the two fields back in
 * that same order. Read failures are gathered per field in an Unpacker instead of stopping the
 * read. The descriptor classes let the framework get and set each field by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication : BluetoothLowEnergyManagementIndicationLeafAttribute, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication>, IHasByteLength
    {
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication () {
			address = new MacAddress() ;
			connectionStatus = BleConnectionStatus.Disconnected ;
			
			// Goes through base.Leaf so the classifier is stored once here; later writes through
			// the Leaf override can only repeat this value.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleConnectionStatusIndication ;
		}
		
		/// <summary>
		/// Chains to this() so the defaults and the classifier are in place first; the setters then
		/// raise events only for values that differ from those defaults.
		/// </summary>
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication (MacAddress address, BleConnectionStatus connectionStatus) : this() {
			Address = address ;
			ConnectionStatus = connectionStatus ;
		}
		
		private MacAddress address ;
		public MacAddress Address
		{
			get { return this.address ; }
			set {
				// An equal value is ignored so no change event fires; only a differing value
				// reaches the null check and assignment.
				if (value == this.Address) {
					
				}
				else if (value == null) {
					throw new ArgumentNullException();
				}
				else {
					this.address = value ;
					this.OnPropertyChanged (new PropertyChangedEventArgs ("Address")) ;
				}
			}
		}
		
		private BleConnectionStatus connectionStatus ;
		public BleConnectionStatus ConnectionStatus
		{
			get { return this.connectionStatus ; }
			set {
				if (value == this.ConnectionStatus) {
					
				}
				else {
					this.connectionStatus = value ;
					this.OnPropertyChanged (new PropertyChangedEventArgs ("ConnectionStatus")) ;
				}
			}
		}
		
		public override BluetoothLowEnergyManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set {
				// Setting the same classifier again is accepted and stores nothing; any other
				// value throws.
				if (value != BluetoothLowEnergyManagementLeaf.BleConnectionStatusIndication) {
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from BleConnectionStatusIndication");
				}
			}
		}
		
		/// <summary>
		/// Two instances are equal only if the base fields, the address and the status all match.
		/// </summary>
		public virtual bool Equals (BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication other)
		{
			if (other == null) {
				return false ;
			}

			return 
				(base.Equals (other) &&
				this.Address.Equals (other.Address) &&
				this.ConnectionStatus.Equals (other.ConnectionStatus));
		}
		
		public override bool Equals (BluetoothLowEnergyManagementIndicationLeafAttribute other)
		{
			// IsAssignableFrom accepts this type and any subclass; null or any other leaf
			// attribute type gives false.
			if (other != null && typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication).IsAssignableFrom(other.GetType())) {
				return this.Equals ((BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication)other) ;
			}
			else {
				return false ;
			}
		}
		
		/// <summary>
		/// Now needs to pack itself as well.
		/// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields go first, then the address, then the status, the same order
            // UnpackClassifiedFields reads them in.
            base.Pack(writer);

			this.Address.Pack (writer) ;
			
			// The status goes out as a single byte, the one byte that GetSpecificByteLength counts
			// and unpacking reads.
			writer.Write ((Byte)(this.ConnectionStatus)) ;
		}
		
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication CloneSpecific ()
		{
			var clone = new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication ();
			
			// The clone receives Address.Clone() rather than this instance's address reference.
			clone.Address = this.Address.Clone() ;
			clone.ConnectionStatus = this.ConnectionStatus ;

			return clone ;
		}
		
		protected override int GetSpecificByteLength ()
		{
			// This gives 7 bytes in total: 6 plus 1 for the status byte that Pack writes.
			return (6 + sizeof (Byte)) ;
		}
		
		/// <summary>
		/// The explicit interface member just forwards to the inherited GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength ()
		{
			return this.GetByteLength () ;
		}
		
		public override void WriteDescription (StringBuilder builder, string indent)
		{
            base.WriteDescription (builder, indent);
			PrintField("Address", this.Address, builder, indent);
			PrintField("Connection Status", this.ConnectionStatus, builder, indent);
		}
		
		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields (Utilities.IEndianBinaryReader reader)
		{
			var unpacker = new Unpacker () ;
			
			try {
				// The address is filled in place on the existing object, so unlike
				// ConnectionStatus it raises no property change event here.
				this.Address.Unpack(reader);  // always trust on your own object
			}
			catch (Exception e) {
				// The failure is recorded with the field name and stream, and reading goes on to
				// the next field.
				unpacker.HandleException (e, "Address", reader.BaseStream) ;
			}
			
			try {
				// The cast does not check the byte against the enum's named values, so any value
				// from 0 to 255 is stored.
				this.ConnectionStatus = (BleConnectionStatus)reader.ReadByte();
			}
			catch (Exception e) {
				unpacker.HandleException (e, "ConnectionStatus", reader.BaseStream) ;
			}
			
			// The result reflects every failure the unpacker recorded above.
			return unpacker.Result ;
		}
		
		public override Object Clone ()
		{
			return this.CloneSpecific () ;
		}
		
		
    }
	
	
	
	internal class _BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_Descriptor : StructureDescriptor <BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication>
	{
		/// <summary>
		/// Supplies the structure's name and display name to the base descriptor.
		/// </summary>
		public _BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_Descriptor () : base ("BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication", "Bluetooth Low Energy Management Indication Leaf Attribute Ble Connection Status Indication","", null) {
		}
		/// <summary>
		/// Lists the field descriptors in the same order that Pack writes the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			return
				new IFieldDescriptor[] {
					new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_AddressFieldDescriptor(),
					new BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_ConnectionStatusFieldDescriptor()
				} ;			
		}
	}
	
	/// <summary>
	/// Reads and writes Address through the property, so its null check and change event still
	/// apply.
	/// </summary>
	internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_AddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication>
	{
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_AddressFieldDescriptor () : base ("Address", "Address", "")
		{
		}
		
		public override MacAddress GetValue (BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication parent)
		{
			return parent.Address;
		}
		
		public override void SetValue (BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication parent, MacAddress value)
		{
			parent.Address = value ;
		}
	}

	/// <summary>
	/// Reads and writes ConnectionStatus through the property, so a change event fires only on a
	/// real change.
	/// </summary>
	internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_ConnectionStatusFieldDescriptor : FieldDescriptor<BleConnectionStatus, BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication>
	{
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication_ConnectionStatusFieldDescriptor () : base ("ConnectionStatus", "Connection Status", "")
		{
		}
		
		public override BleConnectionStatus GetValue (BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication parent)
		{
			return parent.ConnectionStatus;
		}
		
		public override void SetValue (BluetoothLowEnergyManagementIndicationLeafAttributeBleConnectionStatusIndication parent, BleConnectionStatus value)
		{
			parent.ConnectionStatus = value ;
		}
	}
}
