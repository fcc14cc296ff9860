/*
 * Builds a toolbar ImageList from five images held in swtoolbar.Properties.Resources.
 * BuildImageList creates a fresh list on each call and appends the images through small casting
 * helpers, so their positions are fixed by call order. The static constructor runs
 * EmbeddedResourceLoader.EnsureInitialized once before first use, and each instance constructor
 * calls Bootstrap2.Loader2.DoNothing.
 */
using System.Windows.Forms;
using System.Drawing;
using swtoolbar.Properties;

namespace ToolbarImages
{
    partial class ToolbarImageLoader
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ImageList BuildImageList()
        {
            // A new list per call; the caller gets its own instance and nothing here keeps a
            // reference to it.
            ImageList imageList = new ImageList();
            // Call order sets the indices: LoadFirstIcon is 0, LoadSecondIcon 1, LoadThirdIcon 2,
            // LoadDrawingIcon 3 and LoadFourthIcon 4, so reordering these lines shifts the index
            // of each image.
            AddImage(GetImages(imageList), LoadFirstIcon());
            AddImage(GetImages(imageList), LoadSecondIcon());
            AddImage(GetImages(imageList), LoadThirdIcon());
            AddImage(GetImages(imageList), LoadDrawingIcon());
            AddImage(GetImages(imageList), LoadFourthIcon());
            return imageList;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ToolbarImageLoader()
        {
            InitializeDependencies();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ToolbarImageLoader()
        {
            // Runs once before any static member is used, so the resource loader is initialized
            // before any icon is fetched.
            InitializeStatics();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImages(object imageList) => ((ImageList)imageList).Images;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadFirstIcon() => swtoolbar.Properties.Resources.GftbpayMe5s();

        /// <summary>
        /// Throws InvalidCastException if a resource is not an Image, which stops BuildImageList
        /// part way with the earlier images already added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddImage(object images, object image) => ((ImageList.ImageCollection)images).Add((Image)image);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadSecondIcon() => swtoolbar.Properties.Resources.q2ebpV8bmh4();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadThirdIcon() => swtoolbar.Properties.Resources.DCdbpn6dxqE();

        /// <summary>
        /// Unlike the other loaders this reads the Resources property slddrw rather than calling a
        /// method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadDrawingIcon() => swtoolbar.Properties.Resources.slddrw;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadFourthIcon() => swtoolbar.Properties.Resources.dy4bpZkTVdn();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies() => Bootstrap2.Loader2.DoNothing();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics() => EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
    }
}
