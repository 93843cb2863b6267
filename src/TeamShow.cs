/*
 * Button handlers that open the team pad; CreatTeam also asks the panel to create a team.
 */
using UnityEngine;


public class TeamShow : MonoBehaviour {


    public void CreatTeam()
    {
        GUIManager.Teampanel.ShowPad(true, 1);
        GUIManager.Teampanel.creatTeam();
    }
    public void FindTeam()
    {
        GUIManager.Teampanel.ShowPad(true, 1);

    }
}
