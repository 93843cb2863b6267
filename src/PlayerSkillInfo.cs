/*
 * Holds a uint-keyed skill dictionary and an int array, both created empty in the constructor,
 * with a static accessor for a shared instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkillInfo : MonoBehaviour
{
    private static PlayerSkillInfo _instance;

    public Dictionary<uint, skillsInfo> _skill_list;

    int[] allSkillLisrArr;


    public static PlayerSkillInfo instance {
        get {
            return _instance;
        }
    }

    public PlayerSkillInfo() {
        _skill_list = new Dictionary<uint, skillsInfo>();
        allSkillLisrArr = new int[0];
    }

    public void _restSkillList() {
    }

}
