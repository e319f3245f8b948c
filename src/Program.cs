/*
 * Loads settings.json, or default settings when that file is absent, runs the setting dialog on a
 * session holding them, and writes the session's settings back once the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    static class Program
    {
        const string SettingsFile = "settings.json";

        [STAThread]
        static void Main()
        {
            AppSettings cfg = File.Exists(SettingsFile)
                ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(SettingsFile))
                : new AppSettings();

            AppSession session = new AppSession("HongkongLocantoHk", "Hong Kong Locanto", cfg);

            Application.EnableVisualStyles();
            Application.Run(new FrmHongkongLocantoHkSetting(session));

            // Application.Run returns only when the dialog has closed, so this runs after all
            // edits.
            File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
        }
    }
}
