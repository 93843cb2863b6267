/*
 * Holds one opponent of an arena challenge; the constructor copies rank, id, the pet flag and
 * combat power from a msg_olarena_challenge message.
 */
using UnityEngine;
using NetSocket.Request;
using Cross;

public class ChallengeData
{
    public string name;     //名稱
    public int sex;         //性別
    public int carr;        //職業
    public int clothing;    //服裝
    public int weapon;      //武器
    public uint rank;       //等級
    public uint id;         //id
    public bool ismon;      //是否萌寵
    public int combpt;      //戰力
    public ChallengeData(msg_olarena_challenge data)
    {
        combpt = -9999999;
        rank = data.rank;
        id = data.id;
        ismon = (bool)data.ismon;
        combpt = data.combpt;
    }
}
