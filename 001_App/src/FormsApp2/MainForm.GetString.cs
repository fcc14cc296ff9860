/*
 * Looks up a numeric id through Resources.ResourceLookup.GetString and returns the result as
 * object.
 */
namespace FormsApp2
{
    partial class MainForm
    {
        internal static object GetString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
