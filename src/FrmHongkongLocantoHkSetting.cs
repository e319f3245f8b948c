/*
 * A settings form for one site that edits the shared Session.Cfg object directly: each control's
 * change handler writes its value back into that object as the user types. On load, SetCfg fills
 * the controls from the current settings, and only then is SdhInit raised, so the password and
 * phone-prefix handlers do nothing while the controls are being filled. The password is held in
 * the settings only in encrypted form, using EncryptRSA and DecryptRSA with PasswordKey.
 * SetFilterPhoneInitial rebuilds a preview label from the chosen phone format and the prefix list,
 * and TranslateForm sets all captions from the current BaseConfig<CT> strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmHongkongLocantoHkSetting : UIEditForm
    {

        /// <summary>
        /// Shared session whose Cfg object every handler changes in place, so edits take effect
        /// without a separate save step.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false until SetCfg has run in Load; until then, Password_TextChanged does not
        /// re-encrypt and the phone-prefix preview is not rebuilt.
        /// </summary>
        bool SdhInit = false;
        /// <summary>
        /// Key used for both encrypting and decrypting the stored password; it is computed once for
        /// all instances.
        /// </summary>
        static readonly string PasswordKey = Module1.SERT("䂤佅乥䤨", 1857078016);

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblDash1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblDash2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblDash3;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmHongkongLocantoHkSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            // Tab pages get the form's own back color so they blend with the dialog.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            
            // The form is added to App.TranslateForms before its first TranslateForm call.
            App.TranslateForms.Add(this);
            
            TranslateForm();

        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {

            Session.Cfg.PhoneFormat = PhoneFormat.Text;

            // Changing the format changes the prefix that the preview puts in front of each entry,
            // so the preview is rebuilt once loading is done.
            if (SdhInit) SetFilterPhoneInitial();

        }

        private void FrmHongkongLocantoHkSetting_Load(object sender, EventArgs e)
        {

            // Filling the controls fires their change handlers, which write the same values back
            // into Session.Cfg.
            SetCfg(Session.Cfg);

            SdhInit = true;

            SetFilterPhoneInitial();

        }

        private void BtnReset_Click(object sender, EventArgs e)
        {

            // Loading defaults through SetCfg pushes them into Session.Cfg via the change
            // handlers, so a reset replaces the live settings, not just the display.
            SetCfg(new AppSettings());

        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void Username_TextChanged(object sender, EventArgs e)
        {
            Session.Cfg.Username = Username.Text;
        }

        private void Password_TextChanged(object sender, EventArgs e)
        {

            // The plain text in the box is encrypted on every keystroke; an empty box stores an
            // empty string instead of an encrypted empty value.
            if (SdhInit)
                Session.Cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Password.Text.EncryptRSA(PasswordKey);

        }

        private void Interval_TextChanged(object sender, EventArgs e)
        {

            // All six boxes are re-read on every call; a box whose text is not a whole number
            // leaves its previous setting unchanged.
            int value;

            if (int.TryParse(IntervalListMin.Text, out value)) Session.Cfg.IntervalListMin = value;
            if (int.TryParse(IntervalListMax.Text, out value)) Session.Cfg.IntervalListMax = value;
            if (int.TryParse(IntervalNextPageMin.Text, out value)) Session.Cfg.IntervalNextPageMin = value;
            if (int.TryParse(IntervalNextPageMax.Text, out value)) Session.Cfg.IntervalNextPageMax = value;
            if (int.TryParse(IntervalDetailMin.Text, out value)) Session.Cfg.IntervalDetailMin = value;
            if (int.TryParse(IntervalDetailMax.Text, out value)) Session.Cfg.IntervalDetailMax = value;

        }

        private void FilterUrls_TextChanged(object sender, EventArgs e)
        {
            Session.Cfg.FilterUrls = FilterUrls.Text;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {

            if (SdhInit) SetFilterPhoneInitial();

        }

        public void SetCfg(AppSettings cfg)
        {

            Username.Text = cfg.Username;
            // The box is cleared first so an empty stored password also empties the display; the
            // decrypted value replaces it only when one exists.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA(PasswordKey);

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;

        }

        public void TranslateForm()
        {

            // Every caption comes from the current BaseConfig<CT> instance; the window title, the
            // options tab and the options label all share d.Options.
            CT d = Sunny.UI.BaseConfig<CT>.Current;

            this.Text = d.Options;

            TabOptions.Text = d.Options;
            TabFilters.Text = d.Filters;

            LblLogin.Text = d.Login;
            LblUsername.Text = d.Username;
            LblPassword.Text = d.Password;
            LblOptions.Text = d.Options;
            IsSaveOnlyHasPhone.Text = d.IsSaveOnlyHasPhone;

            LblInterval.Text = d.Interval;
            LblIntervalList.Text = d.GetList;
            LblIntervalNextPage.Text = d.NextPage;
            LblIntervalDetail.Text = d.GetDetail;

            LblSecond1.Text = d.Seconds;
            LblSecond2.Text = d.Seconds;
            LblSecond3.Text = d.Seconds;

            LblFilterUrls.Text = d.FilterBlockedUrls;

            BtnReset.Text = d.ResetDefault;

        }

        public void SetFilterPhoneInitial()
        {

            // The preview text starts as this value, which is also what is shown if building the
            // preview fails.
            string txt = Module1.SERT("", 2104505533);

            try
            {

                // The cleaned text is written back to the box and saved in Session.Cfg before the
                // preview is built. If this assignment raises TextChanged, the repeated call finds
                // nothing left to remove.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("愐", 1222730039), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (string.IsNullOrEmpty(PhoneFormat.Text) == false 
                    && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {

                    string begin = Module1.SERT("䂤", 943341708);
                    string end = Module1.SERT("뤆", 2073278767);
                    // The prefix taken from the phone format is the text between the begin and end
                    // markers.
                    string init = StringHelper.GetBetween(PhoneFormat.Text, begin, end);

                    if(string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {

                        string[] arr = FilterPhoneInitial.Text.Split(Module1.SERT("匿", 2105692932), StringSplitOptions.None);
                        List<string> arrInit = new List<string>();

                        // Each entry becomes the format prefix, then the item, then a fixed
                        // suffix; for example, two items produce two such entries, joined by the
                        // separator.
                        foreach (string item in arr)
                            arrInit.Add(init + item + Module1.SERT("屫屫", 382032915));

                        txt = string.Join(Module1.SERT("ፓ፟", 1200427903), arrInit);

                    }

                }

            }
            catch (Exception ex)
            {

                // Errors are only logged; the label below is still set, using the starting value
                // of txt.
                App.Debug(Module1.SERT("", 1116444897) + ex.Message, Module1.SERT("口叔叔叉叔", 2101171110));

            }

            // The translated PhoneInitial text is always appended, whether or not any entries were
            // built.
            FilterPhoneInitialInfo.Text = txt + Module1.SERT("燒燜", 726823420) + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;

        }

        protected override void Dispose(bool disposing)
        {

            // Only managed components are released, and only on an explicit dispose, before the
            // base form cleans up.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);

        }

    }
}
