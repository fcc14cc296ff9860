/*
 * Returns the local time from DateTime.Now, not UTC.
 */
using System;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
    }
}
