/*
 * Plain data holders for a character record, its equipment entries and two education entries. The
 * constructor creates an empty equipment list, so a new record starts with a usable, non-null
 * list.
 */
using System;
using System.Collections.Generic;
using NetSocket;

public class CharInfo
{
    public int sex;
    public int cid;
    public string name;
    public UInt16 carr;
    public int lvl;
       public int mpid;		//! 地图编号
       public uint camp;	//! 阵营
       public List<EquipIn> eqp;
       public uint last;
       public uint crtm;
       public uint letm;
       public uint clvl;
       public uint blktm;
       public EduInfo edue;
       public EduInfo eduw;
       public CharInfo()
       {
           eqp = new List<EquipIn>();
       }
}


public class EquipIn
{
    public uint tpid;
    public uint ava;	//0:未镶嵌 1:已镶嵌
    public uint pos;	//1:武器栏 2:部位栏
}

public class EduInfo
{
    public uint line;
    public uint tpid;
    public bool act;
}
