/*
 * Pairs an id with a numeric count; prog_ex stores its count as a string instead.
 */
using Cross;

public class prog
{
    public uint id;
    public uint cnt;//数量
    
}
