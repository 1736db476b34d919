/*
 * Starts the brightness form only if the named mutex can be taken at once; a second instance gets
 * an error box instead and exits without opening a form.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace AdvBrightnessUtility
{
	static class Program
	{
		/// <summary>
		/// 應用程式的主要進入點。
		/// </summary>
		[STAThread]
		static void Main()
		{
			if (mutex.WaitOne(TimeSpan.Zero, true))
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new mainForm());

				// Released only after Application.Run returns, when the form's message loop has
				// ended.
				mutex.ReleaseMutex();
			}
			else
			{
				MessageBox.Show("Only one instance at a time!",
								"Brightness Utility Error!",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
			}
		}

		private static Mutex mutex = new Mutex(true, "{CD26AB15-59CA-4FD5-9008-0C3BC123D176}");
	}
}
