// Stand-in for Microsoft.Windows.CsWin32 (not served here): the Win32 declarations this client calls,
// written by hand instead of generated from a NativeMethods.txt.
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.Input.KeyboardAndMouse;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32
{
    public static unsafe class PInvoke
    {
        [DllImport("user32.dll")] public static extern bool GetKeyboardState(byte[] lpKeyState);
        [DllImport("user32.dll", EntryPoint = "MapVirtualKeyW")] public static extern uint MapVirtualKey(uint uCode, MAP_VIRTUAL_KEY_TYPE uMapType);
        [DllImport("user32.dll")] public static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte* lpKeyState, char* pwszBuff, int cchBuff, uint wFlags);
        [DllImport("user32.dll", EntryPoint = "FindWindowExW", CharSet = CharSet.Unicode)] public static extern HWND FindWindowEx(HWND hWndParent, HWND hWndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll")] public static extern bool GetWindowPlacement(HWND hWnd, ref WINDOWPLACEMENT lpwndpl);
        [DllImport("user32.dll")] public static extern bool SetWindowPlacement(HWND hWnd, in WINDOWPLACEMENT lpwndpl);
        [DllImport("gdi32.dll")] public static extern bool DeleteObject(HGDIOBJ ho);
        [DllImport("gdi32.dll")] public static extern int SetStretchBltMode(HDC hdc, STRETCH_BLT_MODE mode);
        [DllImport("gdi32.dll")] public static extern bool StretchBlt(HDC hdcDest, int xDest, int yDest, int wDest, int hDest, HDC hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, ROP_CODE rop);
    }
}

namespace Windows.Win32.Foundation
{
    public readonly record struct HWND(nint Value)
    {
        public static HWND Null => default;
        public static implicit operator nint(HWND h) => h.Value;
        public static explicit operator HWND(nint v) => new(v);
    }
}

namespace Windows.Win32.Graphics.Gdi
{
    public readonly record struct HDC(nint Value) { public static explicit operator HDC(nint v) => new(v); }
    public readonly record struct HGDIOBJ(nint Value) { public static explicit operator HGDIOBJ(nint v) => new(v); }
    public enum STRETCH_BLT_MODE { HALFTONE = 4 }
    public enum ROP_CODE : uint { SRCCOPY = 0x00CC0020 }
}

namespace Windows.Win32.UI.Input.KeyboardAndMouse
{
    public enum MAP_VIRTUAL_KEY_TYPE : uint { MAPVK_VK_TO_VSC = 0 }
    public enum VIRTUAL_KEY : ushort { VK_RETURN = 0x0D, VK_CONTROL = 0x11, VK_MENU = 0x12, VK_DELETE = 0x2E, VK_R = 0x52, VK_LWIN = 0x5B }
}

namespace Windows.Win32.UI.WindowsAndMessaging
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public uint length, flags, showCmd;
        public int ptMinX, ptMinY, ptMaxX, ptMaxY, left, top, right, bottom;
    }
}

namespace Windows.Win32.UI.Shell
{
    [ComImport, Guid("00021401-0000-0000-C000-000000000046")]
    public class ShellLink;

    // IShellLinkW: vtable order kept; slots the client does not call are placeholders.
    [ComImport, Guid("000214F9-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellLinkW
    {
        void _0(); void _1(); void _2(); void _3();
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void _5();
        void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void _7();
        void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void _9(); void _10(); void _11(); void _12(); void _13(); void _14(); void _15(); void _16();
        void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }
}

namespace Windows.Win32.System.Com
{
    // IPersistFile (after IPersist.GetClassID): vtable order kept; only Save is called.
    [ComImport, Guid("0000010b-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersistFile
    {
        void _0(); void _1(); void _2();
        void Save([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [MarshalAs(UnmanagedType.Bool)] bool fRemember);
    }
}
