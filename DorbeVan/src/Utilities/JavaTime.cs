/*
 * Converts between DateTime and a mutable count of milliseconds since BaseDateTime, the Unix epoch
 * used by Java timestamps.
 */
using System;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.Utilities
{
	public class JavaTime
	{
		// Base Date is January 1 1970
		static readonly DateTime BaseDateTime = new DateTime (1970, 1, 1);

		public ulong MilliSecondsSinceBaseDate { get; set; }

		public DateTime DateTime
		{
			get { return DateTimeFrom(MilliSecondsSinceBaseDate); }
		}

		public JavaTime (DateTime dateTime)
		{
			MilliSecondsSinceBaseDate = JavaTimeFrom (dateTime);
		}

		public JavaTime (ulong javaTime)
		{
			MilliSecondsSinceBaseDate = javaTime;
		}

		public static ulong JavaTimeFrom (DateTime dateTime)
		{
			// The cast truncates fractional milliseconds, so 1.9 ms becomes 1. DateTime
			// subtraction ignores Kind, so UTC and local values are treated alike.
			return (ulong)(dateTime - BaseDateTime).TotalMilliseconds;
		}

		public static DateTime DateTimeFrom (ulong velnoriaTime)
		{
			return BaseDateTime.AddMilliseconds (velnoriaTime);
		}

		public void addms(ulong ms)
		{
			MilliSecondsSinceBaseDate += ms;
		}
	}
}
