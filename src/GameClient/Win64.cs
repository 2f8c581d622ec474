using System;
using System.Runtime.InteropServices;

namespace GameClient
{
    /// <summary>
    /// Sends keyboard and mouse input through user32's SendInput with the INPUT layout of a
    /// 64-bit process: the union is aligned to offset 8 and the structure is 40 bytes.
    /// </summary>
    public static class Win64
    {
        public const uint MOUSEEVENTF_MOVE = 0x0001;
        public const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const uint MOUSEEVENTF_LEFTUP = 0x0004;
        public const uint MOUSEEVENTF_RIGHTDOWN = 0x0008;
        public const uint MOUSEEVENTF_RIGHTUP = 0x0010;

        private const uint INPUT_MOUSE = 0;
        private const uint INPUT_KEYBOARD = 1;
        private const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// INPUT with its MOUSEINPUT (dx, dy, mouseData, dwFlags, time, dwExtraInfo) and
        /// KEYBDINPUT (wVk, wScan, dwFlags, time, dwExtraInfo) members overlaid as in the union.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 40)]
        private struct INPUT
        {
            [FieldOffset(0)] public uint type;
            [FieldOffset(8)] public int dx;
            [FieldOffset(12)] public int dy;
            [FieldOffset(20)] public uint mouseFlags;
            [FieldOffset(8)] public ushort wVk;
            [FieldOffset(12)] public uint keyFlags;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        public static void SendMouseMove(int dx, int dy)
        {
            Send(new INPUT { type = INPUT_MOUSE, dx = dx, dy = dy, mouseFlags = MOUSEEVENTF_MOVE });
        }

        public static void SendMouseEvent(uint flags)
        {
            Send(new INPUT { type = INPUT_MOUSE, mouseFlags = flags });
        }

        public static void SendKeyPress(ushort key)
        {
            SendKeyPress(key, false);
        }

        public static void SendKeyPress(ushort key, bool extend)
        {
            Send(new INPUT { type = INPUT_KEYBOARD, wVk = key, keyFlags = extend ? KEYEVENTF_EXTENDEDKEY : 0 });
        }

        public static void SendKeyUp(ushort key)
        {
            SendKeyUp(key, false);
        }

        public static void SendKeyUp(ushort key, bool extend)
        {
            Send(new INPUT { type = INPUT_KEYBOARD, wVk = key, keyFlags = KEYEVENTF_KEYUP | (extend ? KEYEVENTF_EXTENDEDKEY : 0) });
        }

        private static void Send(INPUT input)
        {
            SendInput(1, new INPUT[] { input }, Marshal.SizeOf(typeof(INPUT)));
        }
    }
}
