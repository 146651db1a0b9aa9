/*
 * Holds one course name and the races added under it, in insertion order.
 */
using System.Collections.Generic;

namespace OddsComp {
	/// <summary>
	/// 競馬場クラス
	/// </summary>
	class RaceCourse {
		public string Name { get; private set; }
		public List<Race> Races = new List<Race>();

		public RaceCourse(string course)
		{
			Name = course;
		}
	}
}
