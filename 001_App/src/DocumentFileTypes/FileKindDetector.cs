/*
 * Maps the third entry of an argument array to a file-kind code by comparing it, lower-cased, with
 * three resource strings in turn. The first match returns 1, 2 or 3 in that order, and no match
 * returns 0.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;
using DocumentFileTypes;
using ActiveDocHost;
using Bootstrap4;
using FileUtilities;
using Resources;
using Startup5;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace DocumentFileTypes {
    class FileKindDetector {
        internal object ResourceHandle;
        internal object SecondaryValue;
        internal object TertiaryValue;
        /// <summary>
        /// Cast to an object array whose index 2 must hold a string; DetectFileKind makes no length
        /// or type check first.
        /// </summary>
        internal object Arguments;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal int DetectFileKind() {
            // Only the argument is lower-cased, so a match requires the resource string itself to
            // be lower-case; a null entry throws here.
            string argument = (string) FileKindDetector.ToLowerText(((object[]) this.Arguments)[2]);
            if (FileKindDetector.AreStringsEqual(argument, FileKindDetector.LoadStringResource(19744)))
                return 1;
            if (FileKindDetector.AreStringsEqual(argument, FileKindDetector.LoadStringResource(19726)))
                return 2;
            if (FileKindDetector.AreStringsEqual(argument, FileKindDetector.LoadStringResource(32024)))
                return 3;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FileKindDetector() {
            FileKindDetector.InitializeBindings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToComObject(object c) {
            return global::FileUtilities.FileTools.ParseSearchPattern(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c) {
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadStringResource(int c) {
            return ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d) {
            // The string equality operator is ordinal and case-sensitive, and it returns true when
            // both are null.
            return (string) c == (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeBindings() {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
