// SheetSetup.SheetSetupForm sets the QR writer's module scale and version under these names
// (its twin PptAuthorToolbar.MainForm sets Scale and Version directly).
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal short EncodeScale { get { return (short)Scale; } set { Scale = value; } }
        internal short EncodeVersion { get { return (short)Version; } set { Version = value; } }
    }
}
