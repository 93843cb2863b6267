/// <summary>
/// The rich text of the chat lines and descriptions.
/// </summary>
public class RichText : RichTextBase
{
}
