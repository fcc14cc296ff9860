namespace FormsApp2
{
    partial class MainForm
    {
        /// <summary>
        /// Forwards the form and flag unchanged to ShellHelper.SetTopMost.
        /// </summary>
        internal static void PrepareWindow(object form, bool value)
        {
            AppHelpers.ShellHelper.SetTopMost(form, value);
        }
    }
}
