/*
 * Maps an input string to one of a fixed set of images held in the project resources. The
 * constructor loads every image once through the static Load methods into fields. LookupImage then
 * returns one of those field instances, so every caller receives the same shared objects. The name
 * is lowercased and matched first against literal switch cases, then against strings fetched by
 * integer id through GetStringResource, and it ends at FallbackImage when nothing matches.
 */
namespace ImageCatalog {
    internal class ImageResolver {
        /// <summary>
        /// Returned by LookupImage whenever neither a literal case nor any resource string matches.
        /// </summary>
        internal System.Drawing.Image FallbackImage;
        internal System.Drawing.Image ErrorImage;
        internal System.Drawing.Image FolderImage;
        internal System.Drawing.Image SlideImage;
        internal System.Drawing.Image UploadImage;
        internal System.Drawing.Image SettingsImage;
        internal System.Drawing.Image SearchImage;
        internal System.Drawing.Image HomeImage;
        internal System.Drawing.Image BaseImage;
        internal System.Drawing.Image CloseImage;
        internal System.Drawing.Image InfoImage;

        /// <summary>
        /// Each field is assigned from its own static loader, and no loader reads another field, so
        /// the order of these assignments carries no dependency.
        /// </summary>
        internal ImageResolver() {
            FallbackImage = LoadFallbackImage();
            ErrorImage = LoadErrorImage();
            FolderImage = LoadFolderImage();
            SlideImage = LoadSlideImage();
            UploadImage = LoadUploadImage();
            SettingsImage = LoadSettingsImage();
            SearchImage = LoadSearchImage();
            HomeImage = LoadHomeImage();
            BaseImage = LoadBaseImage();
            CloseImage = LoadCloseImage();
            InfoImage = LoadInfoImage();
        }

        /// <summary>
        /// Only the trailing name that FileTools.GetTrailingName extracts from c is compared, and
        /// it is lowercased so input case does not matter; for example "Slds" becomes "slds" and
        /// yields SlideImage.
        /// </summary>
        internal System.Drawing.Image LookupImage(string c) {
            string name = (FileUtilities.FileTools.GetTrailingName(c)).ToLower();
            switch (name) {
                case "2500x1000 ai":
                    return SearchImage;
                case "3500x1500 ai":
                    return BaseImage;
                case "5100x1800 ai":
                    return CloseImage;
                case "a4 en ai":
                    return InfoImage;
                case "slds":
                    return SlideImage;
                case "3000x1000 ai":
                    return ErrorImage;
                case "750 ai":
                    return FolderImage;
                case "4500 ai":
                    return HomeImage;
                // Reached only after every literal case misses; the resource string groups are
                // tested in this order and the first match wins, so a string present in two groups
                // resolves to the earlier group's image.
                default: {
                    // Each comparison fetches its string again, so a name that falls through to
                    // FallbackImage costs eleven GetStringResource calls.
                    if (name == GetStringResource(23582) || name == GetStringResource(59202)
                        || name == GetStringResource(23570) || name == GetStringResource(119382)
                        || name == GetStringResource(119370)) {
                        return CloseImage;
                    }
                    if (name == GetStringResource(272214) || name == GetStringResource(77674)) {
                        return BaseImage;
                    }
                    if (name == GetStringResource(2600) || name == GetStringResource(272226)) {
                        return HomeImage;
                    }
                    if (name == GetStringResource(272240) || name == GetStringResource(272252)) {
                        return InfoImage;
                    }
                    return FallbackImage;
                }
            }
        }

        /// <summary>
        /// The static loaders read directly from the project resources and need no instance; the
        /// constructor is their caller here.
        /// </summary>
        internal static System.Drawing.Image LoadFallbackImage() {
            return swtoolbar.Properties.Resources.iZxLR4Ga1dD();
        }

        internal static System.Drawing.Image LoadErrorImage() {
            return swtoolbar.Properties.Resources.mPLLEKQHM39();
        }

        internal static System.Drawing.Image LoadFolderImage() {
            return swtoolbar.Properties.Resources.QDYLEiVB7Wq();
        }

        internal static System.Drawing.Image LoadSlideImage() {
            return swtoolbar.Properties.Resources.slddrw;
        }

        internal static System.Drawing.Image LoadUploadImage() {
            return swtoolbar.Properties.Resources.KMTLEfXN8m1();
        }

        internal static System.Drawing.Image LoadSettingsImage() {
            return swtoolbar.Properties.Resources.QaXLEHd5KbG();
        }

        internal static System.Drawing.Image LoadSearchImage() {
            return swtoolbar.Properties.Resources.FeqLE4PedZ2();
        }

        internal static System.Drawing.Image LoadHomeImage() {
            return swtoolbar.Properties.Resources.NCZLckEGaN8();
        }

        internal static System.Drawing.Image LoadBaseImage() {
            return swtoolbar.Properties.Resources.u8iLcvyZY5D();
        }

        internal static System.Drawing.Image LoadCloseImage() {
            return swtoolbar.Properties.Resources.S7cLEpSKrtv();
        }

        internal static System.Drawing.Image LoadInfoImage() {
            return swtoolbar.Properties.Resources.nV9LRBBQhjt();
        }

        /// <summary>
        /// Forwards the integer id unchanged to ResourceLookup.GetString, and LookupImage compares
        /// the returned string against an already lowercased name.
        /// </summary>
        internal static string GetStringResource(int c) {
            return global::Resources.ResourceLookup.GetString(c);
        }
    }
}
