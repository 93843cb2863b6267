/*
 * Packs booleans, sign-magnitude integers, unsigned integers, fixed-point fractions and
 * zero-terminated UTF-8 strings into a byte array bit by bit, and reads them back in the same
 * order. Bits fill each byte from its least significant bit upward, and multi-bit values are
 * stored low bits first. byte_size is the write position and read_byte_pos the read position,
 * while one bit_pos is shared by both.
 */
using System;
using System.Text;

public class BitsArray
{
    public byte[] byte_ary = new byte[0];
    private uint byte_size = 0;//目前byte大小
    private uint read_byte_pos = 0;//有数据段的byte大小
    private uint bit_pos = 0;//目前bit位

    /// <summary>
    /// Both positions go back to the start, and byte_size becomes the full length, so every loaded
    /// byte counts as readable.
    /// </summary>
    public void set_byte_ary(byte[] ary)
    {
        byte_ary = ary;
        byte_size = (uint)byte_ary.Length;
        read_byte_pos = 0;
        bit_pos = 0;
    }

    /// <summary>
    /// Grows only when fewer than add_size bytes fit past the byte now being written, and copies
    /// the old contents. For example, enlarge(4) on an empty array gives 5 bytes; the extra byte
    /// covers index byte_size, which may be partly filled.
    /// </summary>
    public void enlarge(uint add_size)
    {
        if (byte_ary.Length <= add_size + byte_size)
        {
            byte[] old_ary = new byte[add_size + byte_size + 1];
            Buffer.BlockCopy(byte_ary, 0, old_ary, 0, byte_ary.Length);
            byte_ary = old_ary;
        }
    }

    public uint get_byte_size()
    {
        // A partly written last byte counts as whole, so 10 written bits give byte_size 1, bit_pos
        // 2 and a result of 2.
        if (bit_pos > 0)
            return (byte_size+1);
        else
            return byte_size;
    }

    #region Write Methods
    private bool _write_flag(bool b)
    {
        if (b)
        {
            byte_ary[byte_size] |= (byte)(1 << (int)bit_pos);
        }
        else
        {
            byte_ary[byte_size] &= (byte)~(1 << (int)bit_pos);
        }
        ++bit_pos;
        if (bit_pos >= 8)
        {
            ++byte_size;
            bit_pos &= 7;
        }
        return b;
    }

    /// <summary>
    /// Writes the low bits of i in chunks that fit the current byte. For example, 5 in 3 bits at
    /// bit_pos 6 puts its low two bits into bits 6-7, moves to the next byte, then writes the third
    /// bit at bit 0.
    /// </summary>
    private void _write_u32(uint i, uint bits)
    {
        if (bits > 32)
            bits = 32;

        uint copy = bits;
        while (copy > 0)
        {
            int avail_write_bits = 8 - (int)bit_pos;
            int write = (avail_write_bits <= copy) ? avail_write_bits : (int)copy;
            // Clears the current bit and all bits above it but keeps the bits already written
            // below, so old data in a reused array does not mix into the OR.
            byte_ary[byte_size] &= (byte)((1 << (int)bit_pos) - 1);
            byte_ary[byte_size] |= (byte)(((i >> ((int)(bits - copy))) & ((1U << write) - 1)) << (int)bit_pos);

            bit_pos += (uint)write;
            if (bit_pos >= 8)
            {
                ++byte_size;
                bit_pos &= 7;
            }
            copy -= (uint)write;
        }
    }

    public void write_bool(bool b)
    {
        enlarge(1);
        _write_flag(b);
    }

    public void write_int(int i, uint bits)
    {
        // Stores sign and magnitude: a flag bit set for negatives, then the magnitude in bits - 1
        // bits. For example, -3 in 4 bits is flag 1 followed by 3 in 3 bits, and read_int reverses
        // this.
        if (bits == 0)
            return;
        enlarge(4);
        if (i < 0)
        {
            _write_flag(true);
            _write_u32((uint)-i, bits - 1);
        }
        else
        {
            _write_flag(false);
            _write_u32((uint)i, bits - 1);
        }
    }

    public void write_uint(uint i, uint bits)
    {
        enlarge(4);
        _write_u32(i, bits);
    }

