using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using SolidWorks;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksFormTools
{
	internal partial class SolidWorksMainForm : Form
	{
		internal SolidWorksMainForm()
		{
			this.text01 = LoadResource(312824);
			this.text02 = LoadResource(312916);
			this.text03 = LoadResource(312984);
			this.text04 = LoadResource(313076);
			this.text05 = LoadResource(313296);
			this.text06 = LoadResource(15400);
			this.text07 = LoadResource(313348);
			this.text08 = LoadResource(313400);
			this.text09 = LoadResource(313452);
			this.text10 = LoadResource(313568);
			this.text11 = LoadResource(313636);
			this.text12 = LoadResource(313728);
			this.text13 = LoadResource(313844);
			this.text14 = LoadResource(314216);
			this.text15 = LoadResource(314460);
			this.stepIndex = 1;
			this.settingsKey = LoadResource(314912);
			this.label01 = LoadResource(31776);
			this.label02 = LoadResource(31790);
			this.label03 = LoadResource(31804);
			this.label04 = LoadResource(31818);
			this.label05 = LoadResource(31832);
			this.label06 = LoadResource(31846);
			this.label07 = LoadResource(31860);
			this.label08 = LoadResource(31874);
			this.autoSaveText = global::Factories.SettingsStore2.ayLLDJbngqf().ToString();
			this.showDialogText = global::Factories.SettingsStore2.qyoLDTrW0q7().ToString();
			this.afterUpdateText = global::Factories.SettingsStore2.bAfterUpdate.ToString();
			this.pendingValue = global::Factories.SettingsStore2.s9CLcSu6FNW();
			this.showHintsText = global::Factories.SettingsStore2.i1mLcPDrGH0().ToString();
			this.authorName = global::Factories.SettingsStore2.bAutoAddAuthorPPTName;
			this.authorValue = global::Factories.SettingsStore2.bAutoAddAuthorPPTValue;
			this.selectionText = global::Factories.SettingsStore2.MPkLcXdO3pn().ToString();
			this.dirtyText = global::Factories.SettingsStore2.h0eLcxJpru2().ToString();
			this.enabledText = global::Factories.SettingsStore2.KgkLDM1kh90().ToString();
			this.readyText = global::Factories.SettingsStore2.RMbLDVtBaFc().ToString();
			this.autoSave = global::Factories.SettingsStore2.ayLLDJbngqf();
			this.showDialog = global::Factories.SettingsStore2.qyoLDTrW0q7();
			this.afterUpdate = global::Factories.SettingsStore2.bAfterUpdate;
			this.editable = global::Factories.SettingsStore2.ULtLczG0qHw();
			this.showHints = global::Factories.SettingsStore2.i1mLcPDrGH0();
			this.visibleFlag = global::Factories.SettingsStore2.uXJLDOn0FUW();
			this.checkedFlag = global::Factories.SettingsStore2.FHVLDksm9gx();
			this.selectionFlag = global::Factories.SettingsStore2.MPkLcXdO3pn();
			this.dirtyFlag = global::Factories.SettingsStore2.h0eLcxJpru2();
			this.enabledFlag = global::Factories.SettingsStore2.KgkLDM1kh90();
			this.readyFlag = global::Factories.SettingsStore2.RMbLDVtBaFc();
			this.contextValue1 = global::AppContextLib.AppContext.ProductName;
			this.contextValue2 = global::AppContextLib.AppContext.ProductCode;
			this.contextValue3 = global::AppContextLib.AppContext.ProductVersion.ToString();
			this.pageCountText = global::AppContextLib.AppContext.Wjb9by36Vcl().ToString();
			this.value01 = 10;
			this.value02 = 20;
			this.value03 = 11;
			this.value04 = 12;
			this.value05 = 13;
			this.value06 = 20;
			this.value07 = 30;
			this.value08 = 31;
			this.value09 = 50;
			this.value10 = 60;
			this.value11 = 70;
			this.text16 = LoadResource(19708);
			this.text17 = "";
			this.InitializeComponent();
		}

		private object text01;

		private object text02;

		private object text03;

		private object text04;

		private object text05;

		private object text06;

		private object components;

		private object control01;

		private object control02;

		private object control03;

		private object settingControl3;

		private object settingControl2;

		private object settingControl1;

		internal object statusLabel;

		private object control04;

		private object control05;

		private object settingControl4;

		private object text07;

		private object text08;

		private object text09;

		private object text10;

		private object text11;

		private object text12;

		private object text13;

		private object text14;

		private object text15;

		private bool busy;

		private int stepIndex;

		private object settingsKey;

		private object control06;

		private object control07;

		private object label01;

		private object label02;

		private object label03;

		private object label04;

		private object label05;

		private object label06;

		private object label07;

		private object label08;

		private object autoSaveText;

		private object showDialogText;

		private object afterUpdateText;

		private object pendingValue;

		private object showHintsText;

		private object authorName;

		private object authorValue;

		private object selectionText;

		private object dirtyText;

		private object enabledText;

		private object readyText;

		private bool autoSave;

		private bool showDialog;

		private bool afterUpdate;

		private bool editable;

		private bool showHints;

		private bool visibleFlag;

		private bool checkedFlag;

		private bool selectionFlag;

		private bool dirtyFlag;

		private bool enabledFlag;

		private bool readyFlag;

		private object contextValue1;

		private object contextValue2;

		private object contextValue3;

		private object pageCountText;

		private int value01;

		private int value02;

		private int value03;

		private int value04;

		private int value05;

		private int value06;

		private int value07;

		private int value08;

		private int value09;

		private int value10;

		private int value11;

		private object text16;

		private object text17;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				((IDisposable)this.components).Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
