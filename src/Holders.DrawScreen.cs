using System.Data;
using System.Diagnostics;
using System.Windows.Media;
using System;

namespace App
{
    internal sealed class CaptionHolder
    {
        internal static void Invoke(SplashWindow window, string value)
        {
            window.NameKanaText = value;
        }
    }

    internal sealed class CaptionSetter
    {
        internal static void Invoke(PictureGrid grid, string value)
        {
            grid.WinjxName = value;
        }
    }

    internal sealed class CurrentHolder61
    {
        internal static DataTable CreateTable()
        {
            return new DataTable();
        }
    }

    internal sealed class DialogBinder
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.CompletedHandler handler)
        {
            view.gunAllCompleted -= handler;
        }
    }

    internal sealed class DialogOpener
    {
        internal static void Invoke(MainWindow7 window, bool value)
        {
            window.TopMost = value;
        }
    }

    internal sealed class ElementBinder
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinStartedHandler handler)
        {
            panel.startcj -= handler;
        }
    }

    internal sealed class Factory
    {
        internal static decimal Add(decimal a, decimal b)
        {
            return decimal.Add(a, b);
        }
    }

    internal sealed class ImageAssigner
    {
        internal static void Invoke(GameBoard board, ImageSource value)
        {
            board.WinJpPic = value;
        }
    }

    internal sealed class InstanceHolder0083
    {
        internal static string Invoke(GameBoard board)
        {
            return board.WinjxName;
        }
    }

    internal sealed class InstanceHolder0174
    {
        internal static void Invoke(PictureGrid grid, int value)
        {
            grid.DtstartTimes = value;
        }
    }

    internal sealed class InstanceHolder0283
    {
        internal static string Format(ref DateTime value, string format)
        {
            return value.ToString(format);
        }

        internal static string Call(ref DateTime value, string format) => Format(ref value, format);
    }

    internal sealed class InstanceHolder0322
    {
        internal static bool Call(MainWindow2 window)
        {
            return window.IsVisible;
        }
    }

    internal sealed class InstanceHolder052
    {
        internal static Process[] GetProcessesByName(string processName)
        {
            return Process.GetProcessesByName(processName);
        }
    }

    internal sealed class InstanceHolder0553
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.Two = value;
        }
    }

    internal sealed class InstanceHolder0582
    {
        internal static void Invoke(GameBoard board, bool value)
        {
            board.IsSetMode = value;
        }
    }

    internal sealed class InstanceHolder061
    {
        internal static int ToInt(double value)
        {
            return Convert.ToInt32(value);
        }
    }

    internal sealed class InstanceHolder0622
    {
        internal static void Invoke(SpinWheelPanel panel, string value)
        {
            panel.WinJxName = value;
        }
    }

    internal sealed class InstanceHolder0632
    {
        internal static string Call(string a, string b)
        {
            return string.Concat(a, b);
        }
    }

    internal sealed class InstanceHolder0684
    {
        internal static decimal Multiply(decimal a, decimal b)
        {
            return decimal.Multiply(a, b);
        }
    }

    internal sealed class InstanceHolder0702
    {
        internal static bool Invoke(PulseTextControl control)
        {
            return control.Focus();
        }
    }

    internal sealed class InstanceHolder0722
    {
        internal static void Invoke(PictureGrid grid, string value)
        {
            grid.StartBtn = value;
        }
    }

    internal sealed class InstanceHolder0774
    {
        internal static bool Compare(DateTime a, DateTime b)
        {
            return a >= b;
        }
    }

    internal sealed class InstanceHolder0812
    {
        internal static DateTime ParseDate(string value)
        {
            return Convert.ToDateTime(value);
        }
    }

    internal sealed class InstanceHolder090
    {
        internal static decimal ToDecimal(object value)
        {
            return Convert.ToDecimal(value);
        }
    }

    internal sealed class InstanceHolder0953
    {
        internal static void Invoke(GameBoard board, string value)
        {
            board.StartBtn = value;
        }
    }

    internal sealed class InstanceHolder097
    {
        internal static void Invoke(RotatingGalleryView view, ImageSource value)
        {
            view.WinJpPic = value;
        }
    }

    internal sealed class InstanceHolder0983
    {
        internal static void Invoke(PulseTextControl control, string value)
        {
            control.Text = value;
        }
    }

    internal sealed class InstanceHolder1003
    {
        internal static decimal ToDecimal(double value)
        {
            return Convert.ToDecimal(value);
        }
    }

    internal sealed class InstanceHolder105
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.PressedHandler handler)
        {
            view.shouBinPressed -= handler;
        }
    }

    internal sealed class InstanceHolder1152
    {
        internal static bool Compare(decimal a, decimal b)
        {
            return a > b;
        }
    }

    internal sealed class InstanceHolder1172
    {
        internal static bool Compare(decimal a, decimal b)
        {
            return a == b;
        }
    }

    internal sealed class InstanceHolder1183
    {
        internal static DataTable CopyTable(DataTable table)
        {
            return table.Copy();
        }
    }

    internal sealed class InstanceHolder1203
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.WinjxName = value;
        }
    }

    internal sealed class InstanceHolder137
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinStartedHandler handler)
        {
            panel.startcj += handler;
        }
    }

    internal sealed class InstanceHolder145
    {
        internal static string Invoke(PictureGrid grid)
        {
            return grid.WinjxName;
        }
    }

    internal sealed class InstanceHolder96
    {
        internal static void Invoke(SplashWindow window, string value)
        {
            window.Jxnametxt = value;
        }
    }

    internal sealed class LoadedHandlerBinder
    {
        internal static void Invoke(GameBoard board, GameBoard.CompletedHandler handler)
        {
            board.complete -= handler;
        }
    }

    internal sealed class Logger
    {
        internal static bool Call(MainWindow2 window)
        {
            return window.IsSetMode;
        }

        internal static bool Check(MainWindow2 window) => Call(window);

        internal static bool Invoke(MainWindow2 window) => Call(window);
    }

    internal sealed class MessageBuilder
    {
        internal static string Format(string format, string arg0, string arg1)
        {
            return string.Format(format, arg0, arg1);
        }
    }

    internal sealed class PacketQueue
    {
        internal static Process GetRunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }
    }

    internal sealed class PageNumberAssigner
    {
        internal static void Invoke(GameBoard board, int value)
        {
            board.DtstartTimes = value;
        }
    }

    internal sealed class ProgressIndicator
    {
        internal static void Invoke(GameBoard board, bool value)
        {
            board.CanClick = value;
        }
    }

    internal sealed class SaltBox
    {
        internal static decimal Subtract(decimal a, decimal b)
        {
            return decimal.Subtract(a, b);
        }
    }

    internal sealed class SelfHolder012
    {
        internal static double Truncate(double value)
        {
            return Math.Truncate(value);
        }
    }

    internal sealed class SelfHolder015
    {
        internal static void Invoke(PictureGrid grid, PictureGrid.CompleteHandler handler)
        {
            grid.complete -= handler;
        }
    }

    internal sealed class SelfHolder058
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinCompletedHandler handler)
        {
            panel.SpinCompleted -= handler;
        }
    }

    internal sealed class SelfHolder107
    {
        internal static void Invoke(GameBoard board, GameBoard.CompletedHandler handler)
        {
            board.complete += handler;
        }
    }

    internal sealed class SelfHolder112
    {
        internal static DateTime AddDays(ref DateTime value, double days)
        {
            return value.AddDays(days);
        }
    }

    internal sealed class SelfHolder118
    {
        internal static System.Windows.Forms.DialogResult Invoke(MainWindow7 window)
        {
            return window.ShowDialog();
        }
    }

    internal sealed class SelfHolder128
    {
        internal static void Invoke(PictureGrid grid, PictureGrid.CompleteHandler handler)
        {
            grid.complete += handler;
        }
    }

    internal sealed class SelfHolder137
    {
        internal static void Invoke(SpinWheelPanel panel, ImageSource value)
        {
            panel.NoPicSource = value;
        }
    }

    internal sealed class SelfHolder143
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.One = value;
        }
    }

    internal sealed class ShipmentLog
    {
        internal static void Invoke(FadeTextControl control, string value)
        {
            control.Text = value;
        }
    }

    internal sealed class SlotHolder004
    {
        internal static bool Compare(decimal a, decimal b)
        {
            return a > b;
        }
    }

    internal sealed class SlotHolder022
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.WinjpName = value;
        }
    }

    internal sealed class SlotHolder027
    {
        internal static double Total(ref TimeSpan value)
        {
            return value.TotalMinutes;
        }
    }

    internal sealed class SlotHolder030
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.PressedHandler handler)
        {
            view.shouBinPressed += handler;
        }
    }

    internal sealed class SlotHolder031
    {
        internal static void Invoke(PictureGrid grid, bool value)
        {
            grid.CanClick = value;
        }
    }

    internal sealed class SlotHolder069
    {
        internal static void Invoke(GameBoard board, DateTime value)
        {
            board.Dtstart = value;
        }
    }

    internal sealed class SlotHolder081
    {
        internal static void Invoke(SplashWindow window, ImageSource value)
        {
            window.Jppic = value;
        }
    }

    internal sealed class SlotHolder100
    {
        internal static DateTime ToDateTime(object value)
        {
            return Convert.ToDateTime(value);
        }
    }

    internal sealed class SlotHolder112
    {
        internal static void Invoke(PictureGrid grid, DateTime value)
        {
            grid.Dtstart = value;
        }
    }

    internal sealed class SlotHolder126
    {
        internal static int ToInt(decimal value)
        {
            return Convert.ToInt32(value);
        }
    }

    internal sealed class SlotHolder137
    {
        internal static DataRow NewRow(DataTable table)
        {
            return table.NewRow();
        }
    }

    internal sealed class TableBinder
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinCompletedHandler handler)
        {
            panel.SpinCompleted += handler;
        }
    }

    internal sealed class TableCloner
    {
        internal static DataTable CloneOf(DataTable table)
        {
            return table.Clone();
        }
    }

    internal sealed class WindowHandles
    {
        internal static IntPtr GetMainWindowHandle(Process process)
        {
            return process.MainWindowHandle;
        }
    }
}
