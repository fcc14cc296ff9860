/*
 * A Windows Forms window that shows a tree of nodes, tracks the selected node and saves the tree
 * when it closes. The constructor fills dozens of fields from GetItemById, creates image, grid and
 * settings helpers, builds the controls, then creates a TreeNodeBuilder from the given mode and
 * titles the form from it. SetSelectedNode ties each selection to a TreeNodeFileLoader, shows the
 * node's path in pathLabel and moves the blue highlight onto the new node. On close, a non-empty
 * tree is serialized to a path built partly from the form's text; loading defers to LoadFormData.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.VisualBasic;
using System.Runtime.ExceptionServices;
using App.TreeNodes;
using ConfigFileTools;
using GridExport;
using ImageUtilities;
using TreeNodeExport;

namespace SolidConfigTools
{
	internal partial class ConfigurationForm : Form
	{
		/// <summary>
		/// text01 to text41, and text42 to text71 further down, are each assigned once in the
		/// constructor from GetItemById with a fixed number and kept as object.
		/// </summary>
		private object text01;
		private object text02;
		private object text03;
		private object text04;
		private object text05;
		private object text06;
		private object text07;
		private object text08;
		private object text09;
		private object text10;
		private object text11;
		private object text12;
		private object text13;
		private object text14;
		private object text15;
		private object text16;
		private object text17;
		private object text18;
		private object text19;
		private object text20;
		private object text21;
		private object text22;
		private object text23;
		private object text24;
		private object text25;
		private object text26;
		private object text27;
		private object text28;
		private object text29;
		private object text30;
		private object text31;
		private object text32;
		private object text33;
		private object text34;
		private object text35;
		private object text36;
		private object text37;
		private object text38;
		private object text39;
		private object text40;
		private object text41;
		private object fileProvider;
		private object context;
		private object iconProvider;
		private object gridData;
		/// <summary>
		/// Written only by SetSelectedNode and read back, cast to TreeNode, by GetSelectedNode.
		/// </summary>
		internal object selectedNode;
		private Dictionary<string, string> valueMap;
		/// <summary>
		/// True only while the constructor creates the TreeNodeBuilder and sets the form text, then
		/// false again.
		/// </summary>
		private bool isExpanded;
		private bool isDirty;
		private object settingsStore;
		private bool isLoaded;
		private object connectionHolder;
		private object lastText;
		private object text42;
		private object text43;
		private object text44;
		private object text45;
		private object text46;
		private object text47;
		private object text48;
		private object text49;
		private object text50;
		private object text51;
		private object text52;
		private object text53;
		private object text54;
		private object text55;
		private object text56;
		private object text57;
		private object text58;
		private object text59;
		private object text60;
		private object text61;
		private object text62;
		private object text63;
		private object text64;
		private object text65;
		private object text66;
		private object text67;
		private object text68;
		private object text69;
		private object text70;
		private object text71;
		private object treeResource;
		private object component01;
		private object navigationEnabled;
		private object component02;
		/// <summary>
		/// Its node count decides whether closing saves anything, it is the control that gets
		/// serialized, and its fore colour is the colour a node returns to when it loses the
		/// highlight.
		/// </summary>
		private object rootNodes;
		/// <summary>
		/// Its text shows the selected node's path, and its Tag remembers which node currently has
		/// the highlight so the next selection can clear it.
		/// </summary>
		private object pathLabel;
		private object cachedState;
		private object component03;
		private object component04;
		private object component05;
		private object component06;
		private object component07;
		internal object nodeTarget1;
		internal object activeNodeTarget;
		internal object nodeTarget2;
		private object component08;
		private object component09;
		private object cellEditor;
		private object component10;
		private object leftSplitter;
		private object toolbarPanel;
		private object component11;
		private object component12;
		private object component13;
		private object component14;
		private object component15;
		private object component16;
		private object gridView;
		private object component17;
		private object component18;
		private object component19;
		private object component20;
		private object component21;
		private object component22;
		private object component23;
		private object component24;
		private object component25;
		private object component26;
		private object component27;
		private object component28;
		private object component29;
		private object component30;
		private object component31;
		private object component32;
		private object component33;
		private object rightSplitter;
		private object component34;
		private object component35;
		private object component36;
		private object component37;
		private object component38;
		private object component39;
		private object component40;
		private object component41;
		private object component42;
		private object component43;
		private object component44;
		private object component45;
		private object treeBuilder;
		private object component46;
		private object component47;
		private object component48;

		/// <summary>
		/// InitializeApp runs before any GetItemById call, and InitializeComponent runs before
		/// anything that touches control text, so the builder step comes last.
		/// </summary>
		internal ConfigurationForm(int builderMode)
		{
			InitializeApp();
			text01 = GetItemById(228268);
			text02 = GetItemById(228424);
			text03 = GetItemById(228668);
			text04 = GetItemById(228760);
			text05 = GetItemById(228876);
			text06 = GetItemById(229288);
			text07 = GetItemById(229356);
			text08 = GetItemById(229408);
			text09 = GetItemById(229564);
			text10 = GetItemById(229744);
			text11 = GetItemById(229860);
			text12 = GetItemById(229912);
			text13 = GetItemById(230044);
			text14 = GetItemById(230160);
			text15 = GetItemById(230276);
			text16 = GetItemById(230368);
			text17 = GetItemById(230564);
			text18 = GetItemById(230656);
			text19 = GetItemById(230852);
			text20 = GetItemById(231032);
			text21 = GetItemById(23400);
			text22 = GetItemById(231292);
			text23 = GetItemById(231408);
			text24 = GetItemById(231652);
			text25 = GetItemById(231704);
			text26 = GetItemById(231756);
			text27 = GetItemById(231808);
			text28 = GetItemById(231860);
			text29 = GetItemById(231912);
			text30 = GetItemById(231964);
			text31 = GetItemById(232016);
			text32 = GetItemById(232044);
			text33 = GetItemById(232112);
			text34 = GetItemById(232164);
			text35 = GetItemById(232192);
			text36 = GetItemById(232260);
			text37 = GetItemById(27968);
			text38 = GetItemById(28020);
			text39 = GetItemById(232312);
			text40 = GetItemById(232380);
			text41 = GetItemById(232448);
			iconProvider = new ImageHelper();
			gridData = new GridDataExporter();
			settingsStore = new SettingsFile();
			lastText = "";
			text42 = GetItemById(232476);
			text43 = GetItemById(232528);
			text44 = GetItemById(232596);
			text45 = GetItemById(232664);
			text46 = GetItemById(232716);
			text47 = GetItemById(232768);
			text48 = GetItemById(232796);
			text49 = GetItemById(232824);
			text50 = GetItemById(220086);
			text51 = GetItemById(232852);
			text52 = GetItemById(232920);
			text53 = GetItemById(232972);
			text54 = GetItemById(233040);
			text55 = GetItemById(233092);
			text56 = GetItemById(233144);
			text57 = GetItemById(144342);
			text58 = GetItemById(233196);
			text59 = GetItemById(233248);
			text60 = GetItemById(233300);
			text61 = GetItemById(233368);
			text62 = GetItemById(233436);
			text63 = GetItemById(233504);
			text64 = GetItemById(233572);
			text65 = GetItemById(233624);
			text66 = GetItemById(233676);
			text67 = GetItemById(233744);
			text68 = GetItemById(233812);
			text69 = GetItemById(233880);
			text70 = GetItemById(233932);
			text71 = GetItemById(233984);
			// The form is passed to RegisterForm before its controls exist.
			RegisterForm(this);
			InitializeComponent();
			isExpanded = true;
			// builderMode is passed straight to TreeNodeBuilder, and this instance is also handed
			// to every TreeNodeFileLoader created later.
			fileProvider = new TreeNodeBuilder(builderMode);
			// Must follow the assignment above, because the form's text comes from the builder's
			// cacheSlotA, and GetSavePath later reads that text.
			SetControlText(this, ((TreeNodeBuilder)fileProvider).cacheSlotA);
			isExpanded = false;
		}

		/// <summary>
		/// Joins four parts: GetDefaultValue, item 20140, the form's current text and item 234048's
		/// neighbour item 234036. Because the form text is one part, changing the title changes
		/// where the tree is saved.
		/// </summary>
		private string GetSavePath()
		{
			return (string)ConcatFour(GetDefaultValue(), GetItemById(20140), GetControlText(this), GetItemById(234036));
		}

		internal TreeNode GetSelectedNode()
		{
			return (TreeNode)selectedNode;
		}

		/// <summary>
		/// context is replaced even when node is null, but a null node returns early, so pathLabel
		/// and the highlight keep showing the previous node.
		/// </summary>
		internal void SetSelectedNode(TreeNode node)
		{
			selectedNode = node;
			context = new TreeNodeFileLoader(node, (TreeNodeBuilder)fileProvider);
			if (node == null)
			{
				return;
			}
			// The node's full path has every occurrence of item 20140 replaced by item 234048
			// before it is shown. Item 20140 is also the separator GetSavePath places after the
			// default value.
			SetControlText(pathLabel, ReplaceText(GetNodeFullPath(node), GetItemById(20140), GetItemById(234048)));
			// Tag holds the previously highlighted node. For example, if A is selected and then B,
			// A is reset to rootNodes' fore colour, the Tag is set to B and B turns blue. On the
			// first selection the Tag is null, so nothing is reset.
			if (GetControlTag(pathLabel) != null)
			{
				SetNodeForeColor(GetControlTag(pathLabel) as TreeNode, GetControlForeColor(rootNodes));
			}
			SetControlTag(pathLabel, node);
			SetNodeForeColor(node, GetBlueColor());
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Nothing is saved while the static TreeNodeBuilder.useFirstPath flag is set, or when
			// the tree has no nodes.
			if (TreeNodeBuilder.useFirstPath)
			{
				return;
			}
			if (GetNodeCount(GetTreeNodes(rootNodes)) <= 0)
			{
				return;
			}
			// Any exception from serializing is caught and discarded, so the form still closes
			// when the save fails.
			try
			{
				TreeInfo.TreeViewSeri serializer = new TreeInfo.TreeViewSeri();
				SaveTreeData(serializer, rootNodes, GetSavePath());
			}
			catch
			{
			}
		}

		/// <summary>
		/// All loading is handed to LoadFormData when the form's load event fires.
		/// </summary>
		private void OnFormLoaded(object sender, EventArgs e)
		{
			LoadFormData();
		}
	}
}
