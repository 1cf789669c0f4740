/*
 * Lists the Wi-Fi management leaf classifiers as byte values, together with a descriptor that
 * gives each one a name, a display name and a number. The attribute classes in this namespace each
 * store one of these values, such as ScanResult (7), StaStatus (10) and SoftApClientUp (19), and
 * reject any other. Values run from 0 to 34, plus 81 and 82. The descriptor repeats every name and
 * number by hand, so a new leaf has to be added in both places with the same value.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
/// <summary>
/// The byte backing type limits leaf values to 0 through 255.
/// </summary>
public enum WifiManagementLeaf : byte
{
	WifiOn = 0,
	WifiOff = 1,
	WifiJoin = 2,
	WifiLeave = 3,
	SetCountryCode = 4,
	GetCountryCode = 5,
	ScanWifiNetwork = 6,
	ScanResult = 7,
	GetApInfo = 8,
	GetStaStatus = 9,
	StaStatus = 10,
	SetRoamingControl = 11,
	GetRoamingControl = 12,
	SetWifiBand = 13,
	GetWifiBand = 14,
	SetWifiSleepParam = 15,
	GetWifiSleepParam = 16,
	GetWifiMacAddress = 17,
	SetupApMode = 18,
	SoftApClientUp = 19,
	GetSoftApClients = 20,
	WifiDown = 21,
	GetInterface = 22,
	GetEapMethodList = 23,
	SetEapGeneralConfig = 24,
	SetEapCertification = 25,
	EapModAndExpIndication = 26,
	EapModAndExpCalculateResult = 27,
	EapStatusIndication = 28,
	HideSoftAp = 29,
	WifiJoinMesh = 30,
	EnableAMPDU = 31,
	DisableAMPDU = 32,
	/// <summary>
	/// 81 and 82 appear before 33 and 34, but every value is given explicitly, so declaration order
	/// does not change any number; 35 through 80 are not used here.
	/// </summary>
	SetSoftApSwitch = 81,
	GetSoftApSwitch = 82,
	/// <summary>
	/// The member name is lower-case after Set; the descriptor gives it the display name
	/// SetSslCertification.
	/// </summary>
	Setsslcertification = 33,
	SetScanSpecifiedSsid = 34
}

/// <summary>
/// Serves as the descriptor for the enum and also answers IGetEntries callers.
/// </summary>
internal class _WifiManagementLeaf_Descriptor : EnumDescriptor<WifiManagementLeaf, byte>, IGetEntries
{
	public _WifiManagementLeaf_Descriptor()
		: base("WifiManagementLeaf", "Wifi Management Leaf", "", false)
	{
	}


	/// <summary>
	/// Each call builds a new array, with the entries in declaration order; every number here must
	/// equal its enum member's value.
	/// </summary>
	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		return new EnumEntryDescriptor<byte>[]
		{
			new EnumEntryDescriptor<byte>("WifiOn" , "Wifi On", "", 0, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("WifiOff" , "Wifi Off", "", 1, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("WifiJoin" , "Wifi Join", "", 2, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("WifiLeave" , "Wifi Leave", "", 3, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetCountryCode" , "Set Country Code", "", 4, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetCountryCode" , "Get Country Code", "", 5, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ScanWifiNetwork" , "Scan Wifi Network", "", 6, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("ScanResult" , "Scan Result", "", 7, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetApInfo" , "Get Ap Info", "", 8, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetStaStatus" , "Get Sta Status", "", 9, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("StaStatus" , "Sta Status Indication", "", 10, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetRoamingControl" , "Set Roaming Control", "", 11, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetRoamingControl" , "Get Roaming Control", "", 12, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetWifiBand" , "Set Wifi Band", "", 13, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetWifiBand" , "Get Wifi Band", "", 14, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetWifiSleepParam" , "Set Wifi Sleep Param", "", 15, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetWifiSleepParam" , "Get Wifi Sleep Param", "", 16, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetWifiMacAddress" , "Get Wifi Mac Address", "", 17, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetupApMode" , "Setup Ap Mode", "", 18, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SoftApClientUp" , "Soft Ap Client Up", "", 19, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetSoftApClients" , "Get Soft Ap Clients", "", 20, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("WifiDown" , "Wifi Down", "", 21, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetInterface" , "Get Interface", "", 22, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetEapMethodList" , "Get EAP Method List", "", 23, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetEapGeneralConfig" , "Set Eap General Config", "", 24, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetEapCertification" , "Set Eap Certification", "", 25, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("EapModAndExpIndication" , "Eap Mod and Exp Indication", "", 26, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("EapModAndExpCalculateResult" , "Eap Mod and Exp Calculate Result", "", 27, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("EapStatusIndication" , "Eap Status Indication", "", 28, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("HideSoftAp" , "Hide Soft Ap", "", 29, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("WifiJoinMesh" , "Wifi Join Mesh", "", 30, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("EnableAMPDU" , "Wifi enable AMPDU", "", 31, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("DisableAMPDU" , "Wifi disable AMPDU", "", 32, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetSoftApSwitch" , "Set SoftAp Switch", "", 81, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("GetSoftApSwitch" , "Get SoftAp Switch", "", 82, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("Setsslcertification" , "SetSslCertification", "", 33, EnumEntryOptions.None),
			new EnumEntryDescriptor<byte>("SetScanSpecifiedSsid" , "Set Scan Specified Ssid", "", 34, EnumEntryOptions.None)
		};
	}

	/// <summary>
	/// An explicit interface implementation that returns the same entries as GetEntries.
	/// </summary>
	IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
	{
		return GetEntries();
	}
}

}
