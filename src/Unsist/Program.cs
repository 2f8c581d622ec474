using System;
using System.IO;

namespace Unsist
{
    class Program
    {
        static void Main(string[] args)
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string hallFolder = appDataPath + @"\cymevan";
            // A missing folder is skipped rather than throwing DirectoryNotFoundException.
            if (Directory.Exists(hallFolder))
            {
                // Recursive, so a non-empty folder is removed instead of throwing IOException.
                Directory.Delete(hallFolder, true);
            }
        }
    }
}
