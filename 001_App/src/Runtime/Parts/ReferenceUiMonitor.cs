// Window lookup that App.ReferenceUi calls: an open form by its caption.
using System.Windows.Forms;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The first open form whose caption is the given text, or null.</summary>
        internal static object FindFormByTitle(object title)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == (string)title)
                {
                    return form;
                }
            }
            return null;
        }
    }
}
