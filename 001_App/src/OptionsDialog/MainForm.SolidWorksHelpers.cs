/*
 * Static wrappers that take untyped object arguments, cast them to SolidWorks interop interfaces
 * or .NET types, and forward a single call, so code holding untyped values can reach document,
 * feature and component operations. Every wrapper is marked NoInlining, so the JIT keeps each as
 * its own method. A few instead pass straight on to other helpers: OpenDocument, ReadManagerValue,
 * the COM releaser, the control enabler and the launcher initializer.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace OptionsDialog
{
    internal partial class MainForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeMember(object target, object member)
        {
            // Does no reflection itself; both arguments go unchanged to OpenDocument.
            return OpenDocument(target, member);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentTitle(object model)
        {
            // A direct cast, so a model that is not an IModelDoc2 throws InvalidCastException, and
            // a null model throws NullReferenceException on the call.
            return ((IModelDoc2)model).GetTitle();
        }

        /// <summary>
        /// The second argument is cast to string before CloseDoc, so any non-string value throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDocument(object application, object nameOrTitle)
        {
            ((ISldWorks)application).CloseDoc((string)nameOrTitle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextFeature2(object feature)
        {
            // Steps one feature forward; the result comes back as object, so a caller walking the
            // tree passes it straight back in for the next step.
            return ((IFeature)feature).GetNextFeature();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Reads only the top-level Message; text from any inner exception is not included.
            return ((Exception)exception).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object comObject)
        {
            ComHelpers.ComObjectReleaser.Release(comObject);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsComponentMirrored(object component)
        {
            return ((IComponent2)component).IsMirrored();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object suffix)
        {
            // Uses the EndsWith overload without a comparison argument, which is case-sensitive
            // and culture-sensitive: "Part.SLDPRT" ends with ".SLDPRT" but not with ".sldprt".
            return ((string)text).EndsWith((string)suffix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsComponentSuppressed(object component)
        {
            return ((IComponent2)component).IsSuppressed();
        }

        /// <summary>
        /// Unlike IsComponentSuppressed, which gives only a bool, this returns the full suppression
        /// state as an int, the same kind of value SetComponentSuppression takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetComponentSuppression(object component)
        {
            return ((IComponent2)component).GetSuppression();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int SetComponentSuppression(object component, int state)
        {
            // The int status from SetSuppression2 is returned unchanged; interpreting it is left
            // to the caller.
            return ((IComponent2)component).SetSuppression2(state);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComponentModelDoc(object component)
        {
            return ((IComponent2)component).GetModelDoc2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemberValue(object target, object member)
        {
            // Forwards both arguments unchanged to ReadManagerValue.
            return ReadManagerValue(target, member);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyCode(int code)
        {
            // Passes the code straight to ControlEnabler.Apply.
            CoreUtilities.ControlEnabler.Apply(code);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupValue(int key, bool flag)
        {
            return CoreUtilities.ControlEnabler.Lookup(key, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeBridge()
        {
            // Calls the same AppLauncher initializer that SelectionDialog's static constructor
            // runs.
            AppLauncher.StaticInitializer.Initialize();
        }
    }
}
