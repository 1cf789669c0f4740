using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmApRecord
	/// </summary>
	internal class _AcmApRecord_Descriptor : StructureDescriptor<AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="_AcmApRecord_Descriptor"/> class.
		/// </summary>
		public _AcmApRecord_Descriptor()
			: base("AcmApRecord", "Acm Ap Record", "", null)
		{
		}

		#endregion Constructors

		/// <summary>
		/// Returns a new array of field descriptors initialized with new instances of each field's descriptor
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field descriptors are listed in wire order, matching Pack and ValidatedUnpack.
			return new IFieldDescriptor[]
			{
				 new AcmApRecord_SsidLengthFieldDescriptor(), 
				 new AcmApRecord_SsidFieldDescriptor(), 
				 new AcmApRecord_BssidFieldDescriptor(), 
				 new AcmApRecord_RssiFieldDescriptor(), 
				 new AcmApRecord_SecurityCodeFieldDescriptor(), 
				 new AcmApRecord_BandTypeFieldDescriptor(), 
				 new AcmApRecord_BssTypeFieldDescriptor(), 
				 new AcmApRecord_ChannelFieldDescriptor(), 
				 new AcmApRecord_MaxDataRateFieldDescriptor(), 
			};
		}
	}

	/// <summary>
	///		Ssid Length
	/// </summary>
	internal class AcmApRecord_SsidLengthFieldDescriptor : FieldDescriptor<byte, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_SsidLengthFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_SsidLengthFieldDescriptor()
			: base("SsidLength", "Ssid Length", "")
		{
		}

		#endregion Constructors

		/// <summary>
		/// Setting through the descriptor goes via the property, so change notification and
		/// validation still apply.
		/// </summary>
		public override byte GetValue(AcmApRecord parent) { return parent.SsidLength; }
		public override void SetValue(AcmApRecord parent, byte value) { parent.SsidLength = value; }
	}

	/// <summary>
	///		Ssid
	/// </summary>
	internal class AcmApRecord_SsidFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_SsidFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_SsidFieldDescriptor()
			: base("Ssid", "Ssid", "")
		{
		}

		#endregion Constructors

		/// <summary>
		/// Shown as text, matching the Text mode used when the record prints itself.
		/// </summary>
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }
		public override IListFieldInfo GetListInfo()
		{
			// Minimum and maximum are both 32, mirroring the fixed-size check in the Ssid setter.
			return new ListFieldInfo<byte>(32, 32);
		}
		public override System.Collections.Generic.IList<byte> GetValue(AcmApRecord parent) { return parent.Ssid; }
		/// <summary>
		/// A list whose count is not 32 makes the property setter throw ArgumentException, and a
		/// null list throws ArgumentNullException.
		/// </summary>
		public override void SetValue(AcmApRecord parent, System.Collections.Generic.IList<byte> value) { parent.Ssid = value; }
	}

	/// <summary>
	///		Bssid
	/// </summary>
	internal class AcmApRecord_BssidFieldDescriptor : FieldDescriptor<Utilities.MacAddress, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_BssidFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_BssidFieldDescriptor()
			: base("Bssid", "Bssid", "")
		{
		}

		#endregion Constructors

		public override Utilities.MacAddress GetValue(AcmApRecord parent) { return parent.Bssid; }
		/// <summary>
		/// Null is rejected by the Bssid setter with ArgumentNullException.
		/// </summary>
		public override void SetValue(AcmApRecord parent, Utilities.MacAddress value) { parent.Bssid = value; }
	}

	/// <summary>
	///		Rssi
	/// </summary>
	internal class AcmApRecord_RssiFieldDescriptor : FieldDescriptor<sbyte, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_RssiFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_RssiFieldDescriptor()
			: base("Rssi", "Rssi", "")
		{
		}

		#endregion Constructors

		public override sbyte GetValue(AcmApRecord parent) { return parent.Rssi; }
		/// <summary>
		/// Signed byte, so values range from -128 to 127.
		/// </summary>
		public override void SetValue(AcmApRecord parent, sbyte value) { parent.Rssi = value; }
	}

	/// <summary>
	///		SecurityCode
	/// </summary>
	internal class AcmApRecord_SecurityCodeFieldDescriptor : FieldDescriptor<WifiSecurityCode, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_SecurityCodeFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_SecurityCodeFieldDescriptor()
			: base("SecurityCode", "Security Code", "")
		{
		}

		#endregion Constructors

		public override WifiSecurityCode GetValue(AcmApRecord parent) { return parent.SecurityCode; }
		public override void SetValue(AcmApRecord parent, WifiSecurityCode value) { parent.SecurityCode = value; }
	}

	/// <summary>
	///		BandType
	/// </summary>
	internal class AcmApRecord_BandTypeFieldDescriptor : FieldDescriptor<WifiBandType, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_BandTypeFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_BandTypeFieldDescriptor()
			: base("BandType", "Band Type", "")
		{
		}

		#endregion Constructors

		public override WifiBandType GetValue(AcmApRecord parent) { return parent.BandType; }
		public override void SetValue(AcmApRecord parent, WifiBandType value) { parent.BandType = value; }
	}

	/// <summary>
	///		BssType
	/// </summary>
	internal class AcmApRecord_BssTypeFieldDescriptor : FieldDescriptor<WifiBssType, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_BssTypeFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_BssTypeFieldDescriptor()
			: base("BssType", "Bss Type", "")
		{
		}

		#endregion Constructors

		public override WifiBssType GetValue(AcmApRecord parent) { return parent.BssType; }
		public override void SetValue(AcmApRecord parent, WifiBssType value) { parent.BssType = value; }
	}

	/// <summary>
	///		Channel
	/// </summary>
	internal class AcmApRecord_ChannelFieldDescriptor : FieldDescriptor<byte, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_ChannelFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_ChannelFieldDescriptor()
			: base("Channel", "Channel", "")
		{
		}

		#endregion Constructors

		public override byte GetValue(AcmApRecord parent) { return parent.Channel; }
		public override void SetValue(AcmApRecord parent, byte value) { parent.Channel = value; }
	}

	/// <summary>
	///		MaxDataRate
	/// </summary>
	internal class AcmApRecord_MaxDataRateFieldDescriptor : FieldDescriptor<uint, AcmApRecord>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcmApRecord_MaxDataRateFieldDescriptor"/> class.
		/// </summary>
		public AcmApRecord_MaxDataRateFieldDescriptor()
			: base("MaxDataRate", "Max Data Rate", "")
		{
		}

		#endregion Constructors

		public override uint GetValue(AcmApRecord parent) { return parent.MaxDataRate; }
		/// <summary>
		/// Full 32-bit unsigned range, packed as four bytes.
		/// </summary>
		public override void SetValue(AcmApRecord parent, uint value) { parent.MaxDataRate = value; }
	}
	#endregion Descriptors
}
