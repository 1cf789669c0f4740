/*
 * Header contract: it exposes id, correlation tag, length and return code, reads and writes itself
 * with endian-aware readers and writers, and lists fields for display.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace MetaStructureMessageSender
{
    public interface IMessageHeader : IHasByteLength
    {
        bool IsMessageParsable { get; }
        ushort MessageID { get; }
        ushort CorrelationTag { get; set; }
        uint MessageLength { get; }
        void UnpackRequest(IEndianBinaryReader reader);
        void UnpackResponse(IEndianBinaryReader reader);
        void PackRequest(IEndianBinaryWriter writer);

        IEnumerable<IFieldDescriptor> GetDisplayFields();

        /// <summary>
        /// ReturnCode is typed object, so each header kind can use its own code type;
        /// SendRawMessageResponse shows it with ToString and uses IsOkReturnCode to judge success.
        /// </summary>
        object ReturnCode { get; }
        bool IsOkReturnCode { get; }
        void ThrowBadReturnCodeException(SendRawMessageResponse sendRawMessageResponse);
        string GetReturnCodeName();
    }
}
