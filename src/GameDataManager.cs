/// <summary>
/// Static holder of one instance per game data module. Each instance is created when the type is
/// first used and replaced by Dispos.
/// </summary>
public class GameDataManager
{
    /// <summary>
    /// 玩家属性
    /// </summary>
    public static LevelData levelData = new LevelData();

    /// <summary>
    /// 玩家任务
    /// </summary>
    public static MissionData missionData = new MissionData();

    /// <summary>
    /// 玩家日常任务
    /// </summary>
    public static RMissionData rmissionData = new RMissionData();

    /// <summary>
    /// 门派任务
    /// </summary>
    public static DMissionData dmissionData = new DMissionData();

    /// <summary>
    /// 人物技能数据
    /// </summary>
    public static SkillData skillData = new SkillData();

    /// <summary>
    /// 成就模块
    /// </summary>
    public static AchivesData achivesData = new AchivesData();

    /// <summary>
    /// 聊天管理
    /// </summary>
    public static ChatData chatData = new ChatData();

    /// <summary>
    /// 好友管理
    /// </summary>
    public static BuddyData buddyData = new BuddyData();

    /// <summary>
    /// 邮件管理
    /// </summary>
    public static MailData mailData = new MailData();

    /// <summary>
    /// 福利管理
    /// </summary>
    public static PlayerFunData playerFunData = new PlayerFunData();

    /// <summary>
    /// 教育资源管理
    /// </summary>
    public static EducationData educationData = new EducationData();

    /// <summary>
    /// 组队管理
    /// </summary>
    public static TeamData teamData = new TeamData();

    /// <summary>
    /// 活动管理
    /// </summary>
    public static ActivityData activityData = new ActivityData();

    public static NewActivityData newActivityData = new NewActivityData();

    /// <summary>
    /// 玩家进入（可以看到的玩家并世界通知服务器）
    /// </summary>
    public static PlayerEnterData playerEnterData = new PlayerEnterData();

    /// <summary>
    /// 杂项管理
    /// </summary>
    public static GeneralData generalData = new GeneralData();

    /// <summary>
    /// 在线奖励
    /// </summary>
    public static AwardData awardData = new AwardData();

    /// <summary>
    /// 工会数据管理
    /// </summary>
    public static ClanData clanData = new ClanData();

    /// <summary>
    /// 世界boss数据
    /// </summary>
    public static WorldBossData worldboss = new WorldBossData();

    /// <summary>
    /// 玩家市场管理
    /// </summary>
    public static MarketData marketData = new MarketData();

    /// <summary>
    /// 玩家道具管理
    /// </summary>
    public static ItemData itemData = new ItemData();

    /// <summary>
    /// vip管理
    /// </summary>
    public static VipInfoData vipInfoData = new VipInfoData();

    /// <summary>
    /// 系统管理
    /// </summary>
    public static SystemData systemData = new SystemData();

    /// <summary>
    /// 幸运抽奖
    /// </summary>
    public static LotteryData lotteryData = new LotteryData();

    /// <summary>
    /// 抽卡
    /// </summary>
    public static CardData cardData = new CardData();

    /// <summary>
    /// 在线奖励
    /// </summary>
    public static OlAwardData olAwardData = new OlAwardData();

    /// <summary>
    /// 排行榜
    /// </summary>
    public static RankData rankData = new RankData();

    /// <summary>
    /// 称号
    /// </summary>
    public static AchieveData achieveData = new AchieveData();

    /// <summary>
    /// 跨服活动
    /// </summary>
    public static LGUINewKfActivityData lguiNewKfActivityData = new LGUINewKfActivityData();

    /// <summary>
    /// 摆摊
    /// </summary>
    public static TradeData tradeData = new TradeData();

    /// <summary>
    /// 昭告
    /// </summary>
    public static SheildData sheildData = new SheildData();

    /// <summary>
    /// 竞技场
    /// </summary>
    public static AreanData arenaData = new AreanData();

    /// <summary>
    /// 婚姻
    /// </summary>
    public static MarryData marryData = new MarryData();

    /// <summary>
    /// 单人BOSS
    /// </summary>
    public static SingleBossData singleboss = new SingleBossData();

    /// <summary>
    /// Each module is replaced with a fresh instance so no session state survives logout. Anything
    /// still holding an old instance keeps stale data. A module added above must also be reset
    /// here, or its state carries over to the next login.
    /// </summary>
    public static void Dispos()
    {
        arenaData = new AreanData();

        levelData = new LevelData();

        missionData = new MissionData();

        rmissionData = new RMissionData();

        dmissionData = new DMissionData();

        skillData = new SkillData();

        achivesData = new AchivesData();

        chatData = new ChatData();

        buddyData = new BuddyData();

        mailData = new MailData();

        playerFunData = new PlayerFunData();

        // The new instance has no list and no format tables. The next read re-requests the list,
        // and initNetData must run again before GetFormatConf returns data.
        educationData = new EducationData();

        teamData = new TeamData();

        activityData = new ActivityData();

        newActivityData = new NewActivityData();

        playerEnterData = new PlayerEnterData();

        generalData = new GeneralData();

        awardData = new AwardData();

        clanData = new ClanData();

        worldboss = new WorldBossData();

        marketData = new MarketData();

        itemData = new ItemData();

        vipInfoData = new VipInfoData();

        systemData = new SystemData();

        lotteryData = new LotteryData();

        cardData = new CardData();

        olAwardData = new OlAwardData();

        rankData = new RankData();

        achieveData = new AchieveData();

        lguiNewKfActivityData = new LGUINewKfActivityData();

        tradeData = new TradeData();

        sheildData = new SheildData();

        marryData = new MarryData();

        singleboss = new SingleBossData();
    }
}
