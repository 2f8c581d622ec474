/*
 * Extracts zip archives with SharpZipLib. unZipFile streams each entry into a folder under the
 * target directory, skips entries whose resolved path leaves that directory, and deletes the
 * archive afterwards. unzip is a plain FastZip extraction that leaves the archive in place.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace GameClient
{
    class UnZipFloClass
    {
        /// <summary>
        /// 解压功能(解压压缩文件到指定目录)
        /// </summary>
        /// <param name="TargetFile">压缩文件路径</param>
        /// <param name="fileDir">解压目标文件夹路径</param>
        /// <returns>解压结果</returns>
        public static string unZipFile(string TargetFile, string fileDir)
        {
            // Result on success: the name of the last file found at the archive root, or this
            // single space if the archive has none.
            string rootFile = " ";
            ZipInputStream s = null;

            try
            {

                //读取压缩文件(zip文件)，准备解压缩

                s = new ZipInputStream(File.OpenRead(TargetFile.Trim()));

                ZipEntry theEntry;

                string path = fileDir;
                string[] pathArr = path.Split('\\');
                // Last segment of the target folder, for example pack for D:\games\pack. It is
                // compared below with each entry's folder.
                string pathStr = pathArr[pathArr.Length - 1];

                //解压出来的文件保存的路径

                string rootDir = " ";
                //根目录下的第一个子文件夹的名称
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (pathStr.IndexOf("\\") >= 0)
                        pathStr = pathStr.Substring(0, pathStr.IndexOf("\\") + 1);
                    // Directory part of the entry name, empty for root-level entries. Folder-only
                    // entries have an empty file name and write nothing.
                    rootDir = Path.GetDirectoryName(theEntry.Name);
                    //得到根目录下的第一级子文件夹的名称

                    string fileName = Path.GetFileName(theEntry.Name);


                    if (rootDir == "" && fileName != "")
                    {
                        path = fileDir;

                        rootFile = fileName;
                    }


                    else if (rootDir != "" && fileName != "")
                    {

                        path = fileDir + "\\" + rootDir;

                    }
                    // With fileDir D:\games\pack and entry pack\a.txt, rootDir is pack, so the
                    // file goes to D:\games\pack\pack\a.txt.
                    if (rootDir == pathStr)
                        path = fileDir + "\\" + pathStr;

                    if (fileName != String.Empty)
                    {
                        string targetPath = path + "\\" + fileName;
                        // An entry such as ..\x.dll resolves outside fileDir and is skipped rather
                        // than written.
                        if (!IsInsideFolder(fileDir, targetPath))
                        {
                            continue;
                        }

                        //写入文件

                        Directory.CreateDirectory(path);
                        using (FileStream streamWriter = File.Create(targetPath))
                        {

                            int size = 2048;

                            byte[] data = new byte[2048];

                            while (true)
                            {

                                // ZipInputStream.Read returns 0 at the end of the current entry,
                                // not of the archive, so each file is copied in 2048-byte chunks
                                // until then.
                                size = s.Read(data, 0, data.Length);

                                if (size > 0)
                                {

                                    streamWriter.Write(data, 0, size);

                                }

                                else
                                {

                                    break;

                                }
                            }
                            streamWriter.Close();
                        }
                    }

                }

                s.Close();

                return rootFile;

            }
            catch (Exception ex)
            {

                // Failures come back in the return value, prefixed with "1; ", instead of being
                // thrown, so callers must inspect the string.
                return "1; " + ex.Message;

            }
            finally
            {

                // The archive is closed and deleted whether or not extraction succeeded.
                if (s != null)
                    s.Close();
                File.Delete(TargetFile);
            }
        }

        /// <summary>
        /// 判断文件路径是否位于指定目录内
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string filePath)
        {
            // The trailing separator keeps a sibling such as D:\outside from matching the base
            // D:\out. The comparison ignores case, as Windows paths do.
            string root = Path.GetFullPath(baseDir.TrimEnd('\\', '/') + "\\");
            string full = Path.GetFullPath(filePath);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        ///   <summary>   
        ///   默认解压方法   
        ///   </summary>   
        public static void unzip(string TargetFile, string fileDir)
        {
            FastZip fz = new FastZip();

            // An empty filter extracts every entry.
            fz.ExtractZip(TargetFile, fileDir, "");
        }
    }
}
