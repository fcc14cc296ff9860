/*
 * Chooses a printer name, kept in static state shared by all instances, and prints a range of
 * drawing sheets to a file through the SolidWorks API. PrintSheetToFile first calls
 * CollectAndPrintFiles to fill lastFilePath. It then sets page options from the sheet's
 * proportions and tries PrintOut3. If that throws, it falls back to PrintOut2 or to a
 * PrintSpecification passed to PrintOut4, depending on the major version. Success is judged only
 * by whether the output file exists afterwards.
 */
using System;

namespace DrawingPrinting {
	internal partial class DrawingPrinter {
		#region Fields
		/// <summary>
		/// Static, so it applies to every instance: false, as set in the static constructor, sends
		/// 2 to UsePageSetup and true sends 1.
		/// </summary>
		internal static bool useLegacyPageSetup;
		/// <summary>
		/// Holds the chosen printer name. It starts as "" and stays "" until a printer matches, so
		/// CollectAndPrintFiles keeps searching on each call until then.
		/// </summary>
		internal static System.Object lastFilePath;
		#endregion Fields

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CollectAndPrintFiles() {
			// Any value other than "" means a printer was already chosen, so the search is
			// skipped. A null value also skips it, since null does not equal "".
			if (!IsEqualText(lastFilePath, "")) {
				return;
			}
			PrinterEnumeration.PrinterCatalog catalog = new PrinterEnumeration.PrinterCatalog();
			System.Collections.Generic.List<System.String> printers = catalog.GetInstalledPrinters();
			if (GetCount(printers) == 0) {
				printers = catalog.GetPrintQueues();
			}
			// An exact match on the first constant always overwrites the choice, while a lowercase
			// substring match on the second is kept only when nothing is chosen yet. Example: with
			// printer A (substring match) listed before B (exact match), A is taken first and B
			// replaces it. When there are only substring matches, the first one wins.
			foreach (System.String printer in printers) {
				if (IsEqualText(printer, GetTextConstant(460032))) {
					lastFilePath = printer;
				}
				else if (IndexOfText(ToLowerText(printer), GetTextConstant(154798)) >= 0) {
					if (GetTextLength(lastFilePath) == 0) {
						lastFilePath = printer;
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool PrintSheetToFile(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, SolidWorks.Interop.sldworks.Sheet sheet, int firstSheet, int lastSheet, string outputPath) {
			this.CollectAndPrintFiles();
			// Elements 5 and 6 of the property array are read as the sheet's width and height.
			double[] sheetProperties = (double[])sheet.GetProperties();
			double sheetWidth = sheetProperties[5];
			double sheetHeight = sheetProperties[6];
			if (useLegacyPageSetup) {
				model.Extension.UsePageSetup = 1;
			}
			else {
				model.Extension.UsePageSetup = 2;
			}
			SolidWorks.Interop.sldworks.PageSetup pageSetup = (SolidWorks.Interop.sldworks.PageSetup)model.PageSetup;
			pageSetup.HighQuality = true;
			pageSetup.DrawingColor = 1;
			// Only a sheet strictly taller than it is wide gets 1; wider and square sheets get 2.
			if (sheetWidth < sheetHeight) {
				pageSetup.Orientation = 1;
			}
			else {
				pageSetup.Orientation = 2;
			}
			pageSetup.ScaleToFit = true;
			// Sheet indexes are zero-based and the print range is one-based, so firstSheet 0 and
			// lastSheet 2 give pages 1 to 3.
			int[] pageRange = new int[2];
			pageRange[0] = firstSheet + 1;
			pageRange[1] = lastSheet + 1;
			SolidWorks.Interop.sldworks.ModelDocExtension extension = model.Extension;
			bool printed = true;
			try {
				// Any exception from PrintOut3 is swallowed and only switches to the fallback
				// below; exceptions from PrintOut2 or PrintOut4 are not caught. The printer
				// argument is "" if no printer matched.
				extension.PrintOut3(pageRange, 1, false, (string)lastFilePath, outputPath, true);
			} catch {
				printed = false;
			}
			SolidWorks.Interop.sldworks.PrintSpecification printSpecification = null;
			if (!printed) {
				// A major version below 23 uses PrintOut2 with the same arguments; 23 and above
				// build a print specification instead.
				if (GetDrawingVersion() < 23) {
					extension.PrintOut2(pageRange, 1, false, (string)lastFilePath, outputPath);
				}
				else {
					printSpecification = (SolidWorks.Interop.sldworks.PrintSpecification)model.Extension.GetPrintSpecification();
					printSpecification.AddPrintRange(firstSheet + 1, lastSheet + 1);
					printSpecification.ConvertToHighQuality = true;
					printSpecification.NumberOfCopies = 1;
					printSpecification.PrintToFile = true;
					printSpecification.ScaleMethod = 3;
					extension.PrintOut4((string)lastFilePath, outputPath, printSpecification);
				}
			}
			// printSpecification is set only on the PrintOut4 path, so defaults and the range are
			// reset only after that call.
			if (printSpecification != null) {
				RestoreDefaultSettings(printSpecification);
				ResetPrintRange2(printSpecification);
			}
			// The result rests on the file alone, so a file already present at outputPath before
			// the call also yields true.
			return FileExists(outputPath);
		}

		#region Public Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DrawingPrinter() {
			InitializeSetup();
		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DrawingPrinter() {
			// Runs once per type load, before any field is read. It makes the two setup calls,
			// then resets the printer choice to "" so that the first CollectAndPrintFiles performs
			// the search.
			InitializeHelper();
			InitializeSetup();
			useLegacyPageSetup = false;
			lastFilePath = "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsEqualText(System.Object first, System.Object second) {
			// Compares by string value. A non-string argument throws InvalidCastException, and
			// null equals only null.
			return (string)first == (string)second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCount(System.Object list) {
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetTextConstant(int id) {
			return StringResources.StringTable.GetString(id);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object ToLowerText(System.Object text) {
			// ToLower and IndexOf use the current culture, so substring matching can differ
			// between system locales.
			return ((string)text).ToLower();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfText(System.Object text, System.Object value) {
			return ((string)text).IndexOf((string)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetTextLength(System.Object text) {
			return ((string)text).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetDrawingVersion() {
			return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RestoreDefaultSettings(System.Object printSpecification) {
			((SolidWorks.Interop.sldworks.IPrintSpecification)printSpecification).RestoreDefaults();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetPrintRange2(System.Object printSpecification) {
			((SolidWorks.Interop.sldworks.IPrintSpecification)printSpecification).ResetPrintRange();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(System.Object path) {
			return System.IO.File.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeSetup() {
			Bootstrap2.Loader2.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeHelper() {
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
