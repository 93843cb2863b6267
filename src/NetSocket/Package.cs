using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Cross;

namespace NetSocket
{
    /// <summary>
    /// Command ids of the type requests: send_type_id_define's ids less C2S_TYPE_BASE_ID (20000).
    /// </summary>
    public enum PKG_TP : uint
    {
        ask_rpc_desc = 1,
        login = 2,
        select_char = 3,
        del_char = 4,
        creat_char = 5,
        ask_worldcount = 6,
        change_line = 7,
        get_camp_info = 8,
        gm = 50,
    }

    /// <summary>
    /// The body of a type package (what follows its 4-byte header): the command id as a UInt16,
    /// then one value, the request's dictionary. Every value is a tag byte and its data, all
    /// little-endian:
    ///   'i' Int32, 'u' UInt32, 'f' Single, 'b' one byte 0 or 1,
    ///   's' UInt32 byte count and the UTF-8 bytes,
    ///   'a' UInt32 count and that many values,
    ///   'd' UInt32 count and that many pairs of key (a string, without tag) and value.
    /// Signed integers go as 'i' and unsigned as 'u' (a long must fit in 32 bits); a null value in
    /// a dictionary is left out, since a missing key reads as null.
    /// Decoded, it is { cmd: the dictionary as a Variant tree }.
    /// </summary>
    public class Package
    {
        private static Package _ins = new Package();

        public static Package ins
        {
            get => _ins;
        }

        public byte[] pack_type_package(uint cmd, Dictionary<string, object> data)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((UInt16)cmd);
            write_value(writer, data);
            return stream.ToArray();
        }

        public Dictionary<uint, Variant> unpack_type_package(byte[] body)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(body));
            Dictionary<uint, Variant> dict = new Dictionary<uint, Variant>();
            uint cmd = reader.ReadUInt16();
            dict[cmd] = read_value(reader);
            return dict;
        }

        private static void write_str(BinaryWriter writer, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            writer.Write((uint)bytes.Length);
            writer.Write(bytes);
        }

        private static string read_str(BinaryReader reader)
        {
            int len = (int)reader.ReadUInt32();
            return Encoding.UTF8.GetString(reader.ReadBytes(len));
        }

        private static void write_value(BinaryWriter writer, object v)
        {
            switch (v)
            {
                case bool b:
                    writer.Write((byte)'b');
                    writer.Write(b);
                    break;
                case string s:
                    writer.Write((byte)'s');
                    write_str(writer, s);
                    break;
                case float _:
                case double _:
                    writer.Write((byte)'f');
                    writer.Write(Convert.ToSingle(v));
                    break;
                case sbyte _:
                case short _:
                case int _:
                case long _:
                    writer.Write((byte)'i');
                    writer.Write(Convert.ToInt32(v));
                    break;
                case byte _:
                case ushort _:
                case uint _:
                case ulong _:
                    writer.Write((byte)'u');
                    writer.Write(Convert.ToUInt32(v));
                    break;
                case IDictionary d:
                    int cnt = 0;
                    foreach (DictionaryEntry e in d)
                        if (e.Value != null)
                            cnt++;
                    writer.Write((byte)'d');
                    writer.Write((uint)cnt);
                    foreach (DictionaryEntry e in d)
                    {
                        if (e.Value == null)
                            continue;
                        write_str(writer, (string)e.Key);
                        write_value(writer, e.Value);
                    }
                    break;
                case IList l:
                    writer.Write((byte)'a');
                    writer.Write((uint)l.Count);
                    foreach (object o in l)
                        write_value(writer, o);
                    break;
                default:
                    throw new ArgumentException("type package can't carry " + (v == null ? "null" : v.GetType().Name));
            }
        }

        private static Variant read_value(BinaryReader reader)
        {
            byte tag = reader.ReadByte();
            switch ((char)tag)
            {
                case 'b':
                    return new Variant(reader.ReadByte() != 0);
                case 's':
                    return new Variant(read_str(reader));
                case 'f':
                    return new Variant(reader.ReadSingle());
                case 'i':
                    return new Variant(reader.ReadInt32());
                case 'u':
                    return new Variant(reader.ReadUInt32());
                case 'a':
                {
                    uint cnt = reader.ReadUInt32();
                    Variant arr = new Variant();
                    arr.setToArr();
                    for (uint i = 0; i < cnt; i++)
                        arr.pushBack(read_value(reader));
                    return arr;
                }
                case 'd':
                {
                    uint cnt = reader.ReadUInt32();
                    Variant dct = new Variant();
                    dct.useDct();
                    for (uint i = 0; i < cnt; i++)
                    {
                        string key = read_str(reader);
                        dct[key] = read_value(reader);
                    }
                    return dct;
                }
                default:
                    throw new InvalidDataException("type package has an unknown tag " + tag);
            }
        }
    }
}
