// Stand-in for the SolidWorks view mouse (DMouseEvents) and the view members the outline editor calls: the view's
// transform (its pan offset as a translation; no display, so no screen scale) and the mouse whose move and
// left-button events a caller (or a test) raises with Move/LeftButtonDown. Also the text format's character height.
namespace SolidWorks.Interop.sldworks
{
    public delegate int DMouseEvents_MouseMoveNotifyEventHandler(int X, int Y, int WParam);
    public delegate int DMouseEvents_MouseLBtnDownNotifyEventHandler(int X, int Y, int WParam);

    public partial interface DMouseEvents_Event
    {
        event DMouseEvents_MouseMoveNotifyEventHandler MouseMoveNotify;
        event DMouseEvents_MouseLBtnDownNotifyEventHandler MouseLBtnDownNotify;
    }

    public partial interface IMouse { }
    public partial interface Mouse : IMouse, DMouseEvents_Event { }

    public partial class SwMouse : Mouse
    {
        public event DMouseEvents_MouseMoveNotifyEventHandler MouseMoveNotify;
        public event DMouseEvents_MouseLBtnDownNotifyEventHandler MouseLBtnDownNotify;

        public void Move(int x, int y) { MouseMoveNotify?.Invoke(x, y, 0); }
        public void LeftButtonDown(int x, int y) { MouseLBtnDownNotify?.Invoke(x, y, 1); }
    }

    public partial interface IModelView
    {
        Mouse GetMouse();
        MathTransform Transform { get; }
    }

    public partial class SwModelView
    {
        private SwMouse mouse;
        public Mouse GetMouse() => mouse ?? (mouse = new SwMouse());
        public MathTransform Transform => new SwMathTransform { Translation = new[] { TranslationX, TranslationY, 0 } };
    }

    public partial interface IModelDoc2
    {
        ModelView IActiveView { get; }
    }

    public partial class SwDocument
    {
        public ModelView IActiveView => ActiveView;
    }

    public partial interface ITextFormat
    {
        double CharHeight { get; set; }
    }

    public partial class SwTextFormat
    {
        public double CharHeight { get; set; }
    }
}
