using Dialogs;
using PathSettings;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.IO;
using System.Windows.Forms;

namespace TaltaZo
{
	public class PartEventHandler : DocumentEventHandler
	{
		private PartDoc partDoc;

		private ModelDoc2 drawingDoc;

		public int doc_ChangeCustomPropertyNotify(string propName, string Configuration, string oldValue, string NewValue, int valueType)
		{
			return 0;
		}

		/// <summary>
		/// Runs before the Save As; a backslash path that already exists on disk marks an existing
		/// part whose drawing may need to follow it.
		/// </summary>
		public int doc_FileSaveAsNotify2(string FileName)
		{
			try
			{
				bool isNewFile = true;
				if (FileName.IndexOf('\\') != -1 && File.Exists(FileName))
				{
					isNewFile = false;
				}

				// The new name is always cleared here and filled in by doc_FileSaveAsNotify, so a
				// stale name from an earlier save is never reused.
				AddinState.CustomPropertyHelper.CachedStringC = "";
				if (isNewFile)
				{
					AddinState.CustomPropertyHelper.CachedStringB = "";
					AddinState.CustomPropertyHelper.CachedStringA = "";
				}
				else
				{
					AddinState.CustomPropertyHelper.CachedStringB = FileName;
					string oldFileName = FileName;
					if (oldFileName.IndexOf('\\') != -1)
					{
						// Keeps only the file name: "C:\Parts\a1.ext" becomes "a1.ext".
						oldFileName = oldFileName.Substring(oldFileName.LastIndexOf('\\') + 1);
					}
					AddinState.CustomPropertyHelper.CachedStringA = oldFileName;
				}
			}
			catch
			{
			}
			return 0;
		}

		public int doc_FileSaveAsNotify(string FileName)
		{
			string newFileName = FileName;
			if (newFileName.IndexOf('\\') != -1)
			{
				newFileName = newFileName.Substring(newFileName.LastIndexOf('\\') + 1);
			}
			AddinState.CustomPropertyHelper.CachedStringC = newFileName;

			try
			{
				// An empty CachedStringA means doc_FileSaveAsNotify2 saw a new file, so only the
				// author property is written, and only in compact mode.
				if (((string)AddinState.CustomPropertyHelper.CachedStringA).Length == 0)
				{
					if (SettingsStore.IsCompactModeEnabled())
					{
						ModelDoc2 newDoc = (ModelDoc2)iSwApp.ActiveDoc;
						AddinState.CustomPropertyHelper.WriteAuthorProperty(newDoc);
					}
					return 0;
				}

				string oldPath = (string)AddinState.CustomPropertyHelper.CachedStringB;
				// Swaps the part's extension for the drawing's, e.g. "C:\Parts\a1.ext" gives
				// "C:\Parts\a1" plus that extension; a path with no dot makes Remove throw and the
				// catch returns 0.
				string drawingPath = oldPath.Remove(oldPath.LastIndexOf('.')) + (string)BoxValue(52);
				if (!File.Exists(drawingPath))
				{
					AddinState.CustomPropertyHelper.CachedFlag = false;
					return 0;
				}

				if (!((string)AddinState.CustomPropertyHelper.CachedStringC).ToLower().EndsWith((string)BoxValue(70)))
				{
					return 0;
				}

				ModelDoc2 modelDoc2 = (ModelDoc2)iSwApp.ActiveDoc;

				// Values 1 and 2 show the dialog again on the next save; 3 and 4 keep the last
				// choice without asking.
				if (AddinState.CustomPropertyHelper.CachedIndex <= 2)
				{
					OptionsForm optionsForm = new OptionsForm();
					DialogResult result = optionsForm.ShowDialog();
					if (result == DialogResult.OK)
					{
						AddinState.CustomPropertyHelper.CachedIndex = 1;
						AddinState.CustomPropertyHelper.CachedFlag = true;
					}
					else if (result == DialogResult.Cancel)
					{
						AddinState.CustomPropertyHelper.CachedIndex = 2;
						AddinState.CustomPropertyHelper.CachedFlag = false;
						return 0;
					}
					else if (result == DialogResult.Yes)
					{
						AddinState.CustomPropertyHelper.CachedIndex = 3;
						AddinState.CustomPropertyHelper.CachedFlag = true;
					}
					else if (result == DialogResult.No)
					{
						AddinState.CustomPropertyHelper.CachedIndex = 4;
						AddinState.CustomPropertyHelper.CachedFlag = false;
						return 0;
					}
				}
				else if (AddinState.CustomPropertyHelper.CachedIndex == 3)
				{
					AddinState.CustomPropertyHelper.CachedFlag = true;
				}
				else if (AddinState.CustomPropertyHelper.CachedIndex == 4)
				{
					AddinState.CustomPropertyHelper.CachedFlag = false;
					return 0;
				}

				drawingDoc = null;
				if (OptionsForm.OptionEnabled)
				{
					return 0;
				}

				int errors = 0;
				int warnings = 0;
				drawingDoc = iSwApp.OpenDoc6(drawingPath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref errors, ref warnings);
				// Activates the part again after the silent open, so the part is the active
				// document when its save continues.
				iSwApp.ActivateDoc2(modelDoc2.GetTitle(), false, ref errors);
			}
			catch
			{
			}
			return 0;
		}

