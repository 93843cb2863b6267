/*
 * A serializable grid node with x and y, a parent link, the uint fields G, H and F, a corner flag
 * and a tile id. Dispos resets all of these and returns the same instance so calls can be chained.
 */
using XLua;
using System;
using UnityEngine;

[System.Serializable]
public class MapNode
{
    public int x;
    public int y;
    public MapNode parent;
    public uint G;
    public uint H;
    public uint F;
    public bool isCorner;
    public uint tile_idx; //新增格子id

    public MapNode Dispos()
    {
        this.x = 0;
        this.y = 0;
        this.parent = null;
        this.G = 0;
        this.H = 0;
        this.F = 0;
        this.isCorner = false;
        this.tile_idx = 0;
        return this;
    }
}
