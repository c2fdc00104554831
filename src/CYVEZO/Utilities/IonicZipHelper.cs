/*
 * Packs and unpacks byte arrays entirely in memory. CompressGZip produces a gzip stream with
 * SharpZipLib, CreateZip wraps one named entry into a zip archive with DotNetZip, and UnZipByBytes
 * extracts the first entry of such an archive.
 */
using Ionic.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// IonicZipHelper压缩解压
    /// </summary>
    public class IonicZipHelper
    {
        /// <summary>
        /// GZip压缩
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public static byte[] CompressGZip(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            GZipOutputStream gzos = new GZipOutputStream(ms);
            gzos.Write(rawData, 0, rawData.Length);
            // Close writes the gzip trailer and closes ms as well. MemoryStream.ToArray still
            // works on a closed stream, so reading the buffer after Close captures the complete
            // output.
            gzos.Close();
            // 压缩后的数据        
            byte[] output = ms.ToArray();
            return output;
        }

        /// <summary>
        /// 创建ZIP
        /// </summary>
        /// <param name="xmlByte">XML字符串--（Xml.ToByte())</param>
        /// <param name="xmlFileName">XML文件名</param>
        /// <returns></returns>
        public static byte[] CreateZip(byte[] xmlByte, string xmlFileName)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddEntry(xmlFileName, xmlByte);
                    // The archive is saved into ms before the ZipFile is disposed, so ms holds a
                    // complete zip containing the single entry xmlFileName.
                    zip.Save(ms);
                }
                return ms.ToArray();
            }

        }

        /// <summary>
        /// 解压ZIP
        /// </summary>
        /// <param name="zipByte"></param>
        /// <returns></returns>
        public static byte[] UnZipByBytes(byte[] zipByte)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (MemoryStream msZipByte = new MemoryStream(zipByte))
                {
                    using (ZipFile zip = ZipFile.Read(msZipByte))
                    {
                        // Only the first entry is extracted, and any further entries are ignored.
                        // An archive with no entries yields an empty array.
                        if (zip.Entries.Count > 0)
                        {
                            zip[0].Extract(ms);
                        }
                    }
                    return ms.ToArray();
                }
            }
        }
    }
}
