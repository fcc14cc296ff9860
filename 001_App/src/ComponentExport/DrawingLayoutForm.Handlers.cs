/*
 * Event handlers and helpers for a Windows Forms dialog that works with SolidWorks documents. On
 * closing, it passes two export setting values, two fixed control arrays and one control to helper
 * calls. Two recursive walkers build one flat list of document paths. One walks an assembly's
 * component tree. The other walks a model's feature list, activating sub-documents as it goes. The
 * menu handler keeps one tagged item checked and writes its tag into the shared settings object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : Form
	{
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Both casts require filterCriteria to hold an ExportSettings; each setting is passed
			// as a string together with its matching control.
			IEdNH1dXbQkujLY9EZAM(this.PNHw0GGFE7G, ((ExportInterop.ExportSettings)this.filterCriteria).hleP5Sa3KD.ToString());
			IEdNH1dXbQkujLY9EZAM(this.Hekw0E2NCOI, ((ExportInterop.ExportSettings)this.filterCriteria).PVaPDZoMVm.ToString());
			UkG8EwdXoBPgqYY22bYD(this.GetFormControls(), xuSkD3dFcuOr0mZgVmoP(359800));
			UkG8EwdXoBPgqYY22bYD(this.GetToolbarControls(), xuSkD3dFcuOr0mZgVmoP(359820));
			W3SE8QdXICAoShhQW34G(this.Fe4webM9XRI, xuSkD3dFcuOr0mZgVmoP(359846));
		}

		/// <summary>
		/// Each call builds a new array, so callers get a fresh list in this fixed order.
		/// </summary>
		private Control[] GetFormControls()
		{
			Control[] array = new Control[]
			{
				this.checkA,
				this.browseButton,
				this.metricValue,
				this.checkB,
				this.countLabel,
				this.documentPath,
				this.descriptionBox,
				this.outputPathBox,
				this.dashboardWidget,
				this.PNHw0GGFE7G,
				this.Hekw0E2NCOI,
				this.menuShortcut,
				this.dialogCaption,
				this.finishBox,
				this.backupRetention,
				this.filterBox,
				this.indexName,
				this.A4fweaNBAix,
				this.zZawe8xvmAT,
				this.KAoweQ2hPA4,
				this.dropTargetName,
				this.dateBox,
				this.dragStartPoint,
				this.endpointUrl,
				this.connectionTimeout,
				this.proxyPort,
				this.Fe4webM9XRI,
				this.checkBox,
				this.ptkwe9tLISA,
				this.footerBox
			};
			return array;
		}

		private Control[] GetToolbarControls()
		{
			Control[] array = new Control[]
			{
				this.compressionMode,
				this.payloadFormat,
				this.helpLink,
				this.configNameBox,
				this.authorBox
			};
			return array;
		}

		/// <summary>
		/// A null component means the root component of the model's active configuration is used,
		/// with the model's path recorded. A path already in names ends the call, so shared
		/// subassemblies are listed once. Each visited node adds a marker entry and its path, then
		/// its leaf children's paths, and only then recurses into children that have children.
		/// Example: root R with leaf A and subassembly S holding B gives marker, R, A, marker, S,
		/// B.
		/// </summary>
		private void CollectComponentNames(Component2 component, ModelDoc2 model, ref List<string> names)
		{
			string text = "";
			if (component == null)
			{
				if (model != null)
				{
					text = model.GetPathName();
					Configuration configuration = (Configuration)model.GetActiveConfiguration();
					component = (Component2)configuration.GetRootComponent3(true);
				}
			}
			else
			{
				text = component.GetPathName();
			}
			// If both arguments are null, text stays empty and is still recorded once.
			if (names.Contains(text))
			{
				return;
			}
			names.Add((string)xuSkD3dFcuOr0mZgVmoP(359876));
			names.Add(text);
			if (component == null)
			{
				return;
			}
			object[] children = (object[])component.GetChildren();
			if (children == null || children.Length == 0)
			{
				return;
			}
			List<Component2> parents = new List<Component2>();
			foreach (object obj in children)
			{
				Component2 child = (Component2)obj;
				object[] grandChildren = (object[])child.GetChildren();
				if (grandChildren != null && grandChildren.Length != 0)
				{
					parents.Add(child);
				}
				else
				{
					string childPath = child.GetPathName();
					if (!names.Contains(childPath))
					{
						names.Add(childPath);
					}
				}
			}
			foreach (Component2 parent in parents)
			{
				this.CollectComponentNames(parent, null, ref names);
			}
		}

		/// <summary>
		/// Works like CollectComponentNames but only acts on features whose type name matches one
		/// of two fixed strings. num starts just after this model's path, and each leaf is inserted
		/// there, so leaves stay ahead of groups appended by nested calls. Example: model M with
		/// leaf X, sub S holding Y, then leaf Z gives marker, M, X, Z, marker, S, Y.
		/// </summary>
		private void CollectFeatureNames(ModelDoc2 model, ref List<string> names)
		{
			if (model == null)
			{
				return;
			}
			string text = model.GetPathName();
			if (names.Contains(text))
			{
				return;
			}
			names.Add((string)xuSkD3dFcuOr0mZgVmoP(359876));
			names.Add(text);
			int num = names.Count;
			try
			{
				Feature feature = (Feature)model.FirstFeature();
				while (feature != null)
				{
					if (feature.GetTypeName2() == (string)xuSkD3dFcuOr0mZgVmoP(244412) || feature.GetTypeName2() == (string)xuSkD3dFcuOr0mZgVmoP(244434))
					{
						VmkGPodXD7LKjIjyJvyB(feature);
						string text2 = "";
						feature.GetNameForSelection(out text2);
						Component2 component = (Component2)feature.GetSpecificFeature2();
						if (component != null && !names.Contains(component.GetPathName()))
						{
							object[] array = (object[])component.GetChildren();
							if (array != null && array.Length > 0)
							{
								ModelDoc2 subModel = (ModelDoc2)bVeDmhdXa5pJmtSbbuUu(component.GetPathName());
								int errors = 0;
								// The sub-document is activated before recursing, and the call
								// after the recursion receives the same document value.
								AppHost.DocumentService.TEDwLkeiTnR.ActivateDoc2((string)O1dn3PdXTC4ppRVOQFiU(subModel), true, ref errors);
								this.CollectFeatureNames(subModel, ref names);
								P5CnLjdXvEdo7tCCFsOY(AppHost.DocumentService.TEDwLkeiTnR, O1dn3PdXTC4ppRVOQFiU(subModel));
							}
							else
							{
								names.Insert(num, component.GetPathName());
								num++;
							}
						}
					}
					feature = (Feature)feature.GetNextFeature();
				}
			}
			catch (Exception ex)
			{
				// An exception stops this model's walk, and the entries already added stay in
				// names.
				S3LCBedXhisw7BO9pUcB(UUp0LgdXAHW25ZEe2NCZ(xuSkD3dFcuOr0mZgVmoP(277686), tOPI5IdFFyJgcOEcOtqm(ex)));
			}
		}

		private void OnCloseClicked(object sender, EventArgs e)
		{
			this.VjIwMpRVal0(this.closeButton, null);
		}

		private void OnMenuItemClick(object sender, EventArgs e)
		{
			fEjKYsdXMCnBvZQ3e0Mu(sender as ToolStripMenuItem);
		}

		private void OnFormDragEnter(object sender, DragEventArgs e)
		{
			// Only file drops change Effect; other data leaves it at its default.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
				XYyNj9dXsH84QfXRMVbJ(this, dc94HcdXguHFtg5QVyNF());
			}
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// A SelectionStart of -1 skips the lookup.
			if (this.menuItemList.SelectionStart != -1)
			{
				string text = BbIjjadXjf0nLNjOyhoN(this.menuItemList.Text, this.menuItemList.SelectionStart).ToString();
				bVeDmhdXa5pJmtSbbuUu(text);
			}
		}

		private void OnProductLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.xaDwMoiSLvl(this.compressionMode, null);
		}

		private void OnSupportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.xaDwMoiSLvl(this.payloadFormat, null);
		}

		private void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.xaDwMoiSLvl(this.helpLink, null);
		}

		/// <summary>
		/// Every drop-down item with a tag for which hSQbPLdXYvCP6jTuIMwd returns nonzero is
		/// unchecked and recoloured; items without a tag are left alone.
		/// </summary>
		private void OnMenuOpening(object sender, EventArgs e)
		{
			foreach (object obj in this.attachmentSize.DropDownItems)
			{
				ToolStripItem toolStripItem = (ToolStripItem)obj;
				if (toolStripItem.Tag == null || hSQbPLdXYvCP6jTuIMwd(toolStripItem.Tag.ToString()) == 0)
				{
					continue;
				}
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)toolStripItem;
				toolStripMenuItem.Checked = false;
				toolStripMenuItem.BackColor = GetBlackColor();
			}
			// sender must be a ToolStripMenuItem. Its tag becomes the settings value that
			// OnFormClosing later writes out.
			ToolStripMenuItem toolStripMenuItem2 = sender as ToolStripMenuItem;
			toolStripMenuItem2.Checked = true;
			toolStripMenuItem2.BackColor = HohMpDdXJd0AGiOekglW();
			((ExportInterop.ExportSettings)this.filterCriteria).hleP5Sa3KD = ConvertToInt(toolStripMenuItem2.Tag);
			fEjKYsdXMCnBvZQ3e0Mu(this.attachmentSize);
		}
	}
}
