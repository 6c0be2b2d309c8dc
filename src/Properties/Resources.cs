/*
 * Each read of data reopens the embedded resource DiectMaketing.Data.mdb and copies it into a new
 * byte array; a missing resource gives a null stream, so CopyTo throws.
 */
using System.IO;

namespace DiectMaketing.Properties
{
    /// <summary>
    /// 程序资源：data 为初始数据库（Data\Data.mdb 的种子）
    /// </summary>
    internal static class Resources
    {
        internal static byte[] data
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("DiectMaketing.Data.mdb"))
                using (MemoryStream buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            }
        }
    }
}
