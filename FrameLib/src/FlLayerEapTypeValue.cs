using System;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// A type and value pair flattened into Request or Response TypeValues by their constructors.
    /// Its own Pack and Unpack write and read nothing.
    /// </summary>
    public class FlLayerEapTypeValue
    {
        /// <summary>
        /// Field containing the Eap Request Type,
        /// </summary>
        public FlLayerEapTypeCode Type { get; set; }


        /// <summary>
        /// Value of the Eap Request Type.
        /// </summary>
        public byte[] TypeValue { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">The Eap Request Type.</param>
        /// <param name="values">The value of the type.</param>
        public FlLayerEapTypeValue(FlLayerEapTypeCode type, byte[] values)
        {
            this.Type = type;
            this.TypeValue = values;
        }

        public void Pack(IEndianBinaryWriter b)
        {
        }


        public void Unpack(IEndianBinaryReader b)
        {
        }
    }
}
