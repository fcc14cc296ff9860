/*
 * Calls Bootstrap4.EntryStub.DoNothing; the constructor runs this before anything else.
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static void InitializeRuntime()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
    }
}
