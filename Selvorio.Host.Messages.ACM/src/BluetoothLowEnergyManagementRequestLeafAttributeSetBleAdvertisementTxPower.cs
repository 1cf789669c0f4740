/*
 * Models the request that sets the BLE advertisement transmit power as one signed byte appended to
 * the fields of the base request attribute. The constructor fixes the classifier to
 * SetBleAdvertisementTxPower, and the overriding Leaf setter rejects any other value, so an
 * instance cannot be reclassified. Pack writes the base fields and then TxPower,
 * UnpackClassifiedFields reads that byte back, and GetSpecificByteLength reports the matching size
 * of 1. Equality, cloning and the text description compare, copy or print the base state plus
 * TxPower.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Utilities;
using Selvorio.MetaStructure.Framework;


using Selvorio.Host.Messages.ACM;


namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Implements the Set BLE Advertisement Tx Power BluetoothLowEnergyManagementRequestLeaf structure.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower: BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower>, IHasByteLength
    {
		#region Static Fields
		#endregion	



        /// <summary>
        /// Backing store for TxPower; a signed byte, so it holds -128 to 127, and it starts at 0.
        /// </summary>
        private sbyte txPower;

        #region Default Constructor
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower()
        {
            
            this.txPower = default(sbyte);

            // This goes to the base setter; the overriding Leaf setter only checks the value and
            // throws for any value other than SetBleAdvertisementTxPower.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower;
        }
           

        #endregion  // Default Constructors



        #region Public Constructor With TxPower
        /// <summary>
        /// Public constructor with txPower
        /// </summary>
        /// <param name="txPower">Tx Power.</param>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower(sbyte txPower) : this()
		{
			//Default Constructor Called At This Point      
             
			this.TxPower = txPower;
			
		}
        #endregion
        #region Properties

        /// <summary>
        /// Access the Tx Power.
        /// </summary>
        public sbyte TxPower
        {
            get { return txPower; }
            set
            {
                // Skipping an equal value means listeners only hear real changes; setting -4 twice
                // in a row raises one PropertyChanged event.
                if (value == this.TxPower) return;
                this.txPower = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TxPower"));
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
                // The setter never stores anything: passing SetBleAdvertisementTxPower does
                // nothing and every other value throws, leaving the classifier set by the
                // constructor unchanged.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleAdvertisementTxPower");
                }
            }
        }
        #endregion
        
        #region IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower> Members

        
        
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower other)
        {
			if (other == null) return false;
            return
                base.Equals(other) &&
                TxPower.Equals(other.TxPower)
                ;
        }

        /// <summary>
        /// Accepts any base-typed attribute and only compares when it is this type or a subclass;
        /// another leaf type or null yields false rather than an exception.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            if (other != null
                && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower)other);
            }
            
            return false;
        }
        #endregion





        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields are written before TxPower; for a TxPower of -10, one extra byte
            // carrying that signed value follows whatever the base writes.
            base.Pack(writer);
            writer.Write(this.TxPower);
        }
        

        /// <summary>
        /// Clone Specific.
        /// </summary>
        /// <returns></returns>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower clonedObj = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower();
            
            clonedObj.TxPower = TxPower;

            return clonedObj;
        }        
        
        #region IHasByteLengths Members
        protected override int GetSpecificByteLength()
        {
            // TxPower is the only field and is one byte, which matches the single Write in Pack.
            return 1;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        #endregion

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Tx Power", TxPower, builder, indent, FieldDisplayMode.Default);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) 
		{
            var unpacker = new Unpacker();

            // A failed read is handed to the Unpacker with the field name and stream instead of
            // propagating, and its outcome is returned through Result.
            try { TxPower = reader.ReadSByte(); }
            catch (Exception e) { unpacker.HandleException(e, "TxPower", reader.BaseStream); }

            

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
