/*
 * The Windows calls of the clock: PlaySound plays a WAV file, DoExitWin shuts the computer down
 * (1) or restarts it (2) after taking the shutdown privilege.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace NetTalk.clock
{
	public class Common
	{
		/// <summary>
		/// Flags for PlaySound, combined by OR; SND_FILENAME makes pszSound a file path and
		/// SND_ASYNC returns before playback ends, e.g. SND_FILENAME | SND_ASYNC.
		/// </summary>
		[Flags]
		public enum PlaySoundFlags : int
		{
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_LOOP = 0x0008,
			SND_FILENAME = 0x00020000
		}

		[DllImport("winmm.dll")]
		public static extern bool PlaySound(string pszSound, IntPtr hmod, PlaySoundFlags fdwSound);

		/// <summary>
		/// Laid out as a TOKEN_PRIVILEGES holding one privilege: the count, the 64-bit LUID and its
		/// attribute flags, packed with no padding so AdjustTokenPrivileges reads them in place.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct TokPriv1Luid
		{
			public int Count;
			public long Luid;
			public int Attr;
		}

		private const int SE_PRIVILEGE_ENABLED = 0x00000002;
		private const int TOKEN_QUERY = 0x00000008;
		private const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
		private const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges, ref TokPriv1Luid NewState, int BufferLength, IntPtr PreviousState, IntPtr ReturnLength);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool ExitWindowsEx(int uFlags, int dwReason);

		/// <summary>
		/// 1 shuts the computer down, 2 restarts it (ExitWindowsEx's EWX_SHUTDOWN and EWX_REBOOT).
		/// </summary>
		public static void DoExitWin(int flg)
		{
			TokPriv1Luid tp;
			IntPtr htok = IntPtr.Zero;
			// Opens this process's token with rights to query and change privileges; ExitWindowsEx
			// needs the shutdown privilege enabled in this token before it will shut down or
			// restart.
			OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
			tp.Count = 1;
			tp.Luid = 0;
			tp.Attr = SE_PRIVILEGE_ENABLED;
			// Fills tp.Luid with the local system's identifier for the shutdown privilege; the
			// next call then enables just that one privilege and leaves the others as they are.
			LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
			AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
			ExitWindowsEx(flg, 0);
		}
	}
}
