/*
 * Writes an object to an XML file and reads one back with XmlSerializer, keeping the file open
 * only for the call.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 对象与XML文件之间的序列化
    /// </summary>
    public static class MyXmlSerializer
    {
        public static void Serialize(object obj, string file)
        {
            // FileMode.Create truncates an existing file; the serializer is built from obj's
            // runtime type, so obj must not be null.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new XmlSerializer(obj.GetType()).Serialize(fs, obj);
            }
        }

        public static object Deserialize(Type type, string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                // type must match the type that was serialized; callers cast the returned object.
                return new XmlSerializer(type).Deserialize(fs);
            }
        }
    }
}
