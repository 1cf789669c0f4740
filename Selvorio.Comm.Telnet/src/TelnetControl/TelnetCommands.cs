using System;
using System.Linq;
using System.IO;
using System.Collections;

namespace TelnetControl
{
    #region Enums

    /// <summary>
    /// Enum containing all negotiation commands
    /// </summary>
    /// <remarks>
    /// <list type="table">
    /// <item><term>SE</term><description>End of subnegotiation parameters.</description></item>
    /// <item><term>NOP</term><description>No operation.</description></item>
    /// <item><term>Data Mark</term><description>The data stream portion of a Synch.  This should always be accompanied by a TCP Urgent notification.</description></item>
    /// <item><term>SB</term><description>Subnegotiation of the indicated option follows.</description></item>
    /// <item><term>WILL</term><description>Indicates the desire to begin performing, or confirmation that you are now performing, the indicated option.</description></item>
    /// <item><term>WONT</term><description>Indicates the refusal to perform, or continue to perform, the indicated option.</description></item>
    /// <item><term>DO</term><description>Indicates the request that the other party perform, or confirmation that you are expecting the other party to perform, the indicated option.</description></item>
    /// <item><term>DONT</term><description>Indicates the demand that the other party stop performing, or confirmation that you are no longer expecting the other party to perform, the indicated option.</description></item>
    /// <item><term>IAC</term><description>Data Byte 255.</description></item>
    /// </list>
    /// </remarks>
    public enum TelnetCommands : byte
    {
        SE = 0xF0,
        NOP = 0xF1,
        DatMark = 0xF2,
        Break = 0xF3,
        InterruptProcess = 0xF4,
        AbortOutput = 0xF5,
        AreYouThere = 0xF6,
        EraseCharacter = 0xF7,
        EraseLine = 0xF8,
        GoAhead = 0xF9,
        SB = 0xFA,
        WILL = 0xFB,
        WONT = 0xFC,
        DO = 0xFD,
        DONT = 0xFE,
        IAC = 0xFF
    }

