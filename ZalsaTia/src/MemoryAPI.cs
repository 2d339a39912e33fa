/*
 * Declares Win32 entry points for finding a window, resolving its owning process, opening that
 * process and copying bytes into or out of its address space. They chain in order: the window
 * handle yields a process id, the id yields a process handle from OpenProcess, and that handle
 * feeds the memory calls and finally CloseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaTia
{
    public sealed class MemoryAPI
    {
        [DllImport("kernel32.dll")]
        public static extern int CloseHandle(IntPtr hObject);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out IntPtr lpdwProcessId);

        [DllImport("kernel32.dll")]
        public static extern IntPtr OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);

        /// <summary>
        /// The int result follows Win32 BOOL, so nonzero means success; size should not exceed the
        /// buffer length, and the out value reports the bytes actually copied.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, [In, Out] byte[] buffer, uint size, out IntPtr lpNumberOfBytesRead);

        [DllImport("kernel32.dll")]
        public static extern int WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, [In, Out] byte[] buffer, uint size, out IntPtr lpNumberOfBytesWritten);
    }
}
