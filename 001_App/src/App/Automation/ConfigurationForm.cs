/*
 * Hosts a Windows Forms configuration window built around a tree view. The constructor loads its
 * message objects, helpers and layout, then creates a TreeNodeBuilder for the given mode, and that
 * builder's SpareSlotA becomes the window caption. SetSelectedNode records a node, builds a
 * FolderNodeLoader from it and the shared builder, shows its path in the treeNodes control and
 * moves the blue highlight onto it. On closing, SaveTreeOnClose writes the tree through
 * TreeViewSeri under a string that TreeXml composes from a service value, the caption and two
 * fixed pieces, so the caption set during construction decides where the tree goes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppState;
using Models;
using ImageProcessing;
using IniFiles;
using App.GridHelpers;
namespace App.Automation
{
    internal partial class ConfigurationForm : Form
    {
        /// <summary>
        /// The message fields are each assigned once in the constructor from CreateFromIndex and
        /// are not changed by any code here.
        /// </summary>
        private object message01;
        private object message02;
        private object message03;
        private object message04;
        private object message05;
        private object message06;
        private object message07;
        private object message08;
        private object message09;
        private object message10;
        private object message11;
        private object message12;
        private object message13;
        private object message14;
        private object message15;
        private object message16;
        private object message17;
        private object message18;
        private object message19;
        private object message20;
        private object message21;
        private object message22;
        private object message23;
        private object message24;
        private object message25;
        private object message26;
        private object message27;
        private object message28;
        private object message29;
        private object message30;
        private object components;
        private object control01;
        private object checkState;
        private object control02;
        private object treeView;
        /// <summary>
        /// Control whose Text shows the selected node's rewritten path and whose Tag holds the node
        /// that is currently painted blue.
        /// </summary>
        private object treeNodes;
        private object activeModelHolder;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        internal object control08;
        internal object NodeBinder;
        internal object control09;
        private object control10;
        private object control11;
        private object currentValue;
        private object control12;
        private object mainGrid;
        private object expandIndicator;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object gridSource;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object dataSource;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        private object control42;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        private object control47;
        private object selectedRadio;
        private object control48;
        private object control49;
        private object control50;
        private object message31;
        private object message32;
        private object message33;
        private object message34;
        private object message35;
        private object message36;
        private object message37;
        private object message38;
        private object message39;
        private object message40;
        private object message41;
        private object message42;
        private object message43;
        private object message44;
        private object message45;
        private object message46;
        private object message47;
        private object message48;
        private object message49;
        private object message50;
        private object message51;
        private object message52;
        private object message53;
        private object message54;
        private object message55;
        private object message56;
        private object message57;
        private object message58;
        private object message59;
        private object message60;
        private object message61;
        private object message62;
        private object message63;
        private object message64;
        private object message65;
        private object message66;
        private object message67;
        private object message68;
        private object message69;
        private object message70;
        private object message71;
        private object message72;
        /// <summary>
        /// Holds the TreeNodeBuilder made in the constructor; SetSelectedNode casts it to that
        /// type, so it must be assigned before any node is selected.
        /// </summary>
        private object fileProvider;
        /// <summary>
        /// Replaced with a new FolderNodeLoader on every SetSelectedNode call, including calls with
        /// a null node.
        /// </summary>
        private object documentSource;
        private object imageList;
        private object gridHelper;
        /// <summary>
        /// Last node passed to SetSelectedNode, stored as given even when null.
        /// </summary>
        internal object selectedNode;
        private Dictionary<string, string> textMap;
        /// <summary>
        /// True only while the constructor creates the tree builder and sets the caption from it.
        /// </summary>
        private bool isLoading2;
        private bool isLoading;
        /// <summary>
        /// A second GridHelper instance, kept apart from gridHelper.
        /// </summary>
        private object rowSizeCalculator;
        private object iniFile;
        private bool isCancelled;
        private object settingsCache;
        private object pendingText;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, disposing is false and the managed container is left
            // alone.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The mode argument is passed only to the TreeNodeBuilder, which then supplies the
        /// caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConfigurationForm(int mode)
        {
            // Runs before any field is assigned, so everything below can rely on it having
            // finished.
            RunStartupInitialize();

            // The seventy-two message fields are filled in fixed order from the same lookup and
            // are read nowhere else in this part of the class.
            message01 = CreateFromIndex(278912);
            message02 = CreateFromIndex(278964);
            message03 = CreateFromIndex(279032);
            message04 = CreateFromIndex(279100);
            message05 = CreateFromIndex(268432);
            message06 = CreateFromIndex(279152);
            message07 = CreateFromIndex(279180);
            message08 = CreateFromIndex(279208);
            message09 = CreateFromIndex(279236);
            message10 = CreateFromIndex(279288);
            message11 = CreateFromIndex(279356);
            message12 = CreateFromIndex(279408);
            message13 = CreateFromIndex(279476);
            message14 = CreateFromIndex(54186);
            message15 = CreateFromIndex(54238);
            message16 = CreateFromIndex(101802);
            message17 = CreateFromIndex(53974);
            message18 = CreateFromIndex(51726);
            message19 = CreateFromIndex(279528);
            message20 = CreateFromIndex(279596);
            message21 = CreateFromIndex(279664);
            message22 = CreateFromIndex(279732);
            message23 = CreateFromIndex(279800);
            message24 = CreateFromIndex(138166);
            message25 = CreateFromIndex(279852);
            message26 = CreateFromIndex(279920);
            message27 = CreateFromIndex(279988);
            message28 = CreateFromIndex(280056);
            message29 = CreateFromIndex(280108);
            message30 = CreateFromIndex(280160);
            message31 = CreateFromIndex(280212);
            message32 = CreateFromIndex(280368);
            message33 = CreateFromIndex(280612);
            message34 = CreateFromIndex(280704);
            message35 = CreateFromIndex(280820);
            message36 = CreateFromIndex(31226);
            message37 = CreateFromIndex(19950);
            message38 = CreateFromIndex(281232);
            message39 = CreateFromIndex(281388);
            message40 = CreateFromIndex(281568);
            message41 = CreateFromIndex(281684);
            message42 = CreateFromIndex(281736);
            message43 = CreateFromIndex(281788);
            message44 = CreateFromIndex(281920);
            message45 = CreateFromIndex(282036);
            message46 = CreateFromIndex(282152);
            message47 = CreateFromIndex(282244);
            message48 = CreateFromIndex(282440);
            message49 = CreateFromIndex(282532);
            message50 = CreateFromIndex(282728);
            message51 = CreateFromIndex(282908);
            message52 = CreateFromIndex(90380);
            message53 = CreateFromIndex(283168);
            message54 = CreateFromIndex(283284);
            message55 = CreateFromIndex(283528);
            message56 = CreateFromIndex(283580);
            message57 = CreateFromIndex(283632);
            message58 = CreateFromIndex(283684);
            message59 = CreateFromIndex(283736);
            message60 = CreateFromIndex(283788);
            message61 = CreateFromIndex(283840);
            message62 = CreateFromIndex(283892);
            message63 = CreateFromIndex(283920);
            message64 = CreateFromIndex(283988);
            message65 = CreateFromIndex(284040);
            message66 = CreateFromIndex(284068);
            message67 = CreateFromIndex(284136);
            message68 = CreateFromIndex(170608);
            message69 = CreateFromIndex(246812);
            message70 = CreateFromIndex(284188);
            message71 = CreateFromIndex(284256);
            message72 = CreateFromIndex(284324);

            // Helpers and pendingText are set before InitializeLayout, so layout and
            // LoadInitialState already find them non-null.
            imageList = new ImageProcessor();
            gridHelper = new GridHelper();
            rowSizeCalculator = new GridHelper();
            iniFile = new IniFile();
            pendingText = "";

            InitializeLayout(this);
            LoadInitialState();

            // The flag brackets only the builder creation and caption change and is cleared before
            // the constructor returns.
            isLoading2 = true;
            fileProvider = new TreeNodeBuilder(mode);
            // TreeXml reads this caption later, so it fixes the string the tree is saved under on
            // close.
            SetControlText(this, ((TreeNodeBuilder)fileProvider).SpareSlotA);
            isLoading2 = false;
        }

        /// <summary>
        /// Joins four parts in order: a service value, a fixed separator, the window caption and a
        /// fixed ending; the separator is the same value SetSelectedNode replaces in node paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TreeXml()
        {
            return (string)ConcatFourStrings(GetServiceObject(), CreateFromIndex(2712), GetControlText(this), CreateFromIndex(284352));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TreeNode GetSelectedNode()
        {
            return (TreeNode)selectedNode;
        }

        /// <summary>
        /// Selecting A and then B works like this: the first call finds no Tag, paints A blue and
        /// tags A; the second call resets A to the tree view's fore color, paints B blue and tags
        /// B, so at most one node stays highlighted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSelectedNode(TreeNode value)
        {
            selectedNode = value;
            // The loader is rebuilt before the null check, so clearing the selection also replaces
            // the previous loader.
            documentSource = new FolderNodeLoader(value, (TreeNodeBuilder)fileProvider);

            // A null selection leaves the path text, the tag and the highlight showing the earlier
            // node.
            if (value == null)
            {
                return;
            }

            // Shows the node's full path with every occurrence of the fixed separator swapped for
            // another fixed string.
            SetControlText(treeNodes, ReplaceText(GetNodeFullPath(value), CreateFromIndex(2712), CreateFromIndex(284364)));

            // Restores the node tagged by the previous call before the tag is overwritten; without
            // this step, old nodes would stay blue.
            if (GetControlTag(treeNodes) != null)
            {
                SetNodeForeColor(GetControlTag(treeNodes) as TreeNode, GetControlForeColor(treeView));
            }

            SetControlTag(treeNodes, value);
            SetNodeForeColor(value, GetBlueColor());
        }

        /// <summary>
        /// Handles form closing and writes the tree only when it has at least one top-level node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveTreeOnClose(object sender, FormClosingEventArgs e)
        {
            // With UsePrimaryRoot set, nothing is written on close.
            if (TreeNodeBuilder.UsePrimaryRoot)
            {
                return;
            }

            // An empty tree is not written, so any earlier saved data remains.
            if (GetNodeCount(GetTreeNodes(treeView)) > 0)
            {
                try
                {
                    // A failure while creating the serializer or saving is caught, so it never
                    // stops the form from closing.
                    var sr = new TreeInfo.TreeViewSeri();

                    SaveTreeData(sr, treeView, TreeXml());
                }
                catch { }
            }
        }

        /// <summary>
        /// Event handler that only forwards to RefreshView and ignores its sender and arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            RefreshView();
        }
    }
}