    /// <summary>
    /// Enum containing Telnet Options
    /// </summary>
    public enum TelnetOptions : byte
    {
        /// <summary>
        /// Binary Transmission
        /// </summary>
        BinaryTransmission = 0x00,
        /// <summary>
        /// Echo
        /// </summary>
        Echo = 0x01,
        /// <summary>
        /// Reconnection
        /// </summary>
        Reconnection = 0x02,
        /// <summary>
        /// Suppress Go Ahead
        /// </summary>
        SuppressGoAhead = 0x03,
        /// <summary>
        /// Approx Message Size Negotiation
        /// </summary>
        ApproxMessageSizeNegotiation = 0x04,
        /// <summary>
        /// Status
        /// </summary>
        Status = 0x05,
        /// <summary>
        /// Timing Mark
        /// </summary>
        TimingMark = 0x06,
        /// <summary>
        /// Remote Controlled Trans and Echo
        /// </summary>
        RemoteControlledTransandEcho = 0x07,
        /// <summary>
        /// Output Line Width
        /// </summary>
        OutputLineWidth = 0x08,
        /// <summary>
        /// Output Page Size
        /// </summary>
        OutputPageSize = 0x09,
        /// <summary>
        /// Output Carriage-Return Disposition
        /// </summary>
        OutputCarriageReturnDisposition = 0x0A,
        /// <summary>
        /// Output Horizontal Tab Stops
        /// </summary>
        OutputHorizontalTabStops = 0x0B,
        /// <summary>
        /// Output Horizontal Tab Disposition
        /// </summary>
        OutputHorizontalTabDisposition = 0x0C,
        /// <summary>
        /// Output Formfeed Disposition
        /// </summary>
        OutputFormfeedDisposition = 0x0D,
        /// <summary>
        /// Output Vertical Tabstops
        /// </summary>
        OutputVerticalTabstops = 0x0E,
        /// <summary>
        /// Output Vertical Tab Disposition
        /// </summary>
        OutputVerticalTabDisposition = 0x0F,
        /// <summary>
        /// Output Linefeed Disposition
        /// </summary>
        OutputLinefeedDisposition = 0x10,
        /// <summary>
        /// Extended ASCII
        /// </summary>
        ExtendedASCII = 0x11,
        /// <summary>
        /// Logout
        /// </summary>
        Logout = 0x12,
        /// <summary>
        /// Byte Macro
        /// </summary>
        ByteMacro = 0x13,
        /// <summary>
        /// Data Entry Terminal
        /// </summary>
        DataEntryTerminal = 0x14,
        /// <summary>
        /// SUPDUP
        /// </summary>
        SUPDUP = 0x15,
        /// <summary>
        /// SUPDUP Output
        /// </summary>
        SUPDUPOutput = 0x16,
        /// <summary>
        /// Send Location
        /// </summary>
        SendLocation = 0x17,
        /// <summary>
        /// Terminal Type
        /// </summary>
        TerminalType = 0x18,
        /// <summary>
        /// End of Record
        /// </summary>
        EndofRecord = 0x19,
        /// <summary>
        /// TACACS User Identification
        /// </summary>
        TACACSUserIdentification = 0x1A,
        /// <summary>
        /// Output Marking
        /// </summary>
        OutputMarking = 0x1B,
        /// <summary>
        /// Terminal Location Number
        /// </summary>
        TerminalLocationNumber = 0x1C,
        /// <summary>
        /// Telnet 3270 Regime
        /// </summary>
        Telnet3270Regime = 0x1D,
        /// <summary>
        /// X.3 PAD
        /// </summary>
        X3PAD = 0x1E,
        /// <summary>
        /// Negotiate About Window Size
        /// </summary>
        NegotiateAboutWindowSize = 0x1F,
        /// <summary>
        /// Terminal Speed
        /// </summary>
        TerminalSpeed = 0x20,
        /// <summary>
        /// Remote Flow Control
        /// </summary>
        RemoteFlowControl = 0x21,
        /// <summary>
        /// Linemode
        /// </summary>
        Linemode = 0x22,
        /// <summary>
        /// X Display Location
        /// </summary>
        XDisplayLocation = 0x23,
        /// <summary>
        /// Environment Option
        /// </summary>
        EnvironmentOption = 0x24,
        /// <summary>
        /// Authentication Option
        /// </summary>
        AuthenticationOption = 0x25,
        /// <summary>
        /// Encryption Option
        /// </summary>
        EncryptionOption = 0x26,
        /// <summary>
        /// New Environment Option
        /// </summary>
        NewEnvironmentOption = 0x27,
        /// <summary>
        /// TN3270E
        /// </summary>
        TN3270E = 0x28,
        /// <summary>
        /// XAUTH
        /// </summary>
        XAUTH = 0x29,
        /// <summary>
        /// CHARSET
        /// </summary>
        CHARSET = 0x2A,
        /// <summary>
        /// Telnet Remote Serial Port (RSP)
        /// </summary>
        TelnetRemoteSerialPortRSP = 0x2B,
        /// <summary>
        /// Com Port Control Option
        /// </summary>
        ComPortControlOption = 0x2C,
        /// <summary>
        /// Telnet Suppress Local Echo
        /// </summary>
        TelnetSuppressLocalEcho = 0x2D,
        /// <summary>
        /// Telnet Start TLS
        /// </summary>
        TelnetStartTLS = 0x2E,
        /// <summary>
        /// KERMIT
        /// </summary>
        KERMIT = 0x2F,
        /// <summary>
        /// SEND-URL
        /// </summary>
        SENDURL = 0x30,
        /// <summary>
        /// FORWARD_X
        /// </summary>
        FORWARD_X = 0x31,
        TELOPTPRAGMALOGON = 138,
        TELOPTSSPILOGON = 139,
        TELOPTPRAGMAHEARTBEAT = 140,
        ExtendedOptionsList = 0xFF
    }

    /// <summary>
    /// Enum containing the possible option command toggles
    /// </summary>
    public enum OptionTypes : byte
    {
        Will = 0xFB,
        Wont = 0xFC,
        Do = 0xFD,
        Dont = 0xFE
    }
    #endregion

    /// <summary>
    /// Base class implementing parsing of telnet commands
    /// </summary>
    public class TelnetCommandBase
    {
        protected TelnetCommands cmd;

