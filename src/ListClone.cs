/*
 * Deep-copies a list by serializing it with BinaryFormatter into a memory stream and reading it
 * back. Every element type must be serializable, or Serialize throws.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

[XLua.LuaCallCSharp]
[XLua.ReflectionUse]
[XLua.GCOptimize]
public class ListClone
{
   public static List<T> Clone<T>(System.Object List)
    {
        using (Stream objectStream = new MemoryStream())
        {

            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(objectStream, List);
            objectStream.Seek(0, SeekOrigin.Begin);
            // The as cast returns null when the copied object is not a List<T>.
            return formatter.Deserialize(objectStream) as List<T>;  
        }
    }

}
