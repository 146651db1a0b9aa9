/*
 * Starts the application. It initialises app state and loads the code table that CodeConverter
 * uses for later conversions. It runs the main form only if it obtains a named mutex; otherwise it
 * shows an error and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace OddsComp {
	/// <summary>
	/// アプリケーションのメイン エントリ ポイント クラスです。
	/// </summary>
	static class Program {
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			// カレントアプリケーションの初期化
			CurrentApp.Init();

			// コードテーブルの取得
			CodeConverter.GetInstance().Read("CodeTable.csv");

			// 多重起動防止
			var mutexObj = new Mutex(false, CurrentApp.ExeName + "Mutex");
			var hasHandle = false;
			try
			{
				try
				{
					// A zero timeout tests ownership without waiting.
					hasHandle = mutexObj.WaitOne(0, false);
				}
				catch (AbandonedMutexException)
				{
					// A mutex left abandoned by an ended process still counts as acquired.
					hasHandle = true;
				}
				if (!hasHandle)
				{
					Common.ShowErrorMessage("多重起動はできません。");
					return;
				}
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new frmMain());
			}
			finally
			{
				// 多重起動防止の終了
				if (hasHandle)
				{
					// The mutex is released only if this process obtained it.
					mutexObj.ReleaseMutex();
				}
				mutexObj.Close();
			}
		}
	}
}
