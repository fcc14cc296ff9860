/*
 * Holds a single object-typed license field, which each new Bootstrap6 instance sets to an empty
 * string.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using SolidWorksTools.File;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.Xml.XPath;

namespace Startup
{
	internal class Bootstrap6
    {
        #region private variables

        /// <summary>
        /// Typed as object, so it can hold a value of any type.
        /// </summary>
        private object license;

        #endregion private variables

        #region constructor

        public Bootstrap6()
        {
            license = "";
        }

        #endregion constructor
    }
}
