/*
 * Progress entry with id, name, a string cnt, a fin flag and a signed pt.
 */
using Cross;

public class prog_ex
{
    public uint id;
    public string name;
    public string cnt;
    public bool fin;
    public int pt;
 
}
