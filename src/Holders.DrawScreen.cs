using System.Data;
using System.Diagnostics;
using System.Windows.Media;
using System;

namespace App
{
    /// <summary>
    /// Setting this only stores the text. Whether and when the splash window shows it depends on
    /// SplashWindow.
    /// </summary>
    internal sealed class SplashNameKanaTextSetter
    {
        internal static void Invoke(SplashWindow window, string value)
        {
            window.NameKanaText = value;
        }
    }

    internal sealed class PictureGridWinjxNameSetter
    {
        internal static void Invoke(PictureGrid grid, string value)
        {
            grid.WinjxName = value;
        }
    }

    internal sealed class DataTableFactory
    {
        internal static DataTable CreateTable()
        {
            return new DataTable();
        }
    }

    internal sealed class RotatingGalleryCompletedRemover
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.CompletedHandler handler)
        {
            // Removal only detaches a delegate equal to one added earlier, meaning the same method
            // on the same target. A separately written lambda never matches, so that removal does
            // nothing.
            view.gunAllCompleted -= handler;
        }
    }

    internal sealed class TopMostSetter
    {
        internal static void Invoke(MainWindow7 window, bool value)
        {
            window.TopMost = value;
        }
    }

    internal sealed class SpinStartedRemover
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinStartedHandler handler)
        {
            panel.startcj -= handler;
        }
    }

    internal sealed class DecimalAddition
    {
        internal static decimal Add(decimal a, decimal b)
        {
            // decimal.Add throws OverflowException when the sum leaves decimal's range of about
            // ±7.9e28. It never wraps around.
            return decimal.Add(a, b);
        }
    }

    internal sealed class GameBoardWinJpPicSetter
    {
        internal static void Invoke(GameBoard board, ImageSource value)
        {
            board.WinJpPic = value;
        }
    }

    internal sealed class GameBoardWinjxNameReader
    {
        internal static string Invoke(GameBoard board)
        {
            return board.WinjxName;
        }
    }

    internal sealed class PictureGridStartTimesSetter
    {
        internal static void Invoke(PictureGrid grid, int value)
        {
            grid.DtstartTimes = value;
        }
    }

    internal sealed class DateTimeFormatter
    {
        /// <summary>
        /// The ref parameter only passes the value without copying it. ToString leaves it
        /// unchanged. Culture-sensitive specifiers follow the current culture, so the same value
        /// can format differently on different machines.
        /// </summary>
        internal static string Format(ref DateTime value, string format)
        {
            return value.ToString(format);
        }

        internal static string Call(ref DateTime value, string format) => Format(ref value, format);
    }

    internal sealed class WindowVisibleReader
    {
        internal static bool Call(MainWindow2 window)
        {
            return window.IsVisible;
        }
    }

    internal sealed class ProcessesByNameFinder
    {
        internal static Process[] GetProcessesByName(string processName)
        {
            // Process names carry no ".exe" extension. The result includes the calling process
            // when its name matches, and is an empty array, not null, when nothing matches.
            return Process.GetProcessesByName(processName);
        }
    }

    internal sealed class RotatingGalleryTwoSetter
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.Two = value;
        }
    }

    internal sealed class GameBoardSetModeSetter
    {
        internal static void Invoke(GameBoard board, bool value)
        {
            board.IsSetMode = value;
        }
    }

    internal sealed class DoubleToIntConverter
    {
        internal static int ToInt(double value)
        {
            // Convert.ToInt32(double) rounds to the nearest integer, with ties going to the even
            // one: 2.5 gives 2 and 3.5 gives 4. NaN and values outside the int range throw
            // OverflowException.
            return Convert.ToInt32(value);
        }
    }

    internal sealed class SpinWheelWinJxNameSetter
    {
        internal static void Invoke(SpinWheelPanel panel, string value)
        {
            panel.WinJxName = value;
        }
    }

    internal sealed class StringConcatenator
    {
        internal static string Call(string a, string b)
        {
            // A null argument contributes nothing, and the result is never null.
            return string.Concat(a, b);
        }
    }

    internal sealed class DecimalMultiplication
    {
        internal static decimal Multiply(decimal a, decimal b)
        {
            // The product throws OverflowException when it leaves decimal's range. Digits beyond
            // decimal's precision are rounded off.
            return decimal.Multiply(a, b);
        }
    }

    internal sealed class PulseTextFocuser
    {
        internal static bool Invoke(PulseTextControl control)
        {
            // Focus returns false when the control cannot take focus, for example while it is
            // hidden or not focusable.
            return control.Focus();
        }
    }

    internal sealed class PictureGridStartButtonSetter
    {
        internal static void Invoke(PictureGrid grid, string value)
        {
            grid.StartBtn = value;
        }
    }

    internal sealed class DateTimeGreaterOrEqual
    {
        internal static bool Compare(DateTime a, DateTime b)
        {
            // DateTime comparison looks only at ticks and ignores Kind. A local value and a UTC
            // value for the same instant therefore compare as different.
            return a >= b;
        }
    }

    internal sealed class DateStringParser
    {
        internal static DateTime ParseDate(string value)
        {
            // Parsing follows the current culture, so the same text can give a different day on
            // another machine. Null gives DateTime.MinValue, and unparseable text throws
            // FormatException.
            return Convert.ToDateTime(value);
        }
    }

    internal sealed class ObjectToDecimalConverter
    {
        internal static decimal ToDecimal(object value)
        {
            // Null gives 0. DBNull, as read from an empty DataRow cell, throws
            // InvalidCastException. Strings are parsed with the current culture.
            return Convert.ToDecimal(value);
        }
    }

    internal sealed class GameBoardStartButtonSetter
    {
        internal static void Invoke(GameBoard board, string value)
        {
            board.StartBtn = value;
        }
    }

    internal sealed class RotatingGalleryWinJpPicSetter
    {
        internal static void Invoke(RotatingGalleryView view, ImageSource value)
        {
            view.WinJpPic = value;
        }
    }

    internal sealed class PulseTextSetter
    {
        internal static void Invoke(PulseTextControl control, string value)
        {
            control.Text = value;
        }
    }

    internal sealed class DoubleToDecimalConverter
    {
        internal static decimal ToDecimal(double value)
        {
            // The conversion keeps at most 15 significant digits, so 0.1 becomes exactly 0.1m.
            // NaN, infinities and magnitudes beyond decimal's range throw OverflowException.
            return Convert.ToDecimal(value);
        }
    }

    internal sealed class RotatingGalleryPressedRemover
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.PressedHandler handler)
        {
            view.shouBinPressed -= handler;
        }
    }

    internal sealed class DecimalGreaterThan
    {
        internal static bool Compare(decimal a, decimal b)
        {
            // Decimal comparison ignores scale, so 2.0m and 2.00m compare as equal.
            return a > b;
        }
    }

    internal sealed class DecimalEquality
    {
        internal static bool Compare(decimal a, decimal b)
        {
            // 1.0m == 1.00m is true, because trailing zeros change the scale but not the value.
            return a == b;
        }
    }

    internal sealed class TableCopier
    {
        internal static DataTable CopyTable(DataTable table)
        {
            // Copy duplicates both the schema and the rows into a new table, so edits to the copy
            // leave the source untouched. TableCloner copies the schema only.
            return table.Copy();
        }
    }

    internal sealed class RotatingGalleryWinjxNameSetter
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.WinjxName = value;
        }
    }

    internal sealed class SpinStartedAdder
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinStartedHandler handler)
        {
            panel.startcj += handler;
        }
    }

    internal sealed class PictureGridWinjxNameReader
    {
        internal static string Invoke(PictureGrid grid)
        {
            return grid.WinjxName;
        }
    }

    internal sealed class SplashJxNameTextSetter
    {
        internal static void Invoke(SplashWindow window, string value)
        {
            window.Jxnametxt = value;
        }
    }

    internal sealed class GameBoardCompleteRemover
    {
        internal static void Invoke(GameBoard board, GameBoard.CompletedHandler handler)
        {
            board.complete -= handler;
        }
    }

    internal sealed class SetModeReader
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
            // Null arguments format as empty text. A placeholder of {2} or higher throws
            // FormatException, because only two arguments are passed.
            return string.Format(format, arg0, arg1);
        }
    }

    internal sealed class RunningInstanceFinder
    {
        internal static Process GetRunningInstance()
        {
            // Only the process name has to match, so any program whose process name equals this
            // one counts as a running instance.
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                // GetProcessesByName also returns the current process, so comparing Ids is what
                // excludes it. The first other match wins.
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            // Null means no other process with this name was running at the moment of the call.
            return null;
        }
    }

    internal sealed class PageNumberAssigner
    {
        internal static void Invoke(GameBoard board, int value)
        {
            // Despite the class name, this stores into DtstartTimes, just as
            // PictureGridStartTimesSetter does for PictureGrid.
            board.DtstartTimes = value;
        }
    }

    internal sealed class GameBoardCanClickSetter
    {
        internal static void Invoke(GameBoard board, bool value)
        {
            board.CanClick = value;
        }
    }

    internal sealed class DecimalSubtraction
    {
        internal static decimal Subtract(decimal a, decimal b)
        {
            return decimal.Subtract(a, b);
        }
    }

    internal sealed class TruncatedValue
    {
        internal static double Truncate(double value)
        {
            // Truncate drops the fraction toward zero: 2.7 gives 2 and -2.7 gives -2.
            // DoubleToIntConverter rounds instead.
            return Math.Truncate(value);
        }
    }

    internal sealed class PictureGridCompleteRemover
    {
        internal static void Invoke(PictureGrid grid, PictureGrid.CompleteHandler handler)
        {
            grid.complete -= handler;
        }
    }

    internal sealed class SpinCompletedRemover
    {
        internal static void Invoke(SpinWheelPanel panel, SpinWheelPanel.SpinCompletedHandler handler)
        {
            panel.SpinCompleted -= handler;
        }
    }

    internal sealed class GameBoardCompleteAdder
    {
        internal static void Invoke(GameBoard board, GameBoard.CompletedHandler handler)
        {
            board.complete += handler;
        }
    }

    internal sealed class DateDaysAdder
    {
        internal static DateTime AddDays(ref DateTime value, double days)
        {
            // AddDays returns a new value and leaves value as it was, despite the ref. A negative
            // count moves back in time. A result outside DateTime's range throws
            // ArgumentOutOfRangeException.
            return value.AddDays(days);
        }
    }

    internal sealed class DialogShower
    {
        internal static System.Windows.Forms.DialogResult Invoke(MainWindow7 window)
        {
            return window.ShowDialog();
        }
    }

    internal sealed class PictureGridCompleteAdder
    {
        internal static void Invoke(PictureGrid grid, PictureGrid.CompleteHandler handler)
        {
            grid.complete += handler;
        }
    }

    internal sealed class NoPicSourceSetter
    {
        internal static void Invoke(SpinWheelPanel panel, ImageSource value)
        {
            panel.NoPicSource = value;
        }
    }

    internal sealed class RotatingGalleryOneSetter
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.One = value;
        }
    }

    internal sealed class FadeTextSetter
    {
        internal static void Invoke(FadeTextControl control, string value)
        {
            control.Text = value;
        }
    }


    internal sealed class RotatingGalleryWinjpNameSetter
    {
        internal static void Invoke(RotatingGalleryView view, string value)
        {
            view.WinjpName = value;
        }
    }

    internal sealed class TotalMinutesReader
    {
        internal static double Total(ref TimeSpan value)
        {
            // TotalMinutes keeps the fraction: 90 seconds gives 1.5, while Minutes would give 1.
            return value.TotalMinutes;
        }
    }

    internal sealed class RotatingGalleryPressedAdder
    {
        internal static void Invoke(RotatingGalleryView view, RotatingGalleryView.PressedHandler handler)
        {
            view.shouBinPressed += handler;
        }
    }

    internal sealed class PictureGridCanClickSetter
    {
        internal static void Invoke(PictureGrid grid, bool value)
        {
            grid.CanClick = value;
        }
    }

    internal sealed class GameBoardStartTimeSetter
    {
        internal static void Invoke(GameBoard board, DateTime value)
        {
            board.Dtstart = value;
        }
    }

    internal sealed class SplashJppicSetter
    {
        internal static void Invoke(SplashWindow window, ImageSource value)
        {
            window.Jppic = value;
        }
    }

    internal sealed class ObjectToDateTimeConverter
    {
        internal static DateTime ToDateTime(object value)
        {
            // Null gives DateTime.MinValue, and DBNull throws InvalidCastException.
            return Convert.ToDateTime(value);
        }
    }

    internal sealed class PictureGridStartTimeSetter
    {
        internal static void Invoke(PictureGrid grid, DateTime value)
        {
            grid.Dtstart = value;
        }
    }

    internal sealed class DecimalToIntConverter
    {
        internal static int ToInt(decimal value)
        {
            // Rounding goes to the nearest integer with ties to even: 2.5m gives 2 and -1.5m gives
            // -2. Values outside the int range throw OverflowException.
            return Convert.ToInt32(value);
        }
    }

    internal sealed class DataRowFactory
    {
        internal static DataRow NewRow(DataTable table)
        {
            // The new row carries the table's columns but stays detached, so it is not in Rows
            // until it is added.
            return table.NewRow();
        }
    }

    internal sealed class SpinCompletedAdder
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
            // Clone copies columns and constraints but no rows, so the result starts empty.
            return table.Clone();
        }
    }

    internal sealed class MainWindowHandleReader
    {
        internal static IntPtr GetMainWindowHandle(Process process)
        {
            // The handle is IntPtr.Zero when the process has no main window, for example while it
            // is starting or hidden.
            return process.MainWindowHandle;
        }
    }
}
