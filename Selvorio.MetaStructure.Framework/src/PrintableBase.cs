using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// A base class for objects that can write a human-readable description of themselves.
	/// </summary>
	public abstract class PrintableBase : IGetDescription
	{
		private const string IndentString = "  ";

		public PrintableBase()
		{
		}

		public abstract void WriteDescription(StringBuilder builder, string indent);

		protected static void PrintField(string fieldName, object value, StringBuilder builder, string indent)
		{
			PrintField(fieldName, value, builder, indent, FieldDisplayMode.Default);
		}

		/// <summary>
		/// Maps every display mode onto one of the four behaviours PrintField knows: Default,
		/// Hexadecimal, Ascii (bytes shown as text) and List.
		/// </summary>
		private static FieldDisplayMode GetBaseDisplayMode(FieldDisplayMode displayMode)
		{
			switch (displayMode)
			{
				case FieldDisplayMode.Hexadecimal:
				case FieldDisplayMode.Hex:
				case FieldDisplayMode.HexSpaceSeparated:
				case FieldDisplayMode.Heximal:
				case FieldDisplayMode.HexBlob:
					return FieldDisplayMode.Hexadecimal;
				case FieldDisplayMode.Ascii:
				case FieldDisplayMode.String:
				case FieldDisplayMode.Text:
				case FieldDisplayMode.Printable:
					return FieldDisplayMode.Ascii;
				case FieldDisplayMode.List:
				case FieldDisplayMode.Array:
				case FieldDisplayMode.Sequence:
					return FieldDisplayMode.List;
				default:
					return FieldDisplayMode.Default;
			}
		}

		protected static void PrintField(string fieldName, object value, StringBuilder builder, string indent, FieldDisplayMode displayMode)
		{
			displayMode = GetBaseDisplayMode(displayMode);

			// The order of these checks matters: byte sequences must be caught before the general
			// IEnumerable cases so they print as one hex line, or as text in Ascii mode.
			if (value is PrintableBase)
			{
				builder.AppendLine(string.Format("{0}{1}", indent, fieldName));
				((PrintableBase)value).WriteDescription(builder, indent + IndentString);
			}
			else if (value is IEnumerable<byte> && displayMode == FieldDisplayMode.Ascii)
			{
				// Text stops at the first zero byte (fixed-size fields are zero padded); bytes that
				// are not printable ASCII show as '.'.
				var chars = ((IEnumerable<byte>)value).TakeWhile(b => b != 0).Select(b => b >= 0x20 && b < 0x7F ? (char)b : '.').ToArray();
				builder.AppendLine(string.Format("{0}{1}: {2}", indent, fieldName, new string(chars)));
			}
			else if (value is IEnumerable<byte>)
			{
				var hex = ((IEnumerable<byte>)value).Select(b => b.ToString("X2")).ToArray();
				builder.AppendLine(string.Format("{0}{1}: {2}", indent, fieldName, string.Join(" ", hex)));
			}
			else if (value is IEnumerable<object>)
			{
				builder.AppendLine(string.Format("{0}{1}[]", indent, fieldName));
				int index = 0;
				foreach (object element in (IEnumerable<object>)value)
				{
					PrintField(string.Format("{0}[{1}]", fieldName, index), element, builder, indent + IndentString, displayMode);
					index++;
				}
			}
			else if (value is IEnumerable && !(value is string))
			{
				builder.AppendLine(string.Format("{0}{1}[]", indent, fieldName));
				int index = 0;
				foreach (object element in (IEnumerable)value)
				{
					PrintField(string.Format("{0}[{1}]", fieldName, index), element, builder, indent + IndentString, displayMode);
					index++;
				}
			}
			else if (value is ulong && displayMode == FieldDisplayMode.Hexadecimal)
			{
				builder.AppendLine(string.Format("{0}{1}: 0x{2:X16}", indent, fieldName, value));
			}
			else if (value is uint && displayMode == FieldDisplayMode.Hexadecimal)
			{
				builder.AppendLine(string.Format("{0}{1}: 0x{2:X8}", indent, fieldName, value));
			}
			else if (value is ushort && displayMode == FieldDisplayMode.Hexadecimal)
			{
				builder.AppendLine(string.Format("{0}{1}: 0x{2:X4}", indent, fieldName, value));
			}
			else if (value is byte && displayMode == FieldDisplayMode.Hexadecimal)
			{
				builder.AppendLine(string.Format("{0}{1}: 0x{2:X2}", indent, fieldName, value));
			}
			else
			{
				// Null values reach this case and print as an empty value after the colon.
				builder.AppendLine(string.Format("{0}{1}: {2}", indent, fieldName, value));
			}
		}

		public string GetDescription()
		{
			var builder = new StringBuilder();
			// The top-level description starts with no indent; every nesting level adds two
			// spaces.
			this.WriteDescription(builder, string.Empty);
			return builder.ToString();
		}

		string IGetDescription.GetDescription()
		{
			return this.GetDescription();
		}
	}
}
