using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;
namespace Selvorio.Host.Messages.ACM {
	public class SystemManagementResponseLeafAttributeGetSystemInformation : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetSystemInformation>, IHasByteLength {
		byte manufactureLength;
		IList<byte> manufacture;
		byte productLength;
		IList<byte> product;
		byte sequenceNumberLength;
		IList<byte> sequenceNumber;
		byte hardwareVersionLength;
		IList<byte> hardwareVersion;
		byte bootLoadVersionLength;
		IList<byte> bootLoadVersion;
		byte firmwareVersionLength;
		IList<byte> firmwareVersion;
		byte wifiVersionLength;
		IList<byte> wifiVersion;
		byte bTVersionLength;
		IList<byte> bTVersion;
		byte productDateLength;
		IList<byte> productDate;
		public SystemManagementResponseLeafAttributeGetSystemInformation() {
			this.manufactureLength = ((byte)(0));
			this.manufacture = new BoundedList<byte>(typeof(byte), 16, 16);
			this.productLength = ((byte)(0));
			this.product = new BoundedList<byte>(typeof(byte), 16, 16);
			this.sequenceNumberLength = ((byte)(0));
			this.sequenceNumber = new BoundedList<byte>(typeof(byte), 32, 32);
			this.hardwareVersionLength = ((byte)(0));
			this.hardwareVersion = new BoundedList<byte>(typeof(byte), 16, 16);
			this.bootLoadVersionLength = ((byte)(0));
			this.bootLoadVersion = new BoundedList<byte>(typeof(byte), 16, 16);
			this.firmwareVersionLength = ((byte)(0));
			this.firmwareVersion = new BoundedList<byte>(typeof(byte), 16, 16);
			this.wifiVersionLength = ((byte)(0));
			this.wifiVersion = new BoundedList<byte>(typeof(byte), 16, 16);
			this.bTVersionLength = ((byte)(0));
			this.bTVersion = new BoundedList<byte>(typeof(byte), 16, 16);
			this.productDateLength = ((byte)(0));
			this.productDate = new BoundedList<byte>(typeof(byte), 16, 16);
			base.Leaf = SystemManagementLeaf.GetSystemInformation;
		}

