using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
    public enum FieldDisplayMode
    {
        Default = 0,
        /// <summary>
        /// Format the value as a hexadecimal group (e.g. 0x....). 
        /// </summary>
        Hexadecimal,
        /// <summary>
        /// Show as an Ascii string.
        /// </summary>
        Ascii,
        /// <summary>
        /// Repeated entries.
        /// </summary>
        List,

        // The names below come from the generated message files. PrintField maps each of them onto
        // one of the four behaviours above (see PrintableBase.GetBaseDisplayMode).
        Normal,
        Hex,
        None,
        Value,
        Decimal,
        String,
        Minimal,
        Text,
        Natural,
        Full,
        Byte,
        Printable,
        HexSpaceSeparated,
        Horizontal,
        ValueOnly,
        Show,
        Plain,
        Optional,
        Data,
        Hidden,
        Type,
        PrintNewLine,
        Length,
        Integer,
        Heximal,
        Format,
        Computer,
        Sequence,
        Description,
        Vertical,
        Regular,
        NoIndent,
        LongMode,
        HexBlob,
        Bytes,
        Begin,
        Array,
        UseDefaultDisplayMode,
        Stream,
        NotNull,
        Inline,
        AsBytes,
    }

    /// <summary>
    /// Bits 4 to 6 are left unassigned; new options should not be given those values without
    /// checking stored data.
    /// </summary>
    [Flags]
    public enum FieldOptions
    {
        None = 0,
        Optional = 1 << 0,
		Reserved = 1 << 1,
		ReadOnly = 1 << 2,
		OltFirmwareOnly = 1 << 3,
        /// <summary>
        /// Values are combined as bit flags, so each new option needs its own unused bit.
        /// </summary>
        LittleEndianByteSwap = 1 << 7,
        IsMessageId = 1 << 8,
        IsInstanceNumber = 1 << 9,
        Undocumented = 1 << 10,        
        /// <summary>
        /// The field selects the sub-structure of a classified structure.
        /// </summary>
        Classifier = 1 << 11,
        Advanced = 1 << 12,
    }

    [Flags]
    public enum LengthFieldOptions
    {
        None = 0,
        OamVariableContainerLength = 1 << 0,
    }

    [Flags]
    public enum MessageOptions
    {
        None = 0,
        Deprecated = 1 << 0,
        Obsolete = 1 << 1,
        Developer = 1 << 2,
        RequestOnly = 1 << 3,
        /// <summary>
        /// Autonomous messages travel only from the CPE to the server and are never deframed.
        /// </summary>
        Autonomous = 1 << 4,    //Messages that are sent from the CPE to the server and never deframed are Autonomous
        DontCheckBounds = 1 << 5,
    }

    /// <summary>
    /// Starts at 1 with no None member, so a zero value has no name.
    /// </summary>
    [Flags]
	public enum ObjectGroupSubtype
	{
		Get = 1,
		Set = 2,
		Clear = 4,
		Multiple = 8,
    }

	public enum ObjectGroupType
	{
		/// <summary>
		/// Member order sets the numeric values; inserting in the middle renumbers every later
		/// entry.
		/// </summary>
		Key,
		Configuration,
		Statistics,
		StatisticsConfig,
		Indication,
		IndicationConfig,
		Operation,
		Proxy,
		ProxyRx
	}

    [Flags]
    public enum ObjectFilterFlags
    {
        None = 0,
        InvertSelection = 1 << 0,
    }

    [Flags]
    public enum EnumEntryOptions
    {
        None = 0,
        Default = None,
        OltFirmwareOnly = 1 << 0,
    }

    [Flags]
    public enum CustomTypeOptions
	{
        /// <summary>
        /// None = default (enumeration)
        /// </summary>
        None = 0,

        /// <summary>
        /// ValueType = structure or enumeration
        /// </summary>
        ValueType = 1 << 0,

        /// <summary>
        /// Developer = not documented
        /// </summary>
        Developer = 1 << 1,

        /// <summary>
        /// AlwaysIncluded = does not need a Using namespace
        /// </summary>
        AlwaysIncluded = 1 << 2,
    }

    public enum KnownKvps
    {
        GenerateResponseMsgIdIsRequestPlus1,
        NamespaceRoot,
    }
}
