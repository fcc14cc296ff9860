using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingTables;
using SketchGeometry;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.IO;

namespace SheetFoil
{
	partial class SheetFoilAdder_all_files : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		internal SheetFoilAdder_all_files()
		{
			str_active_part_path = "";
			InitializeComponent();
			// Without a valid license the form still opens, but the only action button is
			// disabled.
			if (!Licensing.LicenseValidator.IsValid())
			{
				btn_select_all_foil_files.Enabled = false;
				MessageBox.Show(Localization.StringTable.GetString(2550), Hosting.HostExtensions.GetMessageCaption());
			}
		}
		void SheetFoilAdder_all_files_Load(object sender, EventArgs e)
		{
			Hosting.HostExtensions.SetFormEnabled(this.FindForm(), true);
		}
		void SheetFoilAdder_all_files_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		void btn_select_all_foil_files_Click(object sender, EventArgs e)
		{
			List<string> listOfFilenames, list_of_filenames_top;
			if (Hosting.HostExtensions.GetApplication() == null)
			{
				return;
			}
			if (Hosting.HostExtensions.GetApplication().ActiveDoc == null)
			{
				MessageBox.Show(Localization.StringTable.GetString(131930), Hosting.HostExtensions.GetMessageCaption());
				return;
			}
			if (!Session.SessionGuard.HasActiveModel())
			{
				return;
			}
			if (!Hosting.HostExtensions.CheckSession(true))
			{
				return;
			}
			ModelDoc2 v_doc = (ModelDoc2)Hosting.HostExtensions.GetApplication().ActiveDoc;
			if (v_doc.GetType() != (int)swDocumentTypes_e.swDocPART)
			{
				MessageBox.Show(Localization.StringTable.GetString(131988), Hosting.HostExtensions.GetMessageCaption());
				return;
			}
			str_active_part_path = v_doc.GetPathName();
			MessageBox.Show(Localization.StringTable.GetString(132044));
			FolderBrowserDialog v_o = new FolderBrowserDialog();
			v_o.Description = Localization.StringTable.GetString(132128);
			v_o.ShowNewFolderButton = false;
			try
			{
				// A missing or invalid stored path leaves the dialog on its default folder.
				v_o.SelectedPath = swtoolbar.Properties.Settings.Default.KY_LastSelPath;
			}
			catch
			{
			}
			int int_subfolder_counter = 0;
			if (v_o.ShowDialog() == DialogResult.OK)
			{
				DirectoryInfo dir_selected_top = new DirectoryInfo(v_o.SelectedPath);
				DirectoryInfo[] subdirs = dir_selected_top.GetDirectories();
				for (int int_subdir = 0; int_subdir < subdirs.Length; int_subdir++)
				{
					DirectoryInfo subfolder = subdirs[int_subdir];
					int_subfolder_counter++;
					listOfFilenames = new List<string>();
					FileInfo[] listOfFiles = subfolder.GetFiles(Localization.StringTable.GetString(132214));
					for (int int_num_uploaded_foils = 0; int_num_uploaded_foils < listOfFiles.Length; int_num_uploaded_foils++)
					{
						FileInfo file = listOfFiles[int_num_uploaded_foils];
						listOfFilenames.Add(file.FullName);
					}
					// At least three files are needed before a surface is built; folders with two
					// or fewer files are skipped without notice.
					if (listOfFilenames.Count > 2)
					{
						runPart(listOfFilenames);
					}
				}
				// The selected folder's own files are used only when it has no subfolders at all;
				// if it has subfolders, files beside them are ignored.
				if (int_subfolder_counter == 0)
				{
					list_of_filenames_top = new List<string>();
					FileInfo[] listOfStepfiles = dir_selected_top.GetFiles(Localization.StringTable.GetString(132214));
					for (int int_file = 0; int_file < listOfStepfiles.Length; int_file++)
					{
						FileInfo fileInfo = listOfStepfiles[int_file];
						list_of_filenames_top.Add(fileInfo.FullName);
					}
					if (list_of_filenames_top.Count > 2)
					{
						runPart(list_of_filenames_top);
					}
				}
				AppSettings.SettingsStore.KY_LastSelPath = v_o.SelectedPath;
			}
			MessageBox.Show(Localization.StringTable.GetString(132228));
		}
		void runPart(List<string> list_of_filenames)
		{
			// Once the user declines to go on after a failed save, every later folder in the same
			// run is skipped; the flag is never reset while the form lives.
			if (bool_error_making_file_in_folder)
			{
				return;
			}
			CurveFileHelper objFiles = new CurveFileHelper();
			// Sorting must come first: the curve order, and so the surface shape, follows this
			// list.
			list_of_filenames = objFiles.SortFileNames(list_of_filenames);
			string[] arr_filenames = list_of_filenames.ToArray();
			int int_errors = 0, int_warnings = 0;
			ModelDoc2 v_doc = Hosting.HostExtensions.GetApplication().OpenDoc6(str_active_part_path, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
				"", ref int_errors, ref int_warnings);
			if (v_doc == null)
			{
				return;
			}
			v_doc.ClearSelection2(true);
			int count_files_in_the_list = 0;
			foreach (string str_filename in arr_filenames)
			{
				double[] arr_points = ReadData_to_array(str_filename);
				v_doc.InsertCurveFileBegin();
				// Points are read as flat x,y,z triples; coordinates are divided by 1000, e.g.
				// 25.0 in the file becomes 0.025 in the model, so file values are treated as
				// millimetres against metre model units.
				for (int int_i = 0; int_i < arr_points.Length; int_i += 3)
				{
					v_doc.InsertCurveFilePoint(arr_points[int_i] / 1000.0, arr_points[int_i + 1] / 1000.0, arr_points[int_i + 2] / 1000.0);
				}
				v_doc.InsertCurveFileEnd();
				v_doc.BlankRefGeom();
				count_files_in_the_list++;
			}
			v_doc.EditRebuild3();
			v_doc.ClearSelection2(true);
			int int_ops;
			Feature v_feature;
			int_ops = 0;
			// Only as many features as there are files are scanned from the end of the tree, on
			// the assumption that the curves just inserted are the newest features.
			while(int_ops < count_files_in_the_list)
			{
				v_feature = (Feature)v_doc.FeatureByPositionReverse(int_ops);
				if(v_feature == null)
				{
					break;
				}
				string str_feature_type = v_feature.GetTypeName2();
				if(str_feature_type == Localization.StringTable.GetString(132242))
				{
					v_feature.Select2(true, 1);
				}
				int_ops++;
			}
			for(int_ops = 0; int_ops < count_files_in_the_list; int_ops++)
			{
				// Each curve is registered in the boundary surface's first direction, in sorted
				// file order, so SortFileNames decides how the section curves connect.
				v_doc.FeatureManager.SetNetBlendCurveData((short)0, (short)int_ops, (short)0, 0.0, 1.0, true);
			}
			v_doc.FeatureManager.SetNetBlendDirectionData((short)0, (short)32, (short)0, false, false);
			v_doc.FeatureManager.SetNetBlendDirectionData((short)1, (short)32, (short)0, false, false);
			Feature v_feature_srf = v_doc.FeatureManager.InsertNetBlend(2, 10, 0, false, 0.0001, false, true,
				true, true, false, -1, -1, false, -1, false, false, -1, false, -1, false);
			v_doc.FeatureManager.HideBodies();
			if(!RecordReader.ValidateModel(v_doc, false))
			{
				MessageBox.Show(Localization.StringTable.GetString(132268));
			}
			RecordReader objMass = new RecordReader();
			double vol_section_before_cut = objMass.GetMassProperty(v_doc, 12);
			bool scale_step_flag = true;
			while (true)
			{
				// When InsertNetBlend returns null, the newest feature is taken as the surface to
				// cut with.
				if(null == v_feature_srf)
				{
					v_feature_srf = (Feature)v_doc.FeatureByPositionReverse(0);
				}
				v_doc.ClearSelection2(true);
				v_doc.Extension.SelectByID2(v_feature_srf.Name, Localization.StringTable.GetString(55284), 0, 0, 0,
					false, 0, null, 0);
				v_doc.InsertCutSurface(scale_step_flag, 0);
				v_doc.EditRebuild3();
				double vol_section_after_cut = objMass.GetMassProperty(v_doc, 12);
				// The first cut keeps its result only if the volume drops to 20% of the uncut
				// volume or less; otherwise that cut is deleted and the loop cuts once more with
				// the flag flipped. Example: 100 before and 35 after means a retry, and the second
				// pass always ends the loop.
				if(!(vol_section_after_cut > vol_section_before_cut * 0.2) || !scale_step_flag)
				{
					break;
				}
				Feature v_feature2 = (Feature)v_doc.FeatureByPositionReverse(0);
				v_doc.Extension.SelectByID2(v_feature2.Name, Localization.StringTable.GetString(55284), 0, 0, 0, false,
					0, null, 0);
				v_doc.EditDelete();
				scale_step_flag = false;
				v_doc.EditRebuild3();
			}
			// The result is saved in the folder of the first sorted file, under a name from the
			// string table. An existing file there is only reported, not protected, before SaveAs
			// overwrites it.
			string newTitlePath = list_of_filenames[0].Remove(list_of_filenames[0].LastIndexOf('\\'));
			newTitlePath += Localization.StringTable.GetString(2938);
			if(System.IO.File.Exists(newTitlePath))
			{
				MessageBox.Show(Localization.StringTable.GetString(132316) + System.Environment.NewLine +
								System.Environment.NewLine + newTitlePath);
			}
			v_doc.SaveAs(newTitlePath);
			Hosting.HostExtensions.GetApplication().CloseDoc(v_doc.GetTitle());
			// The one-second pause comes before the existence check, so the file has time to
			// appear on disk after the document closes.
			System.Threading.Thread.Sleep(1000);
			if(!System.IO.File.Exists(newTitlePath))
			{
				if(MessageBox.Show(Localization.StringTable.GetString(132352) + newTitlePath + System.Environment.NewLine +
								   System.Environment.NewLine + Localization.StringTable.GetString(132384), Localization.StringTable.GetString(132398),
					   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					bool_error_making_file_in_folder = true;
					return;
				}
			}
			// All open documents are closed without saving so the original part is opened fresh,
			// without the cuts made above.
			if(Hosting.HostExtensions.FrontPlane.ActiveDoc != null)
			{
				Hosting.HostExtensions.FrontPlane.CloseAllDocuments(true);
			}
			ModelDoc2 v_doc_tmp = Hosting.HostExtensions.GetApplication().OpenDoc6(str_active_part_path, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent,
				"", ref int_errors, ref int_warnings);
			Feature v_feature3 = (Feature)v_doc_tmp.FeatureByPositionReverse(0);
			v_doc_tmp.ClearSelection2(true);
			v_doc_tmp.Extension.SelectByID2(v_feature3.Name, Localization.StringTable.GetString(55284), 0, 0, 0, false,
				0, null, 0);
			// The original part is cut with the flag opposite to the last one used, so it keeps
			// the side the saved copy removed.
			v_doc_tmp.InsertCutSurface(!scale_step_flag, 0);
		}
		double[] ReadData_to_array(string str_file_path)
		{
			CurveFileHelper objReader = new CurveFileHelper();
			List<string> strBounds = objReader.ReadLines(str_file_path, System.Text.Encoding.ASCII, false);
			List<double> list_points = new List<double>();
			for (int int_i = 0; int_i < strBounds.Count; int_i++)
			{
				string strPointCoords = strBounds[int_i].TrimStart().TrimEnd();
				if (strPointCoords.Length == 0)
				{
					continue;
				}
				// Separator variants are normalised to commas before splitting, so lines with
				// fewer than three fields are dropped rather than failing.
				strPointCoords = strPointCoords.Replace(Localization.StringTable.GetString(132410), Localization.StringTable.GetString(13174))
					.Replace(Localization.StringTable.GetString(132410), Localization.StringTable.GetString(13174))
					.Replace(Localization.StringTable.GetString(132410), Localization.StringTable.GetString(13174))
					.Replace(Localization.StringTable.GetString(132418), Localization.StringTable.GetString(22352))
					.Replace(Localization.StringTable.GetString(132410), Localization.StringTable.GetString(22352))
					.Replace(Localization.StringTable.GetString(13174), Localization.StringTable.GetString(22352));
				string[] arrPt = strPointCoords.Split(new char[] { ',' });
				if (arrPt.Length < 3)
				{
					continue;
				}
				list_points.Add(Convert.ToDouble(arrPt[0], System.Globalization.CultureInfo.InvariantCulture));
				list_points.Add(Convert.ToDouble(arrPt[1], System.Globalization.CultureInfo.InvariantCulture));
				list_points.Add(Convert.ToDouble(arrPt[2], System.Globalization.CultureInfo.InvariantCulture));
			}
			return list_points.ToArray();
		}
		double GetCrossSectionArea(ModelDoc2 v_model)
		{
			double cs_area = 0;
			try
			{
				PartDoc v_partdoc = (PartDoc)v_model;
				Object[] all_bodies = (Object[])v_partdoc.GetBodies2((int)swBodyType_e.swSolidBody, true);
				foreach(Object b in all_bodies)
				{
					Body2 body = (Body2)b;
					if(body == null)
					{
						continue;
					}
					// Of all faces on the solid bodies, the largest single face area is returned,
					// not a sum; on any error the area found so far is logged and returned.
					body.GetFaceCount();
					Face2 face = (Face2)body.GetFirstFace();
					while(face != null)
					{
						cs_area = Math.Max(cs_area, face.GetArea());
						face = face.GetNextFace() as Face2;
					}
				}
			}
			catch(Exception ex)
			{
				CurveFileHelper.LogError(ex.Message);
			}
			return cs_area;
		}
	}
}
