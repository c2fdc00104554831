/*
 * Moves file content between a local path and the location in udi_file_url using WebClient, and
 * writes strings to disk as UTF-8. UploadFile reads the whole local file through FileToBytes
 * before sending it. Each public method reports success as a bool and turns any exception into
 * false.
 */
using System;
using System.Text;
using Entitys;
using System.IO;
using System.Net;

namespace CYVEZO.Utilities
{
    class FileUtility
    {
        /// <summary>
        /// 文件转成byte[]
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static byte[] FileToBytes(string filePath)
        {
            // Errors are rethrown as a plain Exception carrying only the message, which
            // UploadFile's catch then turns into false.
            try
            {
                FileInfo fi = new FileInfo(filePath);
                //建立一个和文件大小相同的二进制数组
                byte[] buffur = new byte[fi.Length];
                //从文件流中读取并将数据放入buffur中
                FileStream fs = fi.OpenRead();
                fs.Read(buffur, 0, Convert.ToInt32(fi.Length));
                //关闭文件流
                fs.Close();
                return buffur;
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static bool UploadFile(string filePath, udi_file fileModel)
        {
            bool isSucceed = false;
            try
            {
                // udi_file_url is the target: a file path or an http address.
                using (WebClient client = new WebClient())
                {
                    // For an http address, WebClient sends the bytes with a POST request.
                    client.UploadData(fileModel.udi_file_url, FileToBytes(filePath));
                }
                isSucceed = true;
            }
            catch (System.Exception ex)
            {

            }
            return isSucceed;
        }

        public static bool DownloadFileString(string filePath, string content)
        {
            bool isSucceed = false;
            try
            {
                // Create replaces any existing file at this path. No BOM is written.
                FileStream fs_new = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                // The byte count, not the character count, sets the length written: "中" is one
                // character but three UTF-8 bytes.
                int leg = Encoding.UTF8.GetBytes(content).Length;
                fs_new.Write(Encoding.UTF8.GetBytes(content), 0, leg);
                fs_new.Close();
                isSucceed = true;
            }
            catch (System.Exception ex)
            {

            }
            return isSucceed;

        }

        public static bool DownloadFileModel(string filePath, udi_file fileModel)
        {
            bool isSucceed = false;
            try
            {
                // udi_file_url is the source: a file path or an http address.
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(fileModel.udi_file_url, filePath);
                }
                // True only when DownloadFile returns without throwing.
                isSucceed = true;
            }
            catch (System.Exception ex)
            {

            }
            return isSucceed;
        }

    }
}
