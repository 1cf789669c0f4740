/*
 * Wraps a string-to-string dictionary of PPPoE session results and exposes each entry as a typed
 * property that parses the stored text on every read. Each property looks up its own name in
 * lowercase, so entries stored under lowercase keys are always found. Values go through
 * uint.Parse, ushort.Parse, Enum.Parse or the address types' Parse methods. Nothing is cached:
 * reading a property twice parses twice, and a missing key or unparsable text throws only when
 * that property is read, not at construction.
 */
using System;
using System.Collections.Generic;
using Selvorio.Comm.Traffic;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Because this is a struct, default(PppoeSessionResult) holds a null dictionary, so any
    /// property read on it throws NullReferenceException.
    /// </summary>
    public struct PppoeSessionResult
    {
        /// <summary>
        /// Keeps the caller's dictionary reference, so later changes the caller makes to it show
        /// through these properties.
        /// </summary>
        private Dictionary<string, string> val;

        public PppoeSessionResult(Dictionary<string, string> val)
        {
            this.val = val;
        }

        private string GetVal(string key)
        {
            // The key is lowercased before lookup, so "RxPadiCount" looks up "rxpadicount". An
            // absent key throws KeyNotFoundException.
            return val[key.ToLower()];
        }

        /// <summary>
        /// Counters are parsed as decimal text: a negative value or one above 4294967295 throws
        /// OverflowException, and non-numeric text throws FormatException.
        /// </summary>
        public uint AttemptedCount { get { return uint.Parse(GetVal("AttemptedCount")); } }
        public uint ConnectedSuccessCount { get { return uint.Parse(GetVal("ConnectedSuccessCount")); } }
        public uint DisconnectedSuccessCount { get { return uint.Parse(GetVal("DisconnectedSuccessCount")); } }
        public uint FailedConnectCount { get { return uint.Parse(GetVal("FailedConnectCount")); } }
        public uint FailedDisconnectCount { get { return uint.Parse(GetVal("FailedDisconnectCount")); } }
        /// <summary>
        /// Enum.Parse here is case-sensitive and accepts either a member name or numeric text;
        /// numeric text converts even when no member has that value.
        /// </summary>
        public FailureCode FailureCode { get { return (FailureCode)Enum.Parse(typeof(FailureCode), GetVal("FailureCode")); } }
        /// <summary>
        /// VLAN IDs use ushort.Parse, so text above 65535 throws OverflowException.
        /// </summary>
        public ushort InnerVlanId { get { return ushort.Parse(GetVal("InnerVlanId")); } }
        /// <summary>
        /// Each address is rebuilt from its stored text by that address type's Parse method on
        /// every read.
        /// </summary>
        public IpAddress Ipv4Addr { get { return IpAddress.Parse(GetVal("Ipv4Addr")); } }
        public Ipv6Address Ipv6Addr { get { return Ipv6Address.Parse(GetVal("Ipv6Addr")); } }
        public MacAddress MacAddr { get { return MacAddress.Parse(GetVal("MacAddr")); } }
        public IpAddress PeerIpv4Addr { get { return IpAddress.Parse(GetVal("PeerIpv4Addr")); } }
        public Ipv6Address PeerIpv6Addr { get { return Ipv6Address.Parse(GetVal("PeerIpv6Addr")); } }
        public MacAddress PeerMacAddr { get { return MacAddress.Parse(GetVal("PeerMacAddr")); } }
        public uint PppoeSessionId { get { return uint.Parse(GetVal("PppoeSessionId")); } }
        public uint RetryCount { get { return uint.Parse(GetVal("RetryCount")); } }
        public uint RxChapCount { get { return uint.Parse(GetVal("RxChapCount")); } }
        public uint RxIpcpCount { get { return uint.Parse(GetVal("RxIpcpCount")); } }
        public uint RxIpv6cpCount { get { return uint.Parse(GetVal("RxIpv6cpCount")); } }
        public uint RxLcpConfigAckCount { get { return uint.Parse(GetVal("RxLcpConfigAckCount")); } }
        public uint RxLcpConfigNakCount { get { return uint.Parse(GetVal("RxLcpConfigNakCount")); } }
        public uint RxLcpConfigRejectCount { get { return uint.Parse(GetVal("RxLcpConfigRejectCount")); } }
        public uint RxLcpConfigRequestCount { get { return uint.Parse(GetVal("RxLcpConfigRequestCount")); } }
        public uint RxLcpEchoReplyCount { get { return uint.Parse(GetVal("RxLcpEchoReplyCount")); } }
        public uint RxLcpEchoRequestCount { get { return uint.Parse(GetVal("RxLcpEchoRequestCount")); } }
        public uint RxLcpTermAckCount { get { return uint.Parse(GetVal("RxLcpTermAckCount")); } }
        public uint RxLcpTermRequestCount { get { return uint.Parse(GetVal("RxLcpTermRequestCount")); } }
        public uint RxPadiCount { get { return uint.Parse(GetVal("RxPadiCount")); } }
        public uint RxPadoCount { get { return uint.Parse(GetVal("RxPadoCount")); } }
        public uint RxPadrCount { get { return uint.Parse(GetVal("RxPadrCount")); } }
        public uint RxPadsCount { get { return uint.Parse(GetVal("RxPadsCount")); } }
        public uint RxPadtCount { get { return uint.Parse(GetVal("RxPadtCount")); } }
        public uint RxPapCount { get { return uint.Parse(GetVal("RxPapCount")); } }
        /// <summary>
        /// Parsed the same way as FailureCode, so a name must match a member's case exactly.
        /// </summary>
        public SessionState SessionState { get { return (SessionState)Enum.Parse(typeof(SessionState), GetVal("SessionState")); } }
        public uint SetupTime { get { return uint.Parse(GetVal("SetupTime")); } }
        public uint TxChapCount { get { return uint.Parse(GetVal("TxChapCount")); } }
        public uint TxIpcpCount { get { return uint.Parse(GetVal("TxIpcpCount")); } }
        public uint TxIpv6cpCount { get { return uint.Parse(GetVal("TxIpv6cpCount")); } }
        public uint TxLcpConfigAckCount { get { return uint.Parse(GetVal("TxLcpConfigAckCount")); } }
        public uint TxLcpConfigNakCount { get { return uint.Parse(GetVal("TxLcpConfigNakCount")); } }
        public uint TxLcpConfigRejectCount { get { return uint.Parse(GetVal("TxLcpConfigRejectCount")); } }
        public uint TxLcpConfigRequestCount { get { return uint.Parse(GetVal("TxLcpConfigRequestCount")); } }
        public uint TxLcpEchoReplyCount { get { return uint.Parse(GetVal("TxLcpEchoReplyCount")); } }
        public uint TxLcpEchoRequestCount { get { return uint.Parse(GetVal("TxLcpEchoRequestCount")); } }
        public uint TxLcpTermAckCount { get { return uint.Parse(GetVal("TxLcpTermAckCount")); } }
        public uint TxLcpTermRequestCount { get { return uint.Parse(GetVal("TxLcpTermRequestCount")); } }
        public uint TxPadiCount { get { return uint.Parse(GetVal("TxPadiCount")); } }
        public uint TxPadoCount { get { return uint.Parse(GetVal("TxPadoCount")); } }
        public uint TxPadrCount { get { return uint.Parse(GetVal("TxPadrCount")); } }
        public uint TxPadsCount { get { return uint.Parse(GetVal("TxPadsCount")); } }
        public uint TxPadtCount { get { return uint.Parse(GetVal("TxPadtCount")); } }
        public uint TxPapCount { get { return uint.Parse(GetVal("TxPapCount")); } }
        /// <summary>
        /// The outer VLAN ID shares InnerVlanId's ushort range rule.
        /// </summary>
        public ushort VlanId { get { return ushort.Parse(GetVal("VlanId")); } }
    }
}
