/*
 * Shows odds pairs in a two-column detail list: the combination, then the odds right-aligned. Each
 * ShowOdds call clears the list and refills it from an OddsPair array.
 */
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// オッズ表示用ListViewクラス
	/// </summary>
	class ListViewOdds : System.Windows.Forms.ListView {

		public ListViewOdds()
		{
			View = View.Details;
			Columns.Add("組合せ");
			Columns.Add("オッズ");
			Columns[0].Width = 60;
			Columns[1].Width = 60;
			Columns[1].TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// 指定の集合のオッズを表示します。
		/// </summary>
		/// <param name="oddsPairs">組合せオッズ集合</param>
		public void ShowOdds(OddsPair[] oddsPairs)
		{
			Items.Clear();
			// A null array leaves the list empty.
			if (oddsPairs == null) {
				return;
			}
			foreach (var oddsPair in oddsPairs)
			{
				var item = new ListViewItem(new string[] { oddsPair.Kumi, oddsPair.OddsDisp });
				// Entries whose odds string was a cancel or no-entry marker (IsValid false) get a
				// silver row. All others stay white.
				item.BackColor = oddsPair.IsValid ? System.Drawing.Color.White : System.Drawing.Color.Silver;
				Items.Add(item);
			}
		}
	}
}
