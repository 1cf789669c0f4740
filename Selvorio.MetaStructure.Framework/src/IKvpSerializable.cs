/*
 * Converts an object to and from string key-value pairs, and offers a second serialization for its
 * object key only.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IKvpSerializable
	{
		IEnumerable<KeyValuePair<string, string>> KvpSerialize ();
		IEnumerable<KeyValuePair<string, string>> KvpSerializeObjectKey ();

		void KvpDeserialize (IEnumerable<KeyValuePair<string, string>> kvps);
	}
}
