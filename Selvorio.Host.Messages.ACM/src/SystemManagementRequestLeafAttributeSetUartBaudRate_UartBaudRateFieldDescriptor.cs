/*
 * Maps the UartBaudRate property of a SystemManagementRequestLeafAttributeSetUartBaudRate to a
 * named field, so that metadata-driven code can read and write it through the parent instance.
 */
namespace Selvorio.Host.Messages.ACM
{
    #region using
    using System.Diagnostics.CodeAnalysis;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    #endregion

    #region Field descriptors

    /// <summary>
    /// Field descriptor whose identifier is "UartBaudRate" and whose display label is "Uart Baud
    /// Rate". GetValue and SetValue go straight through the parent's property, so any checks in
    /// that property still apply.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeSetUartBaudRate_UartBaudRateFieldDescriptor : FieldDescriptor<uint, SystemManagementRequestLeafAttributeSetUartBaudRate>
    {
        public SystemManagementRequestLeafAttributeSetUartBaudRate_UartBaudRateFieldDescriptor() : base("UartBaudRate", "Uart Baud Rate", "") { }

        public override uint GetValue(SystemManagementRequestLeafAttributeSetUartBaudRate parent)
        {
            return parent.UartBaudRate;
        }

        public override void SetValue(SystemManagementRequestLeafAttributeSetUartBaudRate parent, uint value)
        {
            parent.UartBaudRate = value;
        }

    }

    #endregion
}
