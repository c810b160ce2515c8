/*
 * Runs mainform's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace norneto
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new mainform());
		}
	}
}
