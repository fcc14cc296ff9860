/*
 * Keeps Windows Forms form and control state as string settings in one XML file. LoadSettingsTable
 * reads the child elements of a single section of that file into a cached Hashtable and keeps the
 * parsed XmlDocument beside it. Reads use the table. Writes update the table and, when saved at
 * once, also update the matching XML element and rewrite the whole file. The control helpers turn
 * CheckBox, ComboBox, TabControl and similar controls into text and back, with several values
 * joined by separators. The window helpers store a form's position and size and restore them
 * clamped to the primary screen's working area. ReloadSettings discards the cache, and many
 * operations log failures instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace FormStateStorage
{
	internal partial class FormStateStore
	{
		/// <summary>
		/// Runs InitializeResources through StartupHelpers.AppStarter.Initialize before the first
		/// use of any static member, so string lookups and settings access happen only after that
		/// startup step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FormStateStore()
		{
			FormStateStore.InitializeResources();
		}

		/// <summary>
		/// Forces a fresh read of the settings file. Clearing settingsTable makes the next
		/// GetSettingsStore call rebuild it. CountSettings is called only to trigger that load, and
		/// its count is discarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReloadSettings()
		{
			FormStateStore.settingsTable = null;
			FormStateStore.CountSettings(FormStateStore.GetSettingsStore());
		}

		/// <summary>
		/// Builds the settings table once and returns the cached instance after that; a non-null
		/// settingsTable means it has already been loaded.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Hashtable LoadSettingsTable()
		{
			if (FormStateStore.settingsTable != null)
			{
				return (Hashtable)FormStateStore.settingsTable;
			}
			// Both fields are replaced before the load. If parsing fails, settingsTable stays
			// non-null and holds whatever entries were added before the exception, so no further
			// load happens until ReloadSettings runs.
			FormStateStore.settingsTable = new Hashtable();
			FormStateStore.settingsDocument = new XmlDocument();
			try
			{
				// XML elements inside the looked-up section become entries keyed by element name,
				// with the element's inner text as the value.
				FormStateStore.LoadXmlFile(FormStateStore.settingsDocument, FormStateStore.GetSettingsFilePath());
				XmlElement xmlElement = (XmlElement)FormStateStore.GetRootElement(FormStateStore.settingsDocument);
				XmlNode xmlNode = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlElement, FormStateStore.LookupString(8478));
				IEnumerator enumerator = (IEnumerator)FormStateStore.GetNodeListEnumerator(FormStateStore.GetChildNodes(xmlNode));
				try
				{
					while (FormStateStore.MoveNextItem(enumerator))
					{
						XmlNode xmlNode2 = (XmlNode)FormStateStore.GetCurrentItem(enumerator);
						string text = (string)FormStateStore.GetNodeName(xmlNode2);
						// When a name repeats, the first element wins. Hashtable.Add would throw
						// on a duplicate key, so this check must stay ahead of the add.
						if (!FormStateStore.HasSettingKey(FormStateStore.settingsTable, text))
						{
							FormStateStore.AddSettingEntry(FormStateStore.settingsTable, text, FormStateStore.GetNodeText(xmlNode2));
						}
						else if (FormStateStore.ShouldRetry())
						{
							// When ShouldRetry reports true, each duplicate element name raises a
							// message box. Otherwise duplicates are dropped silently.
							FormStateStore.ShowMessageBox(FormStateStore.LookupString(8488));
						}
					}
				}
				finally
				{
					// Mirrors the disposal a foreach loop would do, in case the node-list
					// enumerator is disposable.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						FormStateStore.DisposeResource(disposable);
					}
				}
			}
			catch (Exception ex)
			{
				// Any load or XPath failure is swallowed here: the message is read and discarded,
				// and the caller gets the table as it stood.
				FormStateStore.GetExceptionMessage(ex);
			}
			return (Hashtable)FormStateStore.settingsTable;
		}

		/// <summary>
		/// Writes every table entry into the XML section and saves the file. Keys that already have
		/// an element get their text replaced; new keys get a new element appended. Returns false
		/// only when no document root exists, for example after a failed load. Otherwise it returns
		/// true whether or not the write succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveAllSettings()
		{
			XmlElement xmlElement = (XmlElement)FormStateStore.GetRootElement(FormStateStore.settingsDocument);
			if (xmlElement == null)
			{
				return false;
			}
			try
			{
				XmlNode xmlNode = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlElement, FormStateStore.LookupString(8478));
				// GetSettingsStore and settingsTable refer to the same Hashtable once it has been
				// loaded, so keys come from one and values from the other consistently.
				IEnumerator enumerator = (IEnumerator)FormStateStore.GetKeyEnumerator(FormStateStore.GetSettingKeys(FormStateStore.GetSettingsStore()));
				try
				{
					while (FormStateStore.MoveNextItem(enumerator))
					{
						object key = FormStateStore.GetCurrentItem(enumerator);
						string text = key.ToString();
						// The key text is used directly as an XPath step, so a key is found only
						// if it is a valid element name within the section.
						XmlNode xmlNode2 = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlNode, text);
						if (xmlNode2 != null)
						{
							FormStateStore.SetNodeText(xmlNode2, FormStateStore.GetSettingValue(FormStateStore.settingsTable, key).ToString());
						}
						else
						{
							XmlElement xmlElement2 = (XmlElement)FormStateStore.CreateXmlElement(FormStateStore.settingsDocument, text);
							FormStateStore.SetNodeText(xmlElement2, FormStateStore.GetSettingValue(FormStateStore.settingsTable, key).ToString());
							FormStateStore.AppendXmlChild(xmlNode, xmlElement2);
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						FormStateStore.DisposeResource(disposable);
					}
				}
				// The whole document is rewritten, including sections this class never touches.
				FormStateStore.SaveXmlFile(FormStateStore.settingsDocument, FormStateStore.GetSettingsFilePath());
			}
			catch (Exception ex)
			{
				// On failure, a read-only settings file gets an extra log line naming its path;
				// unlike StoreSettingValue, the attribute is not changed here.
				if (FormStateStore.FileExists(FormStateStore.GetSettingsFilePath()))
				{
					FileInfo fileInfo = new FileInfo((string)FormStateStore.GetSettingsFilePath());
					if (FormStateStore.IsFileReadOnly(fileInfo))
					{
						FormStateStore.LogError(FormStateStore.ConcatThreeStrings(FormStateStore.LookupString(8526), FormStateStore.GetSettingsFilePath(), FormStateStore.LookupString(8536)));
					}
				}
				FormStateStore.GetExceptionMessage(ex);
				FormStateStore.LogError(FormStateStore.GetExceptionMessage(ex));
			}
			// Clears the deferred-write flag only after a save attempt, so calls to
			// StoreSettingValue after this point write through again.
			FormStateStore.IgnoreChanges = false;
			return true;
		}

		/// <summary>
		/// Sets one setting in memory and, if saveNow is true and IgnoreChanges is false, writes
		/// that single element to the file. The key must be a non-empty string, because the digit
		/// check reads its first character before anything else runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreSettingValue(object key, object value, bool saveNow)
		{
			// XML element names cannot start with a digit, so such keys get a looked-up prefix.
			// ReadSettingText applies the same rule, so "2col" is stored and read under the same
			// prefixed name.
			if (FormStateStore.IsDigitAt(key, 0))
			{
				key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8570), key);
			}
			if (!FormStateStore.HasSettingKey(FormStateStore.GetSettingsStore(), key))
			{
				FormStateStore.AddSettingEntry(FormStateStore.GetSettingsStore(), key, value);
			}
			else
			{
				FormStateStore.SetTableEntry(FormStateStore.GetSettingsStore(), key, value);
			}
			// With IgnoreChanges set, or with saveNow false, only the in-memory table changes; a
			// later SaveAllSettings or an immediate store writes it to disk.
			if (FormStateStore.IgnoreChanges)
			{
				return true;
			}
			if (!saveNow)
			{
				return true;
			}
			try
			{
				XmlElement xmlElement = (XmlElement)FormStateStore.GetRootElement(FormStateStore.settingsDocument);
				XmlNode xmlNode = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlElement, FormStateStore.LookupString(8478));
				// The element is looked up by the possibly prefixed key and created under the
				// section if it is missing, the same way SaveAllSettings does it.
				XmlNode xmlNode2 = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlNode, key);
				if (xmlNode2 == null)
				{
					XmlElement xmlElement2 = (XmlElement)FormStateStore.CreateXmlElement(FormStateStore.settingsDocument, key);
					FormStateStore.SetNodeText(xmlElement2, FormStateStore.GetSettingValue(FormStateStore.settingsTable, key).ToString());
					FormStateStore.AppendXmlChild(xmlNode, xmlElement2);
				}
				else
				{
					FormStateStore.SetNodeText(xmlNode2, FormStateStore.GetSettingValue(FormStateStore.settingsTable, key).ToString());
				}
				FormStateStore.SaveXmlFile(FormStateStore.settingsDocument, FormStateStore.GetSettingsFilePath());
			}
			catch (Exception ex)
			{
				// If the file turns out to be read-only, its read-only attribute is cleared. This
				// call does not retry the save, so the value reaches disk only on a later write.
				if (FormStateStore.FileExists(FormStateStore.GetSettingsFilePath()))
				{
					FileInfo fileInfo = new FileInfo((string)FormStateStore.GetSettingsFilePath());
					if (FormStateStore.IsFileReadOnly(fileInfo))
					{
						try
						{
							FormStateStore.SetFileReadOnly(fileInfo, false);
						}
						catch (Exception ex2)
						{
							FormStateStore.LogWarning(FormStateStore.GetExceptionMessage(ex2));
						}
					}
				}
				FormStateStore.GetExceptionMessage(ex);
				FormStateStore.LogError(FormStateStore.GetExceptionMessage(ex));
			}
			// Returns true on every path that gets this far, including failed writes; only the log
			// shows the problem.
			return true;
		}

		/// <summary>
		/// Returns the stored text for a key, or "" when the key is empty or missing. Values are
		/// converted with ToString, so entries loaded from XML and entries set in memory both come
		/// back as text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadSettingText(object key)
		{
			if (FormStateStore.GetStringLength(key) == 0)
			{
				return "";
			}
			if (FormStateStore.IsDigitAt(key, 0))
			{
				key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8570), key);
			}
			if (!FormStateStore.HasSettingKey(FormStateStore.GetSettingsStore(), key))
			{
				return "";
			}
			return FormStateStore.GetSettingValue(FormStateStore.settingsTable, key).ToString();
		}

		/// <summary>
		/// Splits the stored value on '∴' and returns one part. For stored "a∴b∴c", index 1 gives
		/// "b" and index 5 gives "". An empty or missing setting also gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetDelimitedPart(object key, int index)
		{
			string value = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.GetStringLength(value) <= 0)
			{
				return "";
			}
			string[] array = (string[])FormStateStore.SplitString(value, new char[]
			{
				'∴'
			});
			if (array.Length > index)
			{
				return array[index];
			}
			return "";
		}

		/// <summary>
		/// Converts the stored text to an int and returns -1 when conversion throws. A missing key
		/// yields "", which Convert.ToInt32 rejects, so it also gives -1, as does overflow above
		/// int.MaxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseIntSafe(object key)
		{
			string s = (string)FormStateStore.GetSettingText(key);
			int result;
			try
			{
				result = FormStateStore.ToInt32Value(s);
			}
			catch
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Chooses the setting key through BuildListValue and then spreads that setting's parts
		/// across the controls array. Returns how many controls accepted their part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountListMatches(ref object[] controls, object prefix, object item)
		{
			string value = (string)FormStateStore.GetListValue(prefix, item);
			return FormStateStore.CountMatches(controls, value);
		}

		/// <summary>
		/// Reads the same section layout from any XML file into a new table without touching the
		/// cached one. A missing file logs a warning and gives an empty table. A parse failure logs
		/// an error and returns the entries read so far. Duplicate names keep the first value, with
		/// no message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Hashtable ParseXmlToTable(object path)
		{
			Hashtable result = new Hashtable();
			if (!FormStateStore.FileExists(path))
			{
				FormStateStore.LogWarning(FormStateStore.ConcatStrings(FormStateStore.LookupString(8578), path));
				return result;
			}
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				FormStateStore.LoadXmlFile(xmlDocument, path);
				XmlElement xmlElement = (XmlElement)FormStateStore.GetRootElement(xmlDocument);
				XmlNode xmlNode = (XmlNode)FormStateStore.SelectSingleXmlNode(xmlElement, FormStateStore.LookupString(8478));
				IEnumerator enumerator = (IEnumerator)FormStateStore.GetNodeListEnumerator(FormStateStore.GetChildNodes(xmlNode));
				try
				{
					while (FormStateStore.MoveNextItem(enumerator))
					{
						XmlNode xmlNode2 = (XmlNode)FormStateStore.GetCurrentItem(enumerator);
						string text = (string)FormStateStore.GetNodeName(xmlNode2);
						if (!FormStateStore.HasSettingKey(result, text))
						{
							FormStateStore.AddSettingEntry(result, text, FormStateStore.GetNodeText(xmlNode2));
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						FormStateStore.DisposeResource(disposable);
					}
				}
			}
			catch (Exception ex)
			{
				FormStateStore.LogError(FormStateStore.ConcatStrings(FormStateStore.LookupString(8594), FormStateStore.GetExceptionMessage(ex)));
			}
			return result;
		}

		/// <summary>
		/// Edits the list kept under name plus a suffix. Mode 0 replaces the whole value with a
		/// looked-up marker. Mode 1 adds item if it is absent. Any other mode removes item if it is
		/// present. The list is then joined again with the looked-up separator and both flags set
		/// to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool UpdateDelimitedList(object name, object item, int mode)
		{
			string key = (string)FormStateStore.ConcatStrings(name, FormStateStore.LookupString(8646));
			string oldValue = (string)FormStateStore.GetSettingText(key);
			string newValue = "";
			if (mode == 0)
			{
				newValue = (string)FormStateStore.LookupString(5272);
			}
			else
			{
				// In mode 0 the old list is never parsed, so switching to the marker value
				// discards its contents.
				List<string> list = TextHost.TextSplitter.Split(oldValue, FormStateStore.LookupString(5250), false);
				if (mode == 1)
				{
					if (!list.Contains((string)item))
					{
						list.Add((string)item);
					}
				}
				else if (list.Contains((string)item))
				{
					list.Remove((string)item);
				}
				newValue = (string)FormStateStore.SplitWithOptions(FormStateStore.ListToArray(list), FormStateStore.LookupString(5250), true, true);
			}
			// Saves immediately, and only when the text actually changed. An unchanged list costs
			// no file write and returns true.
			if (FormStateStore.IsDifferentString(oldValue, newValue))
			{
				return FormStateStore.StoreSettingEntry(key, newValue, true);
			}
			return true;
		}

		/// <summary>
		/// Returns 0 when the list holds the marker value, 2 when item is not found wrapped by the
		/// separator on both sides, and 1 otherwise. Because of the wrapping, an item at the very
		/// start or end of stored text without outer separators counts as absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListMembership(object name, object item)
		{
			string key = (string)FormStateStore.ConcatStrings(name, FormStateStore.LookupString(8646));
			string text = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.IsSameString(text, FormStateStore.LookupString(5272)))
			{
				return 0;
			}
			if (FormStateStore.FindSubstring(text, FormStateStore.ConcatThreeStrings(FormStateStore.LookupString(5250), item, FormStateStore.LookupString(5250))) == -1)
			{
				return 2;
			}
			return 1;
		}

		/// <summary>
		/// Picks the key used for an item's own setting. With prefix "grid" and item "A": if the
		/// list holds the marker, or holds "A", the result is "grid", a shared key. Otherwise it is
		/// "gridA", a key for that item alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildListValue(object prefix, object item)
		{
			string listValue = (string)FormStateStore.GetSettingText(FormStateStore.ConcatStrings(prefix, FormStateStore.LookupString(8646)));
			string result = (string)FormStateStore.ConcatStrings(prefix, item);
			if (FormStateStore.IsSameString(listValue, FormStateStore.LookupString(5272)))
			{
				return (string)prefix;
			}
			// Only stored text that contains a literal comma is split and searched; a value
			// without one always leads to prefix plus item, unless it is the marker.
			if (FormStateStore.IndexOfChar(listValue, ',') != -1)
			{
				List<string> list = TextHost.TextSplitter.Split(listValue, FormStateStore.LookupString(5250), false);
				if (list.Contains((string)item))
				{
					result = (string)prefix;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the controls into one joined string and saves it at once under the key
		/// BuildListValue chooses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreControlSetting(object controls, object prefix, object item)
		{
			string text = (string)FormStateStore.ReadControlText(controls);
			string text2 = (string)FormStateStore.GetListValue(prefix, item);
			return FormStateStore.StoreSettingEntry(text2, text, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountItemMatches(object controls, object prefix, object item)
		{
			string value = (string)FormStateStore.GetListValue(prefix, item);
			return FormStateStore.CountMatches(controls, value);
		}

		/// <summary>
		/// Saves the joined text of the controls array under key, with an immediate write.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreControlText(object controls, object key)
		{
			string text = (string)FormStateStore.ReadControlText(controls);
			return FormStateStore.StoreSettingEntry(key, text, true);
		}

		/// <summary>
		/// Joins the values of an array of controls, with a looked-up separator between entries and
		/// none after the last; three controls give v1, sep, v2, sep, v3. An element whose
		/// lowercased ToString does not start with a looked-up prefix is appended as that ToString
		/// text itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadControlValue(object controls)
		{
			string text = "";
			for (int i = 0; i < ((Array)controls).Length; i++)
			{
				object control = ((object[])controls)[i];
				if (!FormStateStore.StartsWithText(FormStateStore.ToLowerText(control.ToString()), FormStateStore.LookupString(8658)))
				{
					text = (string)FormStateStore.ConcatStrings(text, control.ToString());
				}
				else
				{
					// Type matching is exact. A subclass of, say, TextBox matches no branch and
					// adds nothing, though the separator is still appended after it.
					Type type = control.GetType();
					if (FormStateStore.IsSameType(type, typeof(CheckBox)))
					{
						// Check states are written as one of two looked-up strings, which
						// ApplyControlValue and ReadBoolElement compare against when reading back.
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.IsCheckBoxChecked(control as CheckBox) ? FormStateStore.LookupString(590) : FormStateStore.LookupString(596));
					}
					else if (FormStateStore.IsSameType(type, typeof(RadioButton)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.IsRadioChecked(control as RadioButton) ? FormStateStore.LookupString(590) : FormStateStore.LookupString(596));
					}
					else if (FormStateStore.IsSameType(type, typeof(NumericUpDown)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetNumericValue(control as NumericUpDown).ToString());
					}
					else if (FormStateStore.IsSameType(type, typeof(TabControl)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetSelectedTabIndex(control as TabControl).ToString());
					}
					else if (FormStateStore.IsSameType(type, typeof(Button)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetControlText(control as Button));
					}
					else if (FormStateStore.IsSameType(type, typeof(Label)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetControlText(control as Label));
					}
					else if (FormStateStore.IsSameType(type, typeof(TextBox)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetControlText(control as TextBox));
					}
					else if (FormStateStore.IsSameType(type, typeof(ComboBox)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetControlText(control as ComboBox));
					}
					else if (FormStateStore.IsSameType(type, typeof(ToolStripComboBox)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetToolStripItemText(control as ToolStripComboBox));
					}
					else if (FormStateStore.IsSameType(type, typeof(ToolStripTextBox)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetToolStripItemText(control as ToolStripTextBox));
					}
					else if (FormStateStore.IsSameType(type, typeof(ToolStripMenuItem)))
					{
						// A menu item's Checked value is written with bool.ToString, as "True" or
						// "False", which Convert.ToBoolean in ApplyControlValue accepts.
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.IsMenuItemChecked(control as ToolStripMenuItem).ToString());
					}
					else if (FormStateStore.IsSameType(type, typeof(LinkLabel)))
					{
						text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetControlText(control as LinkLabel));
					}
				}
				if (i < ((Array)controls).Length - 1)
				{
					text = (string)FormStateStore.ConcatStrings(text, FormStateStore.LookupString(4818));
				}
			}
			return text;
		}

		/// <summary>
		/// Applies stored parts to controls by position and counts the successes. Stored "x∴1" with
		/// three controls applies "x" to the first and "1" to the second, leaves the third alone,
		/// and returns at most 2. Parts beyond the number of controls are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountMatchingItems(object controls, object key)
		{
			int num = 0;
			string text = (string)FormStateStore.GetSettingText(key);
			// An empty or missing value is applied as "" only when there is exactly one control;
			// with several controls nothing is changed and 0 is returned.
			if (FormStateStore.GetStringLength(text) == 0)
			{
				if (((Array)controls).Length == 1 && FormStateStore.ApplyControlSetting(((object[])controls)[0], text))
				{
					num++;
				}
				return num;
			}
			string[] array = (string[])FormStateStore.SplitString(text, new char[]
			{
				'∴'
			});
			for (int i = 0; i < array.Length; i++)
			{
				if (i < ((Array)controls).Length && FormStateStore.ApplyControlSetting(((object[])controls)[i], array[i]))
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Returns the stored value split on '∴', or a one-element array holding "" when it is
		/// empty, so callers can always read index 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string[] SplitToArray(object key)
		{
			string value = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.GetStringLength(value) != 0)
			{
				return (string[])FormStateStore.SplitString(value, new char[]
				{
					'∴'
				});
			}
			string[] array = new string[1];
			array[0] = "";
			return array;
		}

		/// <summary>
		/// This and the next three helpers copy items[index] into target only when items is
		/// non-null and index is below its length. Otherwise target keeps its value, which lets
		/// callers preset defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadStringElement(ref string target, object items, int index)
		{
			if (items != null && index < ((Array)items).Length)
			{
				target = (string)((object[])items)[index];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadInt16Element(ref short target, object items, int index)
		{
			if (items == null || index >= ((Array)items).Length)
			{
				return;
			}
			// A value that is not a valid Int16, such as "abc" or "40000", leaves target
			// unchanged, because the exception is swallowed.
			try
			{
				target = FormStateStore.ToInt16Value(((object[])items)[index]);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadIntElement(ref int target, object items, int index)
		{
			if (items == null || index >= ((Array)items).Length)
			{
				return;
			}
			try
			{
				target = FormStateStore.ToInt32Value(((object[])items)[index]);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadBoolElement(ref bool target, object items, int index)
		{
			if (items == null || index >= ((Array)items).Length)
			{
				return;
			}
			object value = ((object[])items)[index];
			// Target becomes true when the value equals one looked-up string exactly or, once
			// lowercased, equals another. The false test follows the same pattern. A value that
			// matches neither leaves target unchanged.
			if (FormStateStore.IsSameString(value, FormStateStore.LookupString(590)) || FormStateStore.IsSameString(FormStateStore.ToLowerText(value), FormStateStore.LookupString(360)))
			{
				target = true;
			}
			if (FormStateStore.IsSameString(value, FormStateStore.LookupString(596)) || FormStateStore.IsSameString(FormStateStore.ToLowerText(value), FormStateStore.LookupString(8676)))
			{
				target = false;
			}
		}

		/// <summary>
		/// Writes one text value into a control, dispatching on its exact runtime type. Returns
		/// false, after logging, when any conversion or property set throws, for example when
		/// Convert.ToDecimal("abc") fails for a NumericUpDown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ApplyControlValue(object control, object value)
		{
			try
			{
				Type type = control.GetType();
				if (FormStateStore.IsSameType(type, typeof(TextBox)))
				{
					FormStateStore.SetControlText(control as TextBox, value);
				}
				else if (FormStateStore.IsSameType(type, typeof(CheckBox)))
				{
					// A one-character value is compared with the looked-up checked marker that
					// ReadControlValue writes. Longer values must parse as a bool, such as "True",
					// or the call fails.
					if (FormStateStore.GetStringLength(value) != 1)
					{
						FormStateStore.SetCheckBoxChecked(control as CheckBox, FormStateStore.ToBooleanValue(value));
					}
					else
					{
						FormStateStore.SetCheckBoxChecked(control as CheckBox, FormStateStore.IsSameString(value, FormStateStore.LookupString(590)));
					}
				}
				else if (FormStateStore.IsSameType(type, typeof(RadioButton)))
				{
					if (FormStateStore.GetStringLength(value) != 1)
					{
						FormStateStore.SetRadioChecked(control as RadioButton, FormStateStore.ToBooleanValue(value));
					}
					else
					{
						FormStateStore.SetRadioChecked(control as RadioButton, FormStateStore.IsSameString(value, FormStateStore.LookupString(590)));
					}
				}
				else if (FormStateStore.IsSameType(type, typeof(Button)))
				{
					FormStateStore.SetControlText(control as Button, value);
				}
				else if (FormStateStore.IsSameType(type, typeof(Label)))
				{
					FormStateStore.SetControlText(control as Label, value);
				}
				else if (FormStateStore.IsSameType(type, typeof(ComboBox)))
				{
					ComboBox comboBox = (ComboBox)control;
					// The value is added to the items when missing, so restoring always finds it
					// in the list. For DropDownList style, SelectedText is set as well as Text.
					if (!FormStateStore.ComboItemsContain(FormStateStore.GetComboItems(comboBox), value))
					{
						FormStateStore.AddComboItem(FormStateStore.GetComboItems(comboBox), value);
					}
					FormStateStore.SetControlText(comboBox, value);
					if (FormStateStore.GetComboDropDownStyle(comboBox) == ComboBoxStyle.DropDownList)
					{
						FormStateStore.SetComboSelectedText(comboBox, value);
					}
				}
				else if (FormStateStore.IsSameType(type, typeof(ToolStripComboBox)))
				{
					FormStateStore.SetToolStripItemText(control as ToolStripComboBox, value);
				}
				else if (FormStateStore.IsSameType(type, typeof(ToolStripTextBox)))
				{
					FormStateStore.SetToolStripItemText(control as ToolStripTextBox, value);
				}
				else if (FormStateStore.IsSameType(type, typeof(ToolStripMenuItem)))
				{
					FormStateStore.SetMenuItemChecked(control as ToolStripMenuItem, FormStateStore.ToBooleanValue(value));
				}
				else if (FormStateStore.IsSameType(type, typeof(NumericUpDown)))
				{
					FormStateStore.SetNumericValue(control as NumericUpDown, FormStateStore.ToDecimalValue(value));
				}
				else if (FormStateStore.IsSameType(type, typeof(TabControl)))
				{
					// The tab index is capped at TabCount - 1, so "5" on a control with three tabs
					// selects index 2. Values above Int16 range throw and make the call return
					// false.
					FormStateStore.SetSelectedTabIndex(control as TabControl, FormStateStore.MinInt(FormStateStore.ToInt16Value(value), FormStateStore.GetTabCount(control as TabControl) - 1));
				}
				else if (FormStateStore.IsSameType(type, typeof(LinkLabel)))
				{
					FormStateStore.SetControlText(control as LinkLabel, value);
				}
				else
				{
					// For any other type, the result of the conversion is assigned only to the
					// local parameter and the control is left unchanged. A conversion that throws
					// still makes the call return false.
					control = FormStateStore.ChangeValueType(value, type);
				}
			}
			catch (Exception ex)
			{
				FormStateStore.LogError(FormStateStore.ConcatStrings(FormStateStore.LookupString(8690), FormStateStore.GetExceptionMessage(ex)));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Joins every ComboBox item's ToString with the looked-up separator and saves the result
		/// at once. An empty list is stored as "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreListItems(object comboBox, object key)
		{
			string text = "";
			for (int i = 0; i < FormStateStore.GetComboItemCount(FormStateStore.GetComboItems(comboBox)); i++)
			{
				text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetComboItem(FormStateStore.GetComboItems(comboBox), i).ToString());
				if (i != FormStateStore.GetComboItemCount(FormStateStore.GetComboItems(comboBox)) - 1)
				{
					text = (string)FormStateStore.ConcatStrings(text, FormStateStore.LookupString(4818));
				}
			}
			return FormStateStore.StoreSettingEntry(key, text, true);
		}

		/// <summary>
		/// Fills the ComboBox from the '∴'-separated setting, clearing it first when clear is true.
		/// Nothing is added for an empty value. The return value is 0 however many items are added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopulateComboItems(object comboBox, object key, bool clear)
		{
			if (clear)
			{
				FormStateStore.ClearComboItems(FormStateStore.GetComboItems(comboBox));
			}
			int result = 0;
			string value = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.GetStringLength(value) > 0)
			{
				string[] array = (string[])FormStateStore.SplitString(value, new char[]
				{
					'∴'
				});
				FormStateStore.AddComboItems(FormStateStore.GetComboItems(comboBox), array);
			}
			return result;
		}

		/// <summary>
		/// Same join-and-save as StoreListItems, for ListBox items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreListBoxItems(object listBox, object key)
		{
			string text = "";
			for (int i = 0; i < FormStateStore.GetListBoxItemCount(FormStateStore.GetListBoxItems(listBox)); i++)
			{
				text = (string)FormStateStore.ConcatStrings(text, FormStateStore.GetListBoxItem(FormStateStore.GetListBoxItems(listBox), i).ToString());
				if (i != FormStateStore.GetListBoxItemCount(FormStateStore.GetListBoxItems(listBox)) - 1)
				{
					text = (string)FormStateStore.ConcatStrings(text, FormStateStore.LookupString(4818));
				}
			}
			return FormStateStore.StoreSettingEntry(key, text, true);
		}

		/// <summary>
		/// ListBox counterpart of PopulateComboItems, also returning 0 in every case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopulateListBoxItems(object listBox, object key, bool clear)
		{
			if (clear)
			{
				FormStateStore.ClearListBoxItems(FormStateStore.GetListBoxItems(listBox));
			}
			int result = 0;
			string value = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.GetStringLength(value) > 0)
			{
				string[] array = (string[])FormStateStore.SplitString(value, new char[]
				{
					'∴'
				});
				FormStateStore.AddListBoxItems(FormStateStore.GetListBoxItems(listBox), array);
			}
			return result;
		}

		/// <summary>
		/// Restores location and, if present, size from a setting stored under a looked-up prefix
		/// plus key. Both the ASCII comma and the full-width comma separate the numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyWindowBounds(object form, object key)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			try
			{
				string text = (string)FormStateStore.GetSettingText(key);
				string[] array = (string[])FormStateStore.SplitString(text, new char[]
				{
					',',
					'，'
				});
				if (array.Length < 2)
				{
					return;
				}
				int x = FormStateStore.ToInt32Value(array[0]);
				int y = FormStateStore.ToInt32Value(array[1]);
				Rectangle workingArea = FormStateStore.GetWorkingArea(FormStateStore.GetPrimaryScreen());
				// Only the working area's width and height are used, not its offset, so the limits
				// are measured from 0,0.
				int screenWidth = workingArea.Width;
				int screenHeight = workingArea.Height;
				// Upper limits are applied before the lower limits, so on a screen narrower than
				// 80 pixels x ends up at 0. With a 1920x1040 working area, stored "1900,1200"
				// becomes 1840,990.
				if (x > screenWidth - 80)
				{
					x = screenWidth - 80;
				}
				if (y > screenHeight - 50)
				{
					y = screenHeight - 50;
				}
				if (x < 0)
				{
					x = 0;
				}
				if (y < 0)
				{
					y = 0;
				}
				// The location is applied before the size is parsed, so a bad width or height
				// still leaves the form moved.
				FormStateStore.SetFormLocation(form, new Point(x, y));
				if (array.Length < 4)
				{
					return;
				}
				int width = FormStateStore.ToInt32Value(array[2]);
				int height = FormStateStore.ToInt32Value(array[3]);
				// A non-positive width or height skips resizing. Otherwise width is kept between
				// 40 and the screen width, and height between 20 and the screen height; stored
				// 10,5000 on 1920x1040 gives 40x1040.
				if (width > 0 && height > 0)
				{
					width = FormStateStore.MaxInt(width, 40);
					width = FormStateStore.MinInt(width, screenWidth);
					height = FormStateStore.MaxInt(height, 20);
					height = FormStateStore.MinInt(height, screenHeight);
					FormStateStore.SetFormSize(form, new Size(width, height));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores left, top, width and height joined by the looked-up separator. Nothing is stored
		/// while the form is minimized or maximized, so the last normal-state bounds stay in
		/// effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreControlBounds(object form, object key, bool saveNow)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			if (FormStateStore.GetFormWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			string[] array = new string[7];
			array[0] = FormStateStore.GetControlLeft(form).ToString();
			array[1] = (string)FormStateStore.LookupString(5250);
			array[2] = FormStateStore.GetControlTop(form).ToString();
			array[3] = (string)FormStateStore.LookupString(5250);
			array[4] = FormStateStore.GetControlWidth(form).ToString();
			array[5] = (string)FormStateStore.LookupString(5250);
			array[6] = FormStateStore.GetControlHeight(form).ToString();
			string text = (string)FormStateStore.ConcatStringArray(array);
			FormStateStore.StoreSettingEntry(key, text, saveNow);
		}

		/// <summary>
		/// Restores only the location, with the same clamping as ApplyWindowBounds. Fewer than two
		/// stored numbers make the array index throw, and that is caught and ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyWindowLocation(object form, object key)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			int x = 0;
			int y = 0;
			try
			{
				string text = (string)FormStateStore.GetSettingText(key);
				string[] array = (string[])FormStateStore.SplitString(text, new char[]
				{
					',',
					'，'
				});
				x = FormStateStore.ToInt32Value(array[0]);
				y = FormStateStore.ToInt32Value(array[1]);
				Rectangle workingArea = FormStateStore.GetWorkingArea(FormStateStore.GetPrimaryScreen());
				int maxX = workingArea.Width - 80;
				if (x > maxX)
				{
					x = maxX;
				}
				// The working area is read a second time for the y limit; the same limits apply as
				// in ApplyWindowBounds.
				Rectangle workingArea2 = FormStateStore.GetWorkingArea(FormStateStore.GetPrimaryScreen());
				int maxY = workingArea2.Height - 50;
				if (y > maxY)
				{
					y = maxY;
				}
				if (x < 0)
				{
					x = 0;
				}
				if (y < 0)
				{
					y = 0;
				}
				FormStateStore.SetFormLocation(form, new Point(x, y));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves "left sep top" for a form in the normal window state only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreControlLocation(object form, object key, bool saveNow)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			if (FormStateStore.GetFormWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			int left = FormStateStore.GetControlLeft(form);
			string text = (string)FormStateStore.ConcatThreeStrings(left.ToString(), FormStateStore.LookupString(5250), FormStateStore.GetControlTop(form).ToString());
			FormStateStore.StoreSettingEntry(key, text, saveNow);
		}

		/// <summary>
		/// Restores only the size. Text of three characters or fewer is ignored, so "1,1" is
		/// skipped. "10,10" becomes 20x20 because each dimension has a minimum of 20 and a maximum
		/// of the screen's working area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyWindowSize(object form, object key)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			string text = (string)FormStateStore.GetSettingText(key);
			if (FormStateStore.GetStringLength(text) <= 3)
			{
				return;
			}
			int width;
			int height;
			try
			{
				string[] array = (string[])FormStateStore.SplitString(text, new char[]
				{
					',',
					'，'
				});
				width = FormStateStore.ToInt32Value(array[0]);
				height = FormStateStore.ToInt32Value(array[1]);
				width = FormStateStore.MaxInt(width, 20);
				width = FormStateStore.MinInt(width, FormStateStore.GetWorkingArea(FormStateStore.GetPrimaryScreen()).Width);
				height = FormStateStore.MaxInt(height, 20);
				height = FormStateStore.MinInt(height, FormStateStore.GetWorkingArea(FormStateStore.GetPrimaryScreen()).Height);
				// A null form still goes through parsing, but nothing is resized.
				if (form != null)
				{
					FormStateStore.SetFormSize(form, new Size(width, height));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves "width sep height" for a form in the normal window state only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreWindowSize(object form, object key, bool saveNow)
		{
			key = FormStateStore.ConcatStrings(FormStateStore.LookupString(8742), key);
			if (FormStateStore.GetFormWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			int width = FormStateStore.GetControlWidth(form);
			string text = (string)FormStateStore.ConcatThreeStrings(width.ToString(), FormStateStore.LookupString(5250), FormStateStore.GetControlHeight(form).ToString());
			FormStateStore.StoreSettingEntry(key, text, saveNow);
		}

		/// <summary>
		/// Every read and write goes through here, so the first access loads the file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsStore()
		{
			return FormStateStore.LoadSettingsTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountSettings(object table)
		{
			return ((Hashtable)table).Count;
		}

		/// <summary>
		/// The settings path is requested again on every load and save, not cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsFilePath()
		{
			return PathSettings.SettingsStore.ReadCacheFileContent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadXmlFile(object document, object path)
		{
			XmlDocument xmlDocument = (XmlDocument)document;
			xmlDocument.XmlResolver = null;
			xmlDocument.Load((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRootElement(object document)
		{
			return ((XmlDocument)document).DocumentElement;
		}

		/// <summary>
		/// Gives the text for an id from ResourceHost.StringTable. Every element path, marker,
		/// prefix and separator in this class comes from here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return ResourceHost.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectSingleXmlNode(object node, object xpath)
		{
			return ((XmlNode)node).SelectSingleNode((string)xpath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object node)
		{
			return ((XmlNode)node).ChildNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeListEnumerator(object nodeList)
		{
			return ((XmlNodeList)nodeList).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeName(object node)
		{
			return ((XmlNode)node).Name;
		}

		/// <summary>
		/// Hashtable keys compare by object equality, so string keys match by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasSettingKey(object table, object key)
		{
			return ((Hashtable)table).ContainsKey(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeText(object node)
		{
			return ((XmlNode)node).InnerText;
		}

		/// <summary>
		/// Hashtable.Add throws on an existing key, so callers test HasSettingKey first or use
		/// SetTableEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSettingEntry(object table, object key, object value)
		{
			((Hashtable)table).Add(key, value);
		}

		/// <summary>
		/// Returns the result of PathSettings.SettingsStore.IsLogChannelEightEnabled;
		/// LoadSettingsTable uses it to decide whether duplicates are reported.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldRetry()
		{
			return PathSettings.SettingsStore.IsLogChannelEightEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text)
		{
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeResource(object resource)
		{
			((IDisposable)resource).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingKeys(object table)
		{
			return ((Hashtable)table).Keys;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeyEnumerator(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateXmlElement(object document, object name)
		{
			return ((XmlDocument)document).CreateElement((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingValue(object table, object key)
		{
			return ((Hashtable)table)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object node, object text)
		{
			((XmlNode)node).InnerText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendXmlChild(object parent, object child)
		{
			return ((XmlNode)parent).AppendChild((XmlNode)child);
		}

		/// <summary>
		/// Overwrites the file at path with the full document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveXmlFile(object document, object path)
		{
			((XmlDocument)document).Save((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFileReadOnly(object fileInfo)
		{
			return ((FileInfo)fileInfo).IsReadOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object message)
		{
			global::TraceLogging.LogWriter.LogIfEnabled(message);
		}

		/// <summary>
		/// char.IsNumber also accepts non-ASCII numeric characters, and it throws when index is not
		/// inside the string, so an empty key fails here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDigitAt(object text, int index)
		{
			return char.IsNumber((string)text, index);
		}

		/// <summary>
		/// string.Concat treats a null argument as "", so a null prefix or key gives just the other
		/// part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTableEntry(object table, object key, object value)
		{
			((Hashtable)table)[key] = value;
		}

		/// <summary>
		/// Clears or sets the file's read-only attribute through FileInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileReadOnly(object fileInfo, bool readOnly)
		{
			((FileInfo)fileInfo).IsReadOnly = readOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogWarning(object message)
		{
			global::TraceLogging.LogWriter.LogWarning(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingText(object key)
		{
			return FormStateStore.ReadSettingText(key);
		}

		/// <summary>
		/// Empty entries are kept: "a∴∴b" yields "a", "", "b", so positions stay aligned with
		/// controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for null and throws for "" or non-numeric text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32Value(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListValue(object prefix, object item)
		{
			return FormStateStore.BuildListValue(prefix, item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountMatches(object controls, object key)
		{
			return FormStateStore.CountMatchingItems(controls, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListToArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		/// <summary>
		/// Passes the values, separator and two flags straight to FileIO.FileTextHelper.JoinValues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitWithOptions(object values, object separator, bool first, bool second)
		{
			return FileIO.FileTextHelper.JoinValues(values, separator, first, second);
		}

		/// <summary>
		/// Uses string equality, which is ordinal, case-sensitive and null-tolerant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferentString(object first, object second)
		{
			return (string)first != (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StoreSettingEntry(object key, object value, bool saveNow)
		{
			return FormStateStore.StoreSettingValue(key, value, saveNow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameString(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// Returns -1 when value is not found, which GetListMembership treats as not a member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindSubstring(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadControlText(object controls)
		{
			return FormStateStore.ReadControlValue(controls);
		}

		/// <summary>
		/// ToLower uses the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		/// <summary>
		/// StartsWith with a string argument compares using the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object prefix)
		{
			return ((string)text).StartsWith((string)prefix);
		}

		/// <summary>
		/// Exact type equality with no inheritance, so derived control types match no branch in the
		/// dispatchers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameType(Type first, Type second)
		{
			return first == second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object numericUpDown)
		{
			return ((NumericUpDown)numericUpDown).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedTabIndex(object tabControl)
		{
			return ((TabControl)tabControl).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsMenuItemChecked(object menuItem)
		{
			return ((ToolStripMenuItem)menuItem).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ApplyControlSetting(object control, object value)
		{
			return FormStateStore.ApplyControlValue(control, value);
		}

		/// <summary>
		/// Throws for values outside -32768 to 32767 or text that is not a number; callers either
		/// catch that or let ApplyControlValue report false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToInt16Value(object text)
		{
			return Convert.ToInt16((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		/// <summary>
		/// Accepts "True" or "False" in any letter case, with surrounding white space allowed, and
		/// throws for anything else.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ToBooleanValue(object text)
		{
			return Convert.ToBoolean((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ComboItemsContain(object items, object value)
		{
			return ((ComboBox.ObjectCollection)items).Contains(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object items, object value)
		{
			return ((ComboBox.ObjectCollection)items).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ComboBoxStyle GetComboDropDownStyle(object comboBox)
		{
			return ((ComboBox)comboBox).DropDownStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboSelectedText(object comboBox, object text)
		{
			((ComboBox)comboBox).SelectedText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMenuItemChecked(object menuItem, bool value)
		{
			((ToolStripMenuItem)menuItem).Checked = value;
		}

		/// <summary>
		/// Parses with the current culture, so the decimal separator follows the user's locale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ToDecimalValue(object text)
		{
			return Convert.ToDecimal((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object numericUpDown, decimal value)
		{
			((NumericUpDown)numericUpDown).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTabCount(object tabControl)
		{
			return ((TabControl)tabControl).TabCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MinInt(int first, int second)
		{
			return Math.Min(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object tabControl, int index)
		{
			((TabControl)tabControl).SelectedIndex = index;
		}

		/// <summary>
		/// Convert.ChangeType needs the value to be IConvertible and the target type to be
		/// reachable from it, or it throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ChangeValueType(object value, Type type)
		{
			return Convert.ChangeType(value, type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItem(object items, int index)
		{
			return ((ComboBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboItemCount(object items)
		{
			return ((ComboBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearComboItems(object items)
		{
			((ComboBox.ObjectCollection)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListBoxItems(object listBox)
		{
			return ((ListBox)listBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListBoxItem(object items, int index)
		{
			return ((ListBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListBoxItemCount(object items)
		{
			return ((ListBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearListBoxItems(object items)
		{
			((ListBox.ObjectCollection)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddListBoxItems(object items, object values)
		{
			((ListBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetWorkingArea(object screen)
		{
			return ((Screen)screen).WorkingArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormLocation(object form, Point location)
		{
			((Form)form).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxInt(int first, int second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormSize(object form, Size size)
		{
			((Form)form).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FormWindowState GetFormWindowState(object form)
		{
			return ((Form)form).WindowState;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlLeft(object control)
		{
			return ((Control)control).Left;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlTop(object control)
		{
			return ((Control)control).Top;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object control)
		{
			return ((Control)control).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		/// <summary>
		/// Joins the array with no separator; the separators are already stored in the array's odd
		/// slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			StartupHelpers.AppStarter.Initialize();
		}

		/// <summary>
		/// When true, StoreSettingValue changes memory only. SaveAllSettings writes everything and
		/// sets it back to false.
		/// </summary>
		internal static bool IgnoreChanges;

		/// <summary>
		/// The lazily built Hashtable of setting names to values; null means not yet loaded.
		/// </summary>
		private static object settingsTable;

		/// <summary>
		/// The parsed settings file. Each save changes it in place and then writes it back whole.
		/// </summary>
		private static object settingsDocument;

		internal static bool IsInitialized;
	}
}
