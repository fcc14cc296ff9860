/*
 * Declares state for an internal Windows Forms form whose class is split across partial
 * declarations. The state is a long run of instance fields, almost all typed as object, plus two
 * bool flags, one DateTime and three List<string> fields. No field has an initializer, so each
 * starts at its type's default (null, false or DateTime's minimum value) until it is assigned.
 * Because they are instance fields, each open form keeps its own separate copy.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : Form
	{
		/// <summary>
		/// Typed as object, so it accepts a value of any type, but reads need a cast back to the
		/// stored type, and a read before assignment yields null.
		/// </summary>
		private object cachedOne;

		private object cachedTwo;

		/// <summary>
		/// Value types stored in these object fields are boxed. Assigning the int 12 here stores a
		/// boxed Int32, and (int)stockLevel gives 12 back, while (long)stockLevel throws
		/// InvalidCastException because unboxing needs the exact stored type.
		/// </summary>
		private object stockLevel;

		private object supplierCode;

		private object reorderPoint;

		private object unitPrice;

		private object discountRate;

		private object warehouseName;

		private object shelfLabel;

		private object batchNumber;

		private object expiryNote;

		private object vendorName;

		private object vendorContact;

		private object lastAudit;

		private object pendingOrder;

		private object returnReason;

		private object weightGrams;

		private object lengthCm;

		private object widthCm;

		private object heightCm;

		private object colorCode;

		private object sizeLabel;

		private object barcodeText;

		private object rackPosition;

		private object aisleNumber;

		private object binLetter;

		private object receivedDate;

		private object shippedDate;

		private object countedQuantity;

		private object damagedQuantity;

		private object reservedQuantity;

		private object incomingQuantity;

		private object outgoingQuantity;

		private object taxCategory;

		private object currencyCode;

		private object freightCost;

		private object handlingFee;

		private object insuranceValue;

		private object customsCode;

		private object originCountry;

		private object destinationCountry;

		private object carrierName;

		private object trackingNumber;

		private object deliveryWindow;

		private object deliveryNote;

		private object invoiceNote;

		private object purchaseOrder;

		private object salesChannel;

		private object promoCode;

		private object seasonTag;

		private object brandName;

		private object modelNumber;

		private object serialNumber;

		private object warrantyMonths;

		private object manufacturerName;

		private object productDescription;

		private object productImagePath;

		private object minimumStock;

		private object maximumStock;

		private object safetyStock;

		private object leadTimeDays;

		private object costCenter;

		private object approvalStatus;

		private object approverName;

		private object requestNote;

		private object updateTimestamp;

		private object createdBy;

		private object modifiedBy;

		private object notesField;

		private object lotCode;

		private object palletCount;

		private object cartonCount;

		private object unitsPerCarton;

		private object dockDoor;

		private object shiftCode;

		private object pickerName;

		private object packerName;

		private object qualityGrade;

		private object inspectionDate;

		private object inspectorName;

		private object defectCount;

		private object labelVersion;

		private object printerName;

		private object scannerName;

		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool isArchived;

		private object sessionToken;

		private object exportFormat;

		/// <summary>
		/// Declared without an initializer, so it is null until a list is assigned; calling Add or
		/// reading Count before that throws NullReferenceException.
		/// </summary>
		private List<string> pendingWarnings;

		/// <summary>
		/// Follows the same null-until-assigned rule as pendingWarnings; the three lists are
		/// separate fields, so assigning one does not create the others.
		/// </summary>
		private List<string> importedRows;

		private List<string> rejectedRows;

		private object filterCriteria;

		/// <summary>
		/// Starts false like isArchived; nothing declared here ties the two flags together.
		/// </summary>
		private bool isDirty;

		/// <summary>
		/// DateTime is a value type, so when unassigned it holds the smallest representable
		/// DateTime rather than null. Any comparison made before assignment therefore treats it as
		/// earlier than every real time.
		/// </summary>
		private DateTime lastSyncTime;

		private object reportTitle;

		private object primaryResult;

		private object pageNumber;

		private object totalPages;

		private object modelSource;

		private object groupByField;

		private object sortField;

		private object numberFormat;

		private object decimalPlaces;

		private object localeCode;

		private object timeZoneName;

		private object fontFamily;

		private object fontSize;

		private object themeName;

		private object headerColor;

		private object footerColor;

		private object gridLineStyle;

		private object rowHeight;

		private object columnWidth;

		private object zoomLevel;

		private object printOrientation;

		private object marginTop;

		private object marginBottom;

		private object marginLeft;

		private object marginRight;

		private object paperSize;

		private object exportPath;

		private object backupPath;

		private object logFilePath;

		private object importFilePath;

		private object templateName;

		private object mailRecipient;

		private object mailSubject;

		private object mailBody;

		private object alertThreshold;

		private object alertRecipient;

		/// <summary>
		/// Comparing two object fields with == tests reference identity. Two separately boxed 3s
		/// compare unequal, so equality checks need Equals or a cast to the value type first.
		/// </summary>
		private object retryCount;

		private object timeoutSeconds;

		private object batchSize;

		private object queueName;

		private object workerCount;

		private object jobName;

		private object jobStartTime;

		private object jobEndTime;

		private object errorMessage;

		private object stackTraceText;

		private object warningLevel;

		private object userRole;

		private object loginName;

		private object lastLoginTime;

		private object failedLogins;

		private object lockoutUntil;

		private object lastLoginAddress;

		private object sessionTimeout;

		private object permissionMask;

		private object departmentName;

		private object regionName;

		private object siteName;

		private object buildingName;

		private object floorNumber;

		private object roomNumber;

		private object zoneName;

		private object siteContact;

		private object siteNote;

		private object latitudeValue;

		private object longitudeValue;

		private object altitudeValue;

		private object accessCode;

		private object vehicleId;

		private object driverName;

		private object routeName;

		private object stopSequence;

		private object loadingNote;

		private object unloadingNote;

		private object sealNumber;

		private object containerCode;

		private object vesselName;

		private object portName;

		private object etaDate;

		private object etdDate;

		private object customsStatus;

		private object dutyAmount;

		private object brokerName;

		private object clearanceDate;

		private object importLicense;

		private object exportLicense;

		private object hazardClass;

		private object safetyDataSheet;

		private object temperatureRange;

		private object humidityRange;

		private object storageNote;

		private object shelfLifeDays;

		private object recallFlag;

		private object recallReason;

		private object supplierInvoice;

		private object creditNote;

		private object debitNote;

		private object paymentTerms;

		private object paymentDueDate;

		private object amountPaid;

		private object balanceDue;

		private object discountAmount;

		private object surchargeAmount;

		private object netTotal;

		private object grossTotal;

		private object menuItemList;

		private object ledgerAccount;

		private object journalEntry;

		private object auditTrail;

		private object auditUser;

		private object auditReason;

		/// <summary>
		/// The only field declared internal rather than private, so any type in the same assembly
		/// can read or replace it directly without going through the form. Because it is object,
		/// every such caller must agree on the runtime type stored in it.
		/// </summary>
		internal object sharedNote;

		private object revisionNumber;

		private object revisionDate;

		private object configNameBox;

		private object changeSummary;

		private object outputPathBox;

		private object documentPath;

		private object attachmentName;

		private object attachmentSize;

		private object thumbnailPath;

		private object commentText;

		private object commentAuthor;

		private object commentDate;

		private object reminderDate;

		private object reminderText;

		/// <summary>
		/// Declared as object rather than as a control type. Whatever is stored here must be cast
		/// to its runtime type before its members can be used, and a cast to the wrong type throws
		/// InvalidCastException.
		/// </summary>
		private object closeButton;

		private object taskDueDate;

		private object taskPriority;

		private object checkA;

		private object metricValue;

		private object browseButton;

		private object metricTrend;

		private object chartType;

		private object chartTitle;

		private object chartSeries;

		private object chartLegend;

		private object chartAxisLabel;

		private object chartColorScheme;

		private object dashboardWidget;

		private object dashboardLayout;

		private object dashboardRefresh;

		private object exportMenuItem;

		private object closeMenuItem;

		private object tooltipText;

		private object menuLabel;

		private object menuShortcut;

		private object toolbarIcon;

		private object statusBarText;

		private object dialogCaption;

		private object dialogMessage;

		private object dialogDefaultButton;

		private object dialogIcon;

		private object dialogResultValue;

		private object searchResultCount;

		private object searchHistory;

		private object filterOperator;

		private object filterValue;

		private object exportHeader;

		private object exportDelimiter;

		private object exportEncoding;

		private object exportRowLimit;

		private object printHeader;

		private object printFooter;

		private object printCopies;

		private object printDuplex;

		private object printTray;

		private object printPreviewFlag;

		private object selectedRowIndex;

		private object selectedColumnIndex;

		private object clipboardContent;

		/// <summary>
		/// A null object field cast to a reference type simply yields null, so the failure only
		/// appears later, when a member is used on the result.
		/// </summary>
		private object stackTarget;

		private object redoDepth;

		private object lastEditedCell;

		private object focusedControlName;

		private object dragStartPoint;

		private object dropTargetName;

		private object resizeHandleSize;

		private object dateBox;

		private object animationSpeed;

		private object checkB;

		private object descriptionBox;

		private object authorBox;

		private object autoSaveInterval;

		private object backupRetention;

		private object finishBox;

		private object countLabel;

		private object updateCheckInterval;

		private object updateChannel;

		private object proxyAddress;

		private object proxyPort;

		private object connectionTimeout;

		private object endpointUrl;

		private object requestTimeout;

		private object requestRetryDelay;

		private object responseCode;

		private object helpLink;

		private object payloadFormat;

		private object compressionMode;

		private object checksumValue;

		private object syncCursor;

		private object syncBatchId;

		private object conflictPolicy;

		private object conflictCount;

		private object mergeStrategy;

		private object deletedRecordCount;

		private object addedRecordCount;

		private object localRevision;

		private object remoteRevision;

		private object checkpointName;

		private object checkpointTime;

		private object snapshotName;

		private object snapshotSize;

		private object restoreNote;

		private object restorePoint;

		private object migrationStep;

		private object migrationNote;

		private object checkBox;

		private object optionBox;

		private object filterBox;

		private object sortBox;

		private object indexName;

		private object headerBox;

		private object footerBox;

		private object pageBox;

		private object scaleBox;

		private object cacheExpiry;

		private object cacheHitCount;

		private object cacheMissCount;

		private object gridSelectionMode;

		/// <summary>
		/// Like every object field above, this holds null until assigned, so code that reads it
		/// must handle null before casting. Casting null to a reference type yields null, while
		/// unboxing null to a value type such as int throws NullReferenceException.
		/// </summary>
		private object gridSortDirection;
	}
}
