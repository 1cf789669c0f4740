/*
 * Checks the packing and parsing of the controller's framed messages. Each message is a 5-byte
 * header, then branch and leaf codes, the leaf's fields and a checksum byte. Parse reads bytes
 * big-endian through StaticUnpack, which picks the message class from the opcode: 0x20 request,
 * 0x30 response, 0x00 confirmation, 0x10 indication. Packing, parsing, cloning and Equals must
 * agree, and unknown branch or leaf codes must survive a round trip. MessageSet maps a 16-bit ID
 * (branch in the high byte, leaf in the low byte) to names and types. MessageDispatcher raises
 * MessageReceived for IDs it knows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MetaStructureMessageSender;
using Selvorio.Host.Messages.ACM;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Xunit;

namespace Selvorio.Host.Messages.ACM.Tests
{
    /// <summary>
    /// Every expected Length below is the total byte count minus 3.
    /// </summary>
    public class AcmMessageTests
    {
        // Header: version byte (Ver 1 in bits 7-5 = 0x20, CFM in bit 0), message id, opcode,
        // Length (big-endian, total bytes - 3); then branch, leaf, fields, checksum.
        private static readonly byte[] BaudRateResponse = { 0x20, 0x07, 0x30, 0x00, 0x09, 0x01, 0x0C, 0x00, 0x01, 0xC2, 0x00, 0x5A };

        private static SelvorioControllerMessage Parse(params byte[] bytes)
        {
            // Reads the whole message from a big-endian stream, so multi-byte fields such as
            // Length come high byte first.
            return SelvorioControllerMessage.StaticUnpack(new EndianBinaryReader(new MemoryStream(bytes), Endianness.Big));
        }

        private static byte[] Bytes(string text, int size)
        {
            // Zero-filled buffer of the field's fixed width.
            var bytes = new byte[size];
            // Shorter text leaves trailing zeros. Text longer than size makes CopyTo throw.
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        [Fact]
        public void ComposeRequests()
        {
            var baudRate = new SelvorioControllerMessageRequest(new AcmVersion(1, 0, 0), 0x05,
                new BranchRequestSystemManagement(new SystemManagementRequestLeafAttributeGetUartBaudRate()), 0x00);
            // Length 5 = 8 − 3: branch 0x01 (system management), leaf 0x0C, checksum 0x00.
            Assert.Equal(new byte[] { 0x20, 0x05, 0x20, 0x00, 0x05, 0x01, 0x0C, 0x00 }, baudRate.Pack());
            // The leaf constructors must store their own code (WifiLeave = 3), not the base default.
            var leave = new SelvorioControllerMessageRequest(new AcmVersion(1, 0, 0), 0x06,
                new BranchRequestWifiManagement(new WifiManagementRequestLeafAttributeWifiLeave()), 0x00);
            // Branch 0x02 (wifi) and leaf 0x03 are the codes the leaf must report.
            Assert.Equal(new byte[] { 0x20, 0x06, 0x20, 0x00, 0x05, 0x02, 0x03, 0x00 }, leave.Pack());

            var join = new SelvorioControllerMessageRequest(new AcmVersion(1, 0, 0), 0x11,
                new BranchRequestWifiManagement(new WifiManagementRequestLeafAttributeWifiJoin(
                    3, Bytes("lab", 32), WifiSecurityCode.Wpa_Aes_Psk, 8, Bytes("secret12", 64),
                    WifiBandType.Band_2_4G, 6, WifiBssType.Infrastructure, new MacAddress(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }))), 0x5A);
            // 5 header + 2 branch/leaf + 1+32 SSID + 1 security + 1+64 password + band, channel,
            // BSS type + 6 BSSID + 1 checksum = 116 bytes, so Length = 113 = 0x71.
            var expected = new byte[] { 0x20, 0x11, 0x20, 0x00, 0x71, 0x02, 0x02, 0x03 }
                .Concat(Bytes("lab", 32)).Concat(new byte[] { 0x04, 0x08 }).Concat(Bytes("secret12", 64))
                .Concat(new byte[] { 0x02, 0x06, 0x01, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x5A }).ToArray();
            // After the 32-byte SSID come security code 0x04 and length 8, then the 64-byte
            // password.
            Assert.Equal(expected, join.Pack());
        }

        [Fact]
        public void ParseResponseConfirmationAndIndication()
        {
            // Opcode 0x30 gives a response. Length 9 = 12 − 3.
            var response = Assert.IsType<SelvorioControllerMessageResponse>(Parse(BaudRateResponse));
            Assert.Equal(0x07, response.MessageId);
            Assert.Equal(0x5A, response.Checksum);
            var leaf = Assert.IsType<SystemManagementResponseLeafAttributeGetUartBaudRate>(
                Assert.IsType<BranchResponseSystemManagement>(response.Value).Leaf);
            // The fields 00 01 C2 00 read big-endian give 0x0001C200 = 115200.
            Assert.Equal(115200u, leaf.UartBaudRate);

            // Version byte 0x21 is 0x20 with bit 0 set, which reads as CFM = 1. Branch 0x00 and
            // leaf 0x01 give an invalid-message confirmation.
            var confirmation = Assert.IsType<SelvorioControllerMessageConfirmation>(Parse(0x21, 0x09, 0x00, 0x00, 0x05, 0x00, 0x01, 0x00));
            Assert.Equal(1, confirmation.Version.CFM);
            Assert.IsType<ConfirmationLeafAttributeInvalidMessage>(
                Assert.IsType<BranchConfirmationConfirmationMessage>(confirmation.Value).Leaf);

            // Wifi branch 0x02, leaf 0x0A, then the status byte 0x02.
            var indication = Assert.IsType<SelvorioControllerMessageIndication>(Parse(0x20, 0x00, 0x10, 0x00, 0x06, 0x02, 0x0A, 0x02, 0x00));
            var status = Assert.IsType<WifiManagementIndicationLeafAttributeStaStatus>(
                Assert.IsType<BranchIndicationWifiManagement>(indication.Value).Leaf);
            Assert.Equal(AcmStaStatusCode.APJoined, status.StatusCode);
        }

        [Fact]
        public void UnknownLeafFallsBackToDefaultAndTruncatedInputFails()
        {
            // Leaf 0x63 has no class of its own under system management.
            var bytes = new byte[] { 0x20, 0x01, 0x30, 0x00, 0x05, 0x01, 0x63, 0x00 };
            var response = (SelvorioControllerMessageResponse)Parse(bytes);
            var leaf = Assert.IsType<SystemManagementResponseLeafAttributeDefault>(((BranchResponseSystemManagement)response.Value).Leaf);
            // The Default leaf keeps the raw code, so it can be packed again.
            Assert.Equal((SystemManagementLeaf)0x63, leaf.Leaf);
            // The Pack output must match the input, including the unknown leaf code.
            Assert.Equal(bytes, response.Pack());

            // An unknown branch falls back to the Default branch.
            Assert.IsType<BranchIndicationDefault>(((SelvorioControllerMessageIndication)Parse(0x20, 0x00, 0x10, 0x00, 0x04, 0x42, 0x00)).Value);

            // The header claims 12 bytes, but only 9 are given, so reading the 4-byte field and
            // the checksum must fail.
            Assert.ThrowsAny<Exception>(() => Parse(BaudRateResponse.Take(9).ToArray()));
        }

        [Fact]
        public void CloneKeepsUnknownCodes()
        {
            var leafBytes = new byte[] { 0x20, 0x01, 0x30, 0x00, 0x05, 0x01, 0x63, 0x00 };
            // Clone must copy the unknown leaf code, not the Default class's own value.
            Assert.Equal(leafBytes, ((SelvorioControllerMessage)Parse(leafBytes).Clone()).Pack());
            var branchBytes = new byte[] { 0x20, 0x00, 0x10, 0x00, 0x04, 0x42, 0x00 };
            // Branch 0x42 is unknown and falls back to the Default branch, whose code must survive
            // Clone.
            Assert.Equal(branchBytes, ((SelvorioControllerMessage)Parse(branchBytes).Clone()).Pack());
            // Opcode 0x40 with Length 2: only the 5-byte header, with no branch, leaf or checksum.
            var messageBytes = new byte[] { 0x20, 0x01, 0x40, 0x00, 0x02 };
            Assert.Equal(messageBytes, ((SelvorioControllerMessage)Parse(messageBytes).Clone()).Pack());
        }

        [Fact]
        public void ScanResultWithSequenceZeroRoundTrips()
        {
            // BtScanResultIndication: sequence 0, address, 3-byte class, RSSI, name type, length, name.
            var scan = new SelvorioControllerMessageIndication(new AcmVersion(), 7, new BranchIndicationBluetoothManagement(
                new BluetoothManagementIndicationLeafAttributeBtScanResultIndication(0, new MacAddress(new byte[] { 1, 2, 3, 4, 5, 6 }),
                    new UInt24(0x5A020C), -60, (AcmBtLocalNameType)0, Encoding.ASCII.GetBytes("pad"))), 0);
            // Equals compares field by field, so a sequence of 0 must not be dropped or changed on
            // the way.
            Assert.True(scan.Equals(Parse(scan.Pack())));
        }

        [Fact]
        public void DescribesMessage()
        {
            // The description must include field names, the leaf name and decoded values.
            var text = Parse(BaudRateResponse).GetDescription();
            Assert.Contains("Message ID", text);
            Assert.Contains("GetUartBaudRate", text);
            Assert.Contains("115200", text);
        }

        [Fact]
        public void NewLeavesRoundTrip()
        {
            // SendPacketThroughTcpSocket: socket 3, 2-byte big-endian data length, data.
            var send = new SelvorioControllerMessageRequest(new AcmVersion(1, 0, 0), 0x02,
                new BranchRequestNetworkManagement(new NetworkManagementRequestLeafAttributeSendPacketThroughTcpSocket(3, new byte[] { 0xAB, 0xCD })), 0x00);
            // Length 0x0A = 13 − 3: branch 3, leaf 0x16, socket 3, data length 0x0002, 2 data
            // bytes, checksum.
            Assert.Equal(new byte[] { 0x20, 0x02, 0x20, 0x00, 0x0A, 0x03, 0x16, 0x03, 0x00, 0x02, 0xAB, 0xCD, 0x00 }, send.Pack());
            Assert.True(send.Equals(Parse(send.Pack())));

            var messages = new SelvorioControllerMessage[]
            {
                new SelvorioControllerMessageRequest(new AcmVersion(), 1, new BranchRequestNetworkManagement(new NetworkManagementRequestLeafAttributeIPConfigure(
                    AcmWifiInterface.Station, AcmDhcpStatus.Disabled, new IpAddress("192.168.1.20"), new IpAddress("255.255.255.0"), new IpAddress("192.168.1.1"), new IpAddress("192.168.1.1"))), 0),
                new SelvorioControllerMessageResponse(new AcmVersion(), 2, new BranchResponseNetworkManagement(new NetworkManagementResponseLeafAttributeGetSocketsList(
                    AcmReturnCode.Success, new[] { new AcmSocket(AcmSocketType.Udp, 4) })), 0),
                new SelvorioControllerMessageIndication(new AcmVersion(), 3, new BranchIndicationNetworkManagement(new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket(
                    4, new IpAddress("10.0.0.9"), 5000, new byte[] { 1, 2, 3 })), 0),
                new SelvorioControllerMessageRequest(new AcmVersion(), 4, new BranchRequestBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle(
                    new MacAddress(new byte[] { 1, 2, 3, 4, 5, 6 }), 0x0021, new byte[] { 9, 8 })), 0),
                new SelvorioControllerMessageResponse(new AcmVersion(), 5, new BranchResponseBluetoothLowEnergyManagement(new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle()), 0),
                new SelvorioControllerMessageIndication(new AcmVersion(), 6, new BranchIndicationBluetoothManagement(new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate()), 0),
            };
            // Each message covers one leaf class. The message type name in the failure text shows
            // which one broke.
            foreach (var message in messages)
            {
                var bytes = message.Pack();
                // Reads the big-endian Length from bytes 3–4. For every packed message it must
                // equal the total minus 3.
                Assert.Equal(bytes.Length - 3, (bytes[3] << 8) | bytes[4]);
                Assert.True(message.Equals(Parse(bytes)), message.GetType().Name);
            }
            // ReturnCode, then 4 x (Id, Read[16], 5 x (WriteHandle[16], ValueLen, Value[40])).
            Assert.Equal(1 + 4 * (1 + 16 + 5 * (16 + 1 + 40)), messages[4].Pack().Length - 5 - 2 - 1);
        }

        [Fact]
        public void MessageSetLooksUpById()
        {
            // 0x0202 is wifi branch 2, leaf 2 (join), as in the join request packed above.
            Assert.Equal("Wifi Management Request Leaf Attribute Wifi Join", MessageSet.Management.GetMessageName(0x0202));
            // 0x010C resolves to both the request type and the response type for the same ID.
            var baudRate = MessageSet.Management.GetMessageDescriptor(0x010C);
            Assert.Equal(typeof(SystemManagementRequestLeafAttributeGetUartBaudRate), baudRate.RequestType);
            Assert.Equal(typeof(SystemManagementResponseLeafAttributeGetUartBaudRate), baudRate.ResponseType);
            Assert.Contains((ushort)0x0316, MessageSet.Management.GetAllMessageIDs());
            // An ID that is not registered gives the name "Unknown" and no exception.
            Assert.Equal("Unknown", MessageSet.Management.GetMessageName(0xFFFF));
        }

        [Fact]
        public void DispatchesParsedMessageById()
        {
            var dispatcher = new MessageDispatcher();
            var received = new List<object>();
            // Collects every raised message so the test can count the events.
            dispatcher.MessageReceived += (header, msg) => received.Add(msg);
            var message = Parse(BaudRateResponse);

            // The ID is known, so the dispatch reports true and raises the event once.
            Assert.True(dispatcher.DispatchMessage(new Header(0x010C), message));
            // An unknown ID returns false and raises nothing, as Single on the list confirms.
            Assert.False(dispatcher.DispatchMessage(new Header(0xFFFF), message));
            Assert.Same(message, Assert.Single(received));

            // BT receive indication: Bluetooth (4) BtReceiveIndicate (0x15), address, data length 2, data.
            var indication = Assert.IsType<SelvorioControllerMessageIndication>(Parse(0x20, 0x00, 0x10, 0x00, 0x0F, 0x04, 0x15, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x00, 0x02, 0xAB, 0xCD, 0x00));
            Assert.IsType<BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>(Assert.IsType<BranchIndicationBluetoothManagement>(indication.Value).Leaf);
            // Dispatch picks the handler by ID alone, so the header ID must be 0x0415 to match
            // branch 4, leaf 0x15.
            Assert.True(dispatcher.DispatchMessage(new Header(0x0415), indication));
            Assert.Same(indication, received[1]);
        }

        /// <summary>
        /// A minimal header for the dispatcher. Only MessageID is read in these tests, and the
        /// other members return fixed values.
        /// </summary>
        private class Header : IMessageHeader
        {
            public Header(ushort id) { MessageID = id; }
            public ushort MessageID { get; }
            public bool IsMessageParsable => true;
            public ushort CorrelationTag { get; set; }
            public uint MessageLength => 0;
            public object ReturnCode => null;
            public bool IsOkReturnCode => true;
            public void UnpackRequest(IEndianBinaryReader reader) { }
            public void UnpackResponse(IEndianBinaryReader reader) { }
            public void PackRequest(IEndianBinaryWriter writer) { }
            public IEnumerable<IFieldDescriptor> GetDisplayFields() => new IFieldDescriptor[0];
            public void ThrowBadReturnCodeException(SendRawMessageResponse sendRawMessageResponse) { }
            public string GetReturnCodeName() => "";
            public int IGetByteLength() => 0;
        }
    }
}
