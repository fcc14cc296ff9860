/*
 * Declares the fields of a Windows Forms form. The fields hold its controls, a background worker,
 * a data table, string lists, flags, and settings for the ThoughtWorks QRCode encoder: encode
 * mode, error-correction levels, module size, offset and DPI. The only method here, Dispose,
 * passes outputImage to DisposeObject on the explicit disposing path and then runs the base Form
 * cleanup.
 */
namespace App.Windows {
	using System.Timers;
	using System.Management;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	using Excel = global::Microsoft.Office.Interop.Excel;
	using Office = global::Microsoft.Office.Core;
	
	using SolidWorks.Interop.swconst;
	using SolidWorks.Interop.sldworks;


	internal partial class DrawingExportForm : System.Windows.Forms.Form {
		private System.ComponentModel.BackgroundWorker exportWorker;
		private MenuStrip topMenuStrip;
		private ToolStripMenuItem savingsMenuItem;
		private NumericUpDown offsetYInput;
		private ComboBox matchModeCombo;
		/// <summary>
		/// Typed as object, so the only cleanup shown for it is the DisposeObject call in Dispose,
		/// which null-checks it because nothing here guarantees it was assigned.
		/// </summary>
		private object outputImage;
		private ListBox partsListBox;
		private Button saveDialog;
		private ProgressBar logoImage;
		
		private object folderLabel;
		
		private TextBox folderInput;
		
		private object inputLabel;
		private ToolStripMenuItem generateButton;
		
		private ToolStripMenuItem saveButton;
		
		private ToolStripMenuItem clearButton;
		
		private ToolStripMenuItem inputTextBox;
		private Label statusLabel;
		private TabControl versionBox;
		private TabPage encodingCombo;
		private TabPage modeCombo;
		private TabPage errorCorrectionCombo;
		private ComboBox browseButton2;
		private Label toolTip;
		private Label menuStrip;
		private Label fileMenu;
		private object saveMenuItem;
		private Label openMenuItem;
		private NumericUpDown countInput;
		private NumericUpDown aboutMenuItem;
		private ComboBox filterTextBox;
		private Label splitPanel;
		private RadioButton anchorInput;
		private RadioButton contextMenu;
		private RadioButton alignInput;
		private RadioButton outputPathTextBox;
		private object offsetLabel;
		private NumericUpDown offsetXInput;
		private Label rotationBox;
		private Label foregroundPanel;
		private Button backgroundPanel;
		private PictureBox borderBox;
		private RadioButton keepPrefixInput;
		private RadioButton historyList;
		private TextBox historyButton;
		private TextBox undoButton;
		private NumericUpDown prefixTextBox;
		private Label printButton;
		private NumericUpDown previewButton;
		private NumericUpDown browseButton;
		private Label importButton;
		private Label exportButton;
		private RadioButton resetButton;
		private RadioButton helpLabel;
		private RadioButton titleLabel;
		private RadioButton sizeLabel;
		private object qualityLabel;
		private ToolStripMenuItem colorLabel;
		private Label rotationLabel;
		private object borderLabel;
		
		private System.Data.DataTable exportTable;
		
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
		/// With errorCorrection below, there are two separate fields of the same ERROR_CORRECTION
		/// type, and nothing here keeps them in step.
		/// </summary>
		private ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE encodeMode;
		private ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION errorCorrectionLevel;
		private bool keepPrefix;
		
		private ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION errorCorrection;
		
		private object logoImage2;
		
		private int anchorPosition;
		/// <summary>
		/// Horizontal and vertical resolution are stored apart, so each axis can be scaled on its
		/// own.
		/// </summary>
		private double dpiX;
		private double dpiY;
		/// <summary>
		/// Stops the JIT from inlining this override; the Dispose(bool) contract of Form is
		/// otherwise unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			// Disposing is false on the finalizer path, where other managed objects may already be
			// finalized, so outputImage is released only on the explicit path, and only if it was
			// ever set.
			if (disposing && outputImage != null)
				DisposeObject(outputImage);
			// This call runs on both paths, so the form's own cleanup happens whether or not
			// disposing is true, and after the image has been handled. (The base call: DisposeForm's virtual call
			// would come back here.)
			base.Dispose(disposing);
		}
	}
}
