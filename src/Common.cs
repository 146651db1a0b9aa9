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
		/// 1枠から8枠の色
		/// </summary>
		private static readonly Color[] WakuColors = {
			Color.White, Color.Black, Color.Red, Color.Blue, Color.Yellow, Color.Green, Color.Orange, Color.Pink
		};

		/// <summary>
		/// 枠番の色と、その上の文字色を返します。
		/// </summary>
		/// <param name="wakuban">枠番</param>
		/// <param name="wakuColor">枠の色</param>
		/// <param name="fontColor">文字色</param>
		public static void GetWakuColor(int wakuban, out Color wakuColor, out Color fontColor)
		{
			// 枠番がない場合は白
			wakuColor = (1 <= wakuban && wakuban <= 8) ? WakuColors[wakuban - 1] : Color.White;
			// 濃い色の枠は白文字
			bool dark = wakuColor == Color.Black || wakuColor == Color.Red
				|| wakuColor == Color.Blue || wakuColor == Color.Green;
			fontColor = dark ? Color.White : Color.Black;
		}
	}
}
