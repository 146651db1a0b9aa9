/*
 * Parses one odds entry from fixed-width strings: a 4- or 6-character combination and an odds
 * string. It produces the display combination, the horse numbers, a numeric odds value, display
 * text and validity flags. The constructor runs the three converters in a fixed order. IsMatch
 * later tests the parsed numbers against a set of checked horse numbers.
 */
using System.Linq;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// オッズ組合せクラス
	/// </summary>
	class OddsPair {
		public string m_OriginalKumi;
		public string m_OriginalOdds;

		public string Kumi { get; private set; }
		public double Odds { get; private set; }
		public string OddsDisp { get; private set; }
		public bool IsValid { get; private set; }
		public bool IsNoBet { get; private set; }
		public string[] Numbers { get; private set; }

		public OddsPair(string kumi, string strOdds)
		{
			m_OriginalKumi = kumi;
			m_OriginalOdds = strOdds;
			// GetKumi also fills Numbers, which IsMatch depends on.
			Kumi = GetKumi(kumi);
			Odds = GetOdds(strOdds);
			// Must run after GetOdds, because GetOddsDisp formats the Odds value for ordinary
			// entries.
			OddsDisp = GetOddsDisp(strOdds);
		}

		/// <summary>
		/// 指定の組に変換します。
		/// </summary>
		/// <param name="kumi">JRAのオッズ情報の組合せ</param>
		/// <returns>組</returns>
		private string GetKumi(string kumi)
		{
			// For example, "0312" gives Numbers ["03","12"] and Kumi "03-12". Likewise, "010203"
			// gives "01-02-03".
			if (kumi.Length == 4)
			{
				var first = kumi.Substring(0, 2);
				var second = kumi.Substring(2, 2);
				Numbers = new string[] { first, second };
				return first + "-" + second;
			}
			else if (kumi.Length == 6)
			{
				var first = kumi.Substring(0, 2);
				var second = kumi.Substring(2, 2);
				var third = kumi.Substring(4, 2);
				Numbers = new string[] { first, second, third };
				return first + "-" + second + "-" + third;
			}
			else
			{
				// Any other length throws, so no pair is built.
				throw new OddsCompException(string.Format("想定外パス：組が4/6以外({0}):\"{1}\"", kumi.Length, kumi));
			}
		}

		/// <summary>
		/// 指定の馬番のセットにこの組合せが含まれているかを返します。
		/// </summary>
		/// <param name="checkedNumbers">チェック済み馬番</param>
		/// <returns>マッチするかどうか</returns>
		public bool IsMatch(string[] checkedNumbers)
		{
			// Every number in this pair must appear in checkedNumbers. With 01, 03 and 05 checked,
			// 01-03 matches but 01-04 does not.
			foreach (var number in Numbers)
			{
				if (!checkedNumbers.Contains(number))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 指定のオッズ情報から数値化したオッズに変換します。
		/// </summary>
		/// <param name="strOdds">オッズ情報</param>
		/// <returns>オッズ</returns>
		private double GetOdds(string strOdds)
		{
			// Only the cancel and no-entry markers below leave IsValid false. No-vote markers and
			// ordinary strings set it true.
			IsValid = false;
			switch (strOdds)
			{
				case "000000":	// 未投票
					IsValid = true;
					IsNoBet = true;
					return 99999.9;
				case "0000000":    // 未投票(3連複3連単)
					IsValid = true;
					IsNoBet = true;
					return 999999.9;
				case "------":
				case "-------":
				case "******":
				case "*******":
				case "      ":	// 登録なし
				case "       ":	// 登録なし(3連複3連単)
					// Cancelled or unregistered entries get double.MaxValue with IsValid false.
					return double.MaxValue;
			}
			IsValid = true;
			var ret = double.MaxValue;
			double.TryParse(strOdds, out ret);
			// The raw value is in tenths: "000123" parses to 123 and becomes 12.3.
			return ret / 10.0;
		}

		/// <summary>
		/// 指定のオッズ情報から表示用オッズに変換します。
		/// </summary>
		/// <param name="strOdds">オッズ情報</param>
		/// <returns>表示用オッズ</returns>
		private string GetOddsDisp(string strOdds)
		{
			switch (strOdds)
			{
				case "000000":	// 未投票
					return "無投票";
				case "0000000": // 未投票(3連複3連単)
					return "無投票";
				case "------":
					return "取消";
				case "-------":
					return "取消";
				case "******":
					return "取消";
				case "*******":
					return "取消";
				case "      ":	// 登録なし
					return "登録なし";
				case "       ":	// 登録なし(3連複3連単)
					return "登録なし";
			}
			// For example, 12.3 becomes "    12.3", right-aligned to 8 characters.
			return Odds.ToString("F1").PadLeft(8);
		}
	}
}
