using System;

namespace Tracking
{
    internal partial class LocationWatcher
    {
        /// <summary>Called with the requested form id as sender.</summary>
        internal delegate void CloseHandler(object sender, EventArgs e);

        internal void AddCloseHandler(CloseHandler handler)
        {
            closeHandlers = CombineHandlers(closeHandlers, handler);
        }
    }
}
