/*
 * Stand-in for the Sunny.UI control library, which no registry here serves: only the types the
 * program uses, as plain Windows Forms controls, and BaseConfig, which keeps one shared config.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current
        {
            get
            {
                if (current == null)
                    current = new TConfig();
                return current;
            }
        }
    }
}
