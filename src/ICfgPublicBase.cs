/// <summary>
/// A config record that links to shared ("public_") parts of its table's root: the links are
/// resolved after loading and cleared before saving.
/// </summary>
public interface ICfgPublicBase
{
	void OnAfterDeserialize(object rootObj);
	void OnBeforeSerialize(object rootObj);
}
