using System;

namespace K40Geiger
{
	/// <summary>
	/// One reading from the Geiger counter: its clock, the count rate, the dose rate and the
	/// temperature.
	/// </summary>
	public class DataOb
	{
		public int Year;
		public int Month;
		public int Day;
		public int Hour;
		public int Min;
		public int Sec;
		public int Cpm;
		public double Msv;      // μSv/h
		public double Templ;    // ℃
	}
}
