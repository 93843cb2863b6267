using System.Collections;

/// <summary>
/// A config collection that is stored as lists of keys and values and rebuilt after loading.
/// GetKeys gives null for a collection without keys.
/// </summary>
public interface ICollectionSerializationBase
{
	IList GetKeys();
	IList GetValues();
	void OnAfterDeserialize();
}
