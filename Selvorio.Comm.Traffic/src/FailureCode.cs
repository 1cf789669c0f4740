/*
 * Codes naming why a PPP or PPPoE session ended or failed, from user termination and
 * authentication refusals through LCP and PADI/PADR discovery timeouts to L2TP session loss. NULL
 * is fixed at 0 and each later member takes the next integer in declaration order, so inserting or
 * reordering members renumbers every member after it.
 */
namespace Selvorio.Comm.Traffic
{
    public enum FailureCode
    {
        NULL = 0
        ,
        USER_TERMINATED
        ,
        AUTHENTICATION_REFUSED_BY_PEER
        ,
        AUTHENTICATION_FAILED
        ,
        NO_NETWORK_PROTOCOL
        ,
        LINK_INACTIVE
        ,
        CONNECT_EXPIRED
        ,
        LOOPBACK
        ,
        NO_PEER_RESPONSE
        ,
        LCP_REQUEST_TIMEOUT
        ,
        TERMINATE_ACK_RX
        ,
        PROTOCOL_REJECT_RX
        ,
        INvalID_CONFIG_NAK_OR_REJ_RX
        ,
        PEER_ADDR_UNKNOWN
        ,
        LOCAL_ADDR_UNKNOWN
        ,
        LCP_DOWN
        ,
        PADI_TIMEOUT
        ,
        PADR_TIMEOUT
        ,
        BAD_PADO_COUNT_EXCEEDED
        ,
        BAD_PADS_COUNT_EXCEEDED
        ,
        PADT_RX
        ,
        TERMINATE_REQUEST_RX
        ,
        AUTHENTICATION_TO_PEER_FAILED
        ,
        PPPOE_PAYLOAD_ERROR
        ,
        PPP_L2TP_NO_SESSION
        ,
        PPP_L2TP_SESSION_DOWN
        ,
        UNKNOWN

    }
}
