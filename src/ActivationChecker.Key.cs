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
            AppConfig.FlagTable.Clear();
            AppConfig.FlagTable.Add("Option1", AppConfig.Option1);
            AppConfig.FlagTable.Add("Option2", AppConfig.Option2);
            AppConfig.FlagTable.Add("Option3", AppConfig.Option3);
            AppConfig.FlagTable.Add("Option4", AppConfig.Option4);
            AppConfig.FlagTable.Add("Option5", AppConfig.Option5);
            AppConfig.FlagTable.Add("Option6", AppConfig.Option6);
            AppConfig.FlagTable.Add("Option7", AppConfig.Option7);
            AppConfig.FlagTable.Add("Option8", AppConfig.Option8);
            AppConfig.FlagTable.Add("Option9", AppConfig.Option9);
            AppConfig.FlagTable.Add("Option10", AppConfig.Option10);
            AppConfig.FlagTable.Add("FlagOne", HelpPanel.FlagOne);
            AppConfig.FlagTable.Add("FlagTwo", HelpPanel.FlagTwo);
            AppConfig.FlagTable.Add("FlagThree", HelpPanel.FlagThree);
            AppConfig.FlagTable.Add("FlagFour", HelpPanel.FlagFour);
            AppConfig.FlagTable.Add("FlagFive", HelpPanel.FlagFive);
            AppConfig.FlagTable.Add("FlagSix", HelpPanel.FlagSix);
            AppConfig.FlagTable.Add("FlagSeven", HelpPanel.FlagSeven);
            AppConfig.FlagTable.Add("FlagEight", HelpPanel.FlagEight);
            AppConfig.FlagTable.Add("FlagNine", HelpPanel.FlagNine);
            AppConfig.FlagTable.Add("FlagTen", HelpPanel.FlagTen);
            AppConfig.FlagTable.Add("IsFullscreen", MainWindow3.IsFullscreen);
            AppConfig.FlagTable.Add("SoundEnabled", MainWindow3.SoundEnabled);
            AppConfig.FlagTable.Add("IsBusy", MainWindow3.IsBusy);
            AppConfig.FlagTable.Add("IsOffline", MainWindow3.IsOffline);
            AppConfig.FlagTable.Add("IsLoggedIn", MainWindow3.IsLoggedIn);
            AppConfig.FlagTable.Add("ShowBanner", MainWindow3.ShowBanner);
            AppConfig.FlagTable.Add("ShowHints", MainWindow3.ShowHints);
            AppConfig.FlagTable.Add("IsTrial", MainWindow3.IsTrial);
            AppConfig.FlagTable.Add("EnableAnimations", MainWindow3.EnableAnimations);
            AppConfig.FlagTable.Add("ShowNews", MainWindow3.ShowNews);
            AppConfig.FlagTable.Add("SkipRotation", WindowEffects.SkipRotation);
            AppConfig.FlagTable.Add("UseFadeOut", WindowEffects.UseFadeOut);
            AppConfig.FlagTable.Add("LoopAnimations", WindowEffects.LoopAnimations);
            AppConfig.FlagTable.Add("PauseOnHover", WindowEffects.PauseOnHover);
            AppConfig.FlagTable.Add("MirrorEffect", WindowEffects.MirrorEffect);
            AppConfig.FlagTable.Add("ClipToBounds", WindowEffects.ClipToBounds);
            AppConfig.FlagTable.Add("SmoothTransitions", WindowEffects.SmoothTransitions);
            AppConfig.FlagTable.Add("DebugMode", WindowEffects.DebugMode);
            AppConfig.FlagTable.Add("RandomizeTransition", WindowEffects.RandomizeTransition);
            AppConfig.FlagTable.Add("ReverseDirection", WindowEffects.ReverseDirection);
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
