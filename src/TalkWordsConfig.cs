/// <summary>
/// One line a character says over its head (TalkWords.csv): the words and how many seconds they
/// stay, found by the talk key the cutscene or AI gives.
/// </summary>
[System.Serializable]
public class TalkWordsConfig
{
    [ColumnMapping(new []{"speakAudio"})]
    public string speakAudio;

    [ColumnMapping(new []{"speakWords"})]
    public string speakWords;

    [ColumnMapping(new []{"speakTime"})]
    public float speakTime;
}
