/*
 * Reads the active SolidWorks assembly and exports its component features through the object held
 * in Exporter, which must be a BomExporter2 because FindComponentForFeature casts it.
 * ProcessDocument runs first and fills ActiveModel, AssemblyDocument, RootComponent, BasePath,
 * CustomProperty and ComponentNames. For each feature, FindComponentForFeature keeps only three
 * feature type names from the string table. It builds a key from the component's path and
 * referenced configuration and skips keys already recorded, then attempts the export. FeatureCount
 * and ComponentIndex count the features it handles, and StripPrefix turns paths into paths
 * relative to BasePath.
 */
using BomExport2;
using ComponentTools;
using DiagnosticsLogging;
using FileTools;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using System.Collections.Generic;

namespace AssemblyAutomation
{
	internal class AssemblyInspector
	{
		/// <summary>
		/// The eleven resource strings are loaded from the shared string table by the constructor.
		/// </summary>
		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		private object resourceText5;

		private object resourceText6;

		private object resourceText7;

		private object resourceText8;

		private object resourceText9;

		private object resourceText10;

		private object resourceText11;

		internal object Prefix;

		internal bool UseReferencedConfig;

		internal bool IsAssemblyOpen;

		internal bool IsSelected;

		internal object Exporter;

		internal object ActiveModel;

		internal object AssemblyDocument;

		internal object RootComponent;

		internal object CustomProperty;

		internal object BasePath;

		internal List<string> ComponentNames;

		internal List<string> FeatureNames;

		internal int ConfigCount;

		internal int ItemCount;

		internal int FeatureCount;

		internal bool HasComponents;

		internal int ComponentIndex;

		/// <summary>
		/// Keys from BuildReferenceKey whose export failed; FindComponentForFeature returns null
		/// for any key found here, so a failed component is not attempted again.
		/// </summary>
		private List<string> processedKeys;

		private List<string> pendingKeys;

		public AssemblyInspector()
		{
			this.resourceText1 = global::StringResources.StringTable.GetString(30268);
			this.resourceText2 = global::StringResources.StringTable.GetString(30384);
			this.resourceText3 = global::StringResources.StringTable.GetString(30452);
			this.resourceText4 = global::StringResources.StringTable.GetString(30544);
			this.resourceText5 = global::StringResources.StringTable.GetString(30596);
			this.resourceText6 = global::StringResources.StringTable.GetString(30664);
			this.resourceText7 = global::StringResources.StringTable.GetString(30732);
			this.resourceText8 = global::StringResources.StringTable.GetString(31016);
			this.resourceText9 = global::StringResources.StringTable.GetString(31084);
			this.resourceText10 = global::StringResources.StringTable.GetString(31152);
			this.resourceText11 = global::StringResources.StringTable.GetString(31244);
			this.Prefix = "";
			this.UseReferencedConfig = true;
			this.BasePath = "";
			this.ComponentNames = new List<string>();
			this.FeatureNames = new List<string>();
			this.processedKeys = new List<string>();
			this.pendingKeys = new List<string>();
		}

		/// <summary>
		/// Returns early and leaves every field as it was when there is no active document or no
		/// assembly can be opened.
		/// </summary>
		internal void ProcessDocument(bool useActiveConfiguration)
		{
			if (SolidWorksLauncher.GetActiveDocument() == null)
			{
				return;
			}
			this.ActiveModel = global::ActiveDocumentAccess.SolidWorksDocumentHelper.OpenAssemblyDocument(true);
			if (this.ActiveModel == null)
			{
				return;
			}
			this.AssemblyDocument = (AssemblyDoc)this.ActiveModel;
			Bootstrapper bootstrapper = new Bootstrapper();
			bootstrapper.ApplyAssemblyDoc((AssemblyDoc)this.AssemblyDocument);
			Configuration configuration = (Configuration)((IModelDoc2)this.ActiveModel).GetActiveConfiguration();
			this.RootComponent = configuration.GetRootComponent3(true);
			// The path is lowercased before the prefix is taken, so BasePath is lowercase and
			// StripPrefix matches only lowercase paths.
			this.BasePath = FileHelper.GetDirectoryPrefix(((IModelDoc2)this.ActiveModel).GetPathName().ToLower());
			// With false, the document-level property manager (empty configuration name) is used;
			// with true, the active configuration's manager is used.
			if (!useActiveConfiguration)
			{
				this.CustomProperty = ((IModelDoc2)this.ActiveModel).Extension.get_CustomPropertyManager("");
			}
			else
			{
				this.CustomProperty = ((IModelDoc2)this.ActiveModel).Extension.get_CustomPropertyManager(configuration.Name);
			}
			this.ComponentNames = global::DocumentAutomation.SolidWorksDocumentUtils.GetFilteredComponentPaths(this.AssemblyDocument, 0);
		}

