using System.Windows.Controls;

namespace App
{
    internal sealed class Config
    {
        internal static void ApplySkin(UserControl control, string title)
        {
            control.Tag = title;
        }
    }
}
