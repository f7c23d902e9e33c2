using System;

namespace K40Geiger
{
	/// <summary>
	/// Converts database values, where null and DBNull stand for an empty value.
	/// </summary>
	public static class ConvertEx
	{
		public static string ToString(object value)
		{
			if (value == null || value is DBNull) {
				return "";
			}
			return value.ToString();
		}

		public static decimal ToDecimal(object value)
		{
			if (value == null || value is DBNull) {
				return 0;
			}
			return Convert.ToDecimal(value);
		}
	}
}
