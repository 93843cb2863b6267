/// <summary>
/// What a rank_title uses to find a title from a rank record (rank_title.titleFuncAttr). No code
/// reads it: it carries no members.
/// </summary>
public class _titleIndexDataObj
{
}
