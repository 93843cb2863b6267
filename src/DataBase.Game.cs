/// <summary>
/// The parts of the client tables that reach the game's own state: the tables whose row classes
/// carry game logic (open systems, festival acts, guides), read with the other CSV tables by
/// Initial, and the server's age that their conditions count in.
/// </summary>
public partial class DataBase
{
    public OpenSystemData[] OpenSystemDatas = new OpenSystemData[0];
    public FestivalAcitveData[] FestivalAcitveDatas = new FestivalAcitveData[0];
    public GuildData[] GuildDatas = new GuildData[0];
    public GuildData[] EXGuildDatas = new GuildData[0];

    partial void LoadGuideTables()
    {
        OpenSystemDatas = Load<OpenSystemData>("OpenSystem");
        FestivalAcitveDatas = Load<FestivalAcitveData>("FestivalActive");
        GuildDatas = Load<GuildData>("Guild");
        EXGuildDatas = Load<GuildData>("EXGuild");
    }

    public FestivalAcitveData[] getFestivalActiveDatasbyType(int type)
    {
        return System.Array.FindAll(FestivalAcitveDatas, d => d.activeType == type);
    }

    /// <summary>
    /// The step index of the guide guildId.
    /// </summary>
    public GuildData GetGuildDataByID(int guildId, int index)
    {
        return System.Array.Find(GuildDatas, d => d.GuildID == guildId && d.GuildIndex == index);
    }

    /// <summary>
    /// The experience guide that opens at that level with that mission.
    /// </summary>
    public GuildData GetEXGuildDataByID(int level, int missionId)
    {
        return System.Array.Find(EXGuildDatas, d => d.OpenLevel == level && d.OpenTaskID1 == missionId);
    }

    /// <summary>
    /// The day of the server's life, from 1 on the day of its first activity time (0 before it).
    /// </summary>
    public int GetServerDays()
    {
        long seconds = NetSocket.Connection.cur_server_tm / 1000 - GameDataManager.activityData.firstracttmt;
        return (int)System.Math.Ceiling((double)seconds / 86400);
    }
}
