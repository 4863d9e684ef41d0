/*
 * Turns an object into GZip-compressed BinaryFormatter bytes and back, so whole object graphs can
 * be stored as one byte array.
 */
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 对象序列化后压缩(升级包.pkg文件的内容)
    /// </summary>
    public static class ZipTools
    {
        public static byte[] CompressionObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    // obj and everything it references must be serializable or this throws; the
                    // GZip stream is disposed before ms.ToArray so its final block is flushed.
                    new BinaryFormatter().Serialize(zip, obj);
                }
                return ms.ToArray();
            }
        }

        public static object DecompressionObject(byte[] bytes)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            {
                // The returned object must be cast by the caller, and the types in the stream have
                // to be loadable in this process.
                return new BinaryFormatter().Deserialize(zip);
            }
        }
    }
}
