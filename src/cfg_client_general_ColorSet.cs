/*
 * Groups fourteen string settings, each wrapped in its own small class that holds a single field
 * named val. Code reaches a value in two steps, such as colorSet.titleColor.val. The wrapper
 * classes share no base type, so each setting must be read through its own field name. Adding a
 * setting needs a new wrapper class, a field here and a line in the constructor.
 */
using System;


[Serializable]
public class cfg_client_general_ColorSet
{
    public cfg_client_general_mainBranchColor mainBranchColor;
    public cfg_client_general_titleColor titleColor;
    public cfg_client_general_completeColor completeColor;
    public cfg_client_general_hasFinishTimerColor hasFinishTimerColor;
    public cfg_client_general_hasfailTimerColor hasfailTimerColor;
    public cfg_client_general_verbColor verbColor;
    public cfg_client_general_misDescColor misDescColor;
    public cfg_client_general_dailytitleColor dailytitleColor;
    public cfg_client_general_dailydescColor dailydescColor;
    public cfg_client_general_dailyColor dailyColor;
    public cfg_client_general_dailyOpenUIColor dailyOpenUIColor;
    public cfg_client_general_hasitemColor hasitemColor;
    public cfg_client_general_killmonColor killmonColor;
    public cfg_client_general_dailyNumberColor dailyNumberColor;
    /// <summary>
    /// Creates every wrapper up front, so a new ColorSet has no null setting and each val reads as
    /// an empty string until data is assigned.
    /// </summary>
    public cfg_client_general_ColorSet()
    {
        mainBranchColor = new cfg_client_general_mainBranchColor();
        titleColor = new cfg_client_general_titleColor();
        completeColor = new cfg_client_general_completeColor();
        hasFinishTimerColor = new cfg_client_general_hasFinishTimerColor();
        hasfailTimerColor = new cfg_client_general_hasfailTimerColor();
        verbColor = new cfg_client_general_verbColor();
        misDescColor = new cfg_client_general_misDescColor();
        dailytitleColor = new cfg_client_general_dailytitleColor();
        dailydescColor = new cfg_client_general_dailydescColor();
        dailyColor = new cfg_client_general_dailyColor();
        dailyOpenUIColor = new cfg_client_general_dailyOpenUIColor();
        hasitemColor = new cfg_client_general_hasitemColor();
        killmonColor = new cfg_client_general_killmonColor();
        dailyNumberColor = new cfg_client_general_dailyNumberColor();
    }
}
