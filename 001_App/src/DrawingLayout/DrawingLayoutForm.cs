/*
 * Declares the state fields of a Windows Forms form class. Every field is typed as object, int or
 * bool and has no initializer, so each starts at its type's default until assigned: null, 0 or
 * false. The using directives bring in ZIP compression, cryptography, Excel interop and Xceed Word
 * document namespaces. The InteropExcel alias lets Excel types be named explicitly where a bare
 * name such as Application would also match System.Windows.Forms.Application.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Xceed.Document.NET;
using Xceed.Words.NET;
using InteropExcel = Microsoft.Office.Interop.Excel;

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// A field typed object accepts any value, and a value type stored in one is boxed. Reading
        /// it back needs a cast: the cast throws InvalidCastException if the stored type differs,
        /// and unboxing a null field into a value type throws NullReferenceException.
        /// </summary>
        private object Spare001, Spare002, Spare003, Spare004, Spare005, Spare006, Spare007, Spare008, Spare009, Spare010, Spare011, Spare012, Spare013, Spare014, Spare015, Spare016, Spare017, Spare018, Spare019, Spare020, Spare021, Spare022, Spare023, Spare024, Spare025, Spare026, Spare027, Spare028, Spare029, Spare030, Spare031, Spare032, Spare033, Spare034, Spare035, Spare036, Spare037, Spare038, Spare039, Spare040, Spare041, Spare042, Spare043, Spare044, Spare045, Spare046, Spare047, Spare048, Spare049, Spare050, Spare051, Spare052, Spare053, Spare054, Spare055, Spare056, Spare057, Spare058, Spare059;

        private int Spare060; // default 0
        private bool Spare061; // default false
        private object Spare062; // default null
        private int Spare063; // default 0
        private object Spare064, Spare065, Spare066, Spare067, Spare068, Spare069, Spare070, Spare071, Spare072, Spare073, Spare074, Spare075, Spare076, Spare077, Spare078, Spare079, Spare080, Spare081, Spare082, Spare083, Spare084;

        /// <summary>
        /// Eleven bool fields, Spare085 through Spare095, all stay false until something sets them.
        /// </summary>
        private bool Spare085; // default false
        private bool Spare086; // default false
        private bool Spare087; // default false
        private bool Spare088; // default false
        private bool Spare089; // default false
        private bool Spare090; // default false
        private bool Spare091; // default false
        private bool Spare092; // default false
        private bool Spare093; // default false
        private bool Spare094; // default false
        private bool Spare095; // default false

        private object Spare096, Spare097, Spare098, Spare099;

        /// <summary>
        /// Eleven int fields, Spare100 through Spare110, all hold 0 until assigned.
        /// </summary>
        private int Spare100; // default 0
        private int Spare101; // default 0
        private int Spare102; // default 0
        private int Spare103; // default 0
        private int Spare104; // default 0
        private int Spare105; // default 0
        private int Spare106; // default 0
        private int Spare107; // default 0
        private int Spare108; // default 0
        private int Spare109; // default 0
        private int Spare110; // default 0

        private object Spare111, Spare112, Spare113, Spare114, Spare115, Spare116, Spare117, Spare118,
            Spare119, Spare120, Spare121, Spare122, Spare123, Spare124, Spare125, Spare126, Spare127,
            Spare128, Spare129, Spare130, Spare131, Spare132, Spare133, Spare134, Spare135, Spare136,
            Spare137, Spare138, Spare139, Spare140, Spare141, Spare142, Spare143, Spare144, Spare145,
            Spare146, Spare147, Spare148, Spare149, Spare150, Spare151, Spare152, Spare153, Spare154,
            Spare155, Spare156, Spare157, Spare158, Spare159, Spare160, Spare161, Spare162, Spare163,
            Spare164, Spare165, Spare166, Spare167, Spare168, Spare169, Spare170, Spare171, Spare172,
            Spare173, Spare174, Spare175, Spare176, Spare177, Spare178, Spare179, Spare180, Spare181,
            Spare182, Spare183, Spare184, Spare185, Spare186, Spare187, Spare188, Spare189, Spare190,
            Spare191, Spare192, Spare193, Spare194, Spare195, Spare196, Spare197, Spare198, Spare199,
            Spare200, Spare201, Spare202, Spare203, Spare205;

        /// <summary>
        /// Spare206 is the only internal field here, so other types in the same assembly can read
        /// or replace it directly; every other field stays private to the form.
        /// </summary>
        internal object Spare206;

        /// <summary>
        /// These object fields also start as null, so any code reading them must check for null
        /// before dereferencing or casting.
        /// </summary>
        private object Spare217,
            Spare218, Spare219, Spare220, Spare221, Spare226,
            Spare229, Spare231, Spare233, Spare238, Spare239, Spare263, Spare264, Spare265, Spare266, Spare267, Spare271,
            Spare274, Spare280,
            Spare281, Spare282, Spare283, Spare284, Spare285, Spare286, Spare287, Spare288, Spare289,
            Spare290, Spare294, Spare296, Spare297, Spare298,
            Spare299, Spare301;
    }
}
