/*
 * Formats a millisecond time as ISO-style date-time text with a zone suffix, and reads the year,
 * century, month, day, hour, minutes, seconds and day of week back out of such text. Each getter
 * finds its field by searching for the '-', 'T' and ':' separators, checks the digits, then
 * parses. Malformed input ends in Error, which throws JParseException. GetDateTime shares one
 * lazily built formatter, guarded by a lock on this type.
 */
using BrileRix.Framework.Lang;
using BrileRix.Framework.Text;
using BrileRix.Framework.Util;
using System.Text;
using Comm = BrileRix.Framework.Util;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public class DateTime
	{
		/// <summary>
		/// Character type code compared with JCharacter.GetCharType so that only decimal digits are
		/// accepted.
		/// </summary>
		private const int DecimalDigitNumber = 8;
		private const int DayOfWeekField = 7;

		/// <summary>
		/// Shared formatter, created on first use by GetDateTime and only touched under the lock on
		/// this type.
		/// </summary>
		internal static JDateFormat Df;
		private static readonly char[] Digits = {
			'0',
			'1',
			'2',
			'3',
			'4',
			'5',
			'6',
			'7',
			'8',
			'9'
		};

		private DateTime()
		{
		}

		public static string GetDateTime(long time)
		{
			JDate date = new JDate(time);
			string dateTime;
			JTimeZone tz;

			// Creating the formatter, formatting and reading its zone all share one lock, so
			// concurrent callers never use the shared formatter at the same time.
			lock (typeof(DateTime))
			{
				if (Df == null)
				{
					Df = new JSimpleDateFormat("yyyy-MM-dd'T'HH:mm:ss");
				}
				dateTime = Df.Format(date);
				tz = Df.GetTimeZone();
			}

			// Offset in milliseconds, plus one hour in daylight time; for example, 19800000 ms is
			// 330 minutes, which becomes the suffix +05:30.
			long offset = tz.GetRawOffset();
			if (tz.InDaylightTime(date))
			{
				offset += 60 * 60 * 1000;
			}

			StringBuilder tail = new StringBuilder();
			// A zero offset is written as 'Z'. Otherwise the sign goes first and the magnitude is
			// split into hours and minutes, so -18000000 ms becomes -05:00.
			if (offset == 0)
			{
				BrileRix.System_Mappings.StringBuilder.append(tail, 'Z');
			}
			else
			{
				BrileRix.System_Mappings.StringBuilder.append(tail, offset > 0 ? '+' : '-');
				offset = System.Math.Abs(offset);
				long totalMinutes = offset / 60000L;
				int hours = (int)totalMinutes / 60;
				int mins = (int)(totalMinutes % 60);
				AppendTwoDigits(tail, hours);
				BrileRix.System_Mappings.StringBuilder.append(tail, ':');
				AppendTwoDigits(tail, mins);
			}

			return dateTime + tail.ToString();
		}

		/// <summary>
		/// Writes the last two decimal digits, zero-padded, by indexing Digits: 7 gives "07" and
		/// 123 gives "23".
		/// </summary>
		private static void AppendTwoDigits(StringBuilder buffer, int number)
		{
			int tens = (number / 10) % 10;
			int ones = number % 10;
			BrileRix.System_Mappings.StringBuilder.append(buffer, Digits[tens]);
			BrileRix.System_Mappings.StringBuilder.append(buffer, Digits[ones]);
		}

		/// <summary>
		/// Returns the year without its last two digits, so "2024-..." gives 20; a year of two or
		/// fewer digits is rejected.
		/// </summary>
		public static int GetCentury(string dateTime)
		{
			string year = GetYearString(dateTime);
			int yearLength = year.Length;
			if (!(yearLength > 2))
				Error(dateTime);
			try
			{
				return JInteger.ParseInt(StringSupport.Substring(year, 0, year.Length - 2));
			}
			catch (System.Exception)
			{
				return Error(dateTime);
			}
		}

		public static int GetYear(string dateTime)
		{
			string year = GetYearString(dateTime);
			try
			{
				return JInteger.ParseInt(year);
			}
			catch (System.Exception)
			{
				return Error(dateTime);
			}
		}

		/// <summary>
		/// Reads the two digits between the first and second '-', so "2024-03-15T10:20:30Z" gives
		/// 3.
		/// </summary>
		public static int GetMonth(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int startIndex = dateTime.IndexOf('-');
			if (startIndex < 0)
				Error(dateTime);
			int endIndex = dateTime.IndexOf('-', startIndex + 1);
			if (endIndex < 0)
				Error(dateTime);
			return CheckTwoDigitField(dateTime, startIndex + 1, endIndex);
		}

		/// <summary>
		/// Reads the two digits between the second '-' and the next 'T', which gives 15 for the
		/// text above.
		/// </summary>
		public static int GetDay(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int startIndex = dateTime.IndexOf('-');
			if (startIndex < 0)
				Error(dateTime);
			int endIndex = dateTime.IndexOf('-', startIndex + 1);
			if (endIndex < 0)
				Error(dateTime);
			int hourIndex = dateTime.IndexOf('T', endIndex + 1);
			if (hourIndex < 0)
				Error(dateTime);
			return CheckTwoDigitField(dateTime, endIndex + 1, hourIndex);
		}

		/// <summary>
		/// Reads the two digits between the first 'T' and the next ':', which gives 10.
		/// </summary>
		public static int GetHour(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int startIndex = dateTime.IndexOf('T');
			if (startIndex < 0)
				Error(dateTime);
			int endIndex = dateTime.IndexOf(':', startIndex + 1);
			if (endIndex < 0)
				Error(dateTime);
			return CheckTwoDigitField(dateTime, startIndex + 1, endIndex);
		}

		/// <summary>
		/// Reads the two digits between the first and second ':', which gives 20.
		/// </summary>
		public static int GetMinutes(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int startIndex = dateTime.IndexOf(':');
			if (startIndex < 0)
				Error(dateTime);
			int endIndex = dateTime.IndexOf(':', startIndex + 1);
			if (endIndex < 0)
				Error(dateTime);
			return CheckTwoDigitField(dateTime, startIndex + 1, endIndex);
		}

		public static double GetSeconds(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int startIndex = dateTime.IndexOf(':');
			if (startIndex < 0)
				Error(dateTime);
			int firstEndIndex = dateTime.IndexOf(':', startIndex + 1);
			if (firstEndIndex < 0)
				Error(dateTime);
			int endIndex = firstEndIndex + 1;
			// Scans the run of digits and dots after the second ':', stopping at 'Z' or a zone
			// sign, so "30.5+01:00" yields 30.5.
			for (endIndex = firstEndIndex + 1; endIndex < dateTime.Length; endIndex++)
			{
				char tempDateTime = dateTime[endIndex];
				if (!(tempDateTime == '.' || JCharacter.GetCharType(tempDateTime) == DecimalDigitNumber))
					break;
			}
			try
			{
				return JDouble.ParseDouble(StringSupport.Substring(dateTime, firstEndIndex + 1, endIndex));
			}
			catch (System.Exception)
			{
				return Error(dateTime);
			}
		}

		public static int GetDayOfWeek(string dateTime)
		{
			JCalendar dateObject = JCalendar.GetInstance();
			int year = GetYear(dateTime);
			int month = GetMonth(dateTime);
			int dayOfMonth = GetDay(dateTime);
			// The calendar takes a zero-based month, so the parsed month is reduced by one.
			dateObject.Set(year, month - 1, dayOfMonth); //year does not need to be subtracted
			return dateObject.Get(DayOfWeekField);
		}

		/// <summary>
		/// Accepts exactly two decimal digits between start and end and nothing else.
		/// </summary>
		private static int CheckTwoDigitField(string dateTime, int start, int end)
		{
			if (!(end - start == 2))
				Error(dateTime);
			for (int pos = start; pos < end; pos++)
			{
				if (!(JCharacter.GetCharType(dateTime[pos]) == DecimalDigitNumber))
					Error(dateTime);
			}
			try
			{
				return JInteger.ParseInt(StringSupport.Substring(dateTime, start, end));
			}
			catch (System.Exception)
			{
				return Error(dateTime);
			}
		}

		/// <summary>
		/// Returns the text before the first '-' after checking that each of its characters is a
		/// decimal digit.
		/// </summary>
		private static string GetYearString(string dateTime)
		{
			if (dateTime == null)
				Error(dateTime);
			int minusIndex = dateTime.IndexOf('-');
			if (minusIndex < 0)
				Error(dateTime);
			for (int i = 0; i < minusIndex; i++)
			{
				if (!(JCharacter.GetCharType(dateTime[i]) == DecimalDigitNumber))
					Error(dateTime);
			}
			return StringSupport.Substring(dateTime, 0, minusIndex);
		}

		/// <summary>
		/// Always throws. The int return type lets callers write return Error(...) where a value is
		/// expected.
		/// </summary>
		private static int Error(string dateTime)
		{
			throw new JParseException("Invalid dateTime: " + dateTime, -1);
		}
	}
}
