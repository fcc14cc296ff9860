namespace App.Windows {
	using System.Timers;
	using System.Printing;
	using System.Management;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	using Excel = global::Microsoft.Office.Interop.Excel;
	using Office = global::Microsoft.Office.Core;
	
	using SolidWorks.Interop.swconst;
	using SolidWorks.Interop.sldworks;


	internal partial class DrawingExportForm : System.Windows.Forms.Form {
		private object outputImage;
		private object partsListBox;
		private object saveDialog;
		private object logoImage;
		
		private object folderLabel;
		
		private object folderInput;
		
		private object inputLabel;
		private object generateButton;
		
		private object saveButton;
		
		private object clearButton;
		
		private object inputTextBox;
		private object statusLabel;
		private object versionBox;
		private object encodingCombo;
		private object modeCombo;
		private object errorCorrectionCombo;
		private object browseButton2;
		private object toolTip;
		private object menuStrip;
		private object fileMenu;
		private object saveMenuItem;
		private object openMenuItem;
		private object countInput;
		private object aboutMenuItem;
		private object filterTextBox;
		private object splitPanel;
		private object anchorInput;
		private object contextMenu;
		private object alignInput;
		private object outputPathTextBox;
		private object offsetLabel;
		private object offsetXInput;
		private object rotationBox;
		private object foregroundPanel;
		private object backgroundPanel;
		private object borderBox;
		private object keepPrefixInput;
		private object historyList;
		private object historyButton;
		private object undoButton;
		private object prefixTextBox;
		private object printButton;
		private object previewButton;
		private object browseButton;
		private object importButton;
		private object exportButton;
		private object resetButton;
		private object helpLabel;
		private object titleLabel;
		private object sizeLabel;
		private object qualityLabel;
		private object colorLabel;
		private object rotationLabel;
		private object borderLabel;
		
		private object exportTable;
		
		private List<string> inputSegments;
		
		private bool hasPendingChanges;
		
		private double scaleFactor;
		
		private object baseText;
		
		private List<string> encodedLines;
		
		private List<string> extraFields;
		
		private bool isGenerating;
		
		private int moduleSize;
		
		private int qrOffset;
		
		/// <summary>
		/// Holds the encoder's mode enum directly, so a selection maps to the library value without
		/// string parsing.
		/// </summary>
		private ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE encodeMode;
		
		/// <summary>
		/// Holds the error correction level as the encoder's own enum.
		/// </summary>
		private ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION errorCorrection;
		
		private object logoImage2;
		
		private int anchorPosition;
		/// <summary>
		/// Horizontal and vertical resolution are kept separately, so they may differ.
		/// </summary>
		private double dpiX;
		private double dpiY;
		/// <summary>
		/// Inlining is turned off, so this override keeps its own stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			// The image is released only on an explicit Dispose, never from the finalizer, where
			// other managed objects may already be gone. The null check covers a form closed
			// before any image was produced.
			if (disposing && outputImage != null)
				DisposeObject(outputImage);
			// This call runs on both paths, so the form's own cleanup happens whether or not
			// disposing is true, and after the image has been handled.
			DisposeForm(this, disposing);
		}
	}
}
