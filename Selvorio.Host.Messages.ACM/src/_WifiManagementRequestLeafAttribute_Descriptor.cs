/*
 * Describes the request attribute to the metadata framework as a structure classified by its Leaf
 * value. The Leaf field descriptor is passed to the base constructor as the classifier and is also
 * listed as the common field. Each Leaf value is mapped to the subclass that handles it. The list
 * pairs the same values with the same subclasses, in the same order, as the branches in
 * StaticUnpack. A new Leaf subclass therefore needs an entry here as well as a branch there.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Typed on both the attribute and the WifiManagementLeaf enum, so each classifier value in
  /// GetSubStructures has that enum type.
  /// </summary>
  internal class _WifiManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<WifiManagementRequestLeafAttribute, WifiManagementLeaf>, ICanGetSubStructurees
  {
    /// <summary>
    /// The field descriptor passed here names Leaf as the classifier that selects among the
    /// sub-structures.
    /// </summary>
    public _WifiManagementRequestLeafAttribute_Descriptor()
      : base("WifiManagementRequestLeafAttribute", "Wifi Management Request Leaf Attribute", "", null, new WifiManagementRequestLeafAttribute_LeafFieldDescriptor())
    {
    }

    /// <summary>
    /// Leaf is the only field shared by every subclass. It matches the one byte that the base class
    /// packs before any subclass fields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetCommonFields()
    {
      return new IFieldDescriptor[] {
        new WifiManagementRequestLeafAttribute_LeafFieldDescriptor(),
      };
    }

    /// <summary>
    /// A new array is built on each call, so callers receive separate instances.
    /// </summary>
    public override IEnumerable<SubStructureDescriptor<WifiManagementLeaf>> GetSubStructures()
    {
      // Default is the only entry without a Leaf value, matching the fallback that StaticUnpack
      // uses for unmatched bytes. Every other entry ties one enum value to its subclass.
      return new SubStructureDescriptor<WifiManagementLeaf>[] {
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeDefault)),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiOn), WifiManagementLeaf.WifiOn),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiOff), WifiManagementLeaf.WifiOff),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiJoin), WifiManagementLeaf.WifiJoin),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiLeave), WifiManagementLeaf.WifiLeave),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetCountryCode), WifiManagementLeaf.SetCountryCode),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetCountryCode), WifiManagementLeaf.GetCountryCode),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeScanWifiNetwork), WifiManagementLeaf.ScanWifiNetwork),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetApInfo), WifiManagementLeaf.GetApInfo),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetStaStatus), WifiManagementLeaf.GetStaStatus),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetRoamingControl), WifiManagementLeaf.SetRoamingControl),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetRoamingControl), WifiManagementLeaf.GetRoamingControl),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetWifiBand), WifiManagementLeaf.SetWifiBand),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetWifiBand), WifiManagementLeaf.GetWifiBand),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetWifiSleepParam), WifiManagementLeaf.SetWifiSleepParam),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetWifiSleepParam), WifiManagementLeaf.GetWifiSleepParam),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetWifiMacAddress), WifiManagementLeaf.GetWifiMacAddress),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetupApMode), WifiManagementLeaf.SetupApMode),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetSoftApClients), WifiManagementLeaf.GetSoftApClients),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiDown), WifiManagementLeaf.WifiDown),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetInterface), WifiManagementLeaf.GetInterface),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetEapMethodList), WifiManagementLeaf.GetEapMethodList),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetEapGeneralConfig), WifiManagementLeaf.SetEapGeneralConfig),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetEapCertification), WifiManagementLeaf.SetEapCertification),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult), WifiManagementLeaf.EapModAndExpCalculateResult),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeHideSoftAp), WifiManagementLeaf.HideSoftAp),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeWifiJoinMesh), WifiManagementLeaf.WifiJoinMesh),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeEnableAMPDU), WifiManagementLeaf.EnableAMPDU),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeDisableAMPDU), WifiManagementLeaf.DisableAMPDU),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetSoftApSwitch), WifiManagementLeaf.SetSoftApSwitch),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeGetSoftApSwitch), WifiManagementLeaf.GetSoftApSwitch),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetsslcertification), WifiManagementLeaf.Setsslcertification),
        new SubStructureDescriptor<WifiManagementLeaf>(typeof(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid), WifiManagementLeaf.SetScanSpecifiedSsid),
      };
    }

    /// <summary>
    /// Exposes the same list through the non-generic interface, returning the typed sequence
    /// unchanged.
    /// </summary>
    IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() { return GetSubStructures(); }
  }
}
