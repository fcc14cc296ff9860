/*
 * Defines a form for applying or clearing material appearance values on the active CAD model. The
 * constructor loads display strings and a snapshot of stored settings, builds the controls,
 * restores their states under a settings key and creates the one palette object the form keeps.
 * The apply handler copies the control states into that palette and passes a new exporter, the run
 * button and two delegates to the progress dialog. The ApplyTo methods read the same palette to
 * either write generated colour vectors or remove material properties, on a whole model, on
 * bodies, on features or on faces. Control states are saved under the same key when the form
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AppHelpers;
using AuthorPanelTools;
using CollectionHost;
using Factories;
using MaterialAppearance;
using PptExport;
using SettingsStore;
using SolidWorks.Interop.sldworks;
using ColorPalettes;
using ActiveDocHost;

namespace MaterialPropertyTool
{
	internal partial class MaterialForm : Form
	{
		private object captionText;
		private bool isLoading;
		private object palette;
		private object settingsKey;
		private int stateValue;
		private ProgressDialog progressDialog;
		private object slideExporter;
		private object text1;
		private object text2;
		private object text3;
		private object text4;
		private object text5;
		private object text6;
		private object text7;
		private object text8;
		private object autoSaveText;
		private object trackingText;
		private object updateAfterSaveText;
		private object authorSource;
		private object linkText;
		private object autoAddAuthorName;
		private object autoAddAuthorValue;
		private object prefixText;
		private object modeText;
		private object checkText;
		private object promptText;
		private bool autoSaveEnabled;
		private bool trackingEnabled;
		private bool updateAfterSave;
		private bool overwriteEnabled;
		private bool linkEnabled;
		private bool validationEnabled;
		private bool hiddenEnabled;
		private bool prefixEnabled;
		private bool modeEnabled;
		private bool checkEnabled;
		private bool promptEnabled;
		private object appName;
		private object appPath;
		private object languageText;
		private object versionText;
		private int layoutValue1;
		private int layoutValue2;
		private int layoutValue3;
		private int layoutValue4;
		private int layoutValue5;
		private int layoutValue6;
		private int layoutValue7;
		private int layoutValue8;
		private int layoutValue9;
		private int layoutValue10;
		private int layoutValue11;
		private object message1;
		private object message2;
		private object message3;
		private object message4;
		private object message5;
		private object message6;
		private object message7;
		private object message8;
		private object message9;
		private object message10;
		private object message11;
		private object message12;
		private object message13;
		private object message14;
		private object message15;
		private object message16;
		private object message17;
		private object message18;
		private object components;
		private Button runButton;
		internal object ExportButton;
		private RadioButton modeRadio1;
		private RadioButton modeRadio2;
		private RadioButton modeRadio3;
		private RadioButton modeRadio4;
		private RadioButton skipRandomColorsRadio;
		private RadioButton optionRadio;
		private CheckBox loadedCheckBox;
		private CheckBox lockCheckBox;
		private CheckBox selectionCheckBox;
		private CheckBox initializedCheckBox;
		private CheckBox extraSettingControl;
		private object otherControl1;
		private object otherControl2;
		private object otherControl3;
		private Button clearButton;
		private Control dependentControl;
		private object otherControl4;
		private object otherControl5;
		private object otherControl6;
		private object otherControl7;

		/// <summary>
		/// All the strings and setting values are read before InitializeComponent builds the
		/// controls, so they are already set when the controls are created. The boolean settings
		/// are kept twice, once as text and once as bool.
		/// </summary>
		internal MaterialForm()
		{
			captionText = GetResource(452470);
			settingsKey = GetResource(468176);
			stateValue = 1;
			text1 = GetResource(31776);
			text2 = GetResource(31790);
			text3 = GetResource(31804);
			text4 = GetResource(31818);
			text5 = GetResource(31832);
			text6 = GetResource(31846);
			text7 = GetResource(31860);
			text8 = GetResource(31874);
			autoSaveText = SettingsStore2.IsAutoSaveEnabled().ToString();
			trackingText = SettingsStore2.IsTrackingEnabled().ToString();
			updateAfterSaveText = SettingsStore2.bAfterUpdate.ToString();
			authorSource = SettingsStore2.GetAuthorSource();
			linkText = SettingsStore2.IsLinkEnabled().ToString();
			autoAddAuthorName = SettingsStore2.bAutoAddAuthorPPTName;
			autoAddAuthorValue = SettingsStore2.bAutoAddAuthorPPTValue;
			prefixText = SettingsStore2.IsPrefixEnabled().ToString();
			modeText = SettingsStore2.IsModeEnabled().ToString();
			checkText = SettingsStore2.IsCheckEnabled().ToString();
			promptText = SettingsStore2.IsPromptEnabled().ToString();
			autoSaveEnabled = SettingsStore2.IsAutoSaveEnabled();
			trackingEnabled = SettingsStore2.IsTrackingEnabled();
			updateAfterSave = SettingsStore2.bAfterUpdate;
			overwriteEnabled = SettingsStore2.IsOverwriteEnabled();
			linkEnabled = SettingsStore2.IsLinkEnabled();
			validationEnabled = SettingsStore2.IsValidationEnabled();
			hiddenEnabled = SettingsStore2.IsHiddenEnabled();
			prefixEnabled = SettingsStore2.IsPrefixEnabled();
			modeEnabled = SettingsStore2.IsModeEnabled();
			checkEnabled = SettingsStore2.IsCheckEnabled();
			promptEnabled = SettingsStore2.IsPromptEnabled();
			appName = AppContextLib.AppContext.ApplicationName;
			appPath = AppContextLib.AppContext.ApplicationPath;
			languageText = AppContextLib.AppContext.LanguageId.ToString();
			versionText = AppContextLib.AppContext.GetVersion().ToString();
			layoutValue1 = 10;
			layoutValue2 = 20;
			layoutValue3 = 11;
			layoutValue4 = 12;
			layoutValue5 = 13;
			layoutValue6 = 20;
			layoutValue7 = 30;
			layoutValue8 = 31;
			layoutValue9 = 50;
			layoutValue10 = 60;
			layoutValue11 = 70;
			message1 = GetResource(468202);
			message2 = GetResource(338124);
			message3 = GetResource(468294);
			message4 = GetResource(264678);
			message5 = GetResource(264626);
			message6 = GetResource(148706);
			message7 = GetResource(264730);
			message8 = GetResource(468346);
			message9 = GetResource(468414);
			message10 = GetResource(468506);
			message11 = GetResource(468558);
			message12 = GetResource(468610);
			message13 = GetResource(468662);
			message14 = GetResource(338452);
			message15 = GetResource(264782);
			message16 = GetResource(100324);
			message17 = GetResource(148382);
			message18 = GetResource(264902);
			InitializeComponent();
			// isLoading is true only while the control states are restored from the settings key
			// and the palette is created.
			isLoading = true;
			SettingsManager.CountMatchingItems(SettingsControls, settingsKey);
			// The palette is created once here and reused by every later apply click, so a field
			// that a click does not set keeps its value from the previous click.
			palette = new MaterialColorPalette();
			isLoading = false;
		}

		/// <summary>
		/// A new array is built on each get. Both the restore call in the constructor and the save
		/// call on closing use this property, so they always see the same eleven controls in the
		/// same order.
		/// </summary>
		private Control[] SettingsControls
		{
			get
			{
				Control[] controls = new Control[11];
				controls[0] = modeRadio1;
				controls[1] = modeRadio2;
				controls[2] = modeRadio3;
				controls[3] = modeRadio4;
				controls[4] = skipRandomColorsRadio;
				controls[5] = optionRadio;
				controls[6] = loadedCheckBox;
				controls[7] = lockCheckBox;
				controls[8] = selectionCheckBox;
				controls[9] = initializedCheckBox;
				controls[10] = extraSettingControl;
				return controls;
			}
		}

		/// <summary>
		/// Saves the current states of SettingsControls under settingsKey, the same key used to
		/// restore them when the form was built.
		/// </summary>
		private void MaterialForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsManager.MatchesControlValue(SettingsControls, settingsKey);
		}

		private void OptionRadio_CheckedChanged(object sender, EventArgs e)
		{
			// dependentControl can only be used while optionRadio is checked.
			dependentControl.Enabled = optionRadio.Checked;
		}

		private void ColorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ProgressArgs colorDialog = new ProgressArgs(3);
			colorDialog.Show();
		}

		/// <summary>
		/// The sender decides the mode: a click on clearButton sets isEnabled, which switches every
		/// ApplyTo method from writing colours to removing material properties. Any other sender
		/// gives write mode.
		/// </summary>
		private void ApplyButton_Click(object sender, EventArgs e)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			settings.isEnabled = sender == clearButton;
			settings.isLocked = lockCheckBox.Checked;
			settings.useSelection = selectionCheckBox.Checked;
			// The four checks run in order and the last checked radio sets retryLimit. If none is
			// checked, retryLimit keeps its value from the last run on the shared palette.
			if (modeRadio1.Checked)
			{
				settings.retryLimit = 1;
			}
			if (modeRadio2.Checked)
			{
				settings.retryLimit = 2;
			}
			if (modeRadio3.Checked)
			{
				settings.retryLimit = 3;
			}
			if (modeRadio4.Checked)
			{
				settings.retryLimit = 4;
			}
			settings.isInitialized = initializedCheckBox.Checked;
			settings.isLoaded = loadedCheckBox.Checked;
			settings.skipRandomColors = skipRandomColorsRadio.Checked;
			// The colour palette is read from a new ProgressArgs(3) instance made here, not from
			// the one shown by ColorLink_LinkClicked.
			ProgressArgs colorDialog = new ProgressArgs(3);
			settings.colorPalette = colorDialog.GetColorPalette();
			slideExporter = new SlideExporter();
			// A fresh SlideExporter is made on each click. ProcessModel is passed as the action
			// and RebuildActiveModel as the callback.
			progressDialog.Run((SlideExporter)slideExporter, runButton, new ProgressDialog.ActionKind(ProcessModel), new ProgressDialog.ActionCallback(RebuildActiveModel));
		}

		/// <summary>
		/// Runs as the progress dialog's callback. It rebuilds the active document only if there is
		/// one.
		/// </summary>
		private void RebuildActiveModel()
		{
			ModelDoc2 model = SolidWorksDocumentHelper.GetActiveDocument(false);
			if (model != null)
			{
				model.EditRebuild3();
			}
		}

		/// <summary>
		/// Always returns 1, since the whole model counts as one item. In clear mode it writes
		/// overrideValues and then removes the property at stepCount. In write mode it sets a newly
		/// built colour vector.
		/// </summary>
		private int ApplyToModel(ModelDoc2 model)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			if (settings.isEnabled)
			{
				model.Extension.SetMaterialPropertyValues(settings.overrideValues, settings.stepCount, "");
				model.Extension.RemoveMaterialProperty(settings.stepCount, "");
			}
			else
			{
				double[] values = settings.BuildColorVector();
				model.Extension.SetMaterialPropertyValues(values, settings.stepCount, "");
			}
			return 1;
		}

		/// <summary>
		/// Goes only through the sub-features of top-level features whose lower-cased type name
		/// equals the looked-up resource string. The count grows by one per sub-feature with a
		/// non-null body list, not per body, so a sub-feature with three bodies adds 1.
		/// </summary>
		private int ApplyToFeatureBodies(ModelDoc2 model)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			int count = 0;
			Feature feature = (Feature)model.FirstFeature();
			while (feature != null)
			{
				string typeName = feature.GetTypeName2();
				if (typeName.ToLower() == (string)GetResource(126188))
				{
					Feature subFeature = (Feature)feature.GetFirstSubFeature();
					while (subFeature != null)
					{
						List<Body2> bodies = BodyHelper.GetFeatureBodies(subFeature);
						if (bodies != null)
						{
							if (settings.isEnabled)
							{
								foreach (Body2 body in bodies)
								{
									body.MaterialPropertyValues2 = settings.overrideValues;
									body.RemoveMaterialProperty(settings.stepCount, "");
								}
								// Both removal calls run on the sub-feature after its bodies have
								// been given overrideValues.
								subFeature.RemoveMaterialProperty();
								subFeature.RemoveMaterialProperty2(settings.stepCount, "");
							}
							else
							{
								// One vector is built per sub-feature and shared by all of its
								// bodies.
								double[] values = settings.BuildColorVector();
								foreach (Body2 body in bodies)
								{
									body.MaterialPropertyValues2 = values;
								}
							}
							count++;
						}
						subFeature = (Feature)subFeature.GetNextSubFeature();
					}
				}
				feature = (Feature)feature.GetNextFeature();
			}
			return count;
		}

		/// <summary>
		/// Handles every body returned by GetBodies2 with a type argument of 0. Null entries are
		/// skipped and not counted, and a null array returns 0. BuildColorVector is called afresh
		/// for each body.
		/// </summary>
		private int ApplyToBodies(ModelDoc2 model)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			int count = 0;
			PartDoc part = (PartDoc)model;
			object[] bodies = (object[])part.GetBodies2(0, true);
			if (bodies == null)
			{
				return count;
			}
			foreach (object item in bodies)
			{
				Body2 body = (Body2)item;
				if (body == null)
				{
					continue;
				}
				if (settings.isEnabled)
				{
					body.MaterialPropertyValues2 = settings.overrideValues;
					body.RemoveMaterialProperty(settings.stepCount, "");
				}
				else
				{
					double[] values = settings.BuildColorVector();
					body.MaterialPropertyValues2 = values;
				}
				count++;
			}
			return count;
		}

		/// <summary>
		/// A feature is handled only if it is not in excludedTypes and its type name is in
		/// GetMaterialKeys.
		/// </summary>
		private int ApplyToFeatures(ModelDoc2 model)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			int count = 0;
			object[] features = (object[])model.FeatureManager.GetFeatures(true);
			foreach (object item in features)
			{
				Feature feature = (Feature)item;
				string typeName = feature.GetTypeName2();
				string separator = (string)GetResource(4176);
				// excludedTypes is one string with the separator around each type name, so
				// matching separator+name+separator finds only whole names. For example, with
				// separator S and list "SaSabS", type "a" matches "SaS", but type "ab" does not
				// match inside "SabS"-only text unless it is listed.
				if (((string)settings.excludedTypes).IndexOf(separator + typeName + separator) != -1)
				{
					continue;
				}
				if (!settings.GetMaterialKeys().Contains(typeName))
				{
					continue;
				}
				if (settings.isEnabled)
				{
					feature.RemoveMaterialProperty();
					feature.RemoveMaterialProperty2(settings.stepCount, "");
				}
				else
				{
					double[] values = settings.BuildColorVector();
					feature.SetMaterialPropertyValues2(values, settings.stepCount, "");
				}
				count++;
			}
			return count;
		}

		/// <summary>
		/// Handles every face of every non-null body and counts each face once. With isLoaded set
		/// in write mode, faces whose rounded areas are equal get the same colour vector.
		/// </summary>
		private int ApplyToFaces(ModelDoc2 model)
		{
			MaterialColorPalette settings = (MaterialColorPalette)palette;
			Hashtable colorsByArea = new Hashtable();
			List<string> doneFaces = new List<string>();
			int count = 0;
			PartDoc part = (PartDoc)model;
			object[] bodies = (object[])part.GetBodies2(0, true);
			if (bodies == null)
			{
				return count;
			}
			foreach (object bodyItem in bodies)
			{
				Body2 body = (Body2)bodyItem;
				if (body == null)
				{
					continue;
				}
				string bodyName = body.Name;
				object[] faces = (object[])body.GetFaces();
				foreach (object faceItem in faces)
				{
					Face2 face = (Face2)faceItem;
					// The key joins the body name and the face id with no separator. For example,
					// "Body1" and id 7 give "Body17".
					string faceKey = bodyName + face.GetFaceId().ToString();
					if (doneFaces.Contains(faceKey))
					{
						continue;
					}
					doneFaces.Add(faceKey);
					if (settings.isEnabled)
					{
						face.RemoveMaterialProperty();
						face.RemoveMaterialProperty2(settings.stepCount, "");
					}
					else
					{
						double[] values = settings.BuildColorVector();
						if (settings.isLoaded)
						{
							double area = face.GetArea();
							// Rounding to 12 decimal places lets nearly equal floating-point areas
							// share one key. For example, 0.0012500000000001 and 0.00125 both
							// round to 0.00125.
							area = Math.Round(area, 12);
							// The first face with a given area stores its newly built vector.
							// Every later face with that area reuses the stored vector instead of
							// the new one.
							if (!colorsByArea.ContainsKey(area))
							{
								colorsByArea.Add(area, values);
							}
							else
							{
								values = (double[])colorsByArea[area];
							}
						}
						face.SetMaterialPropertyValues2(values, settings.stepCount, "");
					}
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Opens the form that ShellHelper returns for index 50.
		/// </summary>
		private void OpenFormItem_Click(object sender, EventArgs e)
		{
			ShellHelper.GetFormByIndex(50);
		}

		/// <summary>
		/// Opens the form that ShellHelper returns for index 67.
		/// </summary>
		private void OpenOtherFormItem_Click(object sender, EventArgs e)
		{
			ShellHelper.GetFormByIndex(67);
		}

		/// <summary>
		/// Disposes components only when disposing is true, then lets the base Form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Looks up a string by integer token from the resource table. It is returned as object, so
		/// callers cast it to string where they compare text.
		/// </summary>
		internal static object GetResource(int token)
		{
			return Resources.ResourceLookup.GetString(token);
		}
	}
}
