/*
 * Holds one boss's mid and the respawn time copied from the server's cd value.
 */
using XLua;
[Hotfix]
public class singleBoss_spawn
{
	public uint mid;

	public int respawntm;
}
