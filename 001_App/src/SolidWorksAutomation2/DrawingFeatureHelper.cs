/*
 * Sizes, classifies and measures SolidWorks drawings. Sheet and view dimensions are read, ordered
 * larger first and matched to paper-size names in ResolveTableIndices and ClassifySize. Both
 * methods draw the same string tokens as the lazily built paperFormatIndices table, so a name one
 * returns can be looked up by the other. Small line-geometry helpers do distance, intersection and
 * line evaluation. ComputeConfigurationValue totals values over an assembly's top-level
 * components, and FindOpenDocument2 finds an open document by its path.
 */
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        /// <summary>
        /// Static cache shared by all instances, mapping each of six name tokens to its case index
        /// in ResolveTableIndices; filled on first use by GetPaperFormatIndices.
        /// </summary>
        private static Dictionary<string, int> paperFormatIndices;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ComputeConfigurationValue(ModelDoc2 model, bool option, string key)
        {
            // Null models and any non-assembly document both yield 0 rather than an error.
            if (model == null)
            {
                return 0d;
            }
            if (GetDocumentTypeCode(model) != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return 0d;
            }
            // The walk starts at the active configuration's root component, so only that
            // configuration is totalled.
            Configuration configuration = (Configuration)GetDocActiveConfiguration(model);
            Component2 rootComponent = (Component2)GetRootComponent2(configuration);
            object[] children = (object[])GetChildComponents(rootComponent);
            double total = 0d;
            // A fresh table on every call, so nothing recorded by earlier calls carries into this
            // total.
            Hashtable visited = new Hashtable();
            AccumulateComponentValues(children, option, key, ref total, ref visited);
            return total;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] GetSheetSize(ModelDoc2 model)
        {
            // The cast requires a drawing document; any other model type fails here.
            DrawingDoc drawing = (DrawingDoc)model;
            Sheet sheet = (Sheet)GetActiveSheet(drawing);
            double width = 0d;
            double height = 0d;
            sheet.GetSize(ref width, ref height);
            // Unlike the other size helpers, this keeps the sheet's own width and height order and
            // does not sort larger first.
            double[] size = new double[2];
            size[0] = width;
            size[1] = height;
            return size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int[] ResolveTableIndices(string format, ref double width, ref double height)
        {
            int index;
            // A null or unknown format gets index -1 and so falls to the default case.
            if (format == null || !GetPaperFormatIndices().TryGetValue(format, out index))
            {
                index = -1;
            }
            switch (index)
            {
                case 0:
                    width = 210d;
                    height = 297d;
                    break;
                case 1:
                    width = 297d;
                    height = 210d;
                    break;
                case 2:
                    width = 420d;
                    height = 297d;
                    break;
                case 3:
                    width = 594d;
                    height = 420d;
                    break;
                case 4:
                    width = 841d;
                    height = 594d;
                    break;
                case 5:
                    width = 1189d;
                    height = 841d;
                    break;
                // Unmatched formats get the same 210 by 297 as index 0.
                default:
                    width = 210d;
                    height = 297d;
                    break;
            }
            // The result is orientation-free. For index 1, width is 297 and height is 210, giving
            // [297, 210]; index 0 also gives [297, 210].
            double larger = MaxOf(width, height);
            double smaller = MinOf(width, height);
            int[] result = new int[2];
            result[0] = RoundToInt(larger);
            result[1] = RoundToInt(smaller);
            return result;
        }

        private static Dictionary<string, int> GetPaperFormatIndices()
        {
            // Built once, then reused. The keys are the same tokens ClassifySize returns for the
            // six enum cases, so its names map back to indices here.
            if (paperFormatIndices == null)
            {
                Dictionary<string, int> indices = new Dictionary<string, int>(6);
                indices.Add((string)ResolveStringToken(7388), 0);
                indices.Add((string)ResolveStringToken(7396), 1);
                indices.Add((string)ResolveStringToken(7406), 2);
                indices.Add((string)ResolveStringToken(7414), 3);
                indices.Add((string)ResolveStringToken(7422), 4);
                indices.Add((string)ResolveStringToken(7430), 5);
                paperFormatIndices = indices;
            }
            return paperFormatIndices;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ClassifySize(int paperSize, double width, double height)
        {
            string name;
            switch (paperSize)
            {
                case (int)swDwgPaperSizes_e.swDwgPaperA4size:
                    name = (string)ResolveStringToken(7388);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA4sizeVertical:
                    name = (string)ResolveStringToken(7396);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA3size:
                    name = (string)ResolveStringToken(7406);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA2size:
                    name = (string)ResolveStringToken(7414);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA1size:
                    name = (string)ResolveStringToken(7422);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA0size:
                    name = (string)ResolveStringToken(7430);
                    break;
                default:
                    name = (string)ResolveStringToken(7438);
                    break;
            }
            // A recognised enum value returns at once; only the fallback token sends the size
            // through the tolerance checks below.
            if (!AreStringsEqual(name, ResolveStringToken(7438)))
            {
                return name;
            }
            // A dimension of 3 or less is multiplied by 1000, so 0.297 becomes 297, while 297 is
            // left alone.
            if (width <= 3d)
            {
                width *= 1000d;
            }
            if (height <= 3d)
            {
                height *= 1000d;
            }
            double larger = MaxOf(width, height);
            double smaller = MinOf(width, height);
            double tolerance = 60d;
            // Ranges are tried from largest to smallest and the first match wins. For example,
            // 0.42 by 0.297 becomes 420 by 297; it fails the 1189, 860 and 600 checks, then lies
            // within 425±60 and 305±60, so it returns the token at 7406.
            if (larger > 1189d - tolerance && larger < 1189d + tolerance && smaller > 841d - tolerance && smaller < 841d + tolerance)
            {
                return (string)ResolveStringToken(7430);
            }
            if (larger > 860d - tolerance && larger < 860d + tolerance && smaller > 600d - tolerance && smaller < 600d + tolerance)
            {
                return (string)ResolveStringToken(7422);
            }
            if (larger > 600d - tolerance && larger < 600d + tolerance && smaller > 425d - tolerance && smaller < 425d + tolerance)
            {
                return (string)ResolveStringToken(7414);
            }
            if (larger > 425d - tolerance && larger < 425d + tolerance && smaller > 305d - tolerance && smaller < 305d + tolerance)
            {
                return (string)ResolveStringToken(7406);
            }
            if (larger > 305d - tolerance && larger < 305d + tolerance && smaller > 215d - tolerance && smaller < 215d + tolerance)
            {
                return (string)ResolveStringToken(7388);
            }
            // These last two checks use a wider band on the larger side (210 to 214, plus or minus
            // 60) and return tokens the enum switch never produces.
            if (larger > 210d - tolerance && larger < 214d + tolerance && smaller > 148d - tolerance && smaller < 148d + tolerance)
            {
                return (string)ResolveStringToken(7444);
            }
            if (larger > 148d - tolerance && larger < 152d + tolerance && smaller > 105d - tolerance && smaller < 105d + tolerance)
            {
                return (string)ResolveStringToken(7452);
            }
            // Sizes matching no band return the same fallback token as an unknown enum value.
            return (string)ResolveStringToken(7438);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal View FindActiveView(DrawingDoc drawing)
        {
            // The drawing's active view is preferred whenever there is one.
            View view = (View)GetActiveDrawingView(drawing);
            if (view != null)
            {
                return view;
            }
            view = (View)GetFirstView2(drawing);
            // A first view whose referenced model name equals "" is stepped past once, to the view
            // after it.
            if (AreStringsEqual(GetReferencedModelName2(view), ""))
            {
                view = (View)GetNextView2(view);
            }
            return view;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<View> GetAllViews(DrawingDoc drawing)
        {
            List<View> views = new List<View>();
            // GetFirstView yields the sheet itself, so it is skipped and only the views after it
            // are collected.
            View view = (View)drawing.GetFirstView();
            view = (View)view.GetNextView();
            while (view != null)
            {
                views.Add(view);
                view = (View)view.GetNextView();
            }
            // With three or more views, the object factory is initialised before the list is
            // returned.
            if (views.Count > 2)
            {
                Factories.ObjectFactory.Initialize();
            }
            return views;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] GetViewBounds(View view, bool applyScale)
        {
            // The outline is read as [xmin, ymin, xmax, ymax], and its extents are then ordered
            // larger first.
            double[] outline = (double[])GetViewOutline(view);
            double width = outline[2] - outline[0];
            double height = outline[3] - outline[1];
            double larger = MaxOf(width, height);
            double smaller = MinOf(width, height);
            if (applyScale)
            {
                double[] scale = (double[])GetViewScaleRatio(view);
                // Both extents are multiplied by scale[1]/scale[0]. With a ratio of [1, 2], 0.1 by
                // 0.05 becomes 0.2 by 0.1.
                larger = larger * scale[1] / scale[0];
                smaller = smaller * scale[1] / scale[0];
            }
            double[] bounds = new double[2];
            bounds[0] = larger;
            bounds[1] = smaller;
            return bounds;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ComputeDistance(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            dx *= dx;
            double dy = y2 - y1;
            dy *= dy;
            // Euclidean distance, for example (0,0) to (3,4) gives 5.
            return SquareRoot(dx + dy);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SegmentsIntersect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            // Slopes come from dividing by dx. A vertical segment has none: it is tested against
            // the other segment's line at its x. Two vertical segments are parallel.
            double slope1 = (y2 - y1) / (x2 - x1);
            double intercept1 = y1 - (y2 - y1) * x1 / (x2 - x1);
            double slope2 = (y4 - y3) / (x4 - x3);
            double intercept2 = y3 - (y4 - y3) * x3 / (x4 - x3);
            // This check has to come before the slope-based tests, because a vertical segment's
            // slope is not a finite number.
            if (x1 == x2 && x3 == x4)
            {
                return false;
            }
            if (x1 == x2)
            {
                return App.Geometry.ShapeMath.VerticalCrosses(x1, y1, y2, x3, x4, slope2 * x1 + intercept2);
            }
            if (x3 == x4)
            {
                return App.Geometry.ShapeMath.VerticalCrosses(x3, y3, y4, x1, x2, slope1 * x3 + intercept1);
            }
            // Parallel and collinear segments with the same slope both count as not intersecting.
            if (slope1 == slope2)
            {
                return false;
            }
            // The x where the two lines meet must fall inside both segments' x-ranges, with the
            // ends included. For (0,0)-(2,2) and (0,2)-(2,0), the slopes are 1 and -1 and the
            // intercepts are 0 and 2, so x = 1, which lies in both ranges and gives true.
            double x = (intercept2 - intercept1) / (slope1 - slope2);
            if (x > MaxOf(x1, x2))
            {
                return false;
            }
            if (x < MinOf(x1, x2))
            {
                return false;
            }
            if (x > MaxOf(x3, x4))
            {
                return false;
            }
            if (x < MinOf(x3, x4))
            {
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetXAtY(double x1, double y1, double x2, double y2, double y)
        {
            double slope = (y2 - y1) / (x2 - x1);
            double intercept = y1 - (y2 - y1) * x1 / (x2 - x1);
            // Inverts the line through the two points. For (0,1)-(2,5), the slope is 2 and the
            // intercept is 1, so y = 3 gives x = 1.
            return (y - intercept) / slope;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double EvaluateLine(double x1, double y1, double x2, double y2, double x)
        {
            double slope = (y2 - y1) / (x2 - x1);
            double intercept = y1 - (y2 - y1) * x1 / (x2 - x1);
            // Uses the same slope and intercept as GetXAtY. For (0,1)-(2,5), x = 1 gives 3.
            return slope * x + intercept;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ModelDoc2 FindOpenDocument2(string path)
        {
            // With no running application, or no enumerator of open documents, the result is null.
            if (GetCurrentApplication() == null)
            {
                return null;
            }
            EnumDocuments2 documents = (EnumDocuments2)EnumOpenDocuments(GetCurrentApplication());
            if (documents == null)
            {
                return null;
            }
            ModelDoc2 document = null;
            int fetched = 0;
            // Documents are fetched one at a time until the enumerator stops returning one.
            documents.Next(1, out document, ref fetched);
            while (document != null)
            {
                // The first document whose path matches the given path is returned; if none
                // matches, the result is null.
                if (AreStringsEqual(path, GetDocumentPath(document)))
                {
                    return document;
                }
                documents.Next(1, out document, ref fetched);
            }
            return null;
        }
    }
}
