/*
 * Drives the setting dialog through its named controls: it opens the dialog on a session, sets
 * control text or state, and checks that session.Cfg follows, that saved values and CT.Current
 * texts appear on open, and that reset restores defaults. Test parallelization is disabled for the
 * assembly, so dialogs sharing the static CT.Current and App.TranslateForms never run at once.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LeadCollector.Tests
{
    public class SettingDialogTests
    {
        /// <summary>
        /// Shows the form rather than only constructing it, so its Load handler runs and fills the
        /// controls before a test reads them.
        /// </summary>
        static FrmHongkongLocantoHkSetting Open(AppSession session)
        {
            FrmHongkongLocantoHkSetting form = new FrmHongkongLocantoHkSetting(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested controls too, since they sit inside tab pages, and takes the first
        /// match; an unknown name throws IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowsTheSettingsAndTheLanguageTexts()
        {
            // Covers several kinds of value (text, combo item, flag, integer, multiline text),
            // each checked on its own control below.
            AppSettings cfg = new AppSettings
            {
                Username = "amy",
                PhoneFormat = "852 XXXX XXXX",
                FilterPhoneInitial = "9",
                IsSaveOnlyHasPhone = true,
                IntervalNextPageMax = 12,
                FilterUrls = "https://spam.example/"
            };
            CT d = CT.Current;

            using (FrmHongkongLocantoHkSetting form = Open(new AppSession("code", "name", cfg)))
            {
                Assert.Equal("amy", Find<Control>(form, "Username").Text);
                Assert.Equal("852 XXXX XXXX", Find<Control>(form, "PhoneFormat").Text);
                Assert.Equal("9", Find<Control>(form, "FilterPhoneInitial").Text);
                Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("12", Find<Control>(form, "IntervalNextPageMax").Text);
                Assert.Equal("https://spam.example/", Find<Control>(form, "FilterUrls").Text);

                Assert.Equal(d.Username, Find<Control>(form, "LblUsername").Text);
                Assert.Equal(d.IsSaveOnlyHasPhone, Find<Control>(form, "IsSaveOnlyHasPhone").Text);
                Assert.Equal(d.GetList, Find<Control>(form, "LblIntervalList").Text);
                // LblIntervalList and LblIntervalDetail must not share one caption, so the
                // interval rows stay distinguishable.
                Assert.NotEqual(Find<Control>(form, "LblIntervalList").Text, Find<Control>(form, "LblIntervalDetail").Text);
                Assert.Equal(d.FilterBlockedUrls, Find<Control>(form, "LblFilterUrls").Text);
                Assert.Equal(d.ResetDefault, Find<Control>(form, "BtnReset").Text);
                // Opening the dialog registers it in App.TranslateForms.
                Assert.Contains(form, App.TranslateForms);
            }
        }

        static AppSession NewSession()
        {
            return new AppSession("code", "name", new AppSettings());
        }

        [Fact]
        public void TypedUsernameIntervalsAndUrlsReachTheSettings()
        {
            AppSession session = NewSession();

            // The asserts run after the dialog is disposed, so they read session.Cfg and not the
            // controls.
            using (FrmHongkongLocantoHkSetting form = Open(session))
            {
                Find<Control>(form, "Username").Text = "bob";
                Find<Control>(form, "IntervalDetailMax").Text = "30";
                // Non-numeric text goes into IntervalListMin; the assert below expects the setting
                // to hold 1 afterwards.
                Find<Control>(form, "IntervalListMin").Text = "abc";
                Find<Control>(form, "FilterUrls").Text = "https://spam.example/";
            }

            Assert.Equal("bob", session.Cfg.Username);
            Assert.Equal(30, session.Cfg.IntervalDetailMax);
            Assert.Equal(1, session.Cfg.IntervalListMin);
            Assert.Equal("https://spam.example/", session.Cfg.FilterUrls);
        }

        [Fact]
        public void PasswordIsKeptEncryptedAndShownAgain()
        {
            AppSession session = NewSession();

            // The first dialog types the password; the stored value must be non-empty and must not
            // contain the plain text.
            using (FrmHongkongLocantoHkSetting form = Open(session))
                Find<Control>(form, "Password").Text = "s3cret";

            Assert.NotEqual("", session.Cfg.Password);
            Assert.DoesNotContain("s3cret", session.Cfg.Password);
            string stored = session.Cfg.Password;

            // A second dialog on the same session must show "s3cret" again, and merely opening it
            // must leave the stored value unchanged.
            using (FrmHongkongLocantoHkSetting form = Open(session))
                Assert.Equal("s3cret", Find<Control>(form, "Password").Text);
            Assert.Equal(stored, session.Cfg.Password);
        }

        [Fact]
        public void PhoneFormatAndInitialsSetTheSettingsAndTheInfo()
        {
            AppSession session = NewSession();

            using (FrmHongkongLocantoHkSetting form = Open(session))
            {
                ComboBox format = Find<ComboBox>(form, "PhoneFormat");
                // Index 1 of the designer's item list is "852 XXXX XXXX"; the setting must hold
                // the selected item itself.
                format.SelectedIndex = 1;
                Find<Control>(form, "FilterPhoneInitial").Text = "6";

                Assert.Equal(format.Items[1], session.Cfg.PhoneFormat);
                Assert.Equal("6", session.Cfg.FilterPhoneInitial);
                // The info label must contain the typed initial and end with
                // CT.Current.PhoneInitial, for example text containing "6" and ending in "phone
                // initials" with the English texts.
                string info = Find<Control>(form, "FilterPhoneInitialInfo").Text;
                Assert.Contains("6", info);
                Assert.EndsWith(CT.Current.PhoneInitial, info);
            }
        }

        [Fact]
        public void ResetPutsTheControlsAndTheSettingsBackToDefaults()
        {
            AppSession session = NewSession();

            using (FrmHongkongLocantoHkSetting form = Open(session))
            {
                // Every kind of control is changed beforehand, so the reset has something to undo
                // on each.
                Find<Control>(form, "Username").Text = "bob";
                Find<Control>(form, "Password").Text = "s3cret";
                Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                Find<Control>(form, "FilterPhoneInitial").Text = "9";
                Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Find<Control>(form, "IntervalNextPageMin").Text = "7";
                Find<Control>(form, "FilterUrls").Text = "https://spam.example/";

                // PerformClick raises the button's Click event, running the reset handler as a
                // user click would.
                Find<Button>(form, "BtnReset").PerformClick();

                Assert.Equal("", Find<Control>(form, "Username").Text);
                Assert.Equal("1", Find<Control>(form, "IntervalNextPageMin").Text);
                Assert.False(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            }

            // Comparing the JSON of fresh AppSettings with the session's settings covers every
            // serialized setting at once, not just the three controls checked above.
            Assert.Equal(JsonConvert.SerializeObject(new AppSettings()), JsonConvert.SerializeObject(session.Cfg));
        }
    }
}
