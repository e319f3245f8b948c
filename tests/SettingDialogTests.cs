using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LeadCollector.Tests
{
    public class SettingDialogTests
    {
        static FrmHongkongLocantoHkSetting Open(AppSession session)
        {
            FrmHongkongLocantoHkSetting form = new FrmHongkongLocantoHkSetting(session);
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowsTheSettingsAndTheLanguageTexts()
        {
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
                Assert.Equal(d.FilterBlockedUrls, Find<Control>(form, "LblFilterUrls").Text);
                Assert.Equal(d.ResetDefault, Find<Control>(form, "BtnReset").Text);
                Assert.Contains(form, App.TranslateForms);
            }
        }
    }
}
