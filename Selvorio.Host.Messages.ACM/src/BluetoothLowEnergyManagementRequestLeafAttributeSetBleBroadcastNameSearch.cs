using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Utilities;
using Selvorio.MetaStructure.Framework;


using Selvorio.Host.Messages.ACM;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Implements the Set BLE Broadcast Name Search BluetoothLowEnergyManagementRequestLeaf structure.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch: BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>, IHasByteLength
    {
		#region Static Fields
		#endregion	



        /// <summary>
        /// Packed layout is four entries, each an Id byte followed by 32 Ssid bytes: 4 × (1 + 32) =
        /// 132 bytes.
        /// </summary>
        private byte ble1Id;
        private IList<byte> ble1Ssid;
        private byte ble2Id;
        private IList<byte> ble2Ssid;
        private byte ble3Id;
        private IList<byte> ble3Ssid;
        private byte ble4Id;
        private IList<byte> ble4Ssid;

        #region Default Constructor
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch()
        {
            
            this.ble1Id = default(byte);
            // Pack and Unpack both loop over Count, so this list's Count sets how many Ssid bytes
            // are written and read.
            this.ble1Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
            this.ble2Id = default(byte);
            this.ble2Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
            this.ble3Id = default(byte);
            this.ble3Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
            this.ble4Id = default(byte);
            this.ble4Ssid = new BoundedList<byte>(typeof(byte), 32, 32);

            // Goes to the base setter; the overriding Leaf setter only checks the value and throws
            // for anything but SetBleBroadcastNameSearch.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch;
        }
           

        #endregion  // Default Constructors



        #region Public Constructor With Ble1Id Ble1Ssid Ble2Id Ble2Ssid Ble3Id Ble3Ssid Ble4Id Ble4Ssid
        /// <summary>
        /// Public constructor with ble1Id, ble1Ssid, ble2Id, ble2Ssid, ble3Id, ble3Ssid, ble4Id, ble4Ssid
        /// </summary>
        /// <param name="ble1Id">Ble1 Id.</param>
		/// <param name="ble1Ssid">Ble1 Ssid.
		/// The ble1Ssid collection is bound to contain items of type byte.
		/// The ble1Ssid collection has a fixed size of 32</param>
		/// <param name="ble2Id">Ble2 Id.</param>
		/// <param name="ble2Ssid">Ble2 Ssid.
		/// The ble2Ssid collection is bound to contain items of type byte.
		/// The ble2Ssid collection has a fixed size of 32</param>
		/// <param name="ble3Id">Ble3 Id.</param>
		/// <param name="ble3Ssid">Ble3 Ssid.
		/// The ble3Ssid collection is bound to contain items of type byte.
		/// The ble3Ssid collection has a fixed size of 32</param>
		/// <param name="ble4Id">Ble4 Id.</param>
		/// <param name="ble4Ssid">Ble4 Ssid.
		/// The ble4Ssid collection is bound to contain items of type byte.
		/// The ble4Ssid collection has a fixed size of 32</param>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch(byte ble1Id, IEnumerable<byte> ble1Ssid, byte ble2Id, IEnumerable<byte> ble2Ssid, byte ble3Id, IEnumerable<byte> ble3Ssid, byte ble4Id, IEnumerable<byte> ble4Ssid) : this()
		{
			//Default Constructor Called At This Point      
             
			this.Ble1Id = ble1Id;
			// The Ssid lists are passed to SetEntries rather than assigned, so the Ssid setters'
			// count check and PropertyChanged do not run here.
			Utilities.ListOps.SetEntries(this.Ble1Ssid, ble1Ssid);
			this.Ble2Id = ble2Id;
			Utilities.ListOps.SetEntries(this.Ble2Ssid, ble2Ssid);
			this.Ble3Id = ble3Id;
			Utilities.ListOps.SetEntries(this.Ble3Ssid, ble3Ssid);
			this.Ble4Id = ble4Id;
			Utilities.ListOps.SetEntries(this.Ble4Ssid, ble4Ssid);
			
		}
        #endregion
        #region Properties

        /// <summary>
        /// Access the Ble1 Id.
        /// </summary>
        public byte Ble1Id
        {
            get { return ble1Id; }
            set
            {
                // PropertyChanged fires only on an actual change; the other Id setters follow the
                // same rule.
                if (value == this.Ble1Id) return;
                this.ble1Id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Id"));
            }
        }
        /// <summary>
		/// Access the Ble1 Ssid.
		/// The collection is bound to contain items of type byte.
		/// The collection has a fixed size of 32
		/// </summary>
		public IList<byte> Ble1Ssid
        {
            get { return ble1Ssid; }
            set
            {
                // Assigning the same instance does nothing, null throws, and any count other than
                // 32 throws; Ble2Ssid to Ble4Ssid follow the same rules.
                if (object.ReferenceEquals(value, this.Ble1Ssid)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.Count != 32)
                {
                    throw new ArgumentException("List count must be fixed size of " + 32);
                }
                // The caller's list is stored by reference, so later edits to that list change
                // this message without raising PropertyChanged.
                ble1Ssid = value;
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Ssid"));
            }
        }
        /// <summary>
        /// Access the Ble2 Id.
        /// </summary>
        public byte Ble2Id
        {
            get { return ble2Id; }
            set
            {
                if (value == this.Ble2Id) return;
                this.ble2Id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Id"));
            }
        }
        /// <summary>
		/// Access the Ble2 Ssid.
		/// The collection is bound to contain items of type byte.
		/// The collection has a fixed size of 32
		/// </summary>
		public IList<byte> Ble2Ssid
        {
            get { return ble2Ssid; }
            set
            {
                if (object.ReferenceEquals(value, this.Ble2Ssid)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.Count != 32)
                {
                    throw new ArgumentException("List count must be fixed size of " + 32);
                }
                ble2Ssid = value;
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Ssid"));
            }
        }
        /// <summary>
        /// Access the Ble3 Id.
        /// </summary>
        public byte Ble3Id
        {
            get { return ble3Id; }
            set
            {
                if (value == this.Ble3Id) return;
                this.ble3Id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Id"));
            }
        }
        /// <summary>
		/// Access the Ble3 Ssid.
		/// The collection is bound to contain items of type byte.
		/// The collection has a fixed size of 32
		/// </summary>
		public IList<byte> Ble3Ssid
        {
            get { return ble3Ssid; }
            set
            {
                if (object.ReferenceEquals(value, this.Ble3Ssid)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.Count != 32)
                {
                    throw new ArgumentException("List count must be fixed size of " + 32);
                }
                ble3Ssid = value;
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Ssid"));
            }
        }
        /// <summary>
        /// Access the Ble4 Id.
        /// </summary>
        public byte Ble4Id
        {
            get { return ble4Id; }
            set
            {
                if (value == this.Ble4Id) return;
                this.ble4Id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Id"));
            }
        }
        /// <summary>
		/// Access the Ble4 Ssid.
		/// The collection is bound to contain items of type byte.
		/// The collection has a fixed size of 32
		/// </summary>
		public IList<byte> Ble4Ssid
        {
            get { return ble4Ssid; }
            set
            {
                if (object.ReferenceEquals(value, this.Ble4Ssid)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.Count != 32)
                {
                    throw new ArgumentException("List count must be fixed size of " + 32);
                }
                ble4Ssid = value;
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Ssid"));
            }
        }
        #endregion




        #region Classifier Properties
        
        /// <summary>
        /// BluetoothLowEnergyManagementLeaf::Leaf property.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf 
        {
            get 
			{
                return base.Leaf;
            }
            set 
            {
                // The setter only rejects other classifiers and never stores the value; the getter
                // returns whatever the base class holds.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleBroadcastNameSearch");
                }
            }
        }
        #endregion
        
        #region IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch> Members

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch other)
        {
			if (other == null) return false;
            // SequenceEqual compares Ssid lists element by element, so two messages holding
            // separate lists with the same bytes are equal.
            return
                base.Equals(other) &&
                Ble1Id.Equals(other.Ble1Id) && Ble1Ssid.SequenceEqual(other.Ble1Ssid) &&
                Ble2Id.Equals(other.Ble2Id) && Ble2Ssid.SequenceEqual(other.Ble2Ssid) &&
                Ble3Id.Equals(other.Ble3Id) && Ble3Ssid.SequenceEqual(other.Ble3Ssid) &&
                Ble4Id.Equals(other.Ble4Id) && Ble4Ssid.SequenceEqual(other.Ble4Ssid)
                ;
        }

        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom accepts this type and its subclasses; any other leaf attribute
            // compares unequal instead of failing on the cast.
            if (other != null
                && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch)other);
            }
            
            return false;
        }
        #endregion





        public override void Pack(IEndianBinaryWriter writer)
        {
            // Order is the base fields, then for each entry its Id and then its Ssid bytes;
            // UnpackClassifiedFields reads in exactly this order.
            base.Pack(writer);
            writer.Write(this.Ble1Id);
									

				// Writes one byte per element, so a list whose Count is not 32 would no longer
				// match the 132 bytes from GetSpecificByteLength.
				for (var i0 = 0; i0 < Ble1Ssid.Count; i0++)
			{
			    writer.Write(this.Ble1Ssid[i0]);
			}
			

				

			writer.Write(this.Ble2Id);
									

				for (var i1 = 0; i1 < Ble2Ssid.Count; i1++)
			{
			    writer.Write(this.Ble2Ssid[i1]);
			}
			

				

			writer.Write(this.Ble3Id);
									

				for (var i2 = 0; i2 < Ble3Ssid.Count; i2++)
			{
			    writer.Write(this.Ble3Ssid[i2]);
			}
			

				

			writer.Write(this.Ble4Id);
									

				for (var i3 = 0; i3 < Ble4Ssid.Count; i3++)
			{
			    writer.Write(this.Ble4Ssid[i3]);
			}
			

				
        }
        

        /// <summary>
        /// Clone Specific.
        /// </summary>
        /// <returns></returns>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch clonedObj = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch();
            
            clonedObj.Ble1Id = Ble1Id;
            // The cloned list is assigned through the Ssid setter, so it must have exactly 32
            // entries or the setter throws.
            clonedObj.Ble1Ssid = ListOps.Clone(Ble1Ssid);
										

			clonedObj.Ble2Id = Ble2Id;
            clonedObj.Ble2Ssid = ListOps.Clone(Ble2Ssid);
										

			clonedObj.Ble3Id = Ble3Id;
            clonedObj.Ble3Ssid = ListOps.Clone(Ble3Ssid);
										

			clonedObj.Ble4Id = Ble4Id;
            clonedObj.Ble4Ssid = ListOps.Clone(Ble4Ssid);
										

            return clonedObj;
        }        
        
        #region IHasByteLengths Members
        protected override int GetSpecificByteLength()
        {
            // 4 entries × (1 Id byte + 32 Ssid bytes) = 132; this must match what Pack writes.
            return 132;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        #endregion

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Ble1 Id", Ble1Id, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble1 Ssid", Ble1Ssid, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble2 Id", Ble2Id, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble2 Ssid", Ble2Ssid, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble3 Id", Ble3Id, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble3 Ssid", Ble3Ssid, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble4 Id", Ble4Id, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ble4 Ssid", Ble4Ssid, builder, indent, FieldDisplayMode.Default);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) 
		{
            var unpacker = new Unpacker();

            // Each field has its own try, so a failure is recorded under that field's name and
            // reading goes on with the next field.
            try { Ble1Id = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Ble1Id", reader.BaseStream); }

            try
			{
				// Bytes go into the existing list by index, which raises no PropertyChanged; a
				// short stream stops partway and leaves the later elements as they were.
				for (var i0 = 0; i0 < Ble1Ssid.Count; i0++)
				{
				    Ble1Ssid[i0] = reader.ReadByte();
				}
			}
			catch (Exception e) { unpacker.HandleException(e, "Ble1Ssid", reader.BaseStream); }
			

            try { Ble2Id = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Ble2Id", reader.BaseStream); }

            try
			{
				for (var i1 = 0; i1 < Ble2Ssid.Count; i1++)
				{
				    Ble2Ssid[i1] = reader.ReadByte();
				}
			}
			catch (Exception e) { unpacker.HandleException(e, "Ble2Ssid", reader.BaseStream); }
			

            try { Ble3Id = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Ble3Id", reader.BaseStream); }

            try
			{
				for (var i2 = 0; i2 < Ble3Ssid.Count; i2++)
				{
				    Ble3Ssid[i2] = reader.ReadByte();
				}
			}
			catch (Exception e) { unpacker.HandleException(e, "Ble3Ssid", reader.BaseStream); }
			

            try { Ble4Id = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "Ble4Id", reader.BaseStream); }

            try
			{
				for (var i3 = 0; i3 < Ble4Ssid.Count; i3++)
				{
				    Ble4Ssid[i3] = reader.ReadByte();
				}
			}
			catch (Exception e) { unpacker.HandleException(e, "Ble4Ssid", reader.BaseStream); }
			

            return unpacker.Result;
        }
        
        #region ICloneable Members
        
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
