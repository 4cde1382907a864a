// Stands in for the sign-in service client ExternalAPILib.ExternalAPICls: SystemLogin checks the user and
// password against the stand-in's own users file (ExternalAPIUsers.txt in the program folder, beside this
// assembly; user=password lines) instead of asking the sign-in server, and writes the login result XML on
// one line into the settings file as [Login] LoginResult, where the workstation reads it. Nothing is
// fetched from a network: with doc-type synchronisation asked for, the local doc-type file stays as it is.
using System;
using System.IO;
using System.Security;
using PrisaTix.ExternalIndustryLib;

namespace ExternalAPILib
{
    public class ExternalAPICls
    {
        private const string UsersFileName = "ExternalAPIUsers.txt";

        /// <summary>
        /// Signs the user in. The result (success and a new token, or the error) is written to
        /// configIni's [Login] LoginResult; returns whether the sign-in succeeded.
        /// </summary>
        public static bool SystemLogin(string userName, string password, string configIni, string docTypeXml, short isSynsDocType)
        {
            string error = CheckUser(userName, password);
            string result;
            if (error == null)
            {
                result = "<LoginResult><Result>1</Result><Token>" + Guid.NewGuid().ToString("N")
                    + "</Token><ErrorInfo></ErrorInfo></LoginResult>";
            }
            else
            {
                result = "<LoginResult><Result>0</Result><Token></Token><ErrorInfo>"
                    + SecurityElement.Escape(error) + "</ErrorInfo></LoginResult>";
            }
            INIWriter.WriteValue(configIni, "Login", "LoginResult", result);
            return error == null;
        }

        /// <summary>
        /// Null when the user is listed with this password, else the reason of the refusal.
        /// </summary>
        private static string CheckUser(string userName, string password)
        {
            string usersFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UsersFileName);
            if (!File.Exists(usersFile))
            {
                return "users file not found: " + usersFile;
            }
            foreach (string line in File.ReadAllLines(usersFile))
            {
                if (line.StartsWith("#") || line.IndexOf('=') <= 0)
                {
                    continue;
                }
                int pos = line.IndexOf('=');
                if (line.Substring(0, pos).Trim() == userName)
                {
                    return line.Substring(pos + 1) == password ? null : "wrong user name or password";
                }
            }
            return "wrong user name or password";
        }
    }
}
