/*
 * Builds and shows a SolidWorks PropertyManager page for the add-in. The constructor takes the
 * add-in's SolidWorks application object and immediately calls CreatePropertyManagerPage. That
 * method creates the page with OK and Cancel buttons and wires a PMPHandler to receive its events.
 * Only if SolidWorks reports success does it call AddControls to fill two groups with controls.
 * The control fields and integer IDs are shared state: each control is registered under its ID and
 * the returned interface is kept for later reads, and Show is the last step, doing nothing if no
 * page exists.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Windows.Forms;

namespace TaltaZo
{
    public class UserPMPage
    {
        #region Identifier Ids
        /// <summary>
        /// Each control is registered with SolidWorks under one of these IDs, so they must stay
        /// unique within the page; events passed to the handler identify controls by them.
        /// </summary>
        public const int group1ID = 0;
        public const int group2ID = 1;
        public const int textbox1ID = 2;
        public const int checkbox1ID = 3;
        public const int option1ID = 4;
        public const int option2ID = 5;
        public const int option3ID = 6;
        public const int list1ID = 7;
        public const int selection1ID = 8;
        public const int num1ID = 9;
        public const int combo1ID = 10;
        #endregion

        #region Member variables
        /// <summary>
        /// Stays null when the add-in is missing, when page creation fails or when SolidWorks
        /// returns no page; Show relies on that null to skip.
        /// </summary>
        public IPropertyManagerPage2 swPropertyPage;
        public PMPHandler handler;
        public ISldWorks iSwApp;
        public SwAddin userAddin;

        //control set
        public IPropertyManagerPageGroup group1;
            /// <summary>
            /// Group 1 holds textbox1, checkbox1, the three options and list1; group 2 holds
            /// selection1, num1 and combo1. Any of these stays null if AddControls throws before
            /// reaching it.
            /// </summary>
            public IPropertyManagerPageGroup group2;
                public IPropertyManagerPageTextbox textbox1;
                public IPropertyManagerPageCheckbox checkbox1;
                public IPropertyManagerPageOption option1;
                public IPropertyManagerPageOption option2;
                public IPropertyManagerPageOption option3;
                public IPropertyManagerPageListbox list1;
                public IPropertyManagerPageSelectionbox selection1;
                public IPropertyManagerPageNumberbox num1; 
                public IPropertyManagerPageCombobox combo1;
        #endregion

        /// <summary>
        /// With a null add-in it shows a message and returns before creating the page, leaving
        /// every page field null.
        /// </summary>
        public UserPMPage(SwAddin addin)  //Constructor for the page class
        {
            userAddin = addin;
            if (addin != null)
            {
                iSwApp = (ISldWorks)userAddin.SwApp;
            }
            else
            {
                MessageBox.Show("The add-in is not available.");
                return;
            }
            CreatePropertyManagerPage();
        }


        public void CreatePropertyManagerPage()
        {
            // Passed by ref and overwritten by SolidWorks with a page status; controls are only
            // added when it comes back as the Okay status.
            int errors = -1;
            // User options = swPropertyManagerOptions_OkayButton + swPropertyManagerOptions_CancelButton

            int options = (int)swPropertyManagerPageOptions_e.swPropertyManagerOptions_OkayButton
                    + (int)swPropertyManagerPageOptions_e.swPropertyManagerOptions_CancelButton;

            // The two button flags above are summed, which matches a bitwise combination only
            // while each flag appears once.
            if (iSwApp != null)
            {
                // The handler gets the add-in, not this page, and is handed to SolidWorks to
                // receive the page's events.
                handler = new PMPHandler(userAddin);  //Instance of PMPHandler()
                swPropertyPage = (IPropertyManagerPage2)iSwApp.CreatePropertyManagerPage("Content Group Wizard", 
                                        options, handler, ref errors);

                if (swPropertyPage != null)
                {
                    // A non-null page with a status other than Okay is left without controls, and
                    // no message is shown.
                    if (errors == (int)swPropertyManagerPageStatus_e.swPropertyManagerPage_Okay)
                    {
                        //Added a try-catch statement to identify if one or more controls fail.
                        try
                        {
                            // If one AddControl call throws, controls added before it stay on the
                            // page and the later fields stay null; the exception text is sent to
                            // the user through SolidWorks.
                            AddControls();
                        }
                        catch (Exception e)
                        {
                            iSwApp.SendMsgToUser2(e.Message, 0, 0);
                        }
                    }
                }
            }
        }             

        public void AddControls()
        {
            // Adds the controls to the PropertyManager Page
            short controlType = -1;
            short align = -1;
            int options = -1;

            #region groups
            //***********GROUP 1*******************
            options =
                (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Visible +
                (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Expanded;

            // Group 1 is visible and expanded; it receives the text box, check box, option buttons
            // and list box.
            group1 = (IPropertyManagerPageGroup)swPropertyPage.AddGroupBox(
                group1ID, "绘图图头设置", (int)options);
            //***********************************

            //*******//GROUP 2*********************
            options =
                (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Checkbox +
                    (int)swAddGroupBoxOptions_e.swGroupBoxOptions_Visible;

            // Group 2 carries a check box in its header and is added without the Expanded flag.
            group2 = (IPropertyManagerPageGroup)swPropertyPage.AddGroupBox((int)group2ID, "使用是需要注意的内容", (int)options);
            //********END Group 2***********************
            #endregion

            #region controls
            //Group 1 controls ---------------------->
            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Textbox;
            // Every control in this method uses left-edge alignment with the Visible and Enabled
            // options; the values are reassigned before each AddControl call even though they stay
            // the same.
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options =
                (int)swAddControlOptions_e.swControlOptions_Visible +
                    (int)swAddControlOptions_e.swControlOptions_Enabled;

            // The last AddControl argument is the tooltip, left empty here and for every other
            // control.
            textbox1 = (IPropertyManagerPageTextbox)group1.AddControl(
                (short)textbox1ID, (short)controlType, "这是一个文本框!", (short)align, (int)options, "");
            //********

            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Checkbox;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options =
                (int)swAddControlOptions_e.swControlOptions_Visible +
                    (int)swAddControlOptions_e.swControlOptions_Enabled;
            checkbox1 = (IPropertyManagerPageCheckbox)group1.AddControl(
                checkbox1ID, (short)controlType, "使用勾选框", (short)align, (int)options, "");

            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Option;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options =
                (int)swAddControlOptions_e.swControlOptions_Visible +
                    (int)swAddControlOptions_e.swControlOptions_Enabled;

            option1 = (IPropertyManagerPageOption)group1.AddControl(
                option1ID, (short)controlType, "GB础块", (short)align, (int)options, "");

            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Option;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options =
                (int)swAddControlOptions_e.swControlOptions_Visible +
                    (int)swAddControlOptions_e.swControlOptions_Enabled;

            option2 = (IPropertyManagerPageOption)group1.AddControl(
                option2ID, (short)controlType, "给出文件位置", (short)align, (int)options, "");

            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Option;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options =
                (int)swAddControlOptions_e.swControlOptions_Visible +
                    (int)swAddControlOptions_e.swControlOptions_Enabled;

            option3 = (IPropertyManagerPageOption)group1.AddControl(
                option3ID, (short)controlType, "表格", (short)align, (int)options, "");

            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Listbox;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options = (int)swAddControlOptions_e.swControlOptions_Visible +
                            (int)swAddControlOptions_e.swControlOptions_Enabled;

            list1 = (IPropertyManagerPageListbox)group1.AddControl(
                list1ID, (short)controlType, "选择图框大小", (short)align, (int)options, "");

            // The null check skips setup if AddControl gave back no list box, without raising an
            // error.
            if (list1 != null)
            {
                //default values for the list
                string[] listContent = { "A1", "A2", "A3", "A4" };

                list1.Height = 50;  //set listbox height

                // Items appear in array order, so index 0 is A1 and index 3 is A4.
                list1.AddItems(listContent);
            }
            //***********************************

            //Group2 controls ---------------------->
            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Selectionbox;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options = (int)swAddControlOptions_e.swControlOptions_Visible +
                            (int)swAddControlOptions_e.swControlOptions_Enabled;

            selection1 = (IPropertyManagerPageSelectionbox)group2.AddControl(
                selection1ID, (short)controlType, "下面选择框表示", (short)align, (int)options, "");

            if (selection1 != null)
            {
                // Only edges and vertices can be picked into this box; other entity types are
                // filtered out.
                int[] selFilters = new int[2];
                selFilters[0] = (int)swSelectType_e.swSelEDGES;
                selFilters[1] = (int)swSelectType_e.swSelVERTICES;
                selection1.Height = 40;
                selection1.SetSelectionFilters(selFilters);
            }


            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Numberbox;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options = (int)swAddControlOptions_e.swControlOptions_Visible +
                            (int)swAddControlOptions_e.swControlOptions_Enabled;

            num1 = (IPropertyManagerPageNumberbox)group2.AddControl(
                num1ID, (short)controlType, "请输入数字", (short)align, (int)options, "");

            if (num1 != null)
            {
                // The starting value 50 lies inside the range set next: unitless, 0 to 100, moving
                // 0.01 per spin step, with the last argument making both limits inclusive.
                num1.Value = 50;
                num1.SetRange((int)swNumberboxUnitType_e.swNumberBox_UnitlessDouble, 0, 100, 0.01, true);
            }


            controlType = (short)swPropertyManagerPageControlType_e.swControlType_Combobox;
            align = (short)swPropertyManagerPageControlLeftAlign_e.swControlAlign_LeftEdge;
            options = (int)swAddControlOptions_e.swControlOptions_Visible +
                            (int)swAddControlOptions_e.swControlOptions_Enabled;

            combo1 = (IPropertyManagerPageCombobox)group2.AddControl(
               combo1ID, (short)controlType, "这个是一个下拉框", (short)align, (int)options, "");

            if (combo1 != null)
            {
                //combo box items
                string[] comboItems = { "A1", "A2", "A3", "A4" };
                // Holds the same four sizes as list1 but in its own array, so editing one set of
                // items leaves the other unchanged.
                combo1.AddItems(comboItems);

                combo1.Height = 50;
            }
            #endregion
        }
        /// <summary>
        /// Call after construction; if the page was never created, this returns without showing
        /// anything or saying why.
        /// </summary>
        public void Show()
        {
            if (swPropertyPage != null)
            {
                swPropertyPage.Show();
            }
        }
    }

}