    /**
     * range -1~1
     */ 
    public void write_decimal(double f, uint bits)
    {
        // Maps -1..1 onto 0..2^bits-1 and truncates. For example, 0.0 in 8 bits gives 127.5,
        // stored as 127, which read_decimal returns as about -0.0039.
        write_uint((uint)((f + 1) * 0.5 * ((1 << (int)bits) - 1)), bits);
    }

    /**
     * range 0~1
     */
    public void write_udecimal(double f, uint bits)
    {
        write_uint((uint)(f * ((1 << (int)bits) - 1)), bits);
    }

    public void write_str(string str)
    {
        byte[] bts = Encoding.UTF8.GetBytes(str);
        int ct = bts.Length + 1;
        // The string starts on a byte boundary after any partly written byte, and is followed by a
        // zero terminator.
        if (bit_pos > 0)
        {
            byte_size++;
            bit_pos = 0;
        }
        enlarge((uint)ct);
        for (int i=0; i<ct-1; i++)
            byte_ary[i + byte_size] = bts[i];
        byte_size += (uint)ct;
        byte_ary[byte_size - 1] = 0;
    }
    #endregion

    #region Read Methods

    private bool _read_flag()
    {
        bool b_value = Convert.ToBoolean(byte_ary[read_byte_pos] & (1 << (int)bit_pos));
        ++bit_pos;
        if (bit_pos >= 8)
        {
            ++read_byte_pos;
            bit_pos &= 7;
        }
        return b_value;
    }
    //获取当前可读的bit位长度
    public uint read_bits_available()
    {
        return ((byte_size - read_byte_pos) * 8 - bit_pos);
    }

    public bool read_bool()
    {
        return _read_flag();
    }

    public int read_int(uint bits)
    {
        if (bits == 0)
            return 0;

        if (_read_flag())
            return -(int)(_read_u32(bits - 1));
        else
            return (int)_read_u32(bits - 1);
    }

    public uint read_uint(uint bits)
    {
        return _read_u32(bits);
    }

    public double read_decimal(uint bits)
    {
        return (_read_u32(bits)) * 2.0 / ((1 << (int)bits) - 1) - 1.0;
    }

    public double read_udecimal(uint bits)
    {
        return _read_u32(bits) / (double)((1 << (int)bits) - 1);
    }

    public string read_str()
    {
        string str_out = string.Empty;
        // Skips to the next whole byte to match write_str. If no zero byte follows, the result is
        // empty and the read position stays where it is.
        if (bit_pos > 0)
        {
            read_byte_pos++;
            bit_pos = 0;
        }
        for (uint i = read_byte_pos; i < byte_ary.Length; i++)
        {
            if (Convert.ToInt32(byte_ary.GetValue(i)) == 0)
            {
                byte[] bts = new byte[i - read_byte_pos];
                Buffer.BlockCopy(byte_ary, (int)read_byte_pos, bts, 0, (int)(i - read_byte_pos));
                read_byte_pos = i + 1;

                str_out = Encoding.UTF8.GetString(bts);
                break;
            }
        }
        return str_out;
    }

    private uint _read_u32(uint bits)
    {
        if (bits > 32)
            bits = 32;
        uint u_value = 0;
        int cnt_bits = (int)bits;
        while (cnt_bits > 0)
        {
            int avail_readlen = 8 - (int)bit_pos;
            int readlen = ((avail_readlen <= cnt_bits) ? avail_readlen : cnt_bits);
            // Shifts the current byte down to bit_pos, masks readlen bits and places them at the
            // offset already read, mirroring _write_u32.
            u_value |= (uint)(((byte_ary[read_byte_pos] >> (int)bit_pos) & ((1 << readlen) - 1)) << (int)(bits - cnt_bits));
            bit_pos += (uint)readlen;
            if (bit_pos >= 8)
            {
                ++read_byte_pos;
                bit_pos &= 7;
            }
            cnt_bits -= readlen;
        }
        return u_value;
    }
    #endregion

    public int position
    {
        get
        {
            return (int)read_byte_pos;
        }
    }

    public int length
    {
        get
        {
            return (int)byte_size;
        }
    }
}