        /// <summary>
        /// Scans for IAC sequences; option verbs (WILL to DONT) take three bytes and other commands
        /// take two. A sequence cut off by the end of the given range is not read.
        /// </summary>
        public static TelnetCommandBase[] GetCommands(byte[] bytes, int offset, int length)
        {
            ArrayList ar = new ArrayList();
            for (int i = offset; i < offset + length; i++)
            {
                if (bytes[i] == (byte)TelnetCommands.IAC)
                {
                    if (i + 1 >= offset + length) break;
                    if (IsOptionCommand((TelnetCommands)bytes[i + 1]))
                    {
                        if (i + 2 >= offset + length) break;
                        ar.Add(new TelnetOptionCommand((OptionTypes)bytes[i + 1], (TelnetOptions)bytes[i + 2]));
                        i += 2;
                    }
                    else
                    {
                        ar.Add(new TelnetCommand((TelnetCommands)bytes[i + 1]));
                        i++;
                    }
                }
            }

            return (TelnetCommandBase[])ar.ToArray(typeof(TelnetCommandBase));
        }

        /// <summary>
        /// Length of the range up to an IAC sequence that its end cuts off, walking with the same
        /// widths as GetCommands.
        /// </summary>
        public static int GetCompleteLength(byte[] bytes, int offset, int length)
        {
            for (int i = offset; i < offset + length; i++)
            {
                if (bytes[i] == (byte)TelnetCommands.IAC)
                {
                    int width = i + 1 < offset + length && IsOptionCommand((TelnetCommands)bytes[i + 1]) ? 3 : 2;
                    if (i + width > offset + length)
                        return i - offset;
                    i += width - 1;
                }
            }
            return length;
        }

        /// <summary>
        /// Returns the same range with every IAC sequence removed, skipping them with the same
        /// widths as GetCommands so the two stay aligned.
        /// </summary>
        public static byte[] GetData(byte[] rawTelnet, int offset, int length)
        {
            MemoryStream sm = new MemoryStream();
            for (int i = offset; i < offset + length; i++)
            {
                if (rawTelnet[i] == (byte)TelnetCommands.IAC)
                {
                    if (i + 1 >= offset + length) break;
                    if (IsOptionCommand((TelnetCommands)rawTelnet[i + 1]))
                    {
                        i += 2;
                    }
                    else
                    {
                        i += 1;
                    }
                }
                else
                {
                    sm.WriteByte(rawTelnet[i]);
                }
            }

            return sm.ToArray();
        }

        /// <summary>
        /// True only for 0xFB to 0xFE, the four verbs that carry an option byte after them.
        /// </summary>
        protected static bool IsOptionCommand(TelnetCommands c)
        {
			byte ch = (byte)c;
			if (ch< (byte)TelnetCommands.WILL )return false;
			if (ch>(byte)TelnetCommands.DONT) return false;
			return true;			
        }

        /// <summary>
        /// Get the telnet byte code (ie : TelnetCommands.DO = (Byte)invalue )
        /// </summary>
        public virtual byte[] GetBytes()
        {
            throw new Exception("Not implemented");
        }
    }


    /// <summary>
    /// Telnet standard command passing a command code
    /// </summary>
    public class TelnetCommand : TelnetCommandBase
    {
        public TelnetCommands Command
        {
            get { return cmd; }
            set { cmd = value; }
        }
       
        public TelnetCommand(TelnetCommands Command)
        {            
            this.Command = Command;
        }

        public override string ToString()
        {
            return cmd.ToString();
        }

        public override byte[] GetBytes()
        {
            return new byte[] { (Byte)TelnetCommands.IAC, (byte)cmd };
        }
    }

    /// <summary>
    /// Telnet option command passing a type of options and an option
    /// </summary>
    public class TelnetOptionCommand : TelnetCommandBase
    {
        protected TelnetOptions option;

        public TelnetOptions Option
        {
            get { return option; }
            set { option = value; }
        }

        /// <summary>
        /// Behavior shares the cmd field, so an option command stores its verb where a plain
        /// command stores its code.
        /// </summary>
        public OptionTypes Behavior
        {
            get { return (OptionTypes)cmd; }
            set { cmd = (TelnetCommands)value; }
        }

        public TelnetOptionCommand(OptionTypes Behavior, TelnetOptions cmd)
        {            
            Option = cmd;
            this.Behavior = Behavior;
        }

        public override string ToString()
        {
            return String.Concat(Behavior , " " ,Option);
        }

        public override byte[] GetBytes()
        {
            return new byte[] { (Byte)TelnetCommands.IAC , (byte)Behavior , (byte)Option  };
        }
    }
}
