using System;
using System.Drawing;
using System.Windows.Forms;
namespace TextFormApp
{
    partial class MainForm
    {
        /// <summary>
        /// フォームのデストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((IDisposable)components).Dispose();
            }
            base.Dispose(disposing);
        }

        internal void OnShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object components;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;

        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        private object control42;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        private object control47;
        private object control48;
        private object control49;
        private object control50;
        private object control51;
        private object control52;
        private object control53;
        private object control54;
        private object control55;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        private object control60;
        private object control61;
        private object control62;
        private object control63;
        private object control64;
        private object control65;
        private object control66;
        private object control67;
        private object control68;
        private object control69;
        private object control70;
        private object control71;
        private object control72;
        private object control73;
        private object control74;
        private object control75;
        private object control76;
        private object control77;
        private object control78;
        private object control79;
        private object control80;
        private object control81;
        private object control82;
        private object control83;
        private object control84;
        private object control85;
        private object control86;
        private object control87;
        private object control88;
        private object control89;
        private object control90;
        private object control91;
        private object control92;
        private object control93;

        private object control94;
        private object control95;
        private object control96;
        private object control97;
        private object control98;
        private object control99;
        private object control100;
        private object control101;
        private object control102;
        private object control103;
        private object control104;
        private object control105;
        private object control106;
        private object control107;
        private object control108;
        private object control109;
        private object control110;
        private object control111;
        private object control112;
        private object control113;
        private object control114;
        private object control115;
        private object control116;
        private object control117;
        private object control118;
        private object control119;
        private object control120;
        private object statusText2Control;
        private object errorText2Control;
        private object subtitleControl;
        private object titleControl;

        private object hostControl;
        internal object SharedState;

        private object extraObject;
        private object numberFormatter;
        private object queryPrefix;

        private System.Drawing.Color savedBackColor;
    }
}
