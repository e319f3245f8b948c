using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmHongkongLocantoHkSetting
    {
        private void InitializeComponent()
        {
            SuspendLayout();

            Tab1 = new UITabControl { Name = nameof(Tab1), Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = nameof(TabOptions) };
            TabFilters = new TabPage { Name = nameof(TabFilters) };
            Tab1.Controls.Add(TabOptions);
            Tab1.Controls.Add(TabFilters);

            LblLogin = Place<UILabel>(TabOptions, nameof(LblLogin), 10, 10, 400);
            LblUsername = Place<UILabel>(TabOptions, nameof(LblUsername), 20, 40, 140);
            Username = Place<UITextBox>(TabOptions, nameof(Username), 170, 38, 300);
            LblPassword = Place<UILabel>(TabOptions, nameof(LblPassword), 20, 70, 140);
            Password = Place<UITextBox>(TabOptions, nameof(Password), 170, 68, 300);
            Password.UseSystemPasswordChar = true;

            LblOptions = Place<UILabel>(TabOptions, nameof(LblOptions), 10, 105, 400);
            IsSaveOnlyHasPhone = Place<UICheckBox>(TabOptions, nameof(IsSaveOnlyHasPhone), 20, 130, 450);
            LblPhoneFormat = Place<UILabel>(TabOptions, nameof(LblPhoneFormat), 20, 160, 140, "Phone format");
            PhoneFormat = Place<UIComboBox>(TabOptions, nameof(PhoneFormat), 170, 158, 300);
            PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            PhoneFormat.Items.AddRange(new object[] { "+852 XXXX XXXX", "852 XXXX XXXX", "XXXX XXXX" });
            LblFilterPhoneInitial = Place<UILabel>(TabOptions, nameof(LblFilterPhoneInitial), 20, 190, 140, "Phone initials");
            FilterPhoneInitial = Place<UITextBox>(TabOptions, nameof(FilterPhoneInitial), 170, 188, 300);
            FilterPhoneInitialInfo = Place<UILabel>(TabOptions, nameof(FilterPhoneInitialInfo), 170, 215, 380);

            LblInterval = Place<UILabel>(TabOptions, nameof(LblInterval), 10, 250, 400);
            LblIntervalList = Place<UILabel>(TabOptions, nameof(LblIntervalList), 20, 277, 140);
            IntervalListMin = Place<UITextBox>(TabOptions, nameof(IntervalListMin), 170, 275, 50);
            LblDash1 = Place<UILabel>(TabOptions, nameof(LblDash1), 225, 277, 15, "-");
            IntervalListMax = Place<UITextBox>(TabOptions, nameof(IntervalListMax), 245, 275, 50);
            LblSecond1 = Place<UILabel>(TabOptions, nameof(LblSecond1), 305, 277, 100);
            LblIntervalNextPage = Place<UILabel>(TabOptions, nameof(LblIntervalNextPage), 20, 307, 140);
            IntervalNextPageMin = Place<UITextBox>(TabOptions, nameof(IntervalNextPageMin), 170, 305, 50);
            LblDash2 = Place<UILabel>(TabOptions, nameof(LblDash2), 225, 307, 15, "-");
            IntervalNextPageMax = Place<UITextBox>(TabOptions, nameof(IntervalNextPageMax), 245, 305, 50);
            LblSecond2 = Place<UILabel>(TabOptions, nameof(LblSecond2), 305, 307, 100);
            LblIntervalDetail = Place<UILabel>(TabOptions, nameof(LblIntervalDetail), 20, 337, 140);
            IntervalDetailMin = Place<UITextBox>(TabOptions, nameof(IntervalDetailMin), 170, 335, 50);
            LblDash3 = Place<UILabel>(TabOptions, nameof(LblDash3), 225, 337, 15, "-");
            IntervalDetailMax = Place<UITextBox>(TabOptions, nameof(IntervalDetailMax), 245, 335, 50);
            LblSecond3 = Place<UILabel>(TabOptions, nameof(LblSecond3), 305, 337, 100);

            BtnReset = Place<UISymbolButton>(TabOptions, nameof(BtnReset), 20, 380, 150);
            BtnReset.Height = 30;

            LblFilterUrls = Place<UILabel>(TabFilters, nameof(LblFilterUrls), 10, 10, 500);
            FilterUrls = Place<UITextBox>(TabFilters, nameof(FilterUrls), 10, 38, 500);
            FilterUrls.Multiline = true;
            FilterUrls.ScrollBars = ScrollBars.Vertical;
            FilterUrls.Height = 370;

            Name = nameof(FrmHongkongLocantoHkSetting);
            ClientSize = new Size(540, 460);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(Tab1);

            Load += FrmHongkongLocantoHkSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            Username.TextChanged += Username_TextChanged;
            Password.TextChanged += Password_TextChanged;
            IntervalListMin.TextChanged += Interval_TextChanged;
            IntervalListMax.TextChanged += Interval_TextChanged;
            IntervalNextPageMin.TextChanged += Interval_TextChanged;
            IntervalNextPageMax.TextChanged += Interval_TextChanged;
            IntervalDetailMin.TextChanged += Interval_TextChanged;
            IntervalDetailMax.TextChanged += Interval_TextChanged;
            FilterUrls.TextChanged += FilterUrls_TextChanged;

            ResumeLayout(false);
        }

        private static T Place<T>(Control parent, string name, int x, int y, int width, string text = "") where T : Control, new()
        {
            T control = new T { Name = name, Location = new Point(x, y), Width = width, Text = text };
            parent.Controls.Add(control);
            return control;
        }
    }
}
