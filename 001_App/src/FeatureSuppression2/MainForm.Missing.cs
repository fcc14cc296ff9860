// FeatureSuppression2.MainForm's run (scan, suppress/unsuppress and DWG export), in no file: written from the wrappers the
// form keeps for it (the active document, FeatureScanner and its suppress-and-rebuild, the suppress state and unsuppress
// calls, SheetMetalHelper's sheet-metal check and feature lookup, DwgExporter, the tree reader's cache reset, the result
// lines in control07) and the stored options it reads (suppressionEnabled, unsuppressOnly).
using System;
using System.Collections.Generic;
using System.IO;
using DwgExport;
using FeatureSuppression;
using SolidWorks.Interop.sldworks;

namespace FeatureSuppression2
{
    internal partial class MainForm
    {
        /// <summary>
        /// Runs on the active part: FeatureScanner finds the features of its looked-for types; with the suppression option
        /// they are suppressed and the part rebuilt, with the unsuppress option the suppressed ones are unsuppressed. A
        /// sheet-metal part is then exported to DWG next to it: its last sheet-metal feature (unsuppressed by the lookup)
        /// with the note exporter's options and option code. The text box gets one line per found feature, then the DWG
        /// path (or the failure text); with no active part only the message line.
        /// </summary>
        void OnRunClick(object sender, EventArgs e)
        {
            itemsA = new List<string>();
            ModelDoc2 model = (ModelDoc2)GetDefaultValue();
            if (model == null || model.GetType() != 1)
            {
                itemsA.Add((string)resourceText10);
                SetTextBoxLines(control07, ListToArray(itemsA));
                return;
            }
            FeatureScanner scanner = new FeatureScanner(model);
            if (suppressionEnabled)
            {
                ExecuteDocumentAction(scanner);
            }
            else if (unsuppressOnly)
            {
                foreach (Feature feature in scanner.Features)
                {
                    if (IsFeatureSuppressed(feature))
                    {
                        feature.Select2(false, -1);
                        EditUnsuppressModel(model);
                    }
                }
            }
            foreach (Feature feature in scanner.Features)
            {
                itemsA.Add(feature.Name);
            }
            if (CheckDocumentMatch(sheetMetalHelper, model))
            {
                Feature sheetMetal = (Feature)GetFeatureSubset(sheetMetalHelper, model, "", true);
                string path = Path.ChangeExtension(model.GetPathName(), ".DWG");
                bool exported = sheetMetal != null
                    && ProcessFeatureSuppression(new DwgExporter(model), model, sheetMetal, path, noteExporter);
                itemsA.Add(exported ? path : (string)resourceText11);
            }
            ShutdownSolidWorks();
            SetTextBoxLines(control07, ListToArray(itemsA));
        }
    }
}
