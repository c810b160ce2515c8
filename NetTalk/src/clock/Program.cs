/*
 * Entry point: runs a new ClockB form as the main window.
 */
using System;
using System.Windows.Forms;

namespace NetTalk.clock
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ClockB());
		}
	}
}
