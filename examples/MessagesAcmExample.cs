using System;
using System.IO;
using Selvorio.Host.Messages.ACM;
using Utilities;

/// <summary>
/// Composes an ACM Wi-Fi leave request to bytes, parses a GetUartBaudRate response from bytes, and
/// looks the message up in the ACM message set.
/// </summary>
static class MessagesAcmExample
{
    public static void Run(string[] args)
    {
        var request = new SelvorioControllerMessageRequest(new AcmVersion(1, 0, 0), 1,
            new BranchRequestWifiManagement(new WifiManagementRequestLeafAttributeWifiLeave()), 0);
        Console.WriteLine("Wi-Fi leave request: " + BitConverter.ToString(request.Pack()));

        var bytes = new byte[] { 0x20, 0x07, 0x30, 0x00, 0x09, 0x01, 0x0C, 0x00, 0x01, 0xC2, 0x00, 0x00 };
        var response = SelvorioControllerMessage.StaticUnpack(new EndianBinaryReader(new MemoryStream(bytes), Endianness.Big));
        Console.WriteLine("Parsed " + BitConverter.ToString(bytes) + ":");
        Console.WriteLine(response.GetDescription());

        Console.WriteLine("Message 0x010C: " + MessageSet.Management.GetMessageName(0x010C));
    }
}
