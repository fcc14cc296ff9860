/*
 * Edits SolidWorks custom properties from a name-to-text map held in propertyMap, and hosts the
 * Windows Forms dialog that sets the options for those edits. The constructor fills text fields
 * through a numeric string lookup and takes one-time copies of settings flags and context values,
 * then calls InitializeComponent. GetConfigurationNames turns the scope options into configuration
 * names, with the empty string standing for document-level properties. The editing methods each
 * take one such name, open that CustomPropertyManager, change properties by deleting and re-adding
 * them, and add to a shared ref counter. The static helpers at the end wrap single casts and calls
 * on object-typed values.
 */
#pragma warning disable 169, 414, 649
namespace PropertySync
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Data;
	using global::System.Drawing;
	using global::System.Runtime.CompilerServices;
	using global::System.Windows.Forms;
	using global::SolidWorks.Interop.sldworks;
	using global::SolidWorks.Interop.swconst;
	using global::ComboNamespace;
	using global::SolidWorksPropertyTools;
	using global::App.GridHelpers;

	internal partial class PropertySyncForm : Form
	{
		#region Private Fields

		/// <summary>
		/// Caption texts filled in the constructor from LookupString by numeric ID; each holds
		/// whatever the lookup returned, typed as object.
		/// </summary>
		private object caption01;
		private object caption02;
		private object caption03;
		private object caption04;
		private object caption05;
		private object caption06;
		private object caption07;
		private object caption08;
		private object caption09;
		private object caption10;
		private object caption11;
		private object caption12;
		private object caption13;
		private object caption14;
		private object caption15;
		private object caption16;
		private object caption17;
		private object caption18;
		private object caption19;
		private object caption20;
		private object caption21;
		private object caption22;
		private object caption23;
		private object caption24;
		private object caption25;
		private object caption26;
		private object caption27;
		private object caption28;
		private object caption29;
		private object caption30;
		/// <summary>
		/// Starts as an empty string. SettingsFilePath passes it through UnwrapValue before
		/// appending a looked-up suffix.
		/// </summary>
		private object folderName;
		private object caption31;
		private object caption32;
		private object caption33;
		private object caption34;
		private object pendingValue1;
		private object pendingValue2;
		/// <summary>
		/// Key texts filled from LookupString in the constructor.
		/// </summary>
		private object key01;
		private object key02;
		private object key03;
		private object key04;
		private object key05;
		private object key06;
		private object key07;
		private object key08;
		/// <summary>
		/// Text forms of settings flags and values, read once in the constructor. They do not
		/// follow later changes to the settings.
		/// </summary>
		private object featureAText;
		private object featureBText;
		private object afterUpdateText;
		private object stateObject;
		private object featureCText;
		private object autoAuthorName;
		private object autoAuthorValue;
		private object featureDText;
		private object featureEText;
		private object featureFText;
		private object featureGText;

		/// <summary>
		/// Boolean copies of the same settings flags, also read once at construction.
		/// </summary>
		private bool featureA;
		private bool featureB;
		private bool afterUpdate;
		private bool featureH;
		private bool featureC;
		private bool featureI;
		private bool featureJ;
		private bool featureD;
		private bool featureE;
		private bool featureF;
		private bool featureG;
		/// <summary>
		/// Values copied from AppContext when the form is built; the third value and the active
		/// view index are kept only as text.
		/// </summary>
		private object contextValueA;
		private object contextValueB;
		private object contextValueCText;
		private object activeViewIndexText;
		/// <summary>
		/// Fixed integers assigned in the constructor and not recomputed afterwards.
		/// </summary>
		private int presetA;
		private int presetB;
		private int presetC;
		private int presetD;
		private int presetE;
		private int presetF;
		private int presetG;
		private int presetH;
		private int presetI;
		private int presetJ;
		private int presetK;
		private bool stateFlag;
		private int stateIndex;
		/// <summary>
		/// Map whose keys are search texts or property names and whose values are replacements.
		/// ReplaceMatchingValues matches whole values against the keys. ReplaceInNamesAndValues
		/// looks for keys as substrings. DeleteProperties treats the keys as property names.
		/// SaveMappingFromGrid replaces the whole map.
		/// </summary>
		private Dictionary<string, string> propertyMap;
		private List<global::App.Records.RowRecord> rowRecords;

		/// <summary>
		/// The editing methods read these options. Of those options, only useActiveConfiguration
		/// and replaceInValues start true. By default, then, one configuration is processed, values
		/// but not names are rewritten, and linked values are left alone except in the marker case.
		/// Existing properties are not overwritten, and DeleteProperties removes every property.
		/// </summary>
		private bool useActiveConfiguration;
		private bool useAllConfigurations;
		private bool includeDocumentLevel;
		private bool optionA;
		private bool replaceInValues;
		private bool replaceInNames;
		private bool replaceLinkedValues;
		private bool optionB;
		private bool skipUnlinked;
		private bool skipLinked;
		private bool optionC;
		private bool optionD;
		private bool keepUnlistedProperties;
		private bool keepListedProperties;
		private bool overwriteExisting;
		private bool optionE;
		private bool optionF;
		private bool optionG;
		private bool optionH;
		private bool optionI;
		private bool optionJ;
		private bool optionK;
		/// <summary>
		/// Text inputs that the constructor sets to empty strings.
		/// </summary>
		private object inputA;
		private object inputB;
		private object inputC;
		private object inputD;
		private object inputE;
		private object inputF;
		private bool optionL;

		/// <summary>
		/// Message texts loaded by ID in the constructor; pendingMessage is not assigned there.
		/// </summary>
		private object pendingMessage;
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
		private object message31;
		private object message32;

		/// <summary>
		/// Hint texts loaded by ID in the constructor.
		/// </summary>
		private object hint01;
		private object hint02;
		private object hint03;
		private object hint04;
		private object hint05;
		private object hint06;
		private object hint07;
		private object hint08;
		private object hint09;
		private object hint10;
		private object hint11;
		private object hint12;
		private object hint13;
		private object hint14;
		private object hint15;
		private object hint16;
		private object hint17;
		private object hint18;
		private object hint19;
		private object hint20;
		private object hint21;
		private object hint22;
		private object hint23;
		private object hint24;
		private object hint25;
		private object hint26;
		private object hint27;
		private object hint28;
		private object hint29;

		#endregion

		#region Control Fields

		/// <summary>
		/// Disposed by Dispose only when disposing is true and the field is not null.
		/// </summary>
		private object components;
		/// <summary>
		/// TabControlSelectedIndexChanged compares the selected tab against firstTabPage and
		/// secondTabPage.
		/// </summary>
		private object tabControl;
		private object control01;
		private object control02;
		private object control03;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		private object control08;
		private object control09;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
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
		internal object CachedValue164;
		private object control34;
		private object control35;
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
		private object control48;
		private object control49;
		private object control50;
		private object control51;
		private object control52;
		private object control53;
		private object control54;
		private object control55;
		private object control56;
		private object control57;
		private object control58;
		private object control59;
		private object control60;
		private object control61;
		private object control62;
		private object control63;
		private object control64;
		private object control65;
		private object control66;
		private object control67;
		private object control68;
		private object control69;
		private object control70;
		private object control71;
		private object control72;
		private object control73;
		private object control74;
		private object control75;
		private object control76;
		private object firstTabPage;
		private object control77;
		private object control78;
		private object control79;
		private object secondTabPage;
		private object control80;
		/// <summary>
		/// One panel that is moved between the two tab pages, so both pages show the same controls.
		/// </summary>
		private object sharedPanel;
		private object control81;
		private object control82;
		private object control83;
		private object control84;
		private object control85;
		private object control86;
		private object control87;

		#endregion

		#region Properties

		/// <summary>
		/// Computed on each read. The result of UnwrapValue is cast to string in ConcatStrings, so
		/// a non-string result throws InvalidCastException.
		/// </summary>
		private string SettingsFilePath
		{
			get { return (string)ConcatStrings(UnwrapValue(folderName), LookupString(250996)); }
		}

		/// <summary>
		/// Builds a new array on every read from the current field values. It reflects whatever the
		/// fields hold at that moment, and changing the array does not change the fields.
		/// </summary>
		private object[] PrimaryControls
		{
			get
			{
				return new object[]
				{
					control10, control09, control08, control19, control20, control25, control24,
					control28, control27, control26, tabControl, control82, control81, control45,
					control47, control46, control76, control52, control51, control71, control73
				};
			}
		}

		/// <summary>
		/// Fresh array of five fields per read, like PrimaryControls.
		/// </summary>
		private object[] SecondaryControls
		{
			get
			{
				return new object[] { control54, control55, control56, control57, control58 };
			}
		}

		/// <summary>
		/// Fresh array of ten fields per read, in the order listed.
		/// </summary>
		private object[] TertiaryControls
		{
			get
			{
				return new object[]
				{
					control64, control63, control62, control61, control60,
					control69, control68, control67, control66, control65
				};
			}
		}

		#endregion

		/// <summary>
		/// Fills the text fields and takes copies of settings before ApplyFormStyle and
		/// InitializeComponent run. Any of these fields read while the form is being set up
		/// therefore already hold their values. The static constructor has already run
		/// InitializeStaticCaches by this point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PropertySyncForm()
		{
			caption01 = LookupString(243904);
			caption02 = LookupString(157172);
			caption03 = LookupString(243996);
			caption04 = LookupString(244112);
			caption05 = LookupString(244244);
			caption06 = LookupString(244568);
			caption07 = LookupString(244636);
			caption08 = LookupString(171524);
			caption09 = LookupString(244816);
			caption10 = LookupString(244972);
			caption11 = LookupString(245192);
			caption12 = LookupString(245284);
			caption13 = LookupString(245352);
			caption14 = LookupString(245420);
			caption15 = LookupString(245488);
			caption16 = LookupString(31294);
			caption17 = LookupString(245556);
			caption18 = LookupString(245712);
			caption19 = LookupString(245780);
			caption20 = LookupString(245848);
			caption21 = LookupString(245940);
			caption22 = LookupString(246032);
			caption23 = LookupString(171472);
			caption24 = LookupString(171108);
			caption25 = LookupString(18302);
			caption26 = LookupString(246084);
			caption27 = LookupString(172312);
			caption28 = LookupString(246176);
			caption29 = LookupString(246204);
			caption30 = LookupString(246272);
			folderName = "";
			caption31 = LookupString(246324);
			caption32 = LookupString(246358);
			caption33 = LookupString(246392);
			caption34 = LookupString(246426);
			key01 = LookupString(31776);
			key02 = LookupString(31790);
			key03 = LookupString(31804);
			key04 = LookupString(31818);
			key05 = LookupString(31832);
			key06 = LookupString(31846);
			key07 = LookupString(31860);
			key08 = LookupString(31874);
			// Each flag is read twice, once for text and once as a bool, through separate calls.
			// The two forms agree only if the setting does not change between the calls.
			featureAText = GetFeatureFlagA().ToString();
			featureBText = GetFeatureFlagB().ToString();
			afterUpdateText = GetAfterUpdateFlag().ToString();
			stateObject = GetStateObject();
			featureCText = GetFeatureFlagC().ToString();
			autoAuthorName = GetAutoAuthorName();
			autoAuthorValue = GetAutoAuthorValue();
			featureDText = GetFeatureFlagD().ToString();
			featureEText = GetFeatureFlagE().ToString();
			featureFText = GetFeatureFlagF().ToString();
			featureGText = GetFeatureFlagG().ToString();
			featureA = GetFeatureFlagA();
			featureB = GetFeatureFlagB();
			afterUpdate = GetAfterUpdateFlag();
			featureH = GetFeatureFlagH();
			featureC = GetFeatureFlagC();
			featureI = GetFeatureFlagI();
			featureJ = GetFeatureFlagJ();
			featureD = GetFeatureFlagD();
			featureE = GetFeatureFlagE();
			featureF = GetFeatureFlagF();
			featureG = GetFeatureFlagG();
			// StateValueC and the active view index are turned into text here, so later changes in
			// AppContext are not seen.
			contextValueA = AppContextLib.AppContext.StateValueA;
			contextValueB = AppContextLib.AppContext.StateValueB;
			contextValueCText = AppContextLib.AppContext.StateValueC.ToString();
			activeViewIndexText = GetActiveViewIndex().ToString();
			presetA = 10;
			presetB = 20;
			presetC = 11;
			presetD = 12;
			presetE = 13;
			presetF = 20;
			presetG = 30;
			presetH = 31;
			presetI = 50;
			presetJ = 60;
			presetK = 70;
			// Starts empty. Until SaveMappingFromGrid fills it, the replace methods change nothing
			// and DeleteProperties treats every property as unlisted.
			propertyMap = new Dictionary<string, string>();
			// Default scope is the active configuration only. useAllConfigurations and
			// includeDocumentLevel stay false.
			useActiveConfiguration = true;
			optionA = true;
			replaceInValues = true;
			optionB = true;
			optionD = true;
			optionE = true;
			optionG = true;
			inputA = "";
			inputB = "";
			inputC = "";
			inputD = "";
			inputE = "";
			inputF = "";
			optionL = true;
			message01 = LookupString(246524);
			message02 = LookupString(246616);
			message03 = LookupString(246708);
			message04 = LookupString(170556);
			message05 = LookupString(246760);
			message06 = LookupString(246812);
			message07 = LookupString(29202);
			message08 = LookupString(246864);
			message09 = LookupString(15400);
			message10 = LookupString(246916);
			message11 = LookupString(247032);
			message12 = LookupString(247100);
			message13 = LookupString(247448);
			message14 = LookupString(247500);
			message15 = LookupString(247552);
			message16 = LookupString(247604);
			message17 = LookupString(247656);
			message18 = LookupString(247708);
			message19 = LookupString(247760);
			message20 = LookupString(248084);
			message21 = LookupString(248136);
			message22 = LookupString(248228);
			message23 = LookupString(97084);
			message24 = LookupString(248296);
			message25 = LookupString(152068);
			message26 = LookupString(248516);
			message27 = LookupString(248568);
			message28 = LookupString(248684);
			message29 = LookupString(248736);
			message30 = LookupString(248828);
			message31 = LookupString(248944);
			message32 = LookupString(249036);
			hint01 = LookupString(249168);
			hint02 = LookupString(249220);
			hint03 = LookupString(249288);
			hint04 = LookupString(249356);
			hint05 = LookupString(249408);
			hint06 = LookupString(249460);
			hint07 = LookupString(249488);
			hint08 = LookupString(249516);
			hint09 = LookupString(249584);
			hint10 = LookupString(233642);
			hint11 = LookupString(233710);
			hint12 = LookupString(249636);
			hint13 = LookupString(249792);
			hint14 = LookupString(249860);
			hint15 = LookupString(249928);
			hint16 = LookupString(249980);
			hint17 = LookupString(250032);
			hint18 = LookupString(16276);
			hint19 = LookupString(250060);
			hint20 = LookupString(250112);
			hint21 = LookupString(250164);
			hint22 = LookupString(250216);
			hint23 = LookupString(250668);
			hint24 = LookupString(250720);
			hint25 = LookupString(250812);
			hint26 = LookupString(170764);
			hint27 = LookupString(250864);
			hint28 = LookupString(170712);
			hint29 = LookupString(170816);
			// ApplyFormStyle is applied to the form before InitializeComponent.
			ApplyFormStyle(this);
			InitializeComponent();
		}

		#region Methods

		/// <summary>
		/// Moves the shared panel onto whichever of the two tab pages is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TabControlSelectedIndexChanged(object sender, EventArgs e)
		{
			// Both comparisons are by reference on object-typed fields. If the selected tab is
			// neither page, the panel keeps its current parent.
			if (GetSelectedTab(tabControl) == firstTabPage)
			{
				SetControlParent(sharedPanel, firstTabPage);
			}
			if (GetSelectedTab(tabControl) == secondTabPage)
			{
				SetControlParent(sharedPanel, secondTabPage);
			}
		}

		/// <summary>
		/// Gets the configuration names to work on.
		/// </summary>
		/// <param name="doc">The doc.</param>
		/// <param name="docType">Type of the doc.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> GetConfigurationNames(ModelDoc2 doc, int docType)
		{
			// The empty string stands for document-level properties; AddPropertiesToDocument uses
			// the same key for its manager.
			List<string> result = new List<string>();

			// A drawing always gets a single empty name, whatever the options are, and the update
			// check below is skipped.
			if (docType == (int)swDocumentTypes_e.swDocDRAWING)
			{
				result.Add(string.Empty);
			}
			else
			{
				// All configurations take precedence. The active one is added only when all is
				// off, so it is never listed twice. Example: configurations "Default" and "Alt",
				// with useAllConfigurations and includeDocumentLevel on, give ["Default", "Alt",
				// ""]. With all three options off, the list is empty.
				if (useAllConfigurations)
				{
					string[] names = (string[])doc.GetConfigurationNames();
					result.AddRange(names);
				}
				if (useActiveConfiguration && !useAllConfigurations)
				{
					Configuration activeConfiguration = doc.ConfigurationManager.ActiveConfiguration;
					result.Add(activeConfiguration.Name);
				}

				if (includeDocumentLevel)
				{
					result.Add(string.Empty);
				}
				// Runs on every non-drawing call, after the names are collected and regardless of
				// the options.
				UpdateCheck.UpdateChecker.CheckForUpdate();
			}
			return result;
		}

		/// <summary>
		/// Sets every property whose value equals a mapped key to the mapped value.
		/// </summary>
		/// <param name="doc">The model doc.</param>
		/// <param name="configName">Name of the configuration.</param>
		/// <param name="count">The number of changed properties.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReplaceMatchingValues(ModelDoc2 doc, string configName, ref int count)
		{
			CustomPropertyManager manager = doc.Extension.CustomPropertyManager[configName];
			string result = "";
			// The second argument to ReadProperties is true for a named configuration and false
			// for the document level, whose name has length zero.
			List<CacheEntry> cached = PropertyHelper.ReadProperties(manager, GetStringLength(configName) > 0, null);
			List<PageEntry> entries = PageEntry.FromCacheEntries(cached);

			// Matching is exact and case-sensitive. entry.Value is replaced inside the key loop,
			// so a later key can match the value just written. count rises once per match, not
			// once per property. Keys are visited in the dictionary's enumeration order.
			foreach (PageEntry entry in entries)
			{
				foreach (string key in propertyMap.Keys)
				{
					if (!StringsEqual(entry.Value, key))
					{
						continue;
					}
					string newValue = propertyMap[key];
					entry.Value = newValue;
					// RawValue keeps the mapped text. Value becomes the text BuildPropertyValue
					// derives from it through the manager, and Value is what gets written.
					entry.RawValue = newValue;
					entry.Value = BuildPropertyValue(doc, configName, entry.RawValue, manager);
					count = count + 1;
					// The property is deleted first so that Add2 writes it again under the same
					// name and type with the new value, rather than meeting the existing one.
					manager.Delete((string)entry.Name);
					manager.Add2((string)entry.Name, (int)entry.Type, (string)entry.Value);
				}
			}
			// Always an empty string; the outcome is reported only through count.
			return result;
		}

		/// <summary>
		/// Replaces the mapped texts in property names and values.
		/// </summary>
		/// <param name="doc">The model doc.</param>
		/// <param name="configName">Name of the configuration.</param>
		/// <param name="count">The number of changed properties.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReplaceInNamesAndValues(ModelDoc2 doc, string configName, ref int count)
		{
			CustomPropertyManager manager = doc.Extension.CustomPropertyManager[configName];
			string result = "";
			// ReadProperties is called the same way as in ReplaceMatchingValues: true for a named
			// configuration, false for the document level.
			List<CacheEntry> cached = PropertyHelper.ReadProperties(manager, GetStringLength(configName) > 0, null);
			List<PageEntry> entries = PageEntry.FromCacheEntries(cached);
			string replacement = null;
			bool replaceValue = false;

			// This first pass changes only the in-memory entries. Nothing is written until every
			// key has been applied, so each changed property is written and counted once, however
			// many keys touch it.
			foreach (PageEntry entry in entries)
			{
				// NewName starts as the current name, so an unchanged name is written back as it
				// was. Name keeps the original for the Delete in the second pass.
				entry.NewName = entry.Name;

				foreach (string key in propertyMap.Keys)
				{
					replacement = propertyMap[key];

					// Name replacement does not depend on replaceInValues or on the linked check.
					// Keys chain in enumeration order, each working on the result of earlier ones.
					// Example: key "Rev" mapped to "Revision" turns the name "RevA" into
					// "RevisionA".
					if (replaceInNames && IndexOfString(entry.NewName, key) != -1)
					{
						entry.NewName = ReplaceString(entry.NewName, key, replacement);
						entry.IsChanged = true;
					}

					if (!replaceInValues)
					{
						continue;
					}
					if (IndexOfString(entry.Value, key) == -1)
					{
						continue;
					}

					replaceValue = true;
					// A value whose lowercase form contains the looked-up marker counts as linked.
					// Such a value is rewritten only if replaceLinkedValues is on, or if the key
					// and the replacement both start with the marker when lowercased. Otherwise
					// this key is skipped for that value.
					if (IndexOfString(ToLowerString(entry.Value), LookupString(59476)) != -1)
					{
						if (replaceLinkedValues)
						{
							replaceValue = true;
						}
						else if (StartsWithString(ToLowerString(key), LookupString(59476))
							&& StartsWithString(ToLowerString(replacement), LookupString(59476)))
						{
							replaceValue = true;
						}
						else
						{
							replaceValue = false;
						}
					}

					if (!replaceValue)
					{
						continue;
					}

					// The replacement works on the value in its original case and replaces every
					// occurrence of the key.
					entry.Value = ReplaceString(entry.Value, key, replacement);
					entry.IsChanged = true;
				}
			}

			// Second pass: each changed property is deleted under its old name and added under
			// NewName, which renames it when the name changed.
			foreach (PageEntry entry in entries)
			{
				if (!entry.IsChanged)
				{
					continue;
				}
				count = count + 1;
				manager.Delete((string)entry.Name);
				manager.Add2((string)entry.NewName, (int)entry.Type, (string)entry.Value);
			}
			return result;
		}

		/// <summary>
		/// Adds the properties to a configuration.
		/// </summary>
		/// <param name="doc">The model doc.</param>
		/// <param name="configName">Name of the configuration.</param>
		/// <param name="count">The number of written properties.</param>
		/// <param name="entries">The properties.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string AddPropertiesToConfiguration(ModelDoc2 doc, string configName, ref int count, List<PageEntry> entries)
		{
			// Existing names are read once, before the loop. The list is not updated as entries
			// are added, so two entries with the same new name both go through Add2 and both are
			// counted.
			CustomPropertyManager manager = doc.Extension.CustomPropertyManager[configName];
			string[] names = (string[])manager.GetNames();
			ArrayList existingNames = new ArrayList();

			// A null or empty result leaves the list empty, so every entry is treated as new.
			if (names != null && names.Length > 0)
			{
				existingNames.AddRange(names);
			}

			foreach (PageEntry entry in entries)
			{
				// If both skipLinked and skipUnlinked are on, every entry is skipped and nothing
				// is written. IsApplied is only ever set to false here; written entries keep
				// whatever value they came with.
				if (entry.IsLinked && skipLinked)
				{
					entry.IsApplied = false;
					continue;
				}
				if (!entry.IsLinked && skipUnlinked)
				{
					entry.IsApplied = false;
					continue;
				}
				// ArrayList.Contains uses Equals, so the name match is exact and case-sensitive.
				if (existingNames.Contains(entry.Name))
				{
					// Overwriting deletes and re-adds the property, so the stored type changes to
					// the entry's type as well as the value.
					if (overwriteExisting)
					{
						count = count + 1;

						manager.Delete((string)entry.Name);
						manager.Add2((string)entry.Name, (int)entry.Type, (string)entry.Value);
					}
					else
					{
						entry.IsApplied = false;
						continue;
					}
				}
				else
				{
					count = count + 1;
					manager.Add2((string)entry.Name, (int)entry.Type, (string)entry.Value);
				}
			}
			// Always empty; count carries the number of properties written.
			return string.Empty;
		}

		/// <summary>
		/// Adds the properties to the document level.
		/// </summary>
		/// <param name="doc">The doc.</param>
		/// <param name="count">The number of written properties.</param>
		/// <param name="entries">The properties.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string AddPropertiesToDocument(ModelDoc2 doc, ref int count, List<PageEntry> entries)
		{
			// Follows the same skip, overwrite and counting rules as AddPropertiesToConfiguration,
			// but always on the document-level manager.
			CustomPropertyManager manager = doc.Extension.CustomPropertyManager[string.Empty];
			string[] names = (string[])manager.GetNames();
			ArrayList existingNames = new ArrayList();

			if (names != null && names.Length > 0)
			{
				existingNames.AddRange(names);
			}

			foreach (PageEntry entry in entries)
			{
				if (entry.IsLinked && skipLinked)
				{
					entry.IsApplied = false;
					continue;
				}
				if (!entry.IsLinked && skipUnlinked)
				{
					entry.IsApplied = false;
					continue;
				}
				if (existingNames.Contains(entry.Name))
				{
					if (overwriteExisting)
					{
						count = count + 1;

						manager.Delete((string)entry.Name);
						manager.Add2((string)entry.Name, (int)entry.Type, (string)entry.Value);
					}
					else
					{
						entry.IsApplied = false;
						continue;
					}
				}
				else
				{
					count = count + 1;
					manager.Add2((string)entry.Name, (int)entry.Type, (string)entry.Value);
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Deletes the properties of a configuration, keeping listed or unlisted ones as set.
		/// </summary>
		/// <param name="doc">The doc.</param>
		/// <param name="configName">Name of the configuration.</param>
		/// <param name="count">The number of deleted properties.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string DeleteProperties(ModelDoc2 doc, string configName, ref int count)
		{
			CustomPropertyManager manager = doc.Extension.CustomPropertyManager[configName];
			string[] names = (string[])manager.GetNames();
			ArrayList existingNames = new ArrayList();
			if (names != null && names.Length > 0)
			{
				existingNames.AddRange(names);
			}
			// Loops over the copied name list, not the manager, so deleting inside the loop does
			// not disturb the loop.
			foreach (string name in existingNames)
			{
				// A property is listed if its exact name is a key of propertyMap. Listed
				// properties are kept when keepListedProperties is on, and unlisted ones when
				// keepUnlistedProperties is on. Every other property is deleted and counted. With
				// both flags off everything goes; with both on, nothing does.
				bool isListed = propertyMap.ContainsKey(name);
				if (isListed)
				{
					if (keepListedProperties)
					{
						continue;
					}
				}
				else if (keepUnlistedProperties)
				{
					continue;
				}
				count = count + 1;
				manager.Delete(name);
			}
			return "";
		}

		/// <summary>
		/// Reads the name mapping from the grid.
		/// </summary>
		/// <param name="grid">The grid.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveMappingFromGrid(DataGridView grid)
		{
			// Replaces the field with whatever BuildRowDictionary returns. The current map is
			// passed in, so whether old entries survive depends on that helper.
			propertyMap = GridHelper.BuildRowDictionary(grid, propertyMap);
		}

		#region Overrides

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only when disposing; base.Dispose
			// always runs afterwards.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		#endregion
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PropertySyncForm()
		{
			// Runs once per type, before the first instance constructor or static member use.
			InitializeStaticCaches();
		}

		#region Helpers

		/// <summary>
		/// Every caption, key, message and hint field is filled through this call with a numeric
		/// ID.
		/// </summary>
		internal static object LookupString(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		/// <summary>
		/// These getters query SettingsStore2 on every call. The constructor calls them once, so
		/// the form keeps the values current when it was built.
		/// </summary>
		internal static bool GetFeatureFlagA()
		{
			return Factories.SettingsStore2.IsFeatureAEnabled();
		}

		internal static bool GetFeatureFlagB()
		{
			return Factories.SettingsStore2.IsFeatureBEnabled();
		}

		internal static bool GetAfterUpdateFlag()
		{
			// A field read, not a method call, unlike most of the neighbouring getters.
			return Factories.SettingsStore2.bAfterUpdate;
		}

		internal static object GetStateObject()
		{
			return Factories.SettingsStore2.GetState();
		}

		internal static bool GetFeatureFlagC()
		{
			return Factories.SettingsStore2.IsFeatureCEnabled();
		}

		internal static object GetAutoAuthorName()
		{
			// Both author values are read from SettingsStore2 fields and returned as object.
			return Factories.SettingsStore2.bAutoAddAuthorPPTName;
		}

		internal static object GetAutoAuthorValue()
		{
			return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
		}

		internal static bool GetFeatureFlagD()
		{
			return Factories.SettingsStore2.IsFeatureDEnabled();
		}

		internal static bool GetFeatureFlagE()
		{
			return Factories.SettingsStore2.IsFeatureEEnabled();
		}

		internal static bool GetFeatureFlagF()
		{
			return Factories.SettingsStore2.IsFeatureFEnabled();
		}

		internal static bool GetFeatureFlagG()
		{
			return Factories.SettingsStore2.IsFeatureGEnabled();
		}

		internal static bool GetFeatureFlagH()
		{
			return Factories.SettingsStore2.IsFeatureHEnabled();
		}

		internal static bool GetFeatureFlagI()
		{
			return Factories.SettingsStore2.IsFeatureIEnabled();
		}

		internal static bool GetFeatureFlagJ()
		{
			return Factories.SettingsStore2.IsFeatureJEnabled();
		}

		internal static int GetActiveViewIndex()
		{
			// Returns AppContext.GetActiveViewIndex; the constructor keeps only its text form.
			return AppContextLib.AppContext.GetActiveViewIndex();
		}

		internal static object UnwrapValue(object value)
		{
			// Returns what FileTools.JoinSearchParts gives for the value; SettingsFilePath needs
			// that to be a string.
			return FileUtilities.FileTools.JoinSearchParts(value);
		}

		internal static object ConcatStrings(object first, object second)
		{
			// A null part casts to null, and string.Concat treats null as empty, so it adds
			// nothing.
			return string.Concat((string)first, (string)second);
		}


		internal static int CompareValues(object first, object second)
		{
			// Returns the count from SettingsManager.CountMatchingItems, not an ordering.
			return SettingsStore.SettingsManager.CountMatchingItems(first, second);
		}


		internal static object GetDataSetTables(object dataSet)
		{
			return ((DataSet)dataSet).Tables;
		}

		internal static bool DataSetHasTable(object tables, object name)
		{
			return ((DataTableCollection)tables).Contains((string)name);
		}

		internal static object GetDataTableByName(object tables, object name)
		{
			// The name indexer returns null when no table has that name; DataSetHasTable checks
			// this first.
			return ((DataTableCollection)tables)[(string)name];
		}

		internal static void SetControlTag(object control, object value)
		{
			((Control)control).Tag = value;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// Hands the value to ErrorLogger.ReleaseComObject.
		/// </summary>
		internal static void ReleaseComObject(object value)
		{
			ErrorReporting.ErrorLogger.ReleaseComObject(value);
		}

		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		internal static int AddGridRow(object rows)
		{
			// Adds one new row and returns its index.
			return ((DataGridViewRowCollection)rows).Add();
		}

		internal static void SetContextMenu(object control, object menu)
		{
			((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
		}

		internal static object GetParentForm(object control)
		{
			// Returns null when the control is not placed on a form.
			return ((Control)control).FindForm();
		}

		internal static void SetControlParent(object control, object parent)
		{
			((Control)control).Parent = (Control)parent;
		}

		internal static bool ObjectsEqual(object first, object second)
		{
			// Equality here is whatever SettingsManager.MatchesControlValue decides.
			return SettingsStore.SettingsManager.MatchesControlValue(first, second);
		}

		internal static object ProcessGridRow(object helper, object grid, bool value)
		{
			// Returns GridHelper.ExportDataTable for the grid and flag.
			return ((GridHelper)helper).ExportDataTable((DataGridView)grid, value);
		}

		internal static void SetTableName(object table, object name)
		{
			((DataTable)table).TableName = (string)name;
		}

		internal static void AddTableToSet(object tables, object table)
		{
			((DataTableCollection)tables).Add((DataTable)table);
		}


		internal static object GetSelectedTab(object tabControl)
		{
			return ((TabControl)tabControl).SelectedTab;
		}

		internal static void AddRangeToList(object list, object items)
		{
			((ArrayList)list).AddRange((ICollection)items);
		}

		internal static bool ListContains(object list, object item)
		{
			return ((ArrayList)list).Contains(item);
		}

		internal static bool IsLicenseValid()
		{
			// Returns SessionCloser.CanCloseSession.
			return Flags.SessionCloser.CanCloseSession();
		}

		internal static int GetStringLength(object text)
		{
			// Throws NullReferenceException for null. The editing methods use the length to tell a
			// named configuration from the document level.
			return ((string)text).Length;
		}

		internal static bool StringsEqual(object first, object second)
		{
			// Ordinal and case-sensitive; two nulls compare equal.
			return (string)first == (string)second;
		}

		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static object BuildPropertyValue(object doc, object configName, object rawValue, object manager)
		{
			// Returns PropertyHelper.ReadPropertyText for the document, configuration, raw text
			// and manager.
			return PropertyHelper.ReadPropertyText(doc, configName, rawValue, manager);
		}

		internal static int IndexOfString(object text, object value)
		{
			// string.IndexOf(string) compares using the current culture and returns 0 for an empty
			// search text.
			return ((string)text).IndexOf((string)value);
		}

		internal static object ReplaceString(object text, object oldValue, object newValue)
		{
			// Replaces every occurrence ordinally and throws ArgumentException when the old value
			// is empty.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static object ToLowerString(object text)
		{
			// Lowercases using the current culture's rules.
			return ((string)text).ToLower();
		}

		internal static bool StartsWithString(object text, object value)
		{
			// Compares using the current culture, as IndexOfString does.
			return ((string)text).StartsWith((string)value);
		}

		internal static bool IsRadioChecked(object radio)
		{
			return ((RadioButton)radio).Checked;
		}


		internal static object LoadImageFromFile(object path)
		{
			// Image.FromFile keeps the file open until the returned image is disposed.
			return Image.FromFile((string)path);
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}


		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}


		/// <summary>
		/// Together with MoveEnumerator and GetEnumeratorCurrent, this walks an ArrayList by hand.
		/// Call MoveEnumerator first, and read Current only while it returns true.
		/// </summary>
		internal static object GetListEnumerator(object list)
		{
			return ((ArrayList)list).GetEnumerator();
		}

		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static bool MoveEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}



		internal static object InvokeAction(object first, object second, object third)
		{
			// Returns DataTableProcessor.FindRowByColumnValue for the three arguments.
			return TableTools.DataTableProcessor.FindRowByColumnValue(first, second, third);
		}

		internal static object GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		internal static bool ColumnExists(object columns, object name)
		{
			return ((DataColumnCollection)columns).Contains((string)name);
		}

		internal static object GetRowValue(object row, object column)
		{
			// Throws ArgumentException if the row's table has no such column; ColumnExists can
			// check this first.
			return ((DataRow)row)[(string)column];
		}

		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}


		internal static int GetTabSelectedIndex(object tabControl)
		{
			return ((TabControl)tabControl).SelectedIndex;
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		internal static int GetDictionaryCount(object dictionary)
		{
			// Counts the map's entries; the cast requires a Dictionary<string, string>.
			return ((Dictionary<string, string>)dictionary).Count;
		}


		internal static bool EndsWithString(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		/// <summary>
		/// Passes the exporter, button, action kind and callback to the dialog's AttachAction. Each
		/// argument is cast, so a wrong type throws InvalidCastException.
		/// </summary>
		internal static void AttachButtonHandler(object dialog, object exporter, object button, object kind, object callback)
		{
			((AuthorPanelTools.ProgressDialog)dialog).AttachAction((PptExport.SlideExporter)exporter, (Button)button,
				(AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
		}

		/// <summary>
		/// Passes the text to SlideExporter.AppendNewRow.
		/// </summary>
		internal static void SetItemLabel(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendNewRow((string)text);
		}

		/// <summary>
		/// Passes the text to SlideExporter.AppendToBody.
		/// </summary>
		internal static void SetItemValue(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendToBody((string)text);
		}


		/// <summary>
		/// Saves the document through IModelDoc2.Save and ignores its result.
		/// </summary>
		internal static void SaveModelDocument(object doc)
		{
			((IModelDoc2)doc).Save();
		}

		internal static int GetListCount(object list)
		{
			// The cast requires a List<string>, such as the one GetConfigurationNames returns.
			return ((List<string>)list).Count;
		}


		/// <summary>
		/// Passes the number to SlideExporter.AppendIntegerValue.
		/// </summary>
		internal static void SetItemIndex(object exporter, int value)
		{
			((PptExport.SlideExporter)exporter).AppendIntegerValue(value);
		}

		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		internal static object ResolveComponent(object first, object second, object third)
		{
			// Returns FileTools.PromptForFile for the three arguments.
			return FileUtilities.FileTools.PromptForFile(first, second, third);
		}

		internal static DialogResult ShowMessage(object text, object caption)
		{
			// Shows a modal message box and returns the button the user chose.
			return MessageBox.Show((string)text, (string)caption);
		}

		internal static DialogResult ShowFormDialog(object form)
		{
			// Blocks until the form closes and returns its DialogResult.
			return ((Form)form).ShowDialog();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Pair each call with EndControlInit on the same component.
		/// </summary>
		internal static void BeginControlInit(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// Does the same as SuspendControlLayout; pair it with one of the ResumeLayout helpers.
		/// </summary>
		internal static void SuspendContainerLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetControlAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetControlAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static Color MakeColorFromArgb(int red, int green, int blue)
		{
			// Alpha is fixed at 255. Each part must be 0 to 255, or Color.FromArgb throws
			// ArgumentException.
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetControlForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetControlTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetToolTipText(object toolTip, object control, object text)
		{
			((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
		}

		internal static void SetUseVisualStyle(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void SetCheckState(object checkBox, CheckState value)
		{
			((CheckBox)checkBox).CheckState = value;
		}

		internal static object GetControlCollection(object control)
		{
			// Same collection as GetContainerControls returns.
			return ((Control)control).Controls;
		}

		internal static void AddControlToCollection(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetTabItemSize(object tabControl, Size value)
		{
			((TabControl)tabControl).ItemSize = value;
		}

		internal static void SetControlMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}

		internal static void SetTabControlPadding(object tabControl, Point value)
		{
			((TabControl)tabControl).Padding = value;
		}

		internal static void SetSelectedTabIndex(object tabControl, int value)
		{
			((TabControl)tabControl).SelectedIndex = value;
		}

		internal static void AttachSelectedIndexChanged(object tabControl, object handler)
		{
			((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetControlBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		internal static void SetTabPageLocation(object tabPage, Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		internal static void SetControlPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		internal static void SetTabPageIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		internal static void SetControlVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		internal static void SetGridAllowResizeRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToResizeRows = value;
		}

		internal static void SetGridBackColor(object grid, Color value)
		{
			((DataGridView)grid).BackgroundColor = value;
		}

		internal static void SetGridBorderStyle(object grid, BorderStyle value)
		{
			((DataGridView)grid).BorderStyle = value;
		}

		internal static void SetGridHeaderHeightMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
		}

		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// The items must be a DataGridViewColumn array, or the cast throws.
		/// </summary>
		internal static void AddGridColumns(object columns, object items)
		{
			((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])items);
		}

		internal static void SetGridRowHeadersVisible(object grid, bool value)
		{
			((DataGridView)grid).RowHeadersVisible = value;
		}

		internal static object GetGridRowTemplate(object grid)
		{
			// Changes to the returned template row apply to rows added after the change.
			return ((DataGridView)grid).RowTemplate;
		}

		internal static void SetRowHeight(object row, int value)
		{
			((DataGridViewRow)row).Height = value;
		}

		internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value)
		{
			((DataGridViewColumn)column).AutoSizeMode = value;
		}

		internal static void SetColumnHeaderText(object column, object text)
		{
			((DataGridViewColumn)column).HeaderText = (string)text;
		}

		internal static void SetColumnName(object column, object name)
		{
			((DataGridViewColumn)column).Name = (string)name;
		}

		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		internal static void AttachCheckBoxChanged(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetGroupBoxTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		internal static void SetRadioChecked(object radio, bool value)
		{
			((RadioButton)radio).Checked = value;
		}

		internal static void SetRadioTabStop(object radio, bool value)
		{
			((RadioButton)radio).TabStop = value;
		}

		internal static void AttachRadioCheckedChanged(object radio, object handler)
		{
			((RadioButton)radio).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetLinkLabelTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		internal static void AttachLinkClicked(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		internal static void SetControlAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetTextBoxMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void SetButtonFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}


		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetButtonImageAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).ImageAlign = value;
		}

		internal static void AttachControlClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetControlDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}

		internal static void SetToolTipBalloon(object toolTip, bool value)
		{
			((ToolTip)toolTip).IsBalloon = value;
		}

		internal static void SetToolTipIcon(object toolTip, ToolTipIcon value)
		{
			((ToolTip)toolTip).ToolTipIcon = value;
		}

		internal static void SetToolTipTitle(object toolTip, object title)
		{
			((ToolTip)toolTip).ToolTipTitle = (string)title;
		}

		internal static void SetColumnFillWeight(object column, float value)
		{
			((DataGridViewColumn)column).FillWeight = value;
		}

		internal static void SetColumnToolTip(object column, object text)
		{
			((DataGridViewColumn)column).ToolTipText = (string)text;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		internal static void SetFormClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetContainerControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetFormKeyPreview(object form, bool value)
		{
			((Form)form).KeyPreview = value;
		}

		internal static void SetControlNameText(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetFormShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void SetFormStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		internal static void AttachFormClosing(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AttachFormLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		internal static void ResumeControlLayout(object control, bool value)
		{
			((Control)control).ResumeLayout(value);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void EndControlInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		internal static void ResumeLayoutIfNeeded(object control, bool value)
		{
			((Control)control).ResumeLayout(value);
		}

		internal static void InitializeStaticCaches()
		{
			// Called only from the static constructor.
			Startup5.StaticInitializer.Initialize();
		}

		#endregion
	}
}
