// Stand-in for the vendor imaging SDK's licence registration (GdPicture9.LicenseManager).
// No key is accepted: the call is only recorded.
using System;
using System.Collections.Generic;

namespace GdPicture9
{
    public class LicenseManager
    {
        private static readonly List<string> s_RegisteredKeys = new List<string>();

        /// <summary>Records the key that was handed in. No key unlocks anything, so false is returned.</summary>
        public bool RegisterKEY(string Key)
        {
            lock (s_RegisteredKeys)
            {
                s_RegisteredKeys.Add(Key);
            }
            System.Diagnostics.Trace.WriteLine("GdPicture9.LicenseManager.RegisterKEY called; no key is accepted.");
            return false;
        }
    }
}
