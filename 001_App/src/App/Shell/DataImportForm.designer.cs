using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Shell
{
  internal partial class DataImportForm : Form
  {
    private object disposableResource;
    private object statusLabel2;
    private object sourceRows;
    private object backgroundWorker;
    private object progressBar;
    private object customerRecord;
    private object paymentDetails;
    private object shippingAddress;
    private object productCatalog;
    private object inventoryLog;
    internal object sharedContext;
    private object statusLabel;
    private object searchFilter;
    private object sortOrder;
    private object gridSelection;
    private object toolbarState;
    private object statusMessage;
    private object errorDetails;
    private object configuration;
    private object emailTemplate;
    private object browseButton;
    private object fileNameBox;
    private object fileText;
    private object delimiterBox;
    private object sheetComboBox;
    private object controlContainer;
    private object supplierInfo;
    private object shipmentTracking;
    private object loginHistory;
    private object auditTrail;
    private object paperSizeText;
    private object formatText;
    private object nextButton;
    private object backButton;
    private object cancelButton;
    private object themeSettings;
    private object auxiliaryControl;
    private object cultureInfo;
    private object importButton;
    private object retryPolicy;
    private object encodingComboBox;
    private object progressTracker;
    private object selectedItems;
    private object errorListBox;
    private object depthText;
    private object rebuildFlag;
    private object orientationText;
    private object dateFormatBox;
    private object columnMapBox;
    private object saveOption;
    private object recentFiles;
    private object clipboardBuffer;
    private object lastErrorMessage;
    private object dataTable;
    private List<string> fileNames;
    private int exportMode;
    private int sheetCount;
    private int sheetIndex;
    private int dimensionMode;
    private int lineWeight;
    private int lineType;
    private int stepState;
    private int viewScale;
    private int retryCount;
    private int orientationMode;
    private int stepIndex;
    private int maxRetries;
    private int fontSize;
    private bool closeAfterExport;
    private bool isDirty;

    protected override void Dispose(bool disposing)
    {
      if (disposing && disposableResource != null)
        DisposeObject(disposableResource);
      base.Dispose(disposing);
    }
  }
}
