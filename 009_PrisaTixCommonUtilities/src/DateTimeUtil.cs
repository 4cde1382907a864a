/*
 * Converts date-times to a second count and checks text against a few fixed date and time formats,
 * reporting each failure as a small integer code.
 */
using System;
using System.Globalization;
 
namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for DateTimeUtil.
	/// </summary>
	public class DateTimeUtil
	{
		public static int dateToSec(DateTime dtValue){
			// Calculate the second value of the date-time input variable

			// Total = sec/day * diff day
			int secVal = (dtValue.Date - new DateTime(2000, 1, 1)).Days*24*60*60;

			// Total add 
			secVal += dtValue.Hour*3600;
			secVal += dtValue.Minute*60;
			secVal += dtValue.Second;

			return secVal;
		}

		public static int validDateTime(string _input, string datetime_format){
			// validdate the datetime input by the format

			DateTime datetotal=DateTime.Now;
			IFormatProvider culture=new CultureInfo("en-US", true);

			string[] datetime_formats = { datetime_format };

			// Returns 0 when the input matches. Codes 5, 6 and 7 belong to the three known
			// formats, and a parse failure under any other format also returns 0.
			try
			{
				datetotal = DateTime.ParseExact(_input, datetime_formats, culture, DateTimeStyles.AllowWhiteSpaces);
				if(datetime_format  == "yyyy-MM-dd")
				{
					// A parsed year below 1753 gets the same code as a parse failure of that
					// format.
					if(datetotal.Year < 1753)
					{
						return 5;
					}
					else	if(datetotal.Year > 9999)
					{
						return 5;
					}
				}
				else	if(datetime_format  == "yyyy-MM-dd HH:mm:ss")
				{
					if(datetotal.Year < 1753)
					{
						return 7;
					}
					else	if(datetotal.Year > 9999)
					{
						return 7;
					}
				}
			}
			catch(FormatException)
			{
				if(datetime_format  == "yyyy-MM-dd")
				{
					return 5;
				}
				else	if(datetime_format  == "HH:mm:ss")
				{
					return 6;
				}
				else	if(datetime_format  == "yyyy-MM-dd HH:mm:ss")
				{
					return 7;
				}
				else
				{
					return 0;
				}
			}

			return 0;
		}
	}
}
