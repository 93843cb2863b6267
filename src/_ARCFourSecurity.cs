/*
 * Implements an RC4-style stream cipher. SetParameter keys a 256-entry permutation, and Update
 * XORs data in place with the following keystream bytes. The indices and the permutation persist
 * across calls, so data must pass through in stream order.
 */
using System;
using System.Collections.Generic;
using NetSocket;


public class _ARCFourSecurity
{
    private uint _index1;
    private uint _index2;
    protected uint[] perm;

    public _ARCFourSecurity()
    {
        perm = new uint[256];
    }
    public void SetParameter(MsgStream par, byte[] b)
    {
        if(par.bytesAvailable(b.Length) < 1)
        {
            DebugTrace.add(2,"ARCFourSecurity SetParameter err! ");
            return;
        }

        int i = 0;
        int t = 0;

        for (i = 0; i < 256; i++)
        {
            perm[i] = (uint)i;
        }


        List<uint> key = new List<uint>();

        // Collects one key byte per Read call until the stream position reaches the end of b.
        while (par.position < b.Length)
        {
            byte re = 0;
            par.Read(b, ref re);
            key.Add(re);
        }


        // Each slot is swapped with one chosen by the running sum t plus the cycled key byte.
        for (i = 0; i < 256; i++)
        {
            t = t + (int)(perm[i] + key[i % b.Length]);
            t = t % 256;
            uint temp = perm[i];
            perm[i] = perm[t];
            perm[t] = temp;
        }
        _index1 = 0;
        _index2 = 0;

        // Advances the state past five keystream bytes; the buffer's contents do not affect the
        // state.
        byte[] res = new byte[5];
        res[0] = 0x10;
        res[1] = 0;
        res[2] = 0;
        res[3] = 0;
        res[4] = 0;
        Update(ref res, 0);
    }
    public void Update(ref byte[] data, uint seed)
    {
        for (uint i = 0; i < data.Length; ++i)
        {
            uint s = data[i];
            _index1++;
            _index1 %= 256;
            uint p = perm[_index1];
            _index2 = (_index2 + p) % 256;
            uint t = perm[_index2];
            perm[_index2] = p;
            perm[_index1] = t;
            s = s ^ perm[(p + t) % 256];
            data[i] = Convert.ToByte(s);
        }

        return;
    }

     
}
