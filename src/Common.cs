using System.Drawing;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// 共通処理クラス
	/// </summary>
	static class Common {
		/// <summary>
		/// エラーメッセージを表示します。
		/// </summary>
		/// <param name="message">メッセージ</param>
		public static void ShowErrorMessage(string message)
		{
			MessageBox.Show(message, CurrentApp.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// 枠番の色と、その上の文字色を返します。
		/// </summary>
		/// <param name="wakuban">枠番</param>
		/// <param name="wakuColor">枠の色</param>
		/// <param name="fontColor">文字色</param>
		public static void GetWakuColor(int wakuban, out Color wakuColor, out Color fontColor)
		{
			fontColor = Color.White;
			switch (wakuban)
			{
				case 2:
					wakuColor = Color.Black;
					break;
				case 3:
					wakuColor = Color.Red;
					break;
				case 4:
					wakuColor = Color.Blue;
					break;
				case 5:
					wakuColor = Color.Yellow;
					fontColor = Color.Black;
					break;
				case 6:
					wakuColor = Color.Green;
					break;
				case 7:
					wakuColor = Color.Orange;
					fontColor = Color.Black;
					break;
				case 8:
					wakuColor = Color.Pink;
					fontColor = Color.Black;
					break;
				default:
					// 1枠(白)
					wakuColor = Color.White;
					fontColor = Color.Black;
					break;
			}
		}
	}
}
