/*
 * Caches the current Windows user name, trimmed of surrounding whitespace, in a static field after
 * its first read.
 */
namespace ZalneVel
{
    using System;

    class GetDomainUsers
    {
        private static string zzzUserName = "";

        internal GetDomainUsers()
        {
        }

        internal static string UserName
        {
            get
            {
                // A blank name counts as not cached and is read again on the next access.
                if (zzzUserName == "")
                {
                    zzzUserName = getUserNameByUserID();
                }
                return zzzUserName;
            }
        }

        private static string getUserNameByUserID()
        {
                return System.Environment.UserName.TrimStart().TrimEnd();
        }

    }
}
