using System;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object GetExceptionMessage(object c)
        {
            // Only the message is kept; the type and stack trace are dropped.
            return ((Exception) c).Message;
        }
    }
}
