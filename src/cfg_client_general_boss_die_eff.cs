/*
 * Holds a serializable record with an int tp and a bcase list that the constructor creates empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_boss_die_eff
{
// Boss死亡特效
public int tp ;//1
public List<cfg_client_general_bcase> bcase ;//m
    public cfg_client_general_boss_die_eff()
    {
        bcase = new List<cfg_client_general_bcase>() ;    
    }
}
