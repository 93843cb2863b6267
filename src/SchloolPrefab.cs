using UnityEngine;
using XLua;
/// <summary>
/// 个人排名界面子控件 贡献榜
/// </summary>
[Hotfix]
public class SchloolPrefab :MonoBehaviour
{
    /// <summary>
    /// 头像
    /// </summary>
    public UISprite head;
    /// <summary>
    /// 帮名称图片
    /// </summary>
    public UISprite appellation;
    /// <summary>
    /// 玩家名称
    /// </summary>
    public UILabel name;
    //头像icon名称f
    private string _head;
    //头衔
    private string _appellation;
    //玩家名称
    private string _name;
    

    /// <summary>
    /// 设置头像
    /// </summary>
    public void Sethead()
    {
        // Empty values leave the sprite or text from earlier use in place, so a reused entry can
        // show stale data.
        if (!_head.IsNullOrEmpty() )
        {
            this.head.spriteName = _head;
        }
    }
    /// <summary>
    /// 设置头衔
    /// </summary>
    public void Setappellation()
    {
        if (!_appellation.IsNullOrEmpty())
        {
            this.appellation.spriteName = _appellation;
        }
    }
    /// <summary>
    /// 设置玩家名称
    /// </summary>
    public void Setname()
    {
        if (!_name.IsNullOrEmpty())
        {
            this.name.text = _name;
        }

    }
    /// <summary>
    /// 更新 数据
    /// </summary>
    public void SetValue(string name, string appellation, string head)
    {
        // Cache first, since each setter reads only the stored fields.
        _name = name;
        _appellation = appellation;
        _head = head;
        Sethead();
        Setappellation();
        Setname();
    }
}
