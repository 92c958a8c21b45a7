using System;
using System.Linq;

using System.Net.NetworkInformation;

using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
namespace App
{
    partial class ActivationChecker
    {
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, out int processId);
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int destIp, int srcIp, [Out] byte[] macAddress, ref int macLength);
        private System.Timers.Timer flashTimer;
        private System.Windows.Forms.Control hostControl;
        private System.Drawing.Color accentColor;
        private String displayName = "clientLOG.db";
        private System.Drawing.Color highlightColor = System.Drawing.ColorTranslator.FromHtml("#3a449b");
        public ActivationChecker() { }
        public String DisplayName { get { return displayName; } }
        private int retryCount = 0;
        public System.Drawing.Color HighlightColor { get { return highlightColor; } set { highlightColor = value; } }
        public void ValidateKey(String registrationName
                                ,String serialKey
                                ,ref bool isValid
                                ,String editionCode)
        {
            try
            {
                String firstId, firstCode, secondId, secondCode, machineCode;

                editionCode = Convert.ToString(editionCode);
                if (editionCode == "")
                {
                    editionCode = "FFFFFF";
                }

                firstId = GetFirstDeviceId();
                firstCode = String.Format(GetFirstDeviceFormat(), GetFirstDeviceId());
                secondId = GetSecondDeviceId();
                secondCode = String.Format(GetSecondDeviceFormat(), GetSecondDeviceId());
                machineCode = String.Concat(firstCode, firstId, secondId, secondCode);
                if (machineCode == "") return;

                string prefix = "2000";
                string datePart = "20180915";
                string separator = ".";
                string[] segments;
                string checkChars;
                string hash;
                string expected;

                segments = serialKey.Split('-');
                checkChars = segments[0].Substring(4, 1)
                           + segments[1].Substring(4, 1)
                           + segments[2].Substring(4, 1)
                           + segments[3].Substring(4, 1)
                           + segments[4].Substring(4, 1);

                String hashSource = prefix + registrationName + separator + datePart + checkChars + editionCode;
                hash = ComputeMd5Hash(hashSource).Substring(8, 16);
                expected = segments[0].Substring(0, 4)
                         + segments[1].Substring(0, 4)
                         + segments[2].Substring(0, 4)
                         + segments[3].Substring(0, 4);
                isValid = hash == expected;
            }
            catch
            {
                isValid = false;
            }
        }

       
        public void WriteRegistryEntries()
        {
            AppConfig.Options.Clear();
            AppConfig.Options.Add("Option1", AppConfig.Option1);
            AppConfig.Options.Add("Option2", AppConfig.Option2);
            AppConfig.Options.Add("Option3", AppConfig.Option3);
            AppConfig.Options.Add("Option4", AppConfig.Option4);
            AppConfig.Options.Add("Option5", AppConfig.Option5);
            AppConfig.Options.Add("Option6", AppConfig.Option6);
            AppConfig.Options.Add("Option7", AppConfig.Option7);
            AppConfig.Options.Add("Option8", AppConfig.Option8);
            AppConfig.Options.Add("Option9", AppConfig.Option9);
            AppConfig.Options.Add("Option10", AppConfig.Option10);
            AppConfig.Options.Add("FlagOne", HelpPanel.FlagOne);
            AppConfig.Options.Add("FlagTwo", HelpPanel.FlagTwo);
            AppConfig.Options.Add("FlagThree", HelpPanel.FlagThree);
            AppConfig.Options.Add("FlagFour", HelpPanel.FlagFour);
            AppConfig.Options.Add("FlagFive", HelpPanel.FlagFive);
            AppConfig.Options.Add("FlagSix", HelpPanel.FlagSix);
            AppConfig.Options.Add("FlagSeven", HelpPanel.FlagSeven);
            AppConfig.Options.Add("FlagEight", HelpPanel.FlagEight);
            AppConfig.Options.Add("FlagNine", HelpPanel.FlagNine);
            AppConfig.Options.Add("FlagTen", HelpPanel.FlagTen);
            AppConfig.Options.Add("IsFullscreen", MainWindow3.IsFullscreen);
            AppConfig.Options.Add("SoundEnabled", MainWindow3.SoundEnabled);
            AppConfig.Options.Add("IsBusy", MainWindow3.IsBusy);
            AppConfig.Options.Add("IsOffline", MainWindow3.IsOffline);
            AppConfig.Options.Add("IsLoggedIn", MainWindow3.IsLoggedIn);
            AppConfig.Options.Add("ShowBanner", MainWindow3.ShowBanner);
            AppConfig.Options.Add("ShowHints", MainWindow3.ShowHints);
            AppConfig.Options.Add("IsTrial", MainWindow3.IsTrial);
            AppConfig.Options.Add("EnableAnimations", MainWindow3.EnableAnimations);
            AppConfig.Options.Add("ShowNews", MainWindow3.ShowNews);
            AppConfig.Options.Add("SkipRotation", WindowEffects.SkipRotation);
            AppConfig.Options.Add("UseFadeOut", WindowEffects.UseFadeOut);
            AppConfig.Options.Add("LoopAnimations", WindowEffects.LoopAnimations);
            AppConfig.Options.Add("PauseOnHover", WindowEffects.PauseOnHover);
            AppConfig.Options.Add("MirrorEffect", WindowEffects.MirrorEffect);
            AppConfig.Options.Add("ClipToBounds", WindowEffects.ClipToBounds);
            AppConfig.Options.Add("SmoothTransitions", WindowEffects.SmoothTransitions);
            AppConfig.Options.Add("DebugMode", WindowEffects.DebugMode);
            AppConfig.Options.Add("RandomizeTransition", WindowEffects.RandomizeTransition);
            AppConfig.Options.Add("ReverseDirection", WindowEffects.ReverseDirection);
        }

        public void ApplyFontStyle(System.Windows.Window window)
        {//设置字体
            Boolean IsLYFont = false;
            System.Drawing.FontFamily[] installedFamilies = System.Drawing.FontFamily.Families;
            foreach (System.Drawing.FontFamily family in installedFamilies)
            {
                if (family.Name == "Microsoft YaHei")
                {
                    IsLYFont = true;
                }
            }
            {//字体设置为雅黑
                if (IsLYFont)
                {
                    FontFamily yaHeiFamily = new FontFamily("Microsoft YaHei");
                    FontSizeConverter CmzFont = new FontSizeConverter();
                    Style mystyle = new Style(typeof(Grid));
                    Setter MyFontFamilySeter = new Setter();
                    MyFontFamilySeter.Property = Control.FontFamilyProperty;
                    MyFontFamilySeter.Value = yaHeiFamily;
                    mystyle.Setters.Add(MyFontFamilySeter);
                    Setter FontSizeSet = new Setter();
                    FontSizeSet.Property = Control.FontSizeProperty;
                    FontSizeSet.Value = CmzFont.ConvertFromString("10");
                    mystyle.Setters.Add(FontSizeSet);
                    window.Resources.Add("GridFontStyle", mystyle);
                }
            }
        }

        public String GetSelectedItemText(ListBox listBox)
        {
            if(listBox.SelectedItem==null)
            {
                return "";
            }
            ListBoxItem ListBoxItem = (ListBoxItem)listBox.SelectedItem;
            return ListBoxItem.Content.ToString();
        }
    }
}
