/*
 * Holds one _ARCFourSecurity instance. Init with type 2 hands the stream and byte array to
 * SetParameter and returns true, and any other type returns false. Encrypt and Decrypt make the
 * same Update call with the caller's seed.
 */
using Cross;
using NetSocket;
using XLua;

public class Crypt
{
    _ARCFourSecurity _sec = null;

    public Crypt()
    {
        _sec = new _ARCFourSecurity();
    }
    public bool Init(int type, MsgStream data, byte[] b)
    {
        if (type == 1)
        {
            return false;
        }
        else if (type == 2)
        {
            _sec.SetParameter(data, b);
            return true;
        }
        return false;
    }
    
    public byte[] Encrypt(uint seed,byte[] data)
    {
        _sec.Update(ref data, seed);

        return data;
    }

    public byte[] Decrypt(uint seed, byte[] data)
    {
        _sec.Update(ref data, seed);
        return data;
    }
}
