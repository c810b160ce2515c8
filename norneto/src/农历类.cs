/*
 * Names the Chinese lunisolar date of a Gregorian day by way of .NET's ChineseLunisolarCalendar.
 * For example, day 9 of the eleventh month gives 农历十一月初九.
 */
using System;
using System.Globalization;

namespace norneto
{
	/// <summary>
	/// 农历日期
	/// </summary>
	public class 农历类
	{
		private static readonly string[] 数字 = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
		private static readonly string[] 月份 = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };

		/// <summary>
		/// 公历某日的农历日期，如“农历十一月初九”，闰月前加“闰”。
		/// </summary>
		public string 日期(int year, int month, int day)
		{
			ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();
			DateTime date = new DateTime(year, month, day);
			int 月 = calendar.GetMonth(date);
			int 闰月 = calendar.GetLeapMonth(calendar.GetYear(date));
			string 闰 = "";
			// GetMonth counts a leap month as a month of its own. If the leap month follows month
			// 4, GetLeapMonth gives 5, so month 5 becomes 闰四月 and month 6 becomes 五月.
			if (闰月 > 0 && 月 >= 闰月)
			{
				if (月 == 闰月)
					闰 = "闰";
				月--;
			}
			int 日 = calendar.GetDayOfMonth(date);
			string 日名;
			// Days 1–10 become 初一–初十, 11–19 become 十一–十九, 20 is 二十, 21–29 become 廿一–廿九, and
			// anything else is 三十.
			if (日 <= 10)
				日名 = "初" + 数字[日 - 1];
			else if (日 < 20)
				日名 = "十" + 数字[日 - 11];
			else if (日 == 20)
				日名 = "二十";
			else if (日 < 30)
				日名 = "廿" + 数字[日 - 21];
			else
				日名 = "三十";
			return "农历" + 闰 + 月份[月 - 1] + "月" + 日名;
		}
	}
}
