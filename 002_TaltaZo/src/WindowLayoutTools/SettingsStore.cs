/*
 * Keeps application settings in a flat key/value Hashtable that is loaded lazily from an XML file
 * under the user's Personal folder and written back to that file. On first access the file path is
 * resolved. A missing file is created from a template beside the executable, or from default text
 * when no template exists. Every child element of one section then becomes a table entry keyed by
 * its element name. Typed getters and setters for flags, folders, language, theme and window
 * placement all pass through ReadSettingValue and SetSettingValue, which share the cached table
 * and the XmlDocument held in two static fields. Window placement is stored as separated numbers
 * and, when restored, is clamped to the primary screen's working area.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TaltaZo;

namespace WindowLayoutTools
{
	internal partial class SettingsStore
	{
		internal static string GetDefaultFileName()
		{
			return (string)GetLocalizedText(916);
		}

		/// <summary>
		/// Derived from the Location of the assembly that contains this code; GetAppDirectory uses
		/// it to find the template settings file.
		/// </summary>
		internal static string GetExecutableDirectory()
		{
			return (string)GetDirectoryOf(GetAssemblyLocation(GetCurrentAssembly()));
		}

		/// <summary>
		/// Appends text id 962 to the Personal folder path and creates that directory when absent,
		/// so callers get a path that exists.
		/// </summary>
		internal static string GetPersonalSettingsPath()
		{
			string text = (string)ConcatText((string)GetSpecialFolderPath(Environment.SpecialFolder.Personal), (string)GetLocalizedText(962));
			if (!DirectoryExists(text))
			{
				CreateDirectoryAt(text);
			}
			return text;
		}

		internal static string GetExecutableSettingsPath()
		{
			string text = (string)ConcatText((string)GetAppDirectory(), (string)GetLocalizedText(980));
			// When no file exists beside the executable, default content is written there. A write
			// failure is swallowed inside WriteDefaultSettingsFile, so the returned path may still
			// not exist.
			if (!FileExists(text))
			{
				SaveTextFile(text);
			}
			return text;
		}

		/// <summary>
		/// Resolution order is the per-user file if present, then a copy of the template beside the
		/// executable, then freshly written default content. Each later step runs only when the
		/// earlier one yields no file.
		/// </summary>
		private static string ResolveSettingsFilePath()
		{
			string text = (string)ConcatText((string)GetSpecialFolderPath(Environment.SpecialFolder.Personal), (string)GetLocalizedText(1012));
			if (FileExists(text))
			{
				return text;
			}
			// The parent directory is created first because neither File.Copy nor File.Open
			// creates missing folders.
			string directory = (string)GetDirectoryOf(text);
			if (!DirectoryExists(directory))
			{
				CreateDirectoryAt(directory);
			}
			string templatePath = (string)ConcatText((string)GetAppDirectory(), (string)GetLocalizedText(980));
			if (FileExists(templatePath))
			{
				CopyFile(templatePath, text);
				// The file is checked again after copying. If the copy produced no file, the code
				// falls through and writes the default content instead.
				if (FileExists(text))
				{
					return text;
				}
			}
			SaveTextFile(text);
			return text;
		}

		/// <summary>
		/// The content is text id 1046, a newline, then text id 1126. Any exception, including a
		/// directory or open failure, is caught and ignored, so the caller cannot tell whether the
		/// file was written.
		/// </summary>
		private static void WriteDefaultSettingsFile(object path)
		{
			try
			{
				string text = (string)GetLocalizedText(1046);
				text = (string)ConcatText(text, (string)GetNewLine());
				text = (string)ConcatText(text, (string)GetLocalizedText(1126));
				string directory = (string)GetDirectoryOf(path);
				if (!DirectoryExists(directory))
				{
					CreateDirectoryAt(directory);
				}
				// FileMode.Create truncates an existing file, so any previous content is replaced
				// rather than appended to.
				FileStream fileStream = (FileStream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				StreamWriter streamWriter = new StreamWriter(fileStream, (Encoding)GetUtf8Encoding());
				WriteLineTo(streamWriter, text);
				CloseWriter(streamWriter);
				DisposeWriter(streamWriter);
				CloseStream(fileStream);
				DisposeStream(fileStream);
			}
			catch
			{
			}
		}

		internal static Hashtable LoadSettingsTable()
		{
			// The table field is assigned before loading starts. Calls made during loading
			// therefore see a non-null table and do not recurse, and a failed load stays cached as
			// a partly filled table with no retry.
			if (SettingsStore.settingsTable == null)
			{
				SettingsStore.settingsTable = new Hashtable();
				SettingsStore.settingsDocument = new XmlDocument();
				try
				{
					// The path comes from ResolveSettingsFilePath, so the first load may create
					// the settings file as a side effect.
					LoadXmlFile(settingsDocument, (string)GetSettingsXmlText());
					XmlElement xmlElement = (XmlElement)GetRootElement(settingsDocument);
					XmlNode xmlNode = (XmlNode)SelectNode(xmlElement, (string)GetLocalizedText(1186));
					IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(GetChildNodes(xmlNode));
					try
					{
						while (MoveNextItem(enumerator))
						{
							XmlNode xmlNode2 = (XmlNode)GetCurrentItem(enumerator);
							string value = (string)GetNodeName(xmlNode2);
							// With duplicate element names, the first occurrence wins and later
							// ones are skipped.
							if (!ContainsSettingKey(SettingsStore.settingsTable, value))
							{
								AddSettingEntry(SettingsStore.settingsTable, value, (string)GetNodeText(xmlNode2));
							}
							else if (IsDebugEnabled())
							{
								// IsDebugEnabled reads through this same half-built table, so the
								// debug flag only counts here if its element appeared before the
								// duplicate.
								ShowMessage((string)GetLocalizedText(1196));
							}
						}
					}
					finally
					{
						// Mirrors foreach disposal: the enumerator is disposed only if it
						// implements IDisposable.
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							DisposeObject(disposable);
						}
					}
				}
				catch (Exception ex)
				{
					// Any load failure, such as a missing file, malformed XML or an absent
					// section, shows the exception message and keeps whatever entries were read
					// before it.
					ShowMessage((string)ConcatText((string)GetLocalizedText(1234), (string)GetExceptionMessage(ex)));
				}
			}
			return (Hashtable)SettingsStore.settingsTable;
		}

		/// <summary>
		/// Writes every table entry into the section element and saves the whole document. Existing
		/// elements get new text, missing ones are appended, and elements with no table entry are
		/// left as they are. settingsDocument is read before GetSettingsTable triggers loading, so
		/// LoadSettingsTable must already have run.
		/// </summary>
		internal static bool SaveSettingsTable()
		{
			XmlElement xmlElement = (XmlElement)GetRootElement(SettingsStore.settingsDocument);
			XmlNode xmlNode = (XmlNode)SelectNode(xmlElement, (string)GetLocalizedText(1186));
			IEnumerator enumerator = (IEnumerator)GetItemEnumerator(GetTableKeys(GetSettingsTable()));
			try
			{
				while (MoveNextItem(enumerator))
				{
					object obj = GetCurrentItem(enumerator);
					string text = obj.ToString();
					// The key is used as an XPath expression, so it must also be a valid element
					// name for CreateElement below.
					XmlNode xmlNode2 = (XmlNode)SelectNode(xmlNode, text);
					if (xmlNode2 != null)
					{
						SetNodeText(xmlNode2, GetTableValue(SettingsStore.settingsTable, obj).ToString());
					}
					else
					{
						XmlElement xmlElement2 = (XmlElement)CreateXmlElement(SettingsStore.settingsDocument, text);
						SetNodeText(xmlElement2, GetTableValue(SettingsStore.settingsTable, obj).ToString());
						AppendXmlNode(xmlNode, xmlElement2);
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// The document is saved to the path resolved again here. The method returns true
			// whenever no exception escapes.
			SaveXmlFile(SettingsStore.settingsDocument, GetSettingsXmlText());
			return true;
		}

		/// <summary>
		/// The enum member's name is the key, so renaming a cfgNames member changes which XML
		/// element is read or written.
		/// </summary>
		internal static bool SetConfigEntry(cfgNames name, object value, bool save)
		{
			return SettingsStore.UpdateSetting(name.ToString(), value, save);
		}

		internal static bool SetSettingValue(object key, object value, bool save)
		{
			// XML element names cannot start with a digit, so such keys get the prefix text id
			// 1286. Reads apply the same prefix so they match. An empty key throws here, because
			// index 0 is read.
			if (IsNumberAt(key, 0))
			{
				key = ConcatText((string)GetLocalizedText(1286), key);
			}
			// The in-memory table is always updated first, even when the save below fails and the
			// method returns false.
			if (!ContainsSettingKey(GetSettingsTable(), key))
			{
				AddSettingEntry(GetSettingsTable(), key, value);
			}
			else
			{
				SetTableValue(GetSettingsTable(), key, value);
			}
			if (save)
			{
				XmlElement xmlElement = (XmlElement)GetRootElement(SettingsStore.settingsDocument);
				XmlNode xmlNode = xmlElement != null ? (XmlNode)SelectNode(xmlElement, (string)GetLocalizedText(1186)) : null;
				// Returns false when the document has no root or no section element; the new value
				// then stays only in memory.
				if (xmlNode == null)
				{
					return false;
				}
				XmlNode xmlNode2 = (XmlNode)SelectNode(xmlNode, key);
				if (xmlNode2 != null)
				{
					// Values are stored through ToString, so a bool is written in its ToString
					// form, and the getters compare that text.
					SetNodeText(xmlNode2, GetTableValue(SettingsStore.settingsTable, key).ToString());
				}
				else
				{
					XmlElement xmlElement2 = (XmlElement)CreateXmlElement(SettingsStore.settingsDocument, key);
					SetNodeText(xmlElement2, GetTableValue(SettingsStore.settingsTable, key).ToString());
					AppendXmlNode(xmlNode, xmlElement2);
				}
				// The whole document is saved, but only this one element was refreshed from the
				// table. Other in-memory changes reach the file only through SaveSettingsTable.
				SaveXmlFile(SettingsStore.settingsDocument, GetSettingsXmlText());
			}
			return true;
		}

		internal static string GetConfigNameText(cfgNames name)
		{
			return (string)ReadSetting(name.ToString());
		}

		/// <summary>
		/// The same digit-prefix rule as SetSettingValue is applied so that lookups match stored
		/// keys. A missing key yields an empty string rather than null.
		/// </summary>
		internal static string ReadSettingValue(object key)
		{
			if (IsNumberAt(key, 0))
			{
				key = ConcatText((string)GetLocalizedText(1286), key);
			}
			if (!ContainsSettingKey(GetSettingsTable(), key))
			{
				return "";
			}
			return GetTableValue(SettingsStore.settingsTable, key).ToString();
		}

		internal static string GetLastOpenedFolder()
		{
			return (string)ReadSetting(GetLocalizedText(1294));
		}

		internal static void SetLastOpenedFolder(object folder)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1294), folder.ToString(), true);
		}

		internal static string GetLastSavedFolder()
		{
			return (string)ReadSetting(GetLocalizedText(1318));
		}

		internal static void SetLastSavedFolder(object folder)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1318), folder.ToString(), true);
		}

		/// <summary>
		/// True only when the value equals text id 1340 ignoring case. A missing setting reads as
		/// "" and so gives false.
		/// </summary>
		internal static bool GetDebugEnabled()
		{
			string text = (string)GetConfigKey(cfgNames.Debug);
			return TextEquals(ToLowerText(text), (string)GetLocalizedText(1340));
		}

		internal static void SetDebugEnabled(bool enabled)
		{
			// save is false, so the change stays in the table and reaches the file only if
			// SaveSettingsTable later copies the table into the document.
			SetConfig(cfgNames.Debug, enabled, false);
		}

		internal static bool GetAutoSaveAsDrawing()
		{
			string text = (string)GetConfigKey(cfgNames.autoSaveAsDrawing);
			return TextEquals(ToLowerText(text), (string)GetLocalizedText(1340));
		}

		internal static void SetAutoSaveAsDrawing(bool enabled)
		{
			SetConfig(cfgNames.autoSaveAsDrawing, enabled, true);
		}

		/// <summary>
		/// Defaults to true: only a value equal to text id 1370 turns it off, so a missing setting
		/// keeps the status bar visible.
		/// </summary>
		internal static bool GetStatusBarVisible()
		{
			string text = (string)ReadSetting(GetLocalizedText(1352));
			if (TextEquals(ToLowerText(text), (string)GetLocalizedText(1370)))
			{
				return false;
			}
			return true;
		}

		internal static void SetStatusBarVisible(bool visible)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1352), visible, true);
		}

		internal static bool GetToolTipsEnabled()
		{
			// Unlike the status bar setting, this defaults to false: only a value equal to text id
			// 1340 enables it.
			string text = (string)ReadSetting(GetLocalizedText(1384));
			return TextEquals(ToLowerText(text), (string)GetLocalizedText(1340));
		}

		internal static void SetToolTipsEnabled(bool enabled)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1384), enabled, true);
		}

		internal static string GetDefaultLanguage()
		{
			string text = (string)ReadSetting(GetLocalizedText(1414));
			// An empty or missing setting falls back to text id 1460.
			if (GetTextLength(text) != 0)
			{
				return text;
			}
			text = (string)GetLocalizedText(1460);
			return text;
		}

		internal static void SetDefaultLanguage(object language)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1414), language, true);
		}

		internal static string GetUserTheme()
		{
			string text = (string)ReadSetting(GetLocalizedText(1468));
			// An empty or missing setting falls back to the name returned by
			// UserIdentity.UserNameCache.
			if (GetTextLength(text) != 0)
			{
				return text;
			}
			text = (string)GetDefaultSettings();
			return text;
		}

		internal static void SetUserTheme(object theme)
		{
			SettingsStore.UpdateSetting((string)GetLocalizedText(1468), theme, true);
		}

		/// <summary>
		/// Defaults to true unless the stored value equals text id 1370.
		/// </summary>
		internal static bool GetAutoRenameEnabled()
		{
			string text = (string)ReadSetting(GetLocalizedText(1516));
			if (TextEquals(ToLowerText(text), (string)GetLocalizedText(1370)))
			{
				return false;
			}
			return true;
		}

		internal static void SetAutoRenameEnabled(bool enabled)
		{
			SetConfig(cfgNames.ReNameInAsm, enabled, true);
		}

		/// <summary>
		/// True for any value other than text id 1370, including a missing setting.
		/// </summary>
		internal static bool bAddKYCommandBar
		{
			get
			{
				string text = (string)ReadSetting(GetLocalizedText(1542));
				return TextNotEquals(ToLowerText(text), (string)GetLocalizedText(1370));
			}
		}

		internal static bool bAddZalneVelBar
		{
			get
			{
				// True only when the stored value equals text id 1340, so a missing setting gives
				// false.
				string text = (string)ReadSetting(GetLocalizedText(1578));
				return TextEquals(ToLowerText(text), (string)GetLocalizedText(1340));
			}
		}

		internal static bool bOldAPI
		{
			get
			{
				string text = (string)ReadSetting(GetLocalizedText(1608));
				return TextEquals(ToLowerText(text), (string)GetLocalizedText(1340));
			}
			set
			{
				SettingsStore.UpdateSetting((string)GetLocalizedText(1608), value, true);
			}
		}

		/// <summary>
		/// Expects text of the form left,top or left,top,width,height. Location and size are each
		/// applied only when enough parts parse, and any parse or cast failure is swallowed,
		/// leaving the form unchanged.
		/// </summary>
		internal static void RestoreWindowBounds(object form, object key)
		{
			// All placement methods prefix the key with text id 1626, so save and restore calls
			// with the same key argument share one stored entry.
			key = ConcatText((string)GetLocalizedText(1626), key);
			try
			{
				string text = (string)ReadSetting(key);
				// Splits on both the ASCII comma and the full-width comma, so either separator is
				// accepted.
				string[] array = (string[])SplitText(text, new char[]
				{
					',',
					'，'
				});
				if (array.Length < 2)
				{
					return;
				}
				int left = ParseInt(array[0]);
				int top = ParseInt(array[1]);
				Rectangle workingArea = GetWorkingArea(GetPrimaryScreen());
				int screenWidth = workingArea.Width;
				int screenHeight = workingArea.Height;
				// Keeps at least 80 by 50 pixels on screen. With an 1920x1040 working area, the
				// stored pair 2000,-5 becomes 1840,0: left is capped at 1920-80, and top is raised
				// to 0.
				if (left > screenWidth - 80)
				{
					left = screenWidth - 80;
				}
				if (top > screenHeight - 50)
				{
					top = screenHeight - 50;
				}
				if (left < 0)
				{
					left = 0;
				}
				if (top < 0)
				{
					top = 0;
				}
				SetFormLocation(form, new Point(left, top));
				if (array.Length < 4)
				{
					return;
				}
				int width = ParseInt(array[2]);
				int height = ParseInt(array[3]);
				// A zero or negative stored size leaves the current size alone; the location set
				// above is kept.
				if (width <= 0 || height <= 0)
				{
					return;
				}
				// Width is held between 40 and the working-area width, and height between 20 and
				// the working-area height. For example, 300,10 on a 1920x1040 area becomes 300,20.
				width = MaxInt(width, 40);
				width = MinInt(width, screenWidth);
				height = MaxInt(height, 20);
				height = MinInt(height, screenHeight);
				SetFormSize(form, new Size(width, height));
			}
			catch
			{
			}
		}

		internal static void SaveWindowLayout(object form, object key, bool save)
		{
			key = ConcatText((string)GetLocalizedText(1626), key);
			// Only a window in the Normal state is recorded, so maximized or minimized bounds
			// never overwrite the last normal placement.
			if (GetWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			// Numbers sit at even indices and separator text id 36 at odd ones. The restore
			// methods split only on commas, so that separator must be one of them for a round
			// trip.
			string[] array = new string[7];
			array[0] = GetControlLeft(form).ToString();
			array[1] = (string)GetLocalizedText(36);
			array[2] = GetControlTop(form).ToString();
			array[3] = (string)GetLocalizedText(36);
			array[4] = GetControlWidth(form).ToString();
			array[5] = (string)GetLocalizedText(36);
			array[6] = GetControlHeight(form).ToString();
			string text = (string)JoinTexts(array);
			SettingsStore.UpdateSetting(key, text, save);
		}

		internal static void RestoreFormLocation(object form, object key)
		{
			key = ConcatText((string)GetLocalizedText(1626), key);
			int left = 0;
			int top = 0;
			try
			{
				string text = (string)ReadSetting(key);
				string[] array = (string[])SplitText(text, new char[]
				{
					',',
					'，'
				});
				// A setting with fewer than two parts throws IndexOutOfRangeException, and an
				// empty one throws FormatException. Both are swallowed and the form is not moved.
				left = ParseInt(array[0]);
				top = ParseInt(array[1]);
				// Applies the same 80 by 50 pixel on-screen margin and zero floor as
				// RestoreWindowBounds, but without a size part.
				int maxLeft = GetWorkingArea(GetPrimaryScreen()).Width - 80;
				if (left > maxLeft)
				{
					left = maxLeft;
				}
				int maxTop = GetWorkingArea(GetPrimaryScreen()).Height - 50;
				if (top > maxTop)
				{
					top = maxTop;
				}
				if (left < 0)
				{
					left = 0;
				}
				if (top < 0)
				{
					top = 0;
				}
				SetFormLocation(form, new Point(left, top));
			}
			catch
			{
			}
		}

		internal static void SaveFormLocation(object form, object key, bool save)
		{
			key = ConcatText((string)GetLocalizedText(1626), key);
			if (GetWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			int left = GetControlLeft(form);
			string text = (string)SettingsStore.ConcatThreeTexts(left.ToString(), (string)GetLocalizedText(36), GetControlTop(form).ToString());
			UpdateSetting(key, text, save);
		}

		internal static void RestoreFormSize(object form, object key)
		{
			key = ConcatText((string)GetLocalizedText(1626), key);
			string text = (string)ReadSetting(key);
			// Values of three characters or fewer are ignored without parsing; "5,5" is the
			// longest value skipped.
			if (GetTextLength(text) <= 3)
			{
				return;
			}
			try
			{
				string[] array = (string[])SplitText(text, new char[]
				{
					',',
					'，'
				});
				int width = ParseInt(array[0]);
				int height = ParseInt(array[1]);
				// Both dimensions are held between 20 and the working-area size. The null form
				// check comes after parsing, so a null form still parses the setting but changes
				// nothing.
				width = MaxInt(width, 20);
				width = MinInt(width, GetWorkingArea(GetPrimaryScreen()).Width);
				height = MaxInt(height, 20);
				height = MinInt(height, GetWorkingArea(GetPrimaryScreen()).Height);
				if (form == null)
				{
					return;
				}
				SetFormSize(form, new Size(width, height));
			}
			catch
			{
			}
		}

		internal static void SaveFormSize(object form, object key, bool save)
		{
			key = ConcatText((string)GetLocalizedText(1626), key);
			if (GetWindowState(form) != FormWindowState.Normal)
			{
				return;
			}
			int width = GetControlWidth(form);
			string text = (string)SettingsStore.ConcatThreeTexts(width.ToString(), (string)GetLocalizedText(36), GetControlHeight(form).ToString());
			UpdateSetting(key, text, save);
		}

		/// <summary>
		/// The lazily built key/value cache that every getter and setter reads. It stays null until
		/// LoadSettingsTable first runs.
		/// </summary>
		private static object settingsTable;

		/// <summary>
		/// The parsed settings XML, kept after loading so that saves update elements in place
		/// instead of rebuilding the file.
		/// </summary>
		private static object settingsDocument;

		/// <summary>
		/// From here on, each helper wraps one library call behind object parameters. Passing the
		/// wrong type fails at the cast with InvalidCastException.
		/// </summary>
		internal static object GetLocalizedText(int id)
		{
			return Localization.ResourceLookup.GetString(id);
		}

		internal static object GetCurrentAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		internal static object GetAssemblyLocation(object assembly)
		{
			return ((Assembly)assembly).Location;
		}

		internal static object GetDirectoryOf(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		internal static object ConcatText(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		internal static object CreateDirectoryAt(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		internal static object GetAppDirectory()
		{
			return SettingsStore.GetExecutableDirectory();
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		internal static void SaveTextFile(object path)
		{
			SettingsStore.WriteDefaultSettingsFile(path);
		}

		internal static void CopyFile(object source, object destination)
		{
			File.Copy((string)source, (string)destination);
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
		{
			return File.Open((string)path, mode, access, share);
		}

		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		internal static void WriteLineTo(object writer, object text)
		{
			((TextWriter)writer).WriteLine((string)text);
		}

		internal static void CloseWriter(object writer)
		{
			((TextWriter)writer).Close();
		}

		internal static void DisposeWriter(object writer)
		{
			((TextWriter)writer).Dispose();
		}

		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		internal static void DisposeStream(object stream)
		{
			((Stream)stream).Dispose();
		}

		internal static object GetSettingsXmlText()
		{
			return SettingsStore.ResolveSettingsFilePath();
		}

		internal static void LoadXmlFile(object document, object path)
		{
			XmlDocument xmlDocument = (XmlDocument)document;
			// With no resolver, external DTDs and entities are not fetched while the file loads.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load((string)path);
		}

		internal static object GetRootElement(object document)
		{
			return ((XmlDocument)document).DocumentElement;
		}

		internal static object SelectNode(object node, object xpath)
		{
			return ((XmlNode)node).SelectSingleNode((string)xpath);
		}

		internal static object GetChildNodes(object node)
		{
			return ((XmlNode)node).ChildNodes;
		}

		internal static object GetNodeEnumerator(object nodes)
		{
			return ((XmlNodeList)nodes).GetEnumerator();
		}

		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static object GetNodeName(object node)
		{
			return ((XmlNode)node).Name;
		}

		internal static bool ContainsSettingKey(object table, object key)
		{
			return ((Hashtable)table).ContainsKey(key);
		}

		internal static object GetNodeText(object node)
		{
			return ((XmlNode)node).InnerText;
		}

		/// <summary>
		/// Hashtable.Add throws on an existing key, which is why callers check ContainsSettingKey
		/// first.
		/// </summary>
		internal static void AddSettingEntry(object table, object key, object value)
		{
			((Hashtable)table).Add(key, value);
		}

		internal static bool IsDebugEnabled()
		{
			return SettingsStore.GetDebugEnabled();
		}

		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static object GetSettingsTable()
		{
			return SettingsStore.LoadSettingsTable();
		}

		internal static object GetTableKeys(object table)
		{
			return ((Hashtable)table).Keys;
		}

		internal static object GetItemEnumerator(object items)
		{
			return ((IEnumerable)items).GetEnumerator();
		}

		internal static object CreateXmlElement(object document, object name)
		{
			return ((XmlDocument)document).CreateElement((string)name);
		}

		internal static object GetTableValue(object table, object key)
		{
			return ((Hashtable)table)[key];
		}

		internal static void SetNodeText(object node, object text)
		{
			((XmlNode)node).InnerText = (string)text;
		}

		internal static object AppendXmlNode(object parent, object child)
		{
			return ((XmlNode)parent).AppendChild((XmlNode)child);
		}

		internal static void SaveXmlFile(object document, object path)
		{
			((XmlDocument)document).Save((string)path);
		}

		internal static bool UpdateSetting(object key, object value, bool save)
		{
			return SettingsStore.SetSettingValue(key, value, save);
		}

		/// <summary>
		/// char.IsNumber accepts any Unicode numeric character, not only ASCII digits. It throws
		/// ArgumentOutOfRangeException when index is past the end, as with an empty string.
		/// </summary>
		internal static bool IsNumberAt(object text, int index)
		{
			return char.IsNumber((string)text, index);
		}

		internal static void SetTableValue(object table, object key, object value)
		{
			((Hashtable)table)[key] = value;
		}

		internal static object ReadSetting(object key)
		{
			return SettingsStore.ReadSettingValue(key);
		}

		internal static object GetConfigKey(cfgNames name)
		{
			return SettingsStore.GetConfigNameText(name);
		}

		/// <summary>
		/// ToLower uses the current culture; the comparison that follows ignores case anyway.
		/// </summary>
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		internal static bool TextEquals(object first, object second)
		{
			return string.Equals((string)first, (string)second, StringComparison.OrdinalIgnoreCase);
		}

		internal static bool SetConfig(cfgNames name, object value, bool save)
		{
			return SettingsStore.SetConfigEntry(name, value, save);
		}

		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetDefaultSettings()
		{
			return UserIdentity.UserNameCache.UserName();
		}

		internal static bool TextNotEquals(object first, object second)
		{
			return !TextEquals(first, second);
		}

		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Convert.ToInt32 throws FormatException on empty or non-numeric text and
		/// OverflowException outside the int range; surrounding catch blocks absorb both.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		internal static object GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		/// <summary>
		/// WorkingArea excludes taskbars and docked toolbars, so clamping keeps windows clear of
		/// them.
		/// </summary>
		internal static Rectangle GetWorkingArea(object screen)
		{
			return ((Screen)screen).WorkingArea;
		}

		internal static void SetFormLocation(object form, Point location)
		{
			((Form)form).Location = location;
		}

		internal static int MaxInt(int first, int second)
		{
			return System.Math.Max(first, second);
		}

		internal static int MinInt(int first, int second)
		{
			return System.Math.Min(first, second);
		}

		internal static void SetFormSize(object form, Size size)
		{
			((Form)form).Size = size;
		}

		internal static FormWindowState GetWindowState(object form)
		{
			// The save methods use this to skip recording non-Normal windows.
			return ((Form)form).WindowState;
		}

		internal static int GetControlLeft(object control)
		{
			return ((Control)control).Left;
		}

		internal static int GetControlTop(object control)
		{
			return ((Control)control).Top;
		}

		internal static int GetControlWidth(object control)
		{
			return ((Control)control).Width;
		}

		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		internal static object JoinTexts(object texts)
		{
			return string.Concat((string[])texts);
		}

		internal static object ConcatThreeTexts(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
	}
}