		public int doc_FileSavePostNotify(int saveType, string FileName)
		{
			if (!AddinState.CustomPropertyHelper.CachedFlag)
			{
				return 0;
			}

			if (!FileName.ToLower().EndsWith((string)BoxValue(70)))
			{
				return 0;
			}

			try
			{
				if (saveType == (int)swFileSaveTypes_e.swFileSaveAs || saveType == (int)swFileSaveTypes_e.swFileSaveAsCopy || saveType == (int)swFileSaveTypes_e.swFileSaveAsCopyAndOpen)
				{
					if (AddinState.CustomPropertyHelper.ArePathsEquivalent(FileName, AddinState.CustomPropertyHelper.CachedStringC))
					{
						string oldPath = (string)AddinState.CustomPropertyHelper.CachedStringB;
						bool useAlternateExtension = oldPath.EndsWith((string)BoxValue(6590));
						string drawingExtension = (string)BoxValue(52);
						if (useAlternateExtension)
						{
							drawingExtension = (string)BoxValue(6608);
						}

						string oldDrawingPath = oldPath.Remove(oldPath.LastIndexOf('.')) + drawingExtension;
						string newDrawingPath = FileName.Remove(FileName.LastIndexOf('.')) + drawingExtension;

						if (!File.Exists(oldDrawingPath))
						{
							return 0;
						}

						// An existing drawing at the new name is never overwritten; the user is
						// told and nothing is changed.
						if (File.Exists(newDrawingPath))
						{
							MessageBox.Show((string)BoxValue(6626) + Environment.NewLine + newDrawingPath, (string)BoxValue(6660));
							return 0;
						}

						bool copyFile = OptionsForm.OptionEnabled;
						if (!copyFile)
						{
							int errors = 0;
							int warnings = 0;
							// The drawing kept from doc_FileSaveAsNotify is reused only if it is
							// the old part's drawing; otherwise it is reopened.
							if (drawingDoc != null && drawingDoc.GetPathName().ToLower() != oldDrawingPath.ToLower())
							{
								drawingDoc = null;
							}
							if (drawingDoc == null)
							{
								drawingDoc = iSwApp.OpenDoc6(oldDrawingPath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref errors, ref warnings);
							}

							if (drawingDoc != null)
							{
								ModelDocExtension extension = drawingDoc.Extension;
								extension.SaveAs(newDrawingPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
								// The drawing is closed before its references are rewritten from
								// the old part path to the new name.
								SwAddin.iswapp2.CloseDoc(drawingDoc.GetPathName());
								iSwApp.ReplaceReferencedDocument(newDrawingPath, (string)AddinState.CustomPropertyHelper.CachedStringB, (string)AddinState.CustomPropertyHelper.CachedStringC);
								drawingDoc = null;
							}
							else
							{
								// If the drawing cannot be opened, the file is copied as it stands
								// instead.
								copyFile = true;
							}
						}

						if (copyFile)
						{
							File.Copy(oldDrawingPath, newDrawingPath, true);
							if (File.Exists(newDrawingPath))
							{
								iSwApp.ReplaceReferencedDocument(newDrawingPath, (string)AddinState.CustomPropertyHelper.CachedStringB, (string)AddinState.CustomPropertyHelper.CachedStringC);
							}
							else
							{
								WindowLogger.RecordEntry(BoxValue(6672));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (SettingsStore.IsLogChannelEightEnabled())
				{
					LogWriter.LogIfEnabled((string)BoxValue(6690) + ex.Message);
				}
			}
			return 0;
		}

		public int OnDestroy()
		{
			DetachEventHandlers();
			return 0;
		}

		public int OnNewSelection()
		{
			return 0;
		}

		internal static object BoxValue(int id)
		{
			return ResourceHost.StringTable.GetString(id);
		}
	}
}
