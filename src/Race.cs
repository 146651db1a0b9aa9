/*
 * Builds one race from a race record and fills its horse and odds lists on demand through the
 * shared JV-Link wrapper. Every fetch opens a real-time read for this race's ID, reads lines until
 * null, keeps only records with the expected leading type code, and closes the read in a finally
 * block. GetUmaInfo must run before UpdateWH and UpdateOdds, which only update horses already in
 * UmaList. The Box and Nagasi methods refetch the relevant odds lists, then select the pairs
 * picked out by the user's horse numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// レースクラス
	/// </summary>
	class Race {
		public int No;
		private string m_Ryakusyo6;
		private string m_Hondai;
		private string m_Fukudai;

		/// <summary>
		/// レースIDを取得します。
		/// </summary>
		public string ID { get; private set; }

		/// <summary>
		/// YYYYMMDDを返します。
		/// </summary>
		public string DateID
		{
			get
			{
				// Takes the first eight characters of ID. RaceProgram groups races into RaceDate
				// entries by this value.
				return ID.Substring(0, 8);
			}
		}

		/// <summary>
		/// レースの整列用ソートキーを返します。
		/// </summary>
		public string SortKey { get; private set; }

		/// <summary>
		/// レース発走予定時間を返します。
		/// </summary>
		public DateTime Hassou { get; private set; }
		public string HassouDisp {
			get
			{
				return Hassou.ToString("HH:mm");
			}
		}
		/// <summary>
		/// レースの締切済みかを返します。
		/// </summary>
		public bool IsClosed
		{
			get
			{
				// Becomes true once CurrentApp.Now passes the scheduled start. At exactly Hassou
				// the race still counts as open.
				return CurrentApp.Now > Hassou;
			}
		}

		private string JyoCD { get; set; }
		public string RaceNum { get; set; }
		public string Syubetu
		{
			get; private set;
		}
		public int JyokenID
		{
			get; private set;
		}
		public string Jyoken
		{
			get; private set;
		}
		public string Grade
		{
			get; private set;
		}
		public string Track
		{
			get; private set;
		}
		public string TrackRyakusyo
		{
			get; private set;
		}
		public int Kyori
		{
			get; private set;
		}
		public string Jyuryo
		{
			get; private set;
		}
		public int TorokuTosu
		{
			get; private set;
		}

		public string Course { get; private set; }
		private string RaceInfo
		{
			get
			{
				// The race number is padded to two characters: No 5 gives " 5R" and No 11 gives
				// "11R" after the course name.
				return Course + No.ToString().PadLeft(2) + "R";
			}
		}
		private string RaceDetail
		{
			get
			{
				return Syubetu + " " + Jyoken + " " + TrackRyakusyo + Kyori.ToString() + "m";
			}
		}
		public string NameForRacePanel
		{
			get
			{
				string ret;
				// m_Ryakusyo6 is trimmed in the constructor, so a blank field equals "" and falls
				// back to RaceDetail.
				if (m_Ryakusyo6 == "")
				{
					ret = RaceDetail;
				}
				else
				{
					ret = m_Ryakusyo6 + " " + Grade + " " + TrackRyakusyo + Kyori.ToString() + "m";
				}
				return ret;
			}
		}
		public string NameForRaceView
		{
			get
			{
				// With a main title, the line shows that title plus RaceDetail; otherwise it
				// reuses NameForRacePanel.
				if (m_Hondai != "")
				{
					return RaceInfo + "  " + m_Hondai + " " + Grade + " "
						+ RaceDetail + " ［" + Jyuryo + "］ " + HassouDisp;
				}
				return RaceInfo + "  " + NameForRacePanel
					+ " ［" + Jyuryo + "］ " + HassouDisp;
			}
		}

		public List<Uma> UmaList = new List<Uma>();
		public List<OddsPair> UmarenOdds = new List<OddsPair>();
		public List<OddsPair> UmatanOdds = new List<OddsPair>();
		public List<OddsPair> SanrenpukuOdds = new List<OddsPair>();
		public List<OddsPair> SanrentanOdds = new List<OddsPair>();

		/// <summary>
		/// コンストラクタ（JVOpenで取得したバッファから生成）。
		/// </summary>
		/// <param name="buff">JVOpenで取得したバッファ</param>
		public Race(string buff)
		{
			// Parses the fixed-width record from the raw buffer; the fields below are read from it
			// as strings.
			JVData_Struct_C.CJV_RA_RACE ra = new JVData_Struct_C.CJV_RA_RACE(ref buff);
			CodeConverter conv = CodeConverter.GetInstance();
			// Any exception in the conversions is shown and swallowed, so the constructor returns
			// and properties not yet reached keep their defaults.
			try
			{
				JyoCD = ra.id.JyoCD;
				RaceNum = ra.id.RaceNum;
				ID = ra.id.ToString();
				// The converted course name feeds both SortKey and Course. SortKey concatenates
				// year, month-day, course and race number as one string.
				var course = conv.Convert("2001", JyoCD, 2, "");
				SortKey = ra.id.Year + ra.id.MonthDay + course + RaceNum;

				// 発走時間
				int year = int.Parse(ra.id.Year);
				int month = int.Parse(ra.id.MonthDay.Substring(0, 2));
				int day = int.Parse(ra.id.MonthDay.Substring(2, 2));
				// For example, HassoTime "1540" gives hour 15 and minute 40; seconds are fixed at
				// zero.
				int hour = int.Parse(ra.HassoTime.Substring(0, 2));
				int minute = int.Parse(ra.HassoTime.Substring(2, 2));
				Hassou = new DateTime(year, month, day, hour, minute, 0);

				Syubetu = conv.Convert("2005", ra.JyokenInfo.SyubetuCD, 0, "");
				// The fifth condition code supplies both the numeric JyokenID and the converted
				// Jyoken name.
				JyokenID = GetJyokenID(ra.JyokenInfo.JyokenCD[4]);
				Jyoken = conv.Convert("2007", ra.JyokenInfo.JyokenCD[4], 0, "");
				Track = conv.Convert("2009", ra.TrackCD, 1, "").Trim();
				// Only the first character is kept, as the short track label used in RaceDetail
				// and NameForRacePanel.
				TrackRyakusyo = conv.Convert("2009", ra.TrackCD, 1, "？").Substring(0, 1);
				Kyori = int.Parse(ra.Kyori);
				Jyuryo = conv.Convert("2008", ra.JyokenInfo.JyuryoCD, 0, "");
				m_Ryakusyo6 = ra.RaceInfo.Ryakusyo6.Trim();
				m_Hondai = ra.RaceInfo.Hondai.Trim();
				m_Fukudai = ra.RaceInfo.Fukudai.Trim();

				Course = course;
				No = int.Parse(ra.id.RaceNum);

				// グレードコード
				var gradeCD = conv.Convert("2003", ra.GradeCD, 1, "");
				// A nonblank converted grade X becomes "(X)". A blank one leaves Grade empty, so
				// race names carry no brackets.
				Grade = (gradeCD.Trim() != "") ? "(" + gradeCD + ")" : "";
			}
			catch (Exception ex)
			{
				Common.ShowErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// JVLinkから出馬票情報を取得します。
		/// </summary>
		public void GetUmaListFromJVLink()
		{
			// The horse list must be loaded first, because UpdateWH and UpdateOdds match by Umaban
			// against UmaList and never add horses.
			GetUmaInfo();
			// 馬体重、オッズを取得
			UpdateWH();
			UpdateOdds();
		}

		/// <summary>
		/// JVLinkから出馬表情報(馬体重、オッズ)を更新します。
		/// </summary>
		public void UpdateUmaInfoFromJVLink()
		{
			// Refreshes weight and win odds in place; UmaList itself is not rebuilt.
			UpdateWH();
			UpdateOdds();
		}

		/// <summary>
		/// 馬情報を取得します。
		/// </summary>
		/// <returns>取得の成否</returns>
		private bool GetUmaInfo()
		{
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			// Cleared before the open, so a failed fetch leaves an empty list.
			UmaList.Clear();
			try
			{
				// 競走馬出力
				int ret = axJVLinkWrapper.JVRTOpen("0B15", ID);
				if (ret != 0)
				{
					throw new OddsCompException("JVRTOpenエラー(0B15)：" + ret);
				}

				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					// Only lines whose first two characters match this record type become Uma
					// entries.
					if (buff.Substring(0, 2) == "SE")
					{
						Uma uma = new Uma(ref buff);
						// 競走馬情報を順番馬情報に追加
						UmaList.Add(uma);
					}
				}
				// Sorts ascending by horse number.
				UmaList.Sort(delegate (Uma a, Uma b)
				{
					return a.Umaban - b.Umaban;
				});
			}
			catch (Exception ex)
			{
				// エラーメッセージ
				Common.ShowErrorMessage(ex.Message);
				// On any failure the message is shown and false is returned; the finally block
				// still closes the read.
				return false;
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
			return true;
		}

		/// <summary>
		/// 馬体重情報を更新します。
		/// </summary>
		private void UpdateWH()
		{
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B11", ID);
				if (ret != 0)
				{
					// A nonzero open result returns quietly, and the finally block still closes
					// the read.
					return;
				}

				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					if (buff.Substring(0, 2) == "WH")
					{
						JVData_Struct_C.CJV_WH_BATAIJYU wh = new JVData_Struct_C.CJV_WH_BATAIJYU(ref buff);

						// Reads a fixed 18 slots from each weight record.
						for (int i = 0; i < 18; i++)
						{
							var bataijyuInfo = wh.BataijyuInfo[i];
							foreach (Uma uma in UmaList)
							{
								int umaban;
								// TryParse skips slots with a blank or non-numeric horse number.
								// The first horse with the same number takes the weight, and the
								// search stops.
								if (int.TryParse(bataijyuInfo.Umaban, out umaban) && uma.Umaban == umaban)
								{
									uma.SetBataijyu(bataijyuInfo);
									break;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// 出走馬から既に条件の組合せ(Box)を作る場合
		/// </summary>
		public void GetBox2Pairs(
			string[] checkedNumbers,
			out OddsPair[] umaren, out OddsPair[] umatan)
		{
			// Both lists are refetched on every call before filtering, so results reflect the
			// latest odds read.
			UpdateUmaren();
			UpdateUmatan();
			// Box selection keeps a pair only when all of its horse numbers are among
			// checkedNumbers.
			umaren = GetMatchPairs(checkedNumbers, UmarenOdds.ToArray());
			umatan = GetMatchPairs(checkedNumbers, UmatanOdds.ToArray());
		}

		public void GetBox3Pairs(
			string[] checkedNumbers,
			out OddsPair[] sanrenpuku, out OddsPair[] sanrentan)
		{
			UpdateSanrenpuku();
			UpdateSanrentan();
			sanrenpuku = GetMatchPairs(checkedNumbers, SanrenpukuOdds.ToArray());
			sanrentan = GetMatchPairs(checkedNumbers, SanrentanOdds.ToArray());
		}

		/// <summary>
		/// 指定の集合から条件に一致するオッズ組合せを返します。
		/// </summary>
		/// <param name="checkedNumbers">チェック済みの数値</param>
		/// <param name="oddsPairs">チェック対象オッズ組合せ集合</param>
		/// <returns>条件に一致する組合せ集合</returns>
		public OddsPair[] GetMatchPairs(
			string[] checkedNumbers, OddsPair[] oddsPairs)
		{
			var ret = new List<OddsPair>();
			foreach (var pair in oddsPairs)
			{
				if (pair.IsMatch(checkedNumbers))
				{
					ret.Add(pair);
				}
			}
			// Keeps the order of the source list; the result is empty when nothing matches.
			return ret.ToArray();
		}

		public void GetNagasi2Pairs(
			string[] headNumbers, string[] aiteNumbers, bool isMulti,
			out OddsPair[] umaren, out OddsPair[] umatan)
		{
			UpdateUmaren();
			UpdateUmatan();

			// 枠連、馬連の2頭流しの場合
			var umarenPatterns = GetNagasi2Patterns(headNumbers, aiteNumbers, true);
			// Umaren patterns always include both directions, so a pair is found whichever order
			// its Kumi uses. Umatan patterns follow isMulti.
			umaren = GetPairsByPattern(umarenPatterns, UmarenOdds.ToArray());

			var umatanPatterns = GetNagasi2Patterns(headNumbers, aiteNumbers, isMulti);
			umatan = GetPairsByPattern(umatanPatterns, UmatanOdds.ToArray());
		}

		public void GetNagasi3Pairs(
			string[] headNumbers, string[] aiteNumbers,
			bool isMulti,
			out OddsPair[] sanrenpuku, out OddsPair[] sanrentan)
		{
			UpdateSanrenpuku();
			UpdateSanrentan();

			// 三連複、３連単の3頭流しの場合
			var sanrenpukuPatterns = GetNagasi3Patterns(headNumbers, aiteNumbers, true);
			// Sanrenpuku patterns always include every ordering; sanrentan patterns follow
			// isMulti.
			sanrenpuku = GetPairsByPattern(sanrenpukuPatterns, SanrenpukuOdds.ToArray());

			var sanrentanPatterns = GetNagasi3Patterns(headNumbers, aiteNumbers, isMulti);
			sanrentan = GetPairsByPattern(sanrentanPatterns, SanrentanOdds.ToArray());
		}

		/// <summary>
		/// 指定のパターンと一致する組合せオッズを指定のList<OddsPair>から検索して
		/// 返します。
		/// </summary>
		/// <param name="patterns">組合せパターン</param>
		/// <param name="oddsPairs">OddsPair集合</param>
		/// <returns>OddsPair集合</returns>
		public OddsPair[] GetPairsByPattern(string[] patterns, OddsPair[] oddsPairs)
		{
			var ret = new List<OddsPair>();
			foreach (var pattern in patterns)
			{
				// Matching is exact string equality on Kumi, so patterns must use the two-digit,
				// hyphen-joined form OddsPair builds, like "01-02". Patterns with no entry are
				// dropped.
				var oddsPair = oddsPairs.FirstOrDefault(a => 
					a.Kumi == pattern);
				if (oddsPair != null)
				{
					ret.Add(oddsPair);
				}
			}
			// The output follows the sorted pattern order, not the order of the odds list.
			return ret.ToArray();
		}

		/// <summary>
		/// 枠連、馬連の2頭流しの組合せパターンを返します。
		/// </summary>
		/// <param name="headNumbers">軸の組番</param>
		/// <param name="aiteNumbers">相手の組番</param>
		/// <param name="isMulti">両方向を調べるか</param>
		/// <returns>組合せパターン</returns>
		private string[] GetNagasi2Patterns(
			string[] headNumbers, string[] aiteNumbers,
			bool isMulti)
		{
			List<string> pairStrs = new List<string>();
			foreach (var head in headNumbers)		// 軸
			{
				foreach (var aite in aiteNumbers)	// 相手（偶奇）
				{
					// A number in both the head and aite sets is never paired with itself.
					if (head == aite)
					{
						// 軸と相手が同一場合は対象外
						continue;
					}
					// With head 01 and aite 02 and 03, this gives 01-02 and 01-03. With isMulti it
					// also gives 02-01 and 03-01.
					var pair1 = head + "-" + aite;
					pairStrs.Add(pair1);
					if (isMulti)
					{
						// 二重マルチ（相手→軸渡し）
						var pair2 = aite + "-" + head;
						pairStrs.Add(pair2);
					}
				}
			}
			// Distinct removes repeats. For example, head 01,02 and aite 01,02 with isMulti
			// produce 01-02 and 02-01 twice each.
			pairStrs.Sort();
			return pairStrs.Distinct().ToArray();
		}

		/// <summary>
		/// 三連複、３連単の３頭流しの組合せパターンを返します。
		/// </summary>
		/// <param name="headNumbers">軸の組番</param>
		/// <param name="aiteNumbers">相手の組番</param>
		/// <param name="isMulti">両方向を調べるか</param>
		/// <returns>組合せパターン</returns>
		private string[] GetNagasi3Patterns(
			string[] headNumbers, string[] aiteNumbers,
			bool isMulti)
		{
			List<string> pairStrs = new List<string>();
			foreach (var head in headNumbers)	// 軸
			{
				foreach (var aite1 in aiteNumbers)	// 相手1
				{
					foreach (var aite2 in aiteNumbers)	// 相手2
					{
						// Any triple that uses the same horse twice is skipped.
						if (head == aite1 || head == aite2 || aite1 == aite2)
						{
							// 軸と相手が同一場合は対象外
							continue;
						}
						// 各組合せ
						var pair1 = head + "-" + aite1 + "-" + aite2;
						// With head 01 and aite 02,03, the loops visit (02,03) and (03,02), and
						// both add 01-02-03 and 01-03-02. Repeats therefore arise even without
						// isMulti.
						var pair2 = head + "-" + aite2 + "-" + aite1;
						pairStrs.Add(pair1);
						pairStrs.Add(pair2);
						// isMulti adds the other four orderings, so each triple yields all six
						// permutations.
						if (isMulti)
						{
							// 二重マルチ（ローテーション）
							var pair3 = aite1 + "-" + head + "-" + aite2;
							var pair4 = aite1 + "-" + aite2 + "-" + head;
							var pair5 = aite2 + "-" + head + "-" + aite1;
							var pair6 = aite2 + "-" + aite1 + "-" + head;
							pairStrs.Add(pair3);
							pairStrs.Add(pair4);
							pairStrs.Add(pair5);
							pairStrs.Add(pair6);
						}
					}
				}
			}
			// After sorting, Distinct keeps one copy of each pattern.
			pairStrs.Sort();
			return pairStrs.Distinct().ToArray();
		}

		#region JV連携
		/// <summary>
		/// JVLinkのオッズ情報を更新します。
		/// </summary>
		private void UpdateOdds()
		{
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B31", ID);
				if (ret != 0)
				{
					// This throw lands in the empty catch below, so a failed open shows nothing
					// and horses keep their previous odds.
					throw new OddsCompException("JVRTOpenエラー(0B31)：" + ret);
				}
				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					if (buff.Substring(0, 2) == "O1")
					{
						JVData_Struct_C.CJV_O1_ODDS_TANFUKUWAKU o1 = new JVData_Struct_C.CJV_O1_ODDS_TANFUKUWAKU(ref buff);
						// Only the first TorokuTosu entries of the win-odds array are read.
						int toroku = int.Parse(o1.TorokuTosu);
						for (int i = 0; i < toroku; i++)
						{
							foreach (Uma uma in UmaList)
							{
								// Every horse in UmaList with this horse number receives the
								// entry's odds and popularity.
								if (uma.Umaban == int.Parse(o1.OddsTansyoInfo[i].Umaban))
								{
									var odd = o1.OddsTansyoInfo[i].Odds;
									var ninki = o1.OddsTansyoInfo[i].Ninki;
									uma.SetOdds(odd, ninki);
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// 馬連オッズ情報を取得します。
		/// </summary>
		public void UpdateUmaren()
		{
			// 取得したオッズ組合せのリストをクリア
			// Cleared before fetching, so a failed fetch leaves no quinella odds rather than stale
			// ones.
			UmarenOdds.Clear();
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B32", ID);
				if (ret != 0)
				{
					throw new OddsCompException("JVRTOpenエラー(0B32)：" + ret);
				}
				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					if (buff.Substring(0, 2) == "O2")
					{
						JVData_Struct_C.CJV_O2_ODDS_UMAREN o2 = new JVData_Struct_C.CJV_O2_ODDS_UMAREN(ref buff);
						foreach (var oddsInfo in o2.OddsUmarenInfo)
						{
							// Entries with a blank Kumi are skipped before parsing.
							if (oddsInfo.Kumi.Trim().Length > 0)
							{
								try
								{
									// OddsPair throws for a Kumi that is not 4 or 6 characters.
									// That entry's error is shown, and the loop continues with the
									// next entry.
									var oddsPair = new OddsPair(oddsInfo.Kumi, oddsInfo.Odds);
									UmarenOdds.Add(oddsPair);
								}
								catch (Exception ex)
								{
									Common.ShowErrorMessage(ex.Message);
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// An open error or other failure ends the fetch with a message; pairs already
				// added stay in the list.
				Common.ShowErrorMessage("オッズ情報の取得に失敗。" + Environment.NewLine + ex.Message);
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// 馬単オッズ情報を取得します。
		/// </summary>
		public void UpdateUmatan()
		{
			// 取得したオッズ組合せのリストをクリア
			UmatanOdds.Clear();
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B34", ID);
				if (ret != 0)
				{
					throw new OddsCompException("JVRTOpenエラー(0B34)：" + ret);
				}
				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					// Same flow as UpdateUmaren, with this method's own data spec and record type.
					if (buff.Substring(0, 2) == "O4")
					{
						JVData_Struct_C.CJV_O4_ODDS_UMATAN o4 = new JVData_Struct_C.CJV_O4_ODDS_UMATAN(ref buff);
						foreach (var oddsInfo in o4.OddsUmatanInfo)
						{
							if (oddsInfo.Kumi.Trim().Length > 0)
							{
								try
								{
									var oddsPair = new OddsPair(oddsInfo.Kumi, oddsInfo.Odds);
									UmatanOdds.Add(oddsPair);
								}
								catch (Exception ex)
								{
									Common.ShowErrorMessage(ex.Message);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.ShowErrorMessage("オッズ情報の取得に失敗。" + Environment.NewLine + ex.Message);
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// 3連複オッズ情報を取得します。
		/// </summary>
		public void UpdateSanrenpuku()
		{
			// 取得したオッズ組合せのリストをクリア
			SanrenpukuOdds.Clear();
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B35", ID);
				if (ret != 0)
				{
					throw new OddsCompException("JVRTOpenエラー(0B35)：" + ret);
				}
				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					if (buff.Substring(0, 2) == "O5")
					{
						// Same flow as UpdateUmaren, filling SanrenpukuOdds from this record type.
						JVData_Struct_C.CJV_O5_ODDS_SANREN o5 = new JVData_Struct_C.CJV_O5_ODDS_SANREN(ref buff);

						foreach (var oddsInfo in o5.OddsSanrenInfo)
						{
							if (oddsInfo.Kumi.Trim().Length > 0)
							{
								try
								{
									var oddsPair = new OddsPair(oddsInfo.Kumi, oddsInfo.Odds);
									SanrenpukuOdds.Add(oddsPair);
								}
								catch (Exception ex)
								{
									Common.ShowErrorMessage(ex.Message);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.ShowErrorMessage("オッズ情報の取得に失敗。" + Environment.NewLine + ex.Message);
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// 3連単オッズ情報を取得します。
		/// </summary>
		public void UpdateSanrentan()
		{
			// 取得したオッズ組合せのリストをクリア
			SanrentanOdds.Clear();
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			try
			{
				int ret = axJVLinkWrapper.JVRTOpen("0B36", ID);
				if (ret != 0)
				{
					throw new OddsCompException("JVRTOpenエラー(0B36)：" + ret);
				}
				string buff;
				while ((buff = axJVLinkWrapper.JVReadLine()) != null)
				{
					if (buff.Substring(0, 2) == "O6")
					{
						// Same flow as UpdateUmaren, filling SanrentanOdds from this record type.
						JVData_Struct_C.CJV_O6_ODDS_SANRENTAN o6 = new JVData_Struct_C.CJV_O6_ODDS_SANRENTAN(ref buff);
						foreach (var oddsInfo in o6.OddsSanrentanInfo)
						{
							if (oddsInfo.Kumi.Trim().Length > 0)
							{
								try
								{
									var oddsPair = new OddsPair(oddsInfo.Kumi, oddsInfo.Odds);
									SanrentanOdds.Add(oddsPair);
								}
								catch (Exception ex)
								{
									Common.ShowErrorMessage(ex.Message);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.ShowErrorMessage("オッズ情報の取得に失敗。" + Environment.NewLine + ex.Message);
			}
			finally
			{
				axJVLinkWrapper.JVClose();
			}
		}

		/// <summary>
		/// JRAの条件コードをIDに変換します。
		/// </summary>
		/// <param name="jyokenCD">JRAの条件コード</param>
		/// <returns>int：条件ID</returns>
		public int GetJyokenID(string jyokenCD)
		{
			// "701", "702" and "703" all map to 1. Any code not listed, including null, maps to 0.
			switch (jyokenCD)
			{
				case "701":
				case "702":
				case "703":
					return 1;
				case "005":
				case "010":
				case "016":
				case "999":
					// The listed codes map to their own integer value with leading zeros dropped:
					// "005" gives 5 and "016" gives 16.
					return int.Parse(jyokenCD);
				default:
					return 0;
			}
		}
		#endregion
	}
}
