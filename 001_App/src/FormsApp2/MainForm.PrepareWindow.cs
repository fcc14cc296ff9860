namespace FormsApp2
{
    partial class MainForm
    {
        /// <summary>
        /// Forwards the form and flag unchanged to ShellHelper.P43tJKOGHI.
        /// </summary>
        internal static void PrepareWindow(object form, bool value)
        {
            AppHelpers.ShellHelper.P43tJKOGHI(form, value);
        }
    }
}
