// Stand-in for SolidWorks PropertyManager pages: a page with group boxes and their controls, held as plain objects
// (no window), so a caller can build the page, show it and read back what it holds; and the message to the user.
using System;
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object CreatePropertyManagerPage(string Title, int Options, object Handler, ref int Errors);
        int SendMsgToUser2(string Message, int Icon, int Buttons);
    }

    public partial interface IPropertyManagerPage2
    {
        object AddGroupBox(int Id, string Caption, int Options);
        int Show();
    }

    public partial interface IPropertyManagerPageGroup
    {
        object AddControl(int Id, short ControlType, string Caption, short LeftAlign, int Options, string Tip);
    }

    public partial interface IPropertyManagerPageTextbox { }
    public partial interface IPropertyManagerPageCheckbox { }
    public partial interface IPropertyManagerPageOption { }

    public partial interface IPropertyManagerPageListbox
    {
        short Height { get; set; }
        void AddItems(object Texts);
    }

    public partial interface IPropertyManagerPageSelectionbox
    {
        short Height { get; set; }
        void SetSelectionFilters(object Filters);
    }

    public partial interface IPropertyManagerPageNumberbox
    {
        double Value { get; set; }
        void SetRange(int Units, double Minimum, double Maximum, double Increment, bool Inclusive);
    }

    public partial interface IPropertyManagerPageCombobox
    {
        short Height { get; set; }
        void AddItems(object Texts);
    }

    public partial class SldWorksApplication
    {
        /// <summary>The page shown last, and the messages sent to the user, in order.</summary>
        public SwPropertyManagerPage ShownPage { get; set; }
        public readonly List<string> UserMessages = new List<string>();

        public object CreatePropertyManagerPage(string Title, int Options, object Handler, ref int Errors)
        {
            Errors = 0;
            return new SwPropertyManagerPage(this) { Title = Title, Options = Options, Handler = Handler };
        }

        public int SendMsgToUser2(string Message, int Icon, int Buttons)
        {
            UserMessages.Add(Message);
            return 0;
        }
    }

    public partial class SwPropertyManagerPage : IPropertyManagerPage2
    {
        private readonly SldWorksApplication app;
        public SwPropertyManagerPage(SldWorksApplication app) { this.app = app; }
        public string Title { get; set; }
        public int Options { get; set; }
        public object Handler { get; set; }
        public readonly List<SwPropertyManagerPageGroup> Groups = new List<SwPropertyManagerPageGroup>();

        public object AddGroupBox(int Id, string Caption, int Options)
        {
            SwPropertyManagerPageGroup group = new SwPropertyManagerPageGroup { Id = Id, Caption = Caption, Options = Options };
            Groups.Add(group);
            return group;
        }

        public int Show()
        {
            app.ShownPage = this;
            return 0;
        }
    }

    public partial class SwPropertyManagerPageGroup : IPropertyManagerPageGroup
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public int Options { get; set; }
        public readonly List<SwPropertyManagerPageControl> Controls = new List<SwPropertyManagerPageControl>();

        public object AddControl(int Id, short ControlType, string Caption, short LeftAlign, int Options, string Tip)
        {
            SwPropertyManagerPageControl control = new SwPropertyManagerPageControl { Id = Id, ControlType = ControlType, Caption = Caption, Options = Options };
            Controls.Add(control);
            return control;
        }
    }

    /// <summary>One control of a page; it answers as whichever control type it was added as.</summary>
    public partial class SwPropertyManagerPageControl : IPropertyManagerPageTextbox, IPropertyManagerPageCheckbox, IPropertyManagerPageOption,
        IPropertyManagerPageListbox, IPropertyManagerPageSelectionbox, IPropertyManagerPageNumberbox, IPropertyManagerPageCombobox
    {
        public int Id { get; set; }
        public short ControlType { get; set; }
        public string Caption { get; set; }
        public int Options { get; set; }
        public short Height { get; set; }
        public double Value { get; set; }
        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
        public readonly List<string> Items = new List<string>();
        public int[] SelectionFilters { get; private set; } = new int[0];

        public void AddItems(object Texts) => Items.AddRange((string[])Texts);
        public void SetSelectionFilters(object Filters) => SelectionFilters = (int[])Filters;

        public void SetRange(int Units, double Minimum, double Maximum, double Increment, bool Inclusive)
        {
            this.Minimum = Minimum;
            this.Maximum = Maximum;
            Value = Math.Min(Math.Max(Value, Minimum), Maximum);
        }
    }
}
