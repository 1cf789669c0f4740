/*
 * Produces a text description, either returned as a string or appended to a builder after an
 * indent prefix.
 */
using System.Text;

namespace Selvorio.MetaStructure.Framework
{
	public interface IGetDescription
	{
		string GetDescription ();
		void WriteDescription(StringBuilder builder, string indent);
	}
}
