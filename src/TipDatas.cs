/// <summary>
/// Current and next skill names and tips from getSkillTipsData; each string starts as the localized
/// null placeholder.
/// </summary>
public class TipDatas {
    public int curIdx;

    public int nextIdx;

    public string nextSkillName = SystemManager.database.GetLanguagePark("newpanel", "null");

    public string nextSkillTips = SystemManager.database.GetLanguagePark("newpanel", "null");

    public string curSkillName = SystemManager.database.GetLanguagePark("newpanel", "null");

    public string curSkillTips = SystemManager.database.GetLanguagePark("newpanel", "null");
}
