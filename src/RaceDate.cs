/*
 * Groups one day's races by course name, creating each RaceCourse the first time a race for that
 * course arrives.
 */
using System.Collections.Generic;

namespace OddsComp {
	/// <summary>
	/// 開催日クラス
	/// </summary>
	class RaceDate {
		public string DateID { get; private set; }	// YYYYMMDD
		public Dictionary<string, RaceCourse> RaceCourses =
			new Dictionary<string, RaceCourse>();
		public RaceDate(string dateID)
		{
			DateID = dateID;
		}

		/// <summary>
		/// 指定のレースを追加します。
		/// </summary>
		/// <param name="race">レースクラス</param>
		public void Add(Race race)
		{
			// Keyed by race.Course, so races whose converted course text is equal share one entry.
			if (!RaceCourses.ContainsKey(race.Course))
			{ 
				var course = new RaceCourse(race.Course);
				RaceCourses.Add(race.Course, course);
			}
			RaceCourses[race.Course].Races.Add(race);
		}
	}
}
