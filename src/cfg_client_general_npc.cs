/*
 * Defines serializable NPC configuration. An NPC record holds lentry pairs of npcid and grp, a
 * single npcSingleLevel object, and npcLevel entries. Each npcLevel entry nests level steps that
 * carry linkdesc strings. The levelgrp and npcfun records stand apart, holding an id with a list
 * of ints or of tp/par string pairs. Every constructor creates its lists empty and its strings as
 * string.Empty.
 */
using System.Collections.Generic;

[System.Serializable]
public class cfg_client_general_levelgrp
{
    // npcgrp
    public int grpid ;//1
    public string type ;//s
    public List<int> lvls ;//m
    public cfg_client_general_levelgrp()
    {
        type = string.Empty ;    
        lvls = new List<int>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_NPC
{
// NPC配置
    public List<cfg_client_general_lentry> lentry ;//m
    /// <summary>
    /// npcSingleLevel is a single object, not a list. The constructor creates it with npcid 0, so
    /// it is never null after construction.
    /// </summary>
    public cfg_client_general_npcSingleLevel npcSingleLevel ;//
    public List<cfg_client_general_npcLevel> npcLevel ;//m
    public cfg_client_general_NPC()
    {
        lentry = new List<cfg_client_general_lentry>() ;    
        npcSingleLevel = new cfg_client_general_npcSingleLevel() ;    
        npcLevel = new List<cfg_client_general_npcLevel>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_lentry
{
    public int npcid ;//1
    public int grp ;//1
}

[System.Serializable]
public class cfg_client_general_npcSingleLevel
{
public int npcid ;//1
}

[System.Serializable]
public class cfg_client_general_npcLevel
{
public int tpid ;//1
public string misdesc ;//s
/// <summary>
/// linknpc holds plain int ids, while level holds structured steps, each with its own npcid,
/// showmon flag and goal text.
/// </summary>
public List<int> linknpc ;//m
public List<cfg_client_general_npcLevel_level> level ;//m
    public cfg_client_general_npcLevel()
    {
        misdesc = string.Empty ;    
        linknpc = new List<int>() ;    
        level = new List<cfg_client_general_npcLevel_level>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_npcLevel_level
{
public int npcid ;//1
public bool showmon ;//b
public string goaldesc ;//s
public List<cfg_client_general_linkdesc> linkdesc ;//m
    public cfg_client_general_npcLevel_level()
    {
        goaldesc = string.Empty ;    
        linkdesc = new List<cfg_client_general_linkdesc>() ;    
    }
}

[System.Serializable]
public class cfg_client_general_linkdesc
{
    public string desc ;//s
    public cfg_client_general_linkdesc()
    {
        desc = string.Empty ;    
    }
}

[System.Serializable]
public class cfg_client_general_npcfun
{
// npc功能
    public int id ;//1
    /// <summary>
    /// Each fun entry pairs a tp string with a par string, both starting as string.Empty.
    /// </summary>
    public List<cfg_client_general_fun> fun ;//m
    public cfg_client_general_npcfun()
    {
            this.fun = new List<cfg_client_general_fun>() ;
    }
}

[System.Serializable]
public class cfg_client_general_fun
{
public string tp ;//s
public string par ;//s
    public cfg_client_general_fun()
    {
        tp = string.Empty ;    
        par = string.Empty ;    
    }
}
