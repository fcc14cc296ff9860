/*
 * Gets the model document behind a SolidWorks component, resolving the component first when it is
 * suppressed. ApplySuppression sets a suppressed component to the resolved state and returns its
 * prior state. ResolveModelDoc and GetComponentModelDoc read the component's model document
 * through a runtime explicit conversion to ModelDoc2, using call sites cached in static nested
 * classes and built on first use. ResolveModelDoc can resolve up front and falls back to the
 * application's open document with the component's path. GetComponentModelDoc resolves only after
 * a first read gives null, then reads again.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ComponentSuppression
{
    internal class ComponentSuppressor
    {
        /// <summary>
        /// Returns the suppression state the component had before being set to resolved, or -1 when
        /// it was not suppressed, so -1 means nothing was changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ApplySuppression(object c)
        {
            bool flag = ComponentSuppressor.IsComponentSuppressed(c);
            int result;
            if (flag)
            {
                // The state must be read before SetSuppression2, or the returned value would
                // describe the resolved component instead of the prior one.
                int num = ComponentSuppressor.GetSuppressionState(c);
                ((IComponent2)c).SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                result = num;
            }
            else
            {
                result = -1;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetOwningModel(object c)
        {
            int num = -1;
            // The prior state written into num is discarded, so callers get only the document.
            return ComponentSuppressor.ResolveModelDoc(c, true, ref num);
        }

        /// <summary>
        /// Returns null for a null component or when any later step throws. When d is true, the
        /// component is resolved first and e receives ApplySuppression's result, including -1.
        /// Otherwise, e keeps its incoming value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 ResolveModelDoc(object c, bool d, ref int e)
        {
            ModelDoc2 result;
            if (c == null)
            {
                result = null;
            }
            else
            {
                if (d)
                {
                    e = ComponentSuppressor.ApplySuppressionState(c);
                }

                try
                {
                    if (ComponentSuppressor.ModelDocConverterCache.ModelDocCallSite == null)
                    {
                        // The call site is created once and reused for every later conversion of
                        // the object returned by GetModelDoc2.
                        ComponentSuppressor.ModelDocConverterCache.ModelDocCallSite = CallSite<Func<CallSite, object, ModelDoc2>>.Create(Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(ModelDoc2), typeof(ComponentSuppressor)));
                    }

                    ModelDoc2 modelDoc2 = ComponentSuppressor.ModelDocConverterCache.ModelDocCallSite.Target(ComponentSuppressor.ModelDocConverterCache.ModelDocCallSite, ((IComponent2)c).GetModelDoc2());
                    bool flag = modelDoc2 == null;
                    if (flag)
                    {
                        // With no model document loaded for the component, this looks for an
                        // already open document with the component's file path; that lookup can
                        // also yield null.
                        string pathName = ((IComponent2)c).GetPathName();
                        modelDoc2 = ((ISldWorks)ComponentSuppressor.GetSldWorksApp()).GetOpenDocument(pathName);
                    }

                    result = modelDoc2;
                }
                catch
                {
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Has no try/catch, so failures from the component calls reach the caller, unlike in
        /// ResolveModelDoc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetComponentModelDoc(object c)
        {
            ModelDoc2 result;
            ModelDoc2 modelDoc = null;

            ModelDoc2 modelDoc2;
            if (ComponentSuppressor.DocumentConverterCaches.PrimaryDocCallSite == null)
            {
                ComponentSuppressor.DocumentConverterCaches.PrimaryDocCallSite = CallSite<Func<CallSite, object, ModelDoc2>>.Create(Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(ModelDoc2), typeof(ComponentSuppressor)));
            }

            modelDoc = ComponentSuppressor.DocumentConverterCaches.PrimaryDocCallSite.Target(ComponentSuppressor.DocumentConverterCaches.PrimaryDocCallSite, ((IComponent2)c).GetModelDoc2());
            bool flag = modelDoc != null;
            if (flag)
            {
                result = modelDoc;
            }
            else
            {
                // The prior suppression state returned here is not kept, and GetModelDoc2 is read
                // a second time after resolving.
                ComponentSuppressor.ApplySuppressionState(c);
                if (ComponentSuppressor.DocumentConverterCaches.FallbackDocCallSite == null)
                {
                    ComponentSuppressor.DocumentConverterCaches.FallbackDocCallSite = CallSite<Func<CallSite, object, ModelDoc2>>.Create(Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(ModelDoc2), typeof(ComponentSuppressor)));
                }

                modelDoc2 = ComponentSuppressor.DocumentConverterCaches.FallbackDocCallSite.Target(ComponentSuppressor.DocumentConverterCaches.FallbackDocCallSite, ((IComponent2)c).GetModelDoc2());
                result = modelDoc2;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComponentSuppressed(object c)
        {
            return ((IComponent2)c).IsSuppressed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSuppressionState(object c)
        {
            return ((IComponent2)c).GetSuppression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ApplySuppressionState(object c)
        {
            return ComponentSuppressor.ApplySuppression(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSldWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        private static class ModelDocConverterCache
        {
            public static CallSite<Func<CallSite, object, ModelDoc2>> ModelDocCallSite;
        }

        /// <summary>
        /// PrimaryDocCallSite serves the first read and FallbackDocCallSite serves the retry after
        /// resolving; both stay null until first needed.
        /// </summary>
        private static class DocumentConverterCaches
        {
            public static CallSite<Func<CallSite, object, ModelDoc2>> PrimaryDocCallSite;

            public static CallSite<Func<CallSite, object, ModelDoc2>> FallbackDocCallSite;
        }
    }
}
