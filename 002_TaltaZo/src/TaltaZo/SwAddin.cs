/*
 * Hosts the SolidWorks add-in. COM registration writes the add-in keys, and ConnectToSW, called
 * with the application object and a cookie, registers this object for callbacks, builds the
 * command group and attaches document event handlers when the config allows. Each toolbar, menu
 * and popup entry names a public method of this class by string. The numbered GongNeng methods all
 * funnel into GongNengAll, which asks MethodFormHelper for a form by tag and shows it. Open
 * documents are tracked in openDocs, keyed by document with a type-specific handler as value, and
 * the file-open and new-file notifications rescan all documents into it.
 */
using SolidWorksTools;
using SolidWorksTools.File;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ICommandGroup = SolidWorks.Interop.sldworks.ICommandGroup;
using ICommandManager = SolidWorks.Interop.sldworks.ICommandManager;
using ISldWorks = SolidWorks.Interop.sldworks.ISldWorks;
using ISwAddin = SolidWorks.Interop.swpublished.ISwAddin;
using ModelDoc2 = SolidWorks.Interop.sldworks.ModelDoc2;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TaltaZo
{
    [Guid("991F0CF7-9901-991d-9A63-F306157C5010")]    
    [SwAddinAttribute(
        Description = "凯元软件之沐风工具箱",
        Title = "沐风工具箱",
        LoadAtStartup = true)]
    [ComVisible(true)]
    public partial class SwAddin : ISwAddin
    {
        #region Local Variables

        /// <summary>
        /// Static copy of the application object set in ConnectToSW, so it can be reached without
        /// an add-in instance; DisconnectFromSW clears only iSwApp, not this one.
        /// </summary>
        public static ISldWorks iswapp2;
        /// <summary>
        /// Application object handed in by ConnectToSW; the enable methods and SwMajorRevision read
        /// it, so they assume a connected add-in.
        /// </summary>
        public ISldWorks iSwApp = null;
        public ICommandManager iCmdMgr = null;
        /// <summary>
        /// Cookie from ConnectToSW, passed back to SolidWorks for callback registration, the
        /// command manager and the newer popup icon call.
        /// </summary>
        public int addinID = 0;

        public int registerID;
        public bool resultCode;
        public IModelDoc2 model;
        public IFrame frame;

        /// <summary>
        /// Maps each tracked ModelDoc2 to its DocumentEventHandler; it stays null until ConnectToSW
        /// gets past command setup.
        /// </summary>
        public Hashtable openDocs = null;

        /// <summary>
        /// Same object as iSwApp, cast to the SldWorks class; it is also handed to
        /// MethodFormHelper.
        /// </summary>
        public SolidWorks.Interop.sldworks.SldWorks SwEventPtr = null;
        public string cmdTitle = "沐风工具箱";
        public string cmdToolTip = "";
        /// <summary>
        /// Group ID passed to CreateCommandGroup and to RemoveCommandGroup, so both calls must use
        /// the same value.
        /// </summary>
        public int cmdGroupID = 77;

        public UserPMPage ppage = null;

        public int[] cmdIDs = null;

        /// <summary>
        /// Cache for SwMajorRevision; -1 means the revision has not been read yet.
        /// </summary>
        private int swRevision = -1;

        #endregion

        #region Properties
        /// <summary>
        /// Folder holding the add-in assembly; boot.txt and the popup bitmaps are looked up here.
        /// </summary>
        private string StartupPath
        {
            get
            {
                string str = Assembly.GetExecutingAssembly().Location;
                str = Path.GetDirectoryName(str);
                return str;
            }
        }


        public ISldWorks SwApp
        {
            get { return iSwApp; }
        }

        public ICommandManager CmdMgr
        {
            get { return iCmdMgr; }
        }

        public Hashtable OpenDocs
        {
            get { return openDocs; }
        }

        /// <summary>
        /// Parses the major version from RevisionNumber once and caches it, e.g. "20.1.0" has
        /// everything from the first dot removed, leaving "20", which gives 20. AddCommandMgr_Old
        /// uses it to choose between the two popup icon APIs.
        /// </summary>
        internal int SwMajorRevision
        {
            get
            {
                if (swRevision == -1)
                {
                    string rev = iSwApp.RevisionNumber();
                    rev = rev.Remove(rev.IndexOf('.'));
                    swRevision = Convert.ToInt32(rev);
                }
                return swRevision;
            }
        }

        #endregion
        #region SolidWorks Registration

        /// <summary>
        /// Called during COM registration with the registered type. It writes HKLM
        /// SOFTWARE\SolidWorks\Addins\{guid} with default value 0 plus the Description and Title
        /// read from the SwAddinAttribute on SwAddin, then HKCU AddInsStartup\{guid}, whose DWORD
        /// default comes from LoadAtStartup.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterFunction(Type t)
        {
            #region Get Custom Attribute: SwAddinAttribute
            SwAddinAttribute SWattr = null;
            Type type = typeof(SwAddin);

            foreach (System.Attribute attr in type.GetCustomAttributes(false))
            {
                if (attr is SwAddinAttribute)
                {
                    SWattr = attr as SwAddinAttribute;
                    break;
                }
            }

            #endregion

            Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

            string keyname = "SOFTWARE\\SolidWorks\\Addins\\" + t.GUID.ToString();
            Microsoft.Win32.RegistryKey addinkey = hklm.CreateSubKey(keyname);
            addinkey.SetValue(null, 0);

            addinkey.SetValue("Description", SWattr.Description);
            addinkey.SetValue("Title", SWattr.Title);

            keyname = "Software\\SolidWorks\\AddInsStartup\\" + t.GUID.ToString();
            addinkey = hkcu.CreateSubKey(keyname);
            // Convert.ToInt32 turns true into 1 and false into 0, so with LoadAtStartup = true the
            // startup value is 1.
            addinkey.SetValue(null, Convert.ToInt32(SWattr.LoadAtStartup), Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        /// Deletes the same two keys that RegisterFunction writes, one under HKLM and one under
        /// HKCU.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type t)
        {
            Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

            string keyname = "SOFTWARE\\SolidWorks\\Addins\\" + t.GUID.ToString();
            hklm.DeleteSubKey(keyname);

            keyname = "Software\\SolidWorks\\AddInsStartup\\" + t.GUID.ToString();
            hkcu.DeleteSubKey(keyname);
        }

        #endregion

        #region ISwAddin Implementation

        public SwAddin()
        {
            cmdToolTip = "凯元软件之沐风工具箱";
        }

        /// <summary>
        /// Entry point SolidWorks calls on load. Order matters here: the callback object is
        /// registered first, then commands are built, then MethodFormHelper is given the
        /// application, then openDocs is created, and only then are event handlers attached.
        /// </summary>
        public bool ConnectToSW(object ThisSW, int cookie)
        {
            iSwApp = (ISldWorks)ThisSW;
            addinID = cookie;
            iswapp2 = iSwApp;

            string lockFile = TaltaZo.Model.SwTools.SwEventsFrame.GetConfigPath() + "\\lock.dat";
            if (File.Exists(lockFile))
            {
                MethodFormHelper.GetOneMethodFormKY(114, false);
                MessageHelper.ShowError("沐风工具箱已停用");
                // With the lock file present the add-in still reports a successful connect, but no
                // command group, callback info or openDocs are set up, so DisconnectFromSW has
                // nothing to remove.
                return true;
            }

            string t = "";

            try
            {
                // Must come before the command items and popups are created, because their
                // callback and enable names are resolved as methods on the object registered here.
                iSwApp.SetAddinCallbackInfo(0, this, addinID);

                SwEventPtr = (SldWorks)iSwApp;

                iCmdMgr = iSwApp.GetCommandManager(cookie);

                // Chooses between the two command setup paths; AddCommandMgr_Old below is the one
                // that also adds the right-click popup items.
                if (TaltaZo.Model.SwTools.SwEventsFrame.bOldAPI)
                {
                    AddCommandMgr_Old();
                }
                else
                {
                    AddCommandMgr();
                }

                // Set here so that later GongNengAll calls find the application and event object
                // already in the helper.
                MethodFormHelper.SwApp = iSwApp;
                MethodFormHelper.SwEventPtr = SwEventPtr;

                // Created after command setup, so an exception above leaves openDocs null;
                // AttachEventHandlers and AttachEventsToAllDocuments depend on it being set.
                openDocs = new Hashtable();

                // Handlers are attached when either setting is on; DisconnectFromSW checks the
                // same pair before detaching.
                if (TaltaZo.Model.SwTools.SwEventsFrame.IsEventsEnabled() || TaltaZo.Model.SwTools.SwEventsFrame.IsDocEventsEnabled())
                {
                    AttachEventHandlers();
                }

                // Runs on about a third of connects, when the current second is 0, 3, ..., 57;
                // e.g. at second 42, 42 % 3 is 0 and the call is made, while at 43 it is skipped.
                if (DateTime.Now.Second % 3 == 0)
                {
                    MethodFormHelper.GetOneMethodFormKY(114, false);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining setup steps but is swallowed; only its message
                // is kept for the log below, and ConnectToSW still returns true.
                t = "----附加启动日志:出错啦" + ex.Message;
            }

            // t stays empty on success, so boot.txt is written only after a failure.
            // FileMode.Create replaces any earlier log, and if the file cannot be written the
            // message is shown in a box instead.
            if (t.Length > 0)
            {
                try
                {
                    string p = StartupPath + "\\boot.txt";
                    FileStream fs = File.Open(p, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                    StreamWriter sr = new StreamWriter(fs, System.Text.Encoding.UTF8);
                    sr.WriteLine("日志信息:" + t);
                    sr.Close();
                    sr.Dispose();
                    fs.Close();
                    fs.Dispose();
                }
                catch (Exception)
                { MessageBox.Show(t); }
            }

            return true;
        }

        public bool DisconnectFromSW()
        {
            // After a connect with the lock file there is no command manager and no openDocs.
            if (iCmdMgr != null)
                RemoveCommandMgr();

            // The two settings are checked again here. If they changed since connect, handlers may
            // be left attached.
            if (openDocs != null && (TaltaZo.Model.SwTools.SwEventsFrame.IsEventsEnabled() || TaltaZo.Model.SwTools.SwEventsFrame.IsDocEventsEnabled()))
            {
                DetachEventHandlers();
            }

            // Only the instance reference is cleared here; the static iswapp2 still holds the
            // application.
            iSwApp = null;

            System.GC.Collect();//强制对所有代码执行垃圾回收。 
            return true;
        }


        #region Old Commands Code
        /// <summary>
        /// Builds the command group with CreateCommandGroup. Icon strips are extracted from
        /// embedded resources to files through BitmapHandler, and the group shows in part,
        /// assembly, drawing and in-place documents, with both a menu and a toolbar. Each
        /// AddCommandItem passes the name, position -1, hint, tooltip, image index into the icon
        /// strip, callback name, enable method name and a user ID from 301 to 331.
        /// </summary>
        public void AddCommandMgr_Old()
        {
            BitmapHandler iBmp = new BitmapHandler();
            Assembly thisAssembly;
            string iconFile;

            thisAssembly = System.Reflection.Assembly.GetAssembly(this.GetType());

            ICommandGroup cmdGroup = iCmdMgr.CreateCommandGroup(cmdGroupID, cmdTitle, cmdToolTip, cmdToolTip, 6);

            // Large and small lists come from the same bitmap; the image index in each
            // AddCommandItem picks a tile from it.
            cmdGroup.LargeIconList = iBmp.CreateFileFromResourceBitmap("图标.bmp", thisAssembly);
            cmdGroup.SmallIconList = iBmp.CreateFileFromResourceBitmap("图标.bmp", thisAssembly);
            cmdGroup.LargeMainIcon = iBmp.CreateFileFromResourceBitmap("ICON_BIG.ico", thisAssembly);
            cmdGroup.SmallMainIcon = iBmp.CreateFileFromResourceBitmap("ICON_BIG.ico", thisAssembly);
            cmdGroup.ShowInDocumentType = (int)(swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING | swDocTemplateTypes_e.swDocTemplateTypeINPLACE);

            cmdGroup.HasMenu = true;
            cmdGroup.HasToolbar = true;

            // Icons
            cmdGroup.AddCommandItem("修改构型名称", -1, "修改构型名称", "修改构型名称", 11, "GongNeng1", "EnablePMP", 301);
            cmdGroup.AddCommandItem("修改文件及零件名称", -1, "按实体重命名零件名&文件名", "修改文件及零件名称", 2, "GongNeng2", "EnablePMP", 302);
            cmdGroup.AddCommandItem("重命名料单名称", -1, "重命名料单名称", "重命名料单名称", 24, "GongNeng3", "EnablePMP", 303);
            cmdGroup.AddCommandItem("焊件切割清单", -1, "焊件切割清单", "焊件切割清单", 28, "GongNeng4", "EnablePMP", 304);
            cmdGroup.AddCommandItem("批量打开零件", -1, "先默认视图后轴测", "批量打开零件", 5, "GongNeng5", "EnablePMP", 305);
            cmdGroup.AddCommandItem("导出DXF/PDF", -1, "导出当前或多张工程图零件", "导出DXF/PDF", 27, "GongNeng6", "EnablePMP", 306);
            cmdGroup.AddSpacer(-1);
            cmdGroup.AddCommandItem("子零件取单色", -1, "子零件取单色", "子零件取单色", 20, "GongNeng7", "EnablePMP", 307);
            cmdGroup.AddCommandItem("零件图转图片", -1, "工程图转JPEG图片", "零件图转图片", 4, "GongNeng8", "EnablePMP", 308);
            cmdGroup.AddCommandItem("配置转为零件", -1, "按工程图视图生成零件", "配置转为零件", 3, "GongNeng9", "EnablePMP", 309);
            cmdGroup.AddCommandItem("工程自动尺寸", -1, "孔自动标注[1、粘贴配置名2、大小]", "工程自动尺寸", 3, "GongNeng10", "EnablePMP", 310);
            cmdGroup.AddCommandItem("功能22", -1, "功能22", "功能22", 22, "GongNeng22", "EnablePMP", 311);
            cmdGroup.AddCommandItem("自动序号-重建BOM", -1, "零件重新排序", "零件重新排序", 25, "GongNeng11", "EnablePMP", 312);
            cmdGroup.AddSpacer(-1);
            cmdGroup.AddCommandItem("材料清单表统计", -1, "选择结果进行区分统计", "材料清单表统计", 1, "GongNeng12", "EnablePMP", 313);
            cmdGroup.AddCommandItem("按所选组创建工程", -1, "按所选组批量生成工程", "按所选组创建工程", 0, "GongNeng15", "EnablePMP", 314);
            cmdGroup.AddCommandItem("横式料单转PDF", -1, "转PDF/WPS", "横式料单转PDF", 10, "GongNeng23", "EnablePMP", 315);
            cmdGroup.AddCommandItem("广源料单转PDF", -1, "广源料单转PDF", "广源料单转PDF", 31, "GongNeng30", "EnablePMP", 316);
            cmdGroup.AddSpacer(-1);
            cmdGroup.AddCommandItem("表格数据小工具", -1, "TEST更改采购数量etc..", "表格数据小工具", 6, "GongNeng31", "EnablePMP", 317);
            cmdGroup.AddCommandItem("视图自动标题", -1, "视图自动编号标题", "视图自动标题", 7, "GongNeng18", "EnablePMP", 318);
            cmdGroup.AddCommandItem("自动调整六角球", -1, "标准件孔替换六角锥孔", "自动调整六角球", 19, "GongNeng19", "EnablePMP", 319);
            cmdGroup.AddSpacer(-1);
            cmdGroup.AddCommandItem("零件移动复制", -1, "批量调整零件位置", "零件移动复制", 12, "GongNeng20", "EnablePMP", 320);
            cmdGroup.AddCommandItem("按实体绘制中心线", -1, "自动生成中心线", "按实体绘制中心线", 13, "GongNeng21", "EnablePMP", 321);
            cmdGroup.AddCommandItem("料单对选择排序", -1, "按模型结果排序", "料单对选择排序", 14, "GongNeng16", "EnablePMP", 322);
            cmdGroup.AddCommandItem("增加零件组批跑模型", -1, "增加零件组批跑模型", "增加零件组批跑模型", 15, "GongNeng17", "EnablePMP", 323);
            cmdGroup.AddCommandItem("实体零件切割", -1, "PDF按实体切割志零件", "实体零件切割", 17, "GongNeng24", "EnablePMP", 324);
            cmdGroup.AddCommandItem("标题自动填充", -1, "视图自动选择标题", "标题自动填充", 18, "GongNeng13", "EnablePMP", 325);
            cmdGroup.AddCommandItem("实体绘制圆孔特征", -1, "实体绘制圆孔特征", "实体绘制圆孔特征", 26, "GongNeng32", "EnablePMP", 326);
            cmdGroup.AddSpacer(-1);
            cmdGroup.AddCommandItem("转换标准件孔", -1, "转换标准件孔", "转换标准件孔", 30, "GongNeng41", "EnablePMP", 327);
            cmdGroup.AddCommandItem("替零件包含", -1, "替零件包含", "替零件包含", 29, "GongNeng14", "EnablePMP", 328);
            cmdGroup.AddCommandItem("孔信息表", -1, "孔信息表", "孔信息表", 9, "GongNeng29", "EnablePMP", 329);
            cmdGroup.AddCommandItem("沐风优化插件", -1, "沐风优化插件", "沐风优化插件", 23, "GongNeng25", "EnablePMP", 330);
            cmdGroup.AddCommandItem("功能26", -1, "功能26", "功能26", 21, "GongNeng26", "EnablePMP", 331);

            // Activate is called only after every item and spacer has been added.
            cmdGroup.Activate();

            thisAssembly = null;
            iBmp.Dispose();

            // Popup items need both the config setting and the bitmap file. A missing Popup1.bmp
            // shows a message, while a missing Popup2.bmp is skipped without one.
            if (TaltaZo.Model.SwTools.SwEventsFrame.IsPopupMenuEnabled())
            {
                iconFile = StartupPath + "\\Popup1.bmp";
                if (File.Exists(iconFile))
                {
                    frame = (IFrame)SwApp.Frame();
                    // Versions above 18 use AddMenuPopupIcon2, which also takes addinID and the
                    // enable method EnableAll; older ones use AddMenuPopupIcon without them. E.g.
                    // major 20 picks AddMenuPopupIcon2 and 18 picks AddMenuPopupIcon. When both
                    // popups are added, resultCode keeps only the second result.
                    if (SwMajorRevision > 18)
                        resultCode = frame.AddMenuPopupIcon2(2, 20, "沐风工具箱", addinID, "GongNeng301", "EnableAll", "", iconFile);
                    else
                        resultCode = frame.AddMenuPopupIcon(2, 20, "沐风工具箱", "GongNeng301", "", iconFile);
                }
                else
                {
                    MessageBox.Show("图标文件" + iconFile + "不存在！");
                }

                iconFile = StartupPath + "\\Popup2.bmp";
                if (File.Exists(iconFile))
                {
                    frame = (IFrame)SwApp.Frame();
                    if (SwMajorRevision > 18)
                        resultCode = frame.AddMenuPopupIcon2(2, 20, "沐风工具箱下载", addinID, "GongNeng401", "EnableAll", "", iconFile);
                    else
                        resultCode = frame.AddMenuPopupIcon(2, 20, "沐风工具箱下载", "GongNeng401", "", iconFile);
                }
            }
        }
        #endregion
        #region Gongneng

        /// <summary>
        /// Each GongNengN is a callback target named by string in the command items, so a rename
        /// breaks the matching item without a compile error. N is forwarded unchanged as the tag.
        /// </summary>
        public void GongNeng1()
        {

            GongNengAll(1);

        }
        public void GongNeng2()
        {
            GongNengAll(2);
        }

        public void GongNeng3()
        {
            GongNengAll(3);
        }
        public void GongNeng4()
        {
            GongNengAll(4);
        }
        public void GongNeng5()
        {
            GongNengAll(5);
        }
        public void GongNeng6()
        {
            GongNengAll(6);
        }
        public void GongNeng7()
        {
            GongNengAll(7);
        }
        public void GongNeng8()
        {
            GongNengAll(8);
        }
        public void GongNeng9()
        {
            GongNengAll(9);
        }
        public void GongNeng10()
        {
            GongNengAll(10);
        }

        public void GongNeng11()
        {
            GongNengAll(11);

        }

        public void GongNeng12()
        {
            GongNengAll(12);
        }

        public void GongNeng13()
        {
            GongNengAll(13);
        }

        public void GongNeng14()
        {
            GongNengAll(14);
        }

        public void GongNeng15()
        {
            GongNengAll(15);
        }
        public void GongNeng16()
        {
            GongNengAll(16);
        }

        public void GongNeng17()
        {
            GongNengAll(17);
        }

        public void GongNeng18()
        {
            GongNengAll(18);
        }
        public void GongNeng19()
        {
            GongNengAll(19);
        }
        public void GongNeng20()
        {
            GongNengAll(20);
        }
        public void GongNeng21()
        {
            GongNengAll(21);
        }
        public void GongNeng22()
        {
            GongNengAll(22);
        }
        public void GongNeng23()
        {
            GongNengAll(23);
        }
        public void GongNeng24()
        {
            GongNengAll(24);
        }

        public void GongNeng25()
        {
            GongNengAll(25);
        }

        public void GongNeng26()
        {
            GongNengAll(26);
        }

        public void GongNeng27()
        {
            GongNengAll(27);
        }

        public void GongNeng28()
        {
            GongNengAll(28);
        }
        public void GongNeng29()
        {
            GongNengAll(29);
        }
        public void GongNeng30()
        {
            GongNengAll(30);
        }

        public void GongNeng31()
        {
            GongNengAll(31);
        }
        public void GongNeng32()
        {
            GongNengAll(32);
        }
        public void GongNeng33()
        {
            GongNengAll(33);
        }
        public void GongNeng34()
        {
            GongNengAll(34);
        }
        public void GongNeng35()
        {
            GongNengAll(35);
        }
        public void GongNeng36()
        {
            GongNengAll(36);
        }
        public void GongNeng37()
        {
            GongNengAll(37);
        }
        public void GongNeng38()
        {
            GongNengAll(38);
        }
        public void GongNeng39()
        {
            GongNengAll(39);
        }
        public void GongNeng40()
        {
            GongNengAll(40);
        }



        public void GongNeng41()
        {
            GongNengAll(41);
        }
        public void GongNeng42()
        {
            GongNengAll(42);
        }
        public void GongNeng43()
        {
            GongNengAll(43);
        }
        public void GongNeng44()
        {
            GongNengAll(44);
        }
        public void GongNeng45()
        {
            GongNengAll(45);
        }
        public void GongNeng46()
        {
            GongNengAll(46);
        }
        public void GongNeng47()
        {
            GongNengAll(47);
        }
        public void GongNeng48()
        {
            GongNengAll(48);
        }
        public void GongNeng49()
        {
            GongNengAll(49);
        }
        public void GongNeng50()
        {
            GongNengAll(50);
        }

        public void GongNeng51()
        {
            GongNengAll(51);
        }
        public void GongNeng52()
        {
            GongNengAll(52);
        }
        public void GongNeng53()
        {
            GongNengAll(53);
        }
        public void GongNeng54()
        {
            GongNengAll(54);
        }
        public void GongNeng55()
        {
            GongNengAll(55);
        }
        public void GongNeng56()
        {
            GongNengAll(56);
        }
        public void GongNeng57()
        {
            GongNengAll(57);
        }
        public void GongNeng58()
        {
            GongNengAll(58);
        }
        public void GongNeng59()
        {
            GongNengAll(59);
        }
        public void GongNeng60()
        {
            GongNengAll(60);
        }

        public void GongNeng61()
        {
            GongNengAll(61);
        }

        public void GongNeng100()
        {
            GongNengAll(100);
        }
        public void GongNeng101()
        {
            GongNengAll(101);
        }
        public void GongNeng102()
        {
            GongNengAll(102);
        }
        public void GongNeng103()
        {
            GongNengAll(103);
        }
        public void GongNeng104()
        {
            GongNengAll(104);
        }
        public void GongNeng105()
        {
            GongNengAll(105);
        }
        public void GongNeng106()
        {
            GongNengAll(106);
        }
        public void GongNeng107()
        {
            GongNengAll(107);
        }
        public void GongNeng108()
        {
            GongNengAll(108);
        }
        public void GongNeng109()
        {
            GongNengAll(109);
        }
        public void GongNeng110()
        {
            GongNengAll(110);
        }
        public void GongNeng111()
        {
            GongNengAll(111);
        }
        public void GongNeng112()
        {
            GongNengAll(112);
        }
        /// <summary>
        /// Asks MethodFormHelper for the form with this tag, with false as the second argument,
        /// casts it to Form and shows it modeless. A null result shows nothing. Any exception,
        /// including a failed cast, ends in an error message instead of reaching SolidWorks.
        /// </summary>
        public void GongNengAll(int iTag)
        {
            try
            {
                System.Windows.Forms.Form frmAll = (System.Windows.Forms.Form)MethodFormHelper.GetOneMethodFormKY(iTag, false);
                if (frmAll != null)
                {
                    frmAll.Show();
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ShowError("未知错误！详细错误为：\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Callback of the first popup item; it calls addCommandMgrTab with null and true.
        /// </summary>
        public void GongNeng301()
        {
            //静态创建工具栏
            MessageBox.Show("AAA", "提示");
            addCommandMgrTab(null, true);
        }

        /// <summary>
        /// Callback of the second popup item; it hands a web address to the shell, which opens it
        /// with the default handler.
        /// </summary>
        public void GongNeng401()
        {
            System.Diagnostics.Process.Start("http://www.toolbox.example/download?tag=u");
        }

        /// <summary>
        /// Removes the group by the same cmdGroupID it was created with.
        /// </summary>
        public void RemoveCommandMgr()
        {
            iCmdMgr.RemoveCommandGroup((int)cmdGroupID);
        }

        /// <summary>
        /// Builds a property page bound to this add-in. ShowPMP does nothing until this has run,
        /// and RemovePMP only drops the reference.
        /// </summary>
        public bool AddPMP()
        {
            ppage = new UserPMPage(this);
            return true;
        }
        public bool RemovePMP()
        {
            ppage = null;
            return true;
        }

        public void ShowPMP()
        {
            if (ppage != null)
                ppage.Show();
        }

        /// <summary>
        /// Enable methods return 1 to enable a command and 0 to disable it. This one enables
        /// whenever any document is active, whatever its type.
        /// </summary>
        public int EnablePMP()
        {
            if (iSwApp.ActiveDoc != null)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Always enabled; the popup items use this one.
        /// </summary>
        public int EnableAll()
        {
            return 1;
        }
        public int EnableNo()
        {
            return 0;
        }
        /// <summary>
        /// ModelDoc2.GetType here is the SolidWorks method returning a swDocumentTypes_e value, not
        /// object.GetType. It returns 1 only for drawings, and 0 when there is no active document.
        /// </summary>
        public int Enable2D()
        {
            ModelDoc2 swModel;
            if (iSwApp.ActiveDoc != null)
            {
                swModel = (ModelDoc2)iSwApp.ActiveDoc;
                if (swModel.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                    return 1;
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Returns 1 only for assemblies.
        /// </summary>
        public int EnableASM()
        {
            ModelDoc2 swModel;
            if (iSwApp.ActiveDoc != null)
            {
                swModel = (ModelDoc2)iSwApp.ActiveDoc;
                if (swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    return 1;
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Enables any active type other than a part, so assemblies and drawings both pass.
        /// </summary>
        public int EnableASMAndDrw()
        {
            ModelDoc2 swModel;
            if (iSwApp.ActiveDoc != null)
            {
                swModel = (ModelDoc2)iSwApp.ActiveDoc;
                if (swModel.GetType() != (int)swDocumentTypes_e.swDocPART)
                    return 1;
                return 0;
            }
            return 0;
        }


        #endregion

        #region Event Methods

        /// <summary>
        /// Hooks application-level events first, then a handler for each document already open.
        /// </summary>
        public bool AttachEventHandlers()
        {
            AttachSwEvents();
            //Listen for events on all currently open docs
            AttachEventsToAllDocuments();
            return true;
        }

        /// <summary>
        /// Walks the open documents through GetFirstDocument and GetNext. Documents already in
        /// openDocs are skipped, so repeated calls add no duplicates.
        /// </summary>
        public void AttachEventsToAllDocuments()
        {
            ModelDoc2 modDoc = (ModelDoc2)iSwApp.GetFirstDocument();
            while (modDoc != null)
            {
                if (!openDocs.Contains(modDoc))
                {
                    AttachModelDocEventHandler(modDoc);
                }
                modDoc = (ModelDoc2)modDoc.GetNext();
            }
        }

        /// <summary>
        /// Returns false for null and for types other than part, assembly and drawing, and those
        /// are not tracked. An already tracked document returns true without a new handler, which
        /// also keeps Hashtable.Add from seeing a duplicate key. The handler's events are attached
        /// before it is stored.
        /// </summary>
        public bool AttachModelDocEventHandler(ModelDoc2 modDoc)
        {
            if (modDoc == null)
                return false;
            DocumentEventHandler docHandler = null;
            if (openDocs.Contains(modDoc))
                return true;

            switch (modDoc.GetType())
            {
                case (int)swDocumentTypes_e.swDocPART:
                    {
                        docHandler = new PartEventHandler(modDoc, this);
                    }
                    break;
                case (int)swDocumentTypes_e.swDocASSEMBLY:
                    {
                        docHandler = new AssemblyEventHandler(modDoc, this);
                    }
                    break;
                case (int)swDocumentTypes_e.swDocDRAWING:
                    {
                        docHandler = new DrawingEventHandler(modDoc, this);
                    }
                    break;
                default:
                    return false; //Unsupported document type
            }
            docHandler.AttachEventHandlers();
            openDocs.Add(modDoc, docHandler);
            return true;
        }

        /// <summary>
        /// Removes the entry only and does not unhook the handler's events itself. For an untracked
        /// document the Hashtable lookup gives null and Remove does nothing.
        /// </summary>
        public bool DetachModelEventHandler(ModelDoc2 modDoc)
        {
            DocumentEventHandler docHandler;
            docHandler = (DocumentEventHandler)openDocs[modDoc];
            openDocs.Remove(modDoc);
            modDoc = null;
            docHandler = null;
            return true;
        }

        /// <summary>
        /// Unhooks application events first, then asks each document handler to detach.
        /// </summary>
        public bool DetachEventHandlers()
        {
            DetachSwEvents();

            int count = openDocs.Count;

            object[] keys = new Object[count];

            //Store the docs into array to avoid error when for removing handler for the doc from openDocs
            openDocs.Keys.CopyTo(keys, 0);
            foreach (ModelDoc2 keyModDoc in keys)
            {
                DocumentEventHandler docHandler = (DocumentEventHandler)openDocs[keyModDoc];
                docHandler.DetachEventHandlers();//it will also call  RemoveDocFromHashtable
                docHandler = null;
            }
            return true;
        }

        #endregion
        #endregion
        /// <summary>
        /// Returns 0 and does nothing.
        /// </summary>
        public int OnDocChange()
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 and does nothing with the title or path.
        /// </summary>
        public int OnDocLoad(string docTitle, string docPath)
        {
            return 0;

        }

        /// <summary>
        /// Rescans every open document rather than just FileName, so any document not yet tracked
        /// gets a handler.
        /// </summary>
        public int FileOpenPostNotify(string FileName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }

        /// <summary>
        /// Same full rescan for a new document, which picks up newDoc along with any other
        /// untracked document.
        /// </summary>
        public int OnFileNew(object newDoc, int docType, string templateName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }

        /// <summary>
        /// Returns 0 and does nothing.
        /// </summary>
        public int OnModelChange()
        {
            return 0;
        }
    }
}
