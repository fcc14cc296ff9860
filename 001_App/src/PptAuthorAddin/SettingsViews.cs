// The settings window PptAuthorForm's settings link opens (new SettingsModel(), shown modelessly); the class is in
// no file and nothing reads a member of it, so it is a plain window with the tool's caption.
namespace SettingsViews
{
	internal class SettingsModel : System.Windows.Forms.Form
	{
		internal SettingsModel()
		{
			Name = "SettingsModel";
			Text = StringResources.StringTable.GetString(415980);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}
	}
}
