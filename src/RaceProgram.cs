using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// レースプログラムクラス
	/// </summary>
	class RaceProgram {
		public Race[] Races {
			get; private set;
		}

		private Dictionary<string, Race> m_RaceDic = new Dictionary<string, Race>();

		public Dictionary<string, RaceDate> RaceDates = new Dictionary<string, RaceDate>();

		public RaceProgram()
		{
			// 競馬場情報列を生成
			Clear();
			// 競馬場情報を取得
			GetRaces();
		}

		/// <summary>
		/// レース情報を取得します。
		/// </summary>
		private void GetRaces()
		{
			var axJVLinkWrapper = JRA.GetInstance().JVLink;
			// データ種別
			string strDataspec = "RACE";

			// 指定日以降(yyyymmddhhmmss)
			string strFromTime = new string('0', 14);

			//JVOpenサービスオプション(2:アイドリング付き)
			int iOption = 2;

			//JVOpen成功時の対象データ件数
			int iReadCount = 0;
			int iDownloadCount = 0;
			string strLastTimestamp;
			int ret = axJVLinkWrapper.JVOpen(strDataspec, strFromTime, iOption, ref iReadCount, ref iDownloadCount, out strLastTimestamp);
			if (ret != 0)
			{
				throw new OddsCompJVLinkException("JVOpen()" + strDataspec + "でエラー発生", ret);
			}

			// 検索数：0(検索件数なしの為、処理は行われない)
			// A record that fails to parse, or a repeated race ID, still closes the read.
			try
			{
				if (iReadCount > 0)
				{
					// 以下を件数分ループ
					string buff;
					// Only records starting with RA2 or RA7 become races; everything else is read and
					// skipped.
					while ((buff = axJVLinkWrapper.JVReadLine()) != null)
					{
						// レース詳細(RA2・RA7)
						string recordSpec = buff.Substring(0, 3);
						if (recordSpec == "RA2"
						 || recordSpec == "RA7")
						{
							Race race = new Race(buff);
							Add(race);
						}
					}
					// Races stays null when JVOpen reports nothing to read, so callers must allow for
					// that.
					Races = m_RaceDic.Values.ToArray();
				}
			}
			finally
			{
				ret = axJVLinkWrapper.JVClose();
			}
			// A failing JVClose is raised as an exception too.
			if (ret != 0)
			{
				throw new OddsCompException("JVClose()" + strDataspec + "の戻り値：" + ret);
			}
		}

		private void Clear()
		{
			m_RaceDic.Clear();
		}

		/// <summary>
		/// レースを追加します。
		/// </summary>
		/// <param name="race">レースエンティティ</param>
		private void Add(Race race)
		{
			// Race IDs must be unique. A repeat throws here and ends GetRaces, which still closes the
			// read.
			m_RaceDic.Add(race.ID, race);
			if(!RaceDates.ContainsKey(race.DateID))
			{
				var date = new RaceDate(race.DateID);
				RaceDates.Add(race.DateID, date);
			}
			RaceDates[race.DateID].Add(race);
		}
	}
}
