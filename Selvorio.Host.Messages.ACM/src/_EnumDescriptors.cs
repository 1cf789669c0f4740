/*
 * Describes two byte-backed enums for the MetaStructure framework: the MQTT certification file
 * type and the certification type. Each descriptor gives the enum's name and display label and
 * lists its entries.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    #region MqttCertificationFileType

    internal class _MqttCertificationFileType_Descriptor : EnumDescriptor<MqttCertificationFileType, byte>, IGetEntries
    {
        #region Constructors

        public _MqttCertificationFileType_Descriptor()
            : base("MqttCertificationFileType", "MQTT certification file type", "", false) { }

        /// <summary>
        /// Each entry pairs a member name with a display label and a byte value, here 0 to 2 in
        /// listed order. A new array is built on each call.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[] {
            new EnumEntryDescriptor<byte>("Crt", "crt", "", 0, 0),
            new EnumEntryDescriptor<byte>("Der", "der", "", 1, 0),
            new EnumEntryDescriptor<byte>("Pem", "pem", "", 2, 0),
        };
        }

        #region IGetEntries Implementation

        /// <summary>
        /// Explicit interface entry that returns the same entries in non-generic form.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }

        #endregion

        #endregion
    }

    #endregion


    #region MqttCertificationType

    internal class _MqttCertificationType_Descriptor : EnumDescriptor<MqttCertificationType, byte>, IGetEntries
    {
        #region Constructors

        public _MqttCertificationType_Descriptor()
            : base("MqttCertificationType", "MQTT certification type", "", false) { }

        /// <summary>
        /// Two entries, with values 0 and 1.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[] {
            new EnumEntryDescriptor<byte>("CACertification", "CA certification", "", 0, 0),
            new EnumEntryDescriptor<byte>("ClientCertification", "Client certification", "", 1, 0),
        };
        }

        #region IGetEntries Implementation

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }

        #endregion

        #endregion
    }

    #endregion


}
