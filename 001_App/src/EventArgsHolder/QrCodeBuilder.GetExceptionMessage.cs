/*
 * Returns the Message of an Exception passed as object; other types fail the cast.
 */
using System;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception) exception).Message;
        }
    }
}