		public SystemManagementResponseLeafAttributeGetSystemInformation( byte manufactureLength, IEnumerable<byte> manufacture, byte productLength, IEnumerable<byte> product, byte sequenceNumberLength, IEnumerable<byte> sequenceNumber, byte hardwareVersionLength, IEnumerable<byte> hardwareVersion, byte bootLoadVersionLength, IEnumerable<byte> bootLoadVersion, byte firmwareVersionLength, IEnumerable<byte> firmwareVersion, byte wifiVersionLength, IEnumerable<byte> wifiVersion, byte bTVersionLength, IEnumerable<byte> bTVersion, byte productDateLength, IEnumerable<byte> productDate ) : this() {
			this.ManufactureLength = manufactureLength;
			this.Manufacture.SetEntries(manufacture);
			this.ProductLength = productLength;
			this.Product.SetEntries(product);
			this.SequenceNumberLength = sequenceNumberLength;
			this.SequenceNumber.SetEntries(sequenceNumber);
			this.HardwareVersionLength = hardwareVersionLength;
			this.HardwareVersion.SetEntries(hardwareVersion);
			this.BootLoadVersionLength = bootLoadVersionLength;
			this.BootLoadVersion.SetEntries(bootLoadVersion);
			this.FirmwareVersionLength = firmwareVersionLength;
			this.FirmwareVersion.SetEntries(firmwareVersion);
			this.WifiVersionLength = wifiVersionLength;
			this.WifiVersion.SetEntries(wifiVersion);
			this.BTVersionLength = bTVersionLength;
			this.BTVersion.SetEntries(bTVersion);
			this.ProductDateLength = productDateLength;
			this.ProductDate.SetEntries(productDate);
		}
		public byte ManufactureLength {
			get {
				return this.manufactureLength; 
			}
			set {
				if( value == this.ManufactureLength ) return;
				this.manufactureLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ManufactureLength"));
			}
		}
		public IList<byte> Manufacture {
			get {
				return this.manufacture; 
			}
			set {
				if( value == this.Manufacture) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.manufacture = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Manufacture"));
			}
		}
		public byte ProductLength {
			get {
				return this.productLength; 
			}
			set {
				if( value == this.ProductLength ) return;
				this.productLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductLength"));
			}
		}
		public IList<byte> Product {
			get {
				return this.product; 
			}
			set {
				if( value == this.Product) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.product = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Product"));
			}
		}
		public byte SequenceNumberLength {
			get {
				return this.sequenceNumberLength; 
			}
			set {
				if( value == this.SequenceNumberLength ) return;
				this.sequenceNumberLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumberLength"));
			}
		}
		public IList<byte> SequenceNumber {
			get {
				return this.sequenceNumber; 
			}
			set {
				if( value == this.SequenceNumber) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
				this.sequenceNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
			}
		}
		public byte HardwareVersionLength {
			get {
				return this.hardwareVersionLength; 
			}
			set {
				if( value == this.HardwareVersionLength ) return;
				this.hardwareVersionLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HardwareVersionLength"));
			}
		}
		public IList<byte> HardwareVersion {
			get {
				return this.hardwareVersion; 
			}
			set {
				if( value == this.HardwareVersion) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.hardwareVersion = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HardwareVersion"));
			}
		}
		public byte BootLoadVersionLength {
			get {
				return this.bootLoadVersionLength; 
			}
			set {
				if( value == this.BootLoadVersionLength ) return;
				this.bootLoadVersionLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BootLoadVersionLength"));
			}
		}
		public IList<byte> BootLoadVersion {
			get {
				return this.bootLoadVersion; 
			}
			set {
				if( value == this.BootLoadVersion) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.bootLoadVersion = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BootLoadVersion"));
			}
		}
		public byte FirmwareVersionLength {
			get {
				return this.firmwareVersionLength; 
			}
			set {
				if( value == this.FirmwareVersionLength ) return;
				this.firmwareVersionLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersionLength"));
			}
		}
		public IList<byte> FirmwareVersion {
			get {
				return this.firmwareVersion; 
			}
			set {
				if( value == this.FirmwareVersion) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.firmwareVersion = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
			}
		}
		public byte WifiVersionLength {
			get {
				return this.wifiVersionLength; 
			}
			set {
				if( value == this.WifiVersionLength ) return;
				this.wifiVersionLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("WifiVersionLength"));
			}
		}
		public IList<byte> WifiVersion {
			get {
				return this.wifiVersion; 
			}
			set {
				if( value == this.WifiVersion) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.wifiVersion = value;
				OnPropertyChanged(new PropertyChangedEventArgs("WifiVersion"));
			}
		}
		public byte BTVersionLength {
			get {
				return this.bTVersionLength; 
			}
			set {
				if( value == this.BTVersionLength ) return;
				this.bTVersionLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BTVersionLength"));
			}
		}
		public IList<byte> BTVersion {
			get {
				return this.bTVersion; 
			}
			set {
				if( value == this.BTVersion) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.bTVersion = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BTVersion"));
			}
		}
		public byte ProductDateLength {
			get {
				return this.productDateLength; 
			}
			set {
				if( value == this.ProductDateLength ) return;
				this.productDateLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductDateLength"));
			}
		}
		public IList<byte> ProductDate {
			get {
				return this.productDate; 
			}
			set {
				if( value == this.ProductDate) return;
				if( value == null ) throw new ArgumentNullException();
				if( value.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
				this.productDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductDate"));
			}
		}
		public override SystemManagementLeaf Leaf {
			get {
				return base.Leaf; 
			}
			set {
				if( value != SystemManagementLeaf.GetSystemInformation ) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSystemInformation");
			}
		}
		public virtual bool Equals(SystemManagementResponseLeafAttributeGetSystemInformation other) {
			if( (object)other == null ) return false;return base.Equals(other)&&ManufactureLength.Equals(other.ManufactureLength)&&Manufacture.SequenceEqual(other.Manufacture)&&ProductLength.Equals(other.ProductLength)&&Product.SequenceEqual(other.Product)&&SequenceNumberLength.Equals(other.SequenceNumberLength)&&SequenceNumber.SequenceEqual(other.SequenceNumber)&&HardwareVersionLength.Equals(other.HardwareVersionLength)&&HardwareVersion.SequenceEqual(other.HardwareVersion)&&BootLoadVersionLength.Equals(other.BootLoadVersionLength)&&BootLoadVersion.SequenceEqual(other.BootLoadVersion)&&FirmwareVersionLength.Equals(other.FirmwareVersionLength)&&FirmwareVersion.SequenceEqual(other.FirmwareVersion)&&WifiVersionLength.Equals(other.WifiVersionLength)&&WifiVersion.SequenceEqual(other.WifiVersion)&&BTVersionLength.Equals(other.BTVersionLength)&&BTVersion.SequenceEqual(other.BTVersion)&&ProductDateLength.Equals(other.ProductDateLength)&&ProductDate.SequenceEqual(other.ProductDate);
		}
		public override bool Equals(SystemManagementResponseLeafAttribute other) {
			if( (object)other != null && typeof(SystemManagementResponseLeafAttributeGetSystemInformation).IsAssignableFrom(other.GetType()) ) {
				return Equals((SystemManagementResponseLeafAttributeGetSystemInformation)other);
			}
			return false;
		}
		public override void Pack(IEndianBinaryWriter writer) {
			base.Pack (writer);
			writer.Write(this.ManufactureLength);
			for( int fieldIndex = 0; fieldIndex < this.Manufacture.Count; fieldIndex++ )
				writer.Write(this.Manufacture[fieldIndex]);
			writer.Write(this.ProductLength);
			for( int fieldIndex = 0; fieldIndex < this.Product.Count; fieldIndex++ )
				writer.Write(this.Product[fieldIndex]);
			writer.Write(this.SequenceNumberLength);
			for( int fieldIndex = 0; fieldIndex < this.SequenceNumber.Count; fieldIndex++ )
				writer.Write(this.SequenceNumber[fieldIndex]);
			writer.Write(this.HardwareVersionLength);
			for( int fieldIndex = 0; fieldIndex < this.HardwareVersion.Count; fieldIndex++ )
				writer.Write(this.HardwareVersion[fieldIndex]);
			writer.Write(this.BootLoadVersionLength);
			for( int fieldIndex = 0; fieldIndex < this.BootLoadVersion.Count; fieldIndex++ )
				writer.Write(this.BootLoadVersion[fieldIndex]);
			writer.Write(this.FirmwareVersionLength);
			for( int fieldIndex = 0; fieldIndex < this.FirmwareVersion.Count; fieldIndex++ )
				writer.Write(this.FirmwareVersion[fieldIndex]);
			writer.Write(this.WifiVersionLength);
			for( int fieldIndex = 0; fieldIndex < this.WifiVersion.Count; fieldIndex++ )
				writer.Write(this.WifiVersion[fieldIndex]);
			writer.Write(this.BTVersionLength);
			for( int fieldIndex = 0; fieldIndex < this.BTVersion.Count; fieldIndex++ )
				writer.Write(this.BTVersion[fieldIndex]);
			writer.Write(this.ProductDateLength);
			for( int fieldIndex = 0; fieldIndex < this.ProductDate.Count; fieldIndex++ )
				writer.Write(this.ProductDate[fieldIndex]);
		}
		public SystemManagementResponseLeafAttributeGetSystemInformation CloneSpecific() {
			var _temp = new SystemManagementResponseLeafAttributeGetSystemInformation();
			_temp.ManufactureLength = this.ManufactureLength;
			_temp.Manufacture = this.Manufacture.Clone();
			_temp.ProductLength = this.ProductLength;
			_temp.Product = this.Product.Clone();
			_temp.SequenceNumberLength = this.SequenceNumberLength;
			_temp.SequenceNumber = this.SequenceNumber.Clone();
			_temp.HardwareVersionLength = this.HardwareVersionLength;
			_temp.HardwareVersion = this.HardwareVersion.Clone();
			_temp.BootLoadVersionLength = this.BootLoadVersionLength;
			_temp.BootLoadVersion = this.BootLoadVersion.Clone();
			_temp.FirmwareVersionLength = this.FirmwareVersionLength;
			_temp.FirmwareVersion = this.FirmwareVersion.Clone();
			_temp.WifiVersionLength = this.WifiVersionLength;
			_temp.WifiVersion = this.WifiVersion.Clone();
			_temp.BTVersionLength = this.BTVersionLength;
			_temp.BTVersion = this.BTVersion.Clone();
			_temp.ProductDateLength = this.ProductDateLength;
			_temp.ProductDate = this.ProductDate.Clone();
			return _temp;
		}
		protected override int GetSpecificByteLength() {

			return 169;
		}
		int IHasByteLength.IGetByteLength() {
			return GetByteLength();
		}
		public override void WriteDescription(StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Manufacture Length", this.ManufactureLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Manufacture", this.Manufacture, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Product Length", this.ProductLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Product", this.Product, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Sequence Number Length", this.SequenceNumberLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Sequence Number", this.SequenceNumber, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Hardware Version Length", this.HardwareVersionLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Hardware Version", this.HardwareVersion, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Boot Load Version Length", this.BootLoadVersionLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Boot load version", this.BootLoadVersion, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Firmware version length", this.FirmwareVersionLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Firmware version", this.FirmwareVersion, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("WIFI version length", this.WifiVersionLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("WIFI version", this.WifiVersion, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("BT version length", this.BTVersionLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("BT version", this.BTVersion, builder, indent, FieldDisplayMode.Ascii);
			PrintableBase.PrintField("Product Date Length", this.ProductDateLength, builder, indent, FieldDisplayMode.Byte);
			PrintableBase.PrintField("Product Date", this.ProductDate, builder, indent, FieldDisplayMode.Ascii);
		}
		protected override ValidatedUnpackResult UnpackClassifiedFields( IEndianBinaryReader reader ) {
		#pragma warning disable
			var result = new PackableBase.Unpacker();
			try{this.ManufactureLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "ManufactureLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.Manufacture.Count; fieldIndex++ )this.Manufacture[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "Manufacture", reader.BaseStream);}
			try{this.ProductLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "ProductLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.Product.Count; fieldIndex++ )this.Product[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "Product", reader.BaseStream);}
			try{this.SequenceNumberLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "SequenceNumberLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.SequenceNumber.Count; fieldIndex++ )this.SequenceNumber[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "SequenceNumber", reader.BaseStream);}
			try{this.HardwareVersionLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "HardwareVersionLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.HardwareVersion.Count; fieldIndex++ )this.HardwareVersion[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "HardwareVersion", reader.BaseStream);}
			try{this.BootLoadVersionLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "BootLoadVersionLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.BootLoadVersion.Count; fieldIndex++ )this.BootLoadVersion[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "BootLoadVersion", reader.BaseStream);}
			try{this.FirmwareVersionLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "FirmwareVersionLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.FirmwareVersion.Count; fieldIndex++ )this.FirmwareVersion[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "FirmwareVersion", reader.BaseStream);}
			try{this.WifiVersionLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "WifiVersionLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.WifiVersion.Count; fieldIndex++ )this.WifiVersion[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "WifiVersion", reader.BaseStream);}
			try{this.BTVersionLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "BTVersionLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.BTVersion.Count; fieldIndex++ )this.BTVersion[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "BTVersion", reader.BaseStream);}
			try{this.ProductDateLength = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "ProductDateLength", reader.BaseStream);}
			try{for( int fieldIndex = 0; fieldIndex < this.ProductDate.Count; fieldIndex++ )this.ProductDate[fieldIndex] = (reader.ReadByte());}catch(Exception ex){result.HandleException(ex, "ProductDate", reader.BaseStream);}
		#pragma warning restore
			return result.Result;
		}
		public override object Clone() {
			return CloneSpecific();
		}
	}
	// Field descriptor class
	internal class _SystemManagementResponseLeafAttributeGetSystemInformation_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetSystemInformation> {
		public _SystemManagementResponseLeafAttributeGetSystemInformation_Descriptor() : base("SystemManagementResponseLeafAttributeGetSystemInformation", "System Management Response Leaf Attribute Get System Information", "", null) { }
		public override IEnumerable<IFieldDescriptor> GetFields() {return new IFieldDescriptor[]{
			new SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureLengthFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_ProductLengthFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_ProductFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberLengthFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_SequenceNumberFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionLengthFieldDescriptor(), 
			new SystemManagementResponseLeafAttributeGetSystemInformation_HardwareVersionFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionLengthFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_BootLoadVersionFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionLengthFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_FirmwareVersionFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionLengthFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_WifiVersionFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionLengthFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_BTVersionFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateLengthFieldDescriptor(), new SystemManagementResponseLeafAttributeGetSystemInformation_ProductDateFieldDescriptor()			}; }
	}
	// Field descriptors:
	internal class SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureLengthFieldDescriptor : FieldDescriptor<Byte, SystemManagementResponseLeafAttributeGetSystemInformation> {
		public SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureLengthFieldDescriptor() : base("ManufactureLength", "Manufacture Length", "") {}
		public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
			return parent.ManufactureLength;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
			parent.ManufactureLength = value;
		}
	}
	internal class SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureFieldDescriptor : FieldDescriptor<IList<Byte>, SystemManagementResponseLeafAttributeGetSystemInformation> {
		public SystemManagementResponseLeafAttributeGetSystemInformation_ManufactureFieldDescriptor() : base("Manufacture", "Manufacture", "") {}
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Ascii; } }
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<Byte>(16, 16, /*FixedSizeElementDescriptor:*/null, /*FixedValue:*/null);
		}
		public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
			return parent.Manufacture;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, IList<byte> value) {
			parent.Manufacture = value;
		}
	}
	internal class SystemManagementResponseLeafAttributeGetSystemInformation_ProductLengthFieldDescriptor : FieldDescriptor<Byte, SystemManagementResponseLeafAttributeGetSystemInformation> {
		public SystemManagementResponseLeafAttributeGetSystemInformation_ProductLengthFieldDescriptor() : base("ProductLength", "Product Length", "") {}
		public override byte GetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent) {
			return parent.ProductLength;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetSystemInformation parent, byte value) {
			parent.ProductLength = value;
		}
	}
}
