/// <summary>
/// What a rank_title uses to find the ranked value from a rank record (rank_title.valueFuncAttr).
/// No code reads it: it carries no members.
/// </summary>
public class _rankIndexDataObj
{
}
