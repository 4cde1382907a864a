/*
 * Captures the machine name, the addresses that name resolves to, and an operating-system value
 * mapped from platform and version, all once at construction. Culture and time are read again on
 * every access.
 */
using System;
using System.Net;
using System.Globalization;
using System.Collections;
using System.Text;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for MachineInfo
	/// </summary>
	public class MachineInfo
	{
		string mstrMachineName;
		ArrayList mcolIP;
		enOperatingSystem mobjOperatingSystem;

		public MachineInfo()
		{
			IPHostEntry objIPHostEntry = null;

			mstrMachineName = Environment.MachineName;
			mcolIP = new ArrayList();
			
			// A failed lookup is swallowed, so construction succeeds and the address list stays
			// empty.
			try
			{
				objIPHostEntry = Dns.Resolve(mstrMachineName);
			}
			catch{}
			
			if(objIPHostEntry != null)
			{
				foreach(IPAddress objIPaddress in objIPHostEntry.AddressList)
				{
					mcolIP.Add(objIPaddress.ToString());
				}
			}

			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32Windows:
					mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_98;
					break;
				case PlatformID.Win32NT:
					int iMajorVersion = Environment.OSVersion.Version.Major;
					// Only majors 4 and 5 are mapped. For any other NT major, the field keeps the
					// enum's zero value.
					switch(iMajorVersion)
					{
						case 4:
							mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_NT;
							break;
						case 5:
							switch(Environment.OSVersion.Version.Minor)
							{
								case 0:
									mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_2000;
									break;
								case 1:
									mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_XP;
									break;
								case 2:
									mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_2003;
									break;
								default:
									mobjOperatingSystem = enOperatingSystem.OS_UNKNOWN;
									break;
							}
							break;
					}
					break;
				case PlatformID.WinCE:
					mobjOperatingSystem = enOperatingSystem.OS_WINDOWS_CE;
					break;
				default:
					mobjOperatingSystem = enOperatingSystem.OS_UNKNOWN;
					break;
			}
		}

		public string MachineName
		{
			get{return mstrMachineName;}
		}

		/// <summary>
		/// Returns the internal list itself, so changes made by a caller show up in this object.
		/// </summary>
		public ArrayList IP
		{
			get{return mcolIP;}
		}

		public enOperatingSystem OperatingSystem
		{
			get{return mobjOperatingSystem;}
		}

		/// <summary>
		/// Unlike the properties above, these read the current culture and clock on every call.
		/// </summary>
		public CultureInfo CurrentCultureInfo
		{
			get{return CultureInfo.CurrentCulture;}
		}

		public DateTime CurrentTime
		{
			get{return DateTime.Now;}
		}
	}
}
