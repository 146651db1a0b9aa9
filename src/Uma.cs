/*
 * Builds one runner's display data from a JV-Data SE record and lets later data replace the body
 * weight and win odds. The constructor parses the record, converts the sex and apprentice codes
 * through CodeConverter, and then calls the same setters used for WH weight records and odds
 * refreshes, so the first load and later updates share one parsing path. A missing price is stored
 * as double.MaxValue, which compares greater than any real odds.
 */
namespace OddsComp {
	/// <summary>
	/// 出走馬クラス
	/// </summary>
	class Uma {
		public int Umaban { get; private set; }
		public int Wakuban { get; private set; }
		public string Name { get; private set; }

		/// <summary>
		/// 性別(牡・牝・セ)を返します。
		/// </summary>
		public string Sex { get; private set; }

		/// <summary>
		/// 性齢(例：牡5)を返します。
		/// </summary>
		public string Seirei { get; private set; }

		/// <summary>
		/// 性齢の整列用キー(性別コード＋馬齢)を返します。
		/// </summary>
		public string SeireiForSort { get; private set; }

		/// <summary>
		/// 馬体重(kg)を返します。未発表の場合は0です。
		/// </summary>
		public int BaTaijyu { get; private set; }

		/// <summary>
		/// 表示用馬体重(例：480(+32))を返します。
		/// </summary>
		public string BaTaijyuDisp { get; private set; }

		public string KisyuRyakusyo { get; private set; }

		/// <summary>
		/// 負担重量(kg)を返します。
		/// </summary>
		public double Futan { get; private set; }

		/// <summary>
		/// 騎手見習の記号(☆・△・▲)を返します。見習でない場合は空文字です。
		/// </summary>
		public string Minarai { get; private set; }

		/// <summary>
		/// 単勝オッズを返します。オッズがない場合はdouble.MaxValueです。
		/// </summary>
		public double Odds { get; private set; }
		public string OddsDisp { get; private set; }

		/// <summary>
		/// 出走取消・発走除外かを返します。
		/// </summary>
		public bool IsTorikeshi { get; private set; }

		/// <summary>
		/// コンストラクタ（SEレコードから生成）。
		/// </summary>
		/// <param name="buff">JVReadで取得したSEレコード</param>
		public Uma(ref string buff)
		{
			var se = new JVData_Struct_C.CJV_SE_RACE_UMA(ref buff);
			var conv = CodeConverter.GetInstance();
			// int.Parse throws on blank or non-numeric text, so a record without a horse or
			// bracket number fails here.
			Umaban = int.Parse(se.Umaban);
			Wakuban = int.Parse(se.Wakuban);
			Name = se.Bamei.Trim();
			Sex = conv.Convert("2202", se.SexCD, 0, "");
			// int.Parse drops leading zeros, so age text "05" with sex 牡 gives 牡5.
			Seirei = Sex + int.Parse(se.Barei);
			// Joins the raw fixed-width fields, so ordering this text orders by sex code first and
			// then by age.
			SeireiForSort = se.SexCD + se.Barei;
			KisyuRyakusyo = se.KisyuRyakusyo.Trim();
			// Burden weight comes in tenths of a kilogram: "550" becomes 55.0.
			Futan = int.Parse(se.Futan) / 10.0;
			Minarai = conv.Convert("2303", se.MinaraiCD, 0, "");
			// 異常区分 1:出走取消 2:発走除外
			IsTorikeshi = se.IJyoCD == "1" || se.IJyoCD == "2";
			// Starts empty so the display stays blank when SetBataijyu returns early for an
			// unpublished weight.
			BaTaijyuDisp = "";
			SetBataijyu(se.BaTaijyu, se.ZogenFugo, se.ZogenSa);
			SetOdds(se.Odds, se.Ninki);
		}

		/// <summary>
		/// 馬体重を設定します。
		/// </summary>
		/// <param name="info">WHレコードの馬体重情報</param>
		public void SetBataijyu(JVData_Struct_C.BATAIJYU_INFO info)
		{
			SetBataijyu(info.BaTaijyu, info.ZogenFugo, info.ZogenSa);
		}

		/// <summary>
		/// 馬体重を設定します。未発表(数値でない)の場合は変更しません。
		/// </summary>
		private void SetBataijyu(string baTaijyu, string zogenFugo, string zogenSa)
		{
			int taijyu;
			if (!int.TryParse(baTaijyu, out taijyu))
			{
				// Keeps the earlier weight and display text, so a blank update never erases a
				// value already shown.
				return;
			}
			BaTaijyu = taijyu;
			BaTaijyuDisp = taijyu.ToString();
			// 増減差がない(初出走など)場合は体重のみ
			int sa;
			if (int.TryParse(zogenSa, out sa))
			{
				// The sign is trimmed of padding and the difference loses its leading zeros:
				// weight 480, sign "+" and difference "032" give 480(+32).
				BaTaijyuDisp += "(" + zogenFugo.Trim() + sa + ")";
			}
		}

		/// <summary>
		/// 単勝オッズを設定します。
		/// </summary>
		/// <param name="odds">単勝オッズ(0.1倍単位)</param>
		/// <param name="ninki">単勝人気順</param>
		public void SetOdds(string odds, string ninki)
		{
			switch (odds)
			{
				case "----":	// 発売前取消
				case "****":	// 発売後取消
					// A cancelled price also marks the runner as withdrawn, even when the SE
					// record did not.
					IsTorikeshi = true;
					Odds = double.MaxValue;
					OddsDisp = "取消";
					return;
				case "0000":	// 無投票
					Odds = double.MaxValue;
					OddsDisp = "無投票";
					return;
			}
			double value;
			if (!double.TryParse(odds, out value))
			{
				// 登録なし・未発表
				Odds = double.MaxValue;
				OddsDisp = "";
				return;
			}
			// Odds arrive in tenths: "0123" becomes 12.3 and is shown as "12.3".
			Odds = value / 10.0;
			OddsDisp = Odds.ToString("F1");
		}
	}
}
