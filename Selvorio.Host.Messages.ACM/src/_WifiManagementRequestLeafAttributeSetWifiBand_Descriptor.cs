using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Structure descriptor for Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetWifiBand_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<WifiManagementRequestLeafAttributeSetWifiBand>
    {
        #region Constructors
        /// <summary><see cref="_WifiManagementRequestLeafAttributeSetWifiBand_Descriptor"/> constructor</summary>
        public _WifiManagementRequestLeafAttributeSetWifiBand_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetWifiBand", "Wifi Management Request Leaf Attribute Set Wifi Band", "", null)
        { }
        #endregion
        #region IFieldStructureDescriptor Members
        /// <summary>
        /// Returns the ordered list of field descriptors of <see cref="WifiManagementRequestLeafAttributeSetWifiBand"/>
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
        {
            // BandType is the only listed field. Leaf is not listed, so tools cannot reach the
            // classifier through this descriptor.
            return new Selvorio.MetaStructure.Framework.IFieldDescriptor[] { 
                new Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand_BandTypeFieldDescriptor()};
        }
        #endregion
    }
    #region WifiManagementRequestLeafAttributeSetWifiBand_BandType
    /// <summary>
    /// Descriptor for field BandType.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetWifiBand_BandTypeFieldDescriptor : FieldDescriptor<Selvorio.Host.Messages.ACM.WifiBandType, Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand>
    {
        public WifiManagementRequestLeafAttributeSetWifiBand_BandTypeFieldDescriptor()
            : base("BandType", "Band Type", "")
        { }
        /// <summary>
        /// Returns the pointed BandType in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <returns>Returns the pointed BandType in the passed parent object</returns>
        public override Selvorio.Host.Messages.ACM.WifiBandType GetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand parent)
        {
            return parent.BandType;
        }
        /// <summary>
        /// Sets a new BandType for the pointed field in the passed parent object
        /// </summary>
        /// <param name="parent">The reference object</param>
        /// <param name="value">The new value to set</param>
        public override void SetValue(Selvorio.Host.Messages.ACM.WifiManagementRequestLeafAttributeSetWifiBand parent, Selvorio.Host.Messages.ACM.WifiBandType value)
        {
            // Passes the value straight to the message setter, which raises PropertyChanged only
            // when the band actually changes.
            parent.BandType = value;
        }
    }
    #endregion
}
