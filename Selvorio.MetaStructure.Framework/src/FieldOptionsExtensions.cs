/*
 * Maps each FieldOptions value to the display name shown for it.
 */
using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public static class FieldOptionsExtensions
	{
		public static string GetName(this FieldOptions opts)
		{
			switch (opts)
			{
				case FieldOptions.Optional:
					return "Optional";
				case FieldOptions.Reserved:
					return "Reserved";
				case FieldOptions.ReadOnly:
					return "Read-Only";
				case FieldOptions.OltFirmwareOnly:
					return "OLT Firmware Only";
				case FieldOptions.LittleEndianByteSwap:
					return "Little-Endian Byte Swap";
				case FieldOptions.IsMessageId:
					return "Treat as Message ID";
				case FieldOptions.IsInstanceNumber:
					return "Treat as Instance Number";
				case FieldOptions.Undocumented:
					return "Undocumented";
				// Any value without its own case arrives here. A newly added option therefore
				// needs a case, or GetName throws for it instead of returning a name.
				default:
					throw new SelvorioInvalidOperationException("Unknown field option");
			}
		}
	}
}
