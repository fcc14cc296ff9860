/*
 * Turns text into QR code images and keeps a three-way radio choice across sessions for the
 * hosting form. EncodeImage builds a ThoughtWorks QRCodeEncoder from the encodeMode,
 * errorCorrection and textEncoding fields, then tries one symbol version after another until one
 * yields an image. On Load the form registers itself with FlagServices.ApplicationHelper under a
 * localized key and checks the radio button that matches the stored value. On FormClosing it sets
 * that key's property to false and saves the text of the checked option. Most control, encoder and
 * service calls go through small static helpers, each casting an object argument to the expected
 * type and doing one member access.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.QrCode
{
    internal partial class QrCodeForm : Form
    {
        /// <summary>
        /// Controls are held as object and get their real type only from the static helpers' casts,
        /// so a field holding a different control type throws InvalidCastException at its first
        /// helper call.
        /// </summary>
        object headerLabel;
        object hintLabel;
        object linkLabel;
        object qrPictureBox;
        object optionsGroupBox;
        object descriptionLabel;
        /// <summary>
        /// Disposed through DisposeObject when the form is disposed with disposing true; it may
        /// stay null, and Dispose checks for that.
        /// </summary>
        object components;
        object footerLabel;
        object extraLabel;
        object noteLabel;
        object secondOptionRadioButton;
        object defaultOptionRadioButton;
        object firstOptionRadioButton;
        object statusLabel;
        /// <summary>
        /// Passed unchanged to OpenLink when the link label is clicked.
        /// </summary>
        object linkAddress;
        /// <summary>
        /// Applied, together with errorCorrection, to each new encoder that EncodeImage creates on
        /// every version attempt.
        /// </summary>
        ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE encodeMode;
        ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION errorCorrection;
        /// <summary>
        /// Must hold a System.Text.Encoding, because EncodeText casts it before calling Encode;
        /// GetUtf8Encoding supplies Encoding.UTF8 in that form.
        /// </summary>
        object textEncoding;


        /// <summary>
        /// 清理正在使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed components are
            // skipped and only the base cleanup runs.
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            // Always reached, so the Form's own window resources are released even when components
            // is null.
            base.Dispose(disposing);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QrCodeForm_Load(object sender, EventArgs e)
        {
            // FindForm on a Form returns the form itself, so the form registers itself under the
            // localized key; FormClosing later sets that same key to false.
            OpenForm(GetParentForm(this), GetLocalizedText(389336));
            // The stored value is cast to string, so a stored value of any other type throws here
            // before any radio button is set.
            string storedValue = (string)GetStoredValue();
            // Comparison uses string ==, which is ordinal; a null stored value matches neither
            // text and falls through to the default option.
            if (StringsEqual(storedValue, GetLocalizedText(340)))
            {
                SetChecked(this.firstOptionRadioButton, true);
            }
            else if (StringsEqual(storedValue, GetLocalizedText(452)))
            {
                SetChecked(this.secondOptionRadioButton, true);
            }
            else
            {
                // Any stored value other than the two known texts, including an empty one, selects
                // the default button.
                SetChecked(this.defaultOptionRadioButton, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QrCodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetPropertyValue(GetParentForm(this), GetLocalizedText(389336), false);
            // Starts from the text with id 102, which is saved when neither the first nor the
            // second option is checked.
            string selectedValue = (string)GetLocalizedText(102);
            if (IsRadioChecked(this.firstOptionRadioButton))
            {
                selectedValue = (string)GetLocalizedText(340);
            }
            // Checked after the first option, so if both were somehow checked, the second option's
            // text wins.
            if (IsRadioChecked(this.secondOptionRadioButton))
            {
                selectedValue = (string)GetLocalizedText(452);
            }
            // Saved on every close, so the next Load sees the choice made in this session.
            SaveValue(selectedValue);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenLink(this.linkAddress);
        }


        /// <summary>
        /// 创建二维码。。
        /// </summary>
        /// <param name="str">文本内容。</param>
        /// <returns>返回二维码对象。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Image EncodeImage(string str)
        {
            // Empty or whitespace-only text returns null without creating an encoder; a null str
            // throws in TrimText instead.
            if (StringsEqual(TrimText(str), string.Empty))
            {
                return null;
            }
            Image image = null;
            // Tries versions 5, 6, 7 and 8 in turn, and a larger version gives the symbol more
            // capacity. If the attempts at 5 and 6 throw and 7 succeeds, the version-7 image is
            // returned; if all four fail, null is returned.
            for (int version = 5; version < 9; version++)
            {
                try
                {
                    // A fresh encoder for each attempt keeps earlier settings or partial state
                    // from carrying into the next version.
                    ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
                    SetEncodeMode(encoder, this.encodeMode);
                    // Scale 4 draws each QR module as a 4-pixel square, so the bitmap's width
                    // grows with the chosen version.
                    SetScale(encoder, 4);
                    SetVersion(encoder, version);
                    SetErrorCorrect(encoder, this.errorCorrection);
                    image = (Image)EncodeText(encoder, str, this.textEncoding);
                }
                catch
                {
                }
                // image is set only when Encode returns, so a thrown exception leaves it null and
                // the loop moves on to the next version.
                if (image != null)
                {
                    break;
                }
            }
            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static QrCodeForm()
        {
            // Runs once, before any static member or instance of the form is used.
            InitializeStaticData();
        }

        /// <summary>
        /// Throws InvalidCastException if target does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOfObject(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Returns object, so callers cast the result to string where they need one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(int id)
        {
            return TextResources.ResourceStrings.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// Requires a LinkLabel; any other control type throws on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object control, bool value)
        {
            ((LinkLabel)control).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object control, object handler)
        {
            ((LinkLabel)control).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object control, PictureBoxSizeMode value)
        {
            ((PictureBox)control).SizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object control, int value)
        {
            ((PictureBox)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object control, bool value)
        {
            ((PictureBox)control).TabStop = value;
        }

        /// <summary>
        /// Returns the ControlCollection as object, the form that AddControl expects for its
        /// collection argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The collection must be a Control.ControlCollection and the added item a Control, or the
        /// casts throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object control, bool value)
        {
            ((GroupBox)control).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so it works for the radio buttons, which derive from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Setting one RadioButton to true clears the others that share its parent container, which
        /// is why Load sets only one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object control, bool value)
        {
            ((RadioButton)control).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object control, bool value)
        {
            ((RadioButton)control).TabStop = value;
        }

        /// <summary>
        /// Needs a ContainerControl such as the Form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// With performLayout true, layout that was suspended runs at once; with false it waits for
        /// a later PerformLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            BinderInitializer.Initializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object control, object image)
        {
            ((PictureBox)control).Image = (Image)image;
        }

        /// <summary>
        /// Returns null when the control is not inside a form; for a Form it returns the form
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenForm(object form, object key)
        {
            FlagServices.ApplicationHelper.OpenForm(form, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue()
        {
            return FlagServices.ApplicationHelper.GetStoredValue();
        }

        /// <summary>
        /// Both sides are cast to string first, so passing a non-string throws; two nulls compare
        /// equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPropertyValue(object form, object key, bool value)
        {
            FlagServices.ApplicationHelper.SetPropertyValue(form, key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object control)
        {
            return ((RadioButton)control).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveValue(object value)
        {
            FlagServices.ApplicationHelper.SaveValue(value);
        }

        /// <summary>
        /// Hands the target object straight to DisposeHost.DisposeRunner.Run without checking it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenLink(object target)
        {
            DisposeHost.DisposeRunner.Run(target);
        }

        /// <summary>
        /// Throws NullReferenceException for null text; otherwise removes leading and trailing
        /// white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// The encoder argument must be a QRCodeEncoder; this sets how the input characters are
        /// encoded into the symbol.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEncodeMode(object encoder, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE mode)
        {
            ((ThoughtWorks.QRCode.Codec.QRCodeEncoder)encoder).QRCodeEncodeMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScale(object encoder, int scale)
        {
            ((ThoughtWorks.QRCode.Codec.QRCodeEncoder)encoder).QRCodeScale = scale;
        }

        /// <summary>
        /// Fixes the symbol version, which EncodeImage varies from 5 to 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVersion(object encoder, int version)
        {
            ((ThoughtWorks.QRCode.Codec.QRCodeEncoder)encoder).QRCodeVersion = version;
        }

        /// <summary>
        /// Sets the error correction level that applies to every version attempt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetErrorCorrect(object encoder, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION value)
        {
            ((ThoughtWorks.QRCode.Codec.QRCodeEncoder)encoder).QRCodeErrorCorrect = value;
        }

        /// <summary>
        /// Calls the library's Encode with an explicit Encoding, so the byte form of the text
        /// depends on the textEncoding field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object encoder, object text, object encoding)
        {
            return ((ThoughtWorks.QRCode.Codec.QRCodeEncoder)encoder).Encode((string)text, (Encoding)encoding);
        }

        /// <summary>
        /// Called from the static constructor, so Bootstrap3.BootstrapLoader.Initialize runs before
        /// anything else in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticData()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }

    }
}
