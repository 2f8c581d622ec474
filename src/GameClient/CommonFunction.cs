/*
 * Wraps a few Win32 calls and small helpers for the client: placing windows through ClientToScreen
 * and MoveWindow with a POINT struct, finding the native processor architecture through
 * GetNativeSystemInfo, copying folders recursively, and turning Base64 text into objects with a
 * PHP-format deserializer. Every member is static and no state is shared, so they can be called in
 * any order.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace GameClient
{
    public static class CommonFunction
    {
        /// <summary>
        /// Flag for InternetCheckConnection that makes it actually attempt a connection to the
        /// given URL.
        /// </summary>
        public const int FLAG_ICC_FORCE_CONNECTION = 0x0001;

        [System.Runtime.InteropServices.DllImport("winInet.dll", EntryPoint = "InternetCheckConnection")]
        internal static extern bool InternetCheckConnection(string lpszUrl, Int32 dwFlags, int dwReserved);

        [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
        internal static extern bool ClientToScreen(System.IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        internal static extern bool MoveWindow(System.IntPtr hWnd, int X, int Y,
        int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Mirrors the Win32 POINT layout of two 32-bit ints so it can be passed by ref to
        /// ClientToScreen.
        /// </summary>
        public struct POINT
        {
            public int X;
            public int Y;
            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }

            /// <summary>
            /// Convert.ToInt32 rounds to the nearest integer with ties to even, so a WPF point of
            /// (10.5, 11.5) becomes (10, 12) rather than being truncated.
            /// </summary>
            public POINT(System.Windows.Point pt)
            {
                X = System.Convert.ToInt32(pt.X);
                Y = System.Convert.ToInt32(pt.Y);
            }
        } 

        internal const UInt16 PROCESSOR_ARCHITECTURE_INTEL = 0;
        internal const UInt16 PROCESSOR_ARCHITECTURE_IA64 = 6;
        internal const UInt16 PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const UInt16 PROCESSOR_ARCHITECTURE_UNKNOWN = 0xffff;

        /// <summary>
        /// Field order and sizes must match the native SYSTEM_INFO. The IntPtr and UIntPtr fields
        /// take the process's pointer size, so one declaration serves 32- and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SYSTEM_INFO
        {
            public UInt16 wProcessorArchitecture;
            public UInt16 wReserved;
            public UInt32 dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public UInt32 dwNumberOfProcessors;
            public UInt32 dwProcessorType;
            public UInt32 dwAllocationGranularity;
            public UInt16 wProcessorLevel;
            public UInt16 wProcessorRevision;
        };

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]
        internal static extern
            void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        public enum Platform
        {
            X86, X64, Unknown
        }

        /// <summary>
        /// 反序列化方法
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="str">字符串</param>
        public static T Deserialize<T>(String str)
        {
            // The input is Base64 of UTF-8 text in PHP serialize format. A bad Base64 string, a
            // parse failure or a result that cannot be cast to T all reach the caller as
            // exceptions.
            T returnData = default(T);
            try
            {
                byte[] bytes = Convert.FromBase64String(str);
                string serialized = System.Text.Encoding.UTF8.GetString(bytes);
                PHPSerializationLibrary.PHPSerializer serializer = new PHPSerializationLibrary.PHPSerializer();
                returnData = (T)serializer.Deserialize(serialized);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnData;
        }

        /// <summary>
        /// 复制文件夹到指定目录下
        /// </summary>
        public static void CopyFolder(string sourceFolder, string destFolder)
        {
            // The destination is created first so the copies below have a folder to land in. A
            // file that already exists there makes File.Copy throw, because overwrite is not
            // requested.
            if (!System.IO.Directory.Exists(destFolder))
            {
                System.IO.Directory.CreateDirectory(destFolder);
            }

            string[] files = System.IO.Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = System.IO.Path.GetFileName(file);
                string dest = System.IO.Path.Combine(destFolder, name);
                System.IO.File.Copy(file, dest);
            }

            string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = System.IO.Path.GetFileName(folder);
                string dest = System.IO.Path.Combine(destFolder, name);
                // Each subfolder recurses with its mirrored destination, for example source\img
                // into dest\img, so the whole tree is reproduced.
                CopyFolder(folder, dest);
            }
        }

        /// <summary>
        /// 获得当期的平台类型和架构类型
        /// </summary>
        public static Platform GetPlatform()
        {
            SYSTEM_INFO lpSystemInfo = new SYSTEM_INFO();
            // GetNativeSystemInfo reports the machine's real architecture, so a 32-bit process on
            // 64-bit Windows still gets AMD64 and maps to X64.
            GetNativeSystemInfo(ref lpSystemInfo);
            UInt16 architecture = lpSystemInfo.wProcessorArchitecture;
            switch (architecture)
            {
                case PROCESSOR_ARCHITECTURE_INTEL:
                    return Platform.X86;
                case PROCESSOR_ARCHITECTURE_AMD64:
                    return Platform.X64;
           
            }

            // IA64 and any other architecture value fall through to Unknown.
            return Platform.Unknown;
        }

        /// <summary>
        /// Returns the active window attached to the calling thread's message queue, or zero if
        /// there is none.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetActiveWindow();
    }
}
