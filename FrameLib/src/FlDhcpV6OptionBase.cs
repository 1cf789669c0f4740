/*
 * Root of all DHCPv6 option types. Every option starts with a 16-bit code and a 16-bit length.
 * Subclasses call base.Pack or base.Unpack first and then handle their body. UnpackOption is the
 * parsing entry point: the caller has already read the code, so it rewinds and lets the chosen
 * class re-read the whole option. FillDynamicFields is how subclasses refresh OptionLength from
 * their current contents before Pack.
 */
using System;
using Utilities;

namespace FrameLib
{

    // Lists the concrete option classes under a display name; a new option class appears both here
    // and in UnpackOption's switch.
    [TypeDisplayInfoAbstractAttribute("DHCPv6 Option", typeof(FlDhcpV6AuthenticationOption),
                                                       typeof(FlDhcpV6ClientIdOption), 
                                                       typeof(FlDhcpV6ElapsedTimeOption),
                                                       typeof(FlDhcpV6IaAddressOption),
                                                       typeof(FlDhcpV6IaNaOption),
                                                       typeof(FlDhcpV6IaPdOption),
                                                       typeof(FlDhcpV6IaPrefixOption),
                                                       typeof(FlDhcpV6IaTaOption),
                                                       typeof(FlDhcpV6InterfaceIdOption),
                                                       typeof(FlDhcpV6OptionRequestOption),
                                                       typeof(FlDhcpV6PreferenceOption),
                                                       typeof(FlDhcpV6RapidCommitOption),
                                                       typeof(FlDhcpV6ReconfigureAcceptOption),
                                                       typeof(FlDhcpV6ReconfigureMessageOption),
                                                       typeof(FlDhcpV6RelayMessageOption),
                                                       typeof(FlDhcpV6ServerIdOption),
                                                       typeof(FlDhcpV6StatusCodeOption),
                                                       typeof(FlDhcpV6UnicastOption),
                                                       typeof(FlDhcpV6UserClassOption),
                                                       typeof(FlDhcpV6VendorClassOption),
                                                       typeof(FlDhcpV6VendorSpecificOption),
                                                       typeof(FlDhcpV6Option254))]
    public abstract class FlDhcpV6OptionBase
    {
        public FlDhcpV6OptCodes OptionCode { get; set; }

        // Counts only the body bytes after the 4-byte header.
        public UInt16 OptionLength { get; set; }

        // optCode must already have been read from b, since the method steps back over it.
        public static FlDhcpV6OptionBase UnpackOption(IEndianBinaryReader b, FlDhcpV6OptCodes optCode)
        {
            // Steps back over the 2-byte code so the constructor's Unpack can read the header from
            // its start; the underlying stream must support seeking.
            b.BaseStream.Position -= 2;
            switch(optCode)
            {
                case FlDhcpV6OptCodes.ClientId:
                    return new FlDhcpV6ClientIdOption(b);
                case FlDhcpV6OptCodes.ServerId:
                    return new FlDhcpV6ServerIdOption(b);
                case FlDhcpV6OptCodes.IaNa:
                    return new FlDhcpV6IaNaOption(b);
                case FlDhcpV6OptCodes.IaTa:
                    return new FlDhcpV6IaTaOption(b);
                case FlDhcpV6OptCodes.IaAddress:
                    return new FlDhcpV6IaAddressOption(b);
                case FlDhcpV6OptCodes.RequestOption:
                    return new FlDhcpV6OptionRequestOption(b);
                case FlDhcpV6OptCodes.Preference:
                    return new FlDhcpV6PreferenceOption(b);
                case FlDhcpV6OptCodes.ElapsedTime:
                    return new FlDhcpV6ElapsedTimeOption(b);
                case FlDhcpV6OptCodes.RelayMessage:
                    return new FlDhcpV6RelayMessageOption(b);
                case FlDhcpV6OptCodes.Authentication:
                    return new FlDhcpV6AuthenticationOption(b);
                case FlDhcpV6OptCodes.Unicast:
                    return new FlDhcpV6UnicastOption(b);
                case FlDhcpV6OptCodes.StatusCode:
                    return new FlDhcpV6StatusCodeOption(b);
                case FlDhcpV6OptCodes.RapidCommit:
                    return new FlDhcpV6RapidCommitOption(b);
                case FlDhcpV6OptCodes.UserClass:
                    return new FlDhcpV6UserClassOption(b);
                case FlDhcpV6OptCodes.VendorClass:
                    return new FlDhcpV6VendorClassOption(b);
                case FlDhcpV6OptCodes.VendorOptions:
                    return new FlDhcpV6VendorSpecificOption(b);
                case FlDhcpV6OptCodes.InterfaceId:
                    return new FlDhcpV6InterfaceIdOption(b);
                case FlDhcpV6OptCodes.ReconfigureMsg:
                    return new FlDhcpV6ReconfigureMessageOption(b);
                case FlDhcpV6OptCodes.ReconfigureAccept:
                    return new FlDhcpV6ReconfigureAcceptOption(b);
                case FlDhcpV6OptCodes.IaPd:
                    return new FlDhcpV6IaPdOption(b);
                case FlDhcpV6OptCodes.IaPrefix:
                    return new FlDhcpV6IaPrefixOption(b);
                // DnsServers and DomainSearchList have no class of their own, so they are kept as
                // raw bytes.
                case FlDhcpV6OptCodes.DnsServers: //There are more cases in the RFC but since I never saw them implemented I didn't include them.
                case FlDhcpV6OptCodes.DomainSearchList: //If necessary we can include them
                // The object keeps the code actually read from the stream, because Unpack
                // overwrites the Option254 code set by the constructor, so a DnsServers option
                // packs back out as DnsServers.
                case FlDhcpV6OptCodes.Option254:
                    return new FlDhcpV6Option254(b);
            }
            // Any code not matched above returns null and consumes nothing past the rewound
            // position; callers have to handle the null.
            return null;
        }

        // True only when the number is defined in FlDhcpV6OptCodes.
        public static bool IsSupportedOption(UInt16 optNum)
        {
            // IsSupportedOption only checks membership in the enum, independently of the switch in
            // UnpackOption. The cast to UInt16[] depends on the enum's underlying type being
            // UInt16.
            return ListOps.Contains((UInt16[])Enum.GetValues(typeof(FlDhcpV6OptCodes)), optNum);
        }

        public virtual void Pack(IEndianBinaryWriter b)
        {
            // The header order is code then length, and each subclass calls this before writing
            // its body.
            b.Write((UInt16)OptionCode);
            b.Write(OptionLength);
        }

        public virtual void Unpack(IEndianBinaryReader b)
        {
            // Any 16-bit value is accepted here, including ones the enum does not define.
            OptionCode = (FlDhcpV6OptCodes)b.ReadUInt16();
            OptionLength = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        // Subclasses with variable bodies set OptionLength here; fixed-size ones leave it empty.
        public abstract void FillDynamicFields();
    }
}
