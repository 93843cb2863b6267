/// <summary>
/// idx and lvl index into the Att arrays, so they must be in range.
/// </summary>
public class msg_eqp_forge_tmpbtatt
{
    //Att 中的idx
    public int idx;
    // id 临时洗练的属性id数组id
    public int id;

    //Att中对应的lvl数组的lvl
    public int lvl;
}