		/// <summary>
		/// Sets HasComponents to true only when ComponentHasState returns false for ComponentIndex;
		/// nothing here sets it back to false.
		/// </summary>
		internal void CheckComponentCount()
		{
			bool hasState = global::ComHelpers.ComHelper.ComponentHasState("", this.ComponentIndex);
			if (!hasState)
			{
				this.HasComponents = true;
			}
		}

		/// <summary>
		/// Returns null without touching exportResult for other feature types, for features with no
		/// component, or for recorded keys; otherwise it sets exportResult from the export attempt
		/// and returns the component.
		/// </summary>
		internal Component2 FindComponentForFeature(Feature feature, ref bool exportResult)
		{
			string typeName = feature.GetTypeName2();
			if (typeName != global::StringResources.StringTable.GetString(9512)
				&& typeName != global::StringResources.StringTable.GetString(9534)
				&& typeName != global::StringResources.StringTable.GetString(9566))
			{
				return null;
			}
			string selectionName;
			feature.GetNameForSelection(out selectionName);
			Component2 component = (Component2)feature.GetSpecificFeature2();
			if (component == null)
			{
				return null;
			}
			string key = this.BuildReferenceKey(component);
			if (this.processedKeys.Contains(key))
			{
				return null;
			}
			string message = "";
			exportResult = ((BomExporter2)this.Exporter).TryExportComponent(component, ref message);
			if (exportResult)
			{
				DiagnosticLogger.ClearReport(message);
				this.FeatureCount++;
			}
			else
			{
				this.processedKeys.Add(key);
			}
			// Advances after every attempted export, whether it succeeded or failed.
			this.ComponentIndex++;
			return component;
		}

		/// <summary>
		/// Lowercased path, a separator from the string table, then the lowercased configuration,
		/// e.g. "C:\A\P.sldprt" with "Default" gives "c:\a\p.sldprt", the separator, then
		/// "default"; with UseReferencedConfig false every configuration of one file shares a key.
		/// </summary>
		internal string BuildReferenceKey(Component2 component)
		{
			string referencedConfig = "";
			if (this.UseReferencedConfig)
			{
				referencedConfig = component.ReferencedConfiguration;
			}
			return component.GetPathName().ToLower() + global::StringResources.StringTable.GetString(30242) + referencedConfig.ToLower();
		}

		internal string GetReferencedConfigurationPath(Component2 component)
		{
			string referencedConfig = "";
			if (this.UseReferencedConfig)
			{
				referencedConfig = component.ReferencedConfiguration;
			}
			return referencedConfig;
		}

		/// <summary>
		/// If BasePath is "c:\proj\", the path "c:\proj\sub\a.sldprt" becomes "sub\a.sldprt"; a
		/// path without that prefix is returned unchanged, and an empty BasePath matches every
		/// path.
		/// </summary>
		internal string StripPrefix(string path)
		{
			string result = path;
			if (path.StartsWith((string)this.BasePath))
			{
				result = path.Substring(((string)this.BasePath).Length);
			}
			return result;
		}
	}
}
