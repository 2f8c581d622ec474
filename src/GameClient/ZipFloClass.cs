/*
 * Packs a folder tree into a zip file with SharpZipLib. ZipFile opens the archive and hands the
 * root to the recursive zip, which walks subfolders and writes each file as an entry named by its
 * path relative to the root.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;

namespace GameClient
{
    /// <summary>  
    /// 打包文件类  
    /// </summary>  
    public class ZipFloClass
    {
        /// <summary>  
        /// 打包方法  
        /// </summary>  
        /// <param name="strFile">要打包的文件夹</param>  
        /// <param name="strZip">生成的打包文件</param>  
        public static void ZipFile(string strFile, string strZip)
        {
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
                strFile += Path.DirectorySeparatorChar;
            // File.Create replaces any existing file at strZip.
            ZipOutputStream s = new ZipOutputStream(File.Create(strZip));
            try
            {
                // SharpZipLib levels run from 0 (store only) to 9 (best compression).
                s.SetLevel(6); // 设置压缩级别:6
                zip(strFile, s, strFile);
                // Finish writes the central directory, without which the archive cannot be read.
                s.Finish();
            }
            finally
            {
                // Closed on failure too, so the archive file is not held open.
                s.Close();
            }
        }

        /// <summary>  
        /// 文件压缩功能  
        /// </summary>  
        private static void zip(string strFile, ZipOutputStream s, string staticFile)
        {
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
                strFile += Path.DirectorySeparatorChar;
            Crc32 crc = new Crc32();
            string[] filenames = Directory.GetFileSystemEntries(strFile);
            foreach (string file in filenames)
            {
                if (Directory.Exists(file))
                {
                    zip(file, s, staticFile);
                }
                else // 否则直接压缩文件  
                {
                    //打开压缩文件  
                    FileStream fs = File.OpenRead(file);
                    // Each file is read whole into memory, so its size and CRC are known before
                    // its entry header is written.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    // staticFile ends with a separator, so its last backslash sits just before the
                    // relative part. Root C:\data\ and file C:\data\sub\a.txt give sub\a.txt.
                    string tempfile = file.Substring(staticFile.LastIndexOf("\\") + 1);
                    ZipEntry entry = new ZipEntry(tempfile);
                    entry.DateTime = DateTime.Now;
                    entry.Size = fs.Length;
                    fs.Close();
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
            }
        }

    }  
}
