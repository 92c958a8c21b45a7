/*
 * Provides helper routines used by the activation checker: a status value chosen by comparing a
 * composed address string with a stored resource string, exception and event logging with a
 * database backup, MD5 hex hashing, and number formatting and fraction conversion. A
 * control-flashing feature shares the flashTimer, hostControl, accentColor and retryCount fields.
 * StartFlashing creates the timer, OnTimerElapsed moves each tick onto the dispatcher thread, and
 * ToggleFlash changes the control until it restores it. Nearly all literal text comes from
 * ResourceStrings2 by numeric key.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace App
{
    internal partial class ActivationChecker
    {
        // 向服务器查询授权状态
        private int ResolveStatus(string countCacheFile)
        {
            // No request is sent here. Service address, device code, suffix, request key, device
            // code again and client version are joined, trimmed of a trailing slash, and compared
            // with a stored string. The result is one of two integers parsed from resource
            // strings, and int.Parse throws if either is not numeric.
            string url = GetServiceAddress();
            string path = GetDeviceCode() + GetRequestSuffix();
            string query = string.Concat(GetRequestKey(), GetDeviceCode(), AppConfig.ClientVersion);

            if (TrimTrailingSlash(url + path + query) == ResourceStrings2.GetResourceString(11095))
            {
                return int.Parse(ResourceStrings2.GetResourceString(8370));
            }
            return int.Parse(ResourceStrings2.GetResourceString(3688));
        }

        // 将异常信息写入日志文件
        public void LogException(Exception ex)
        {
            try
            {
                string logPath = AppConfig.BasePath + ResourceStrings2.GetResourceString(1090);
                // The file name includes the current time in a resource format, and StreamWriter
                // opens it in append mode. Calls whose stamps format the same add to one file.
                string logFile = logPath + ResourceStrings2.GetResourceString(1101) + DateTime.Now.ToString(ResourceStrings2.GetResourceString(1116)) + ResourceStrings2.GetResourceString(1137);

                using (StreamWriter writer = new StreamWriter(logFile, true))
                {
                    writer.WriteLine(ResourceStrings2.GetResourceString(1146));
                    writer.WriteLine(DateTime.Now.ToString());
                    writer.WriteLine(ResourceStrings2.GetResourceString(1253));
                    // Message, Source and StackTrace each have one resource substring replaced by
                    // another. Any exception, such as from a null StackTrace, is swallowed by the
                    // empty catch. Because the using block still disposes the writer, lines
                    // already written stay in the file.
                    writer.WriteLine(ResourceStrings2.GetResourceString(1332) + ex.Message.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                    writer.WriteLine(ResourceStrings2.GetResourceString(1373) + ex.Source.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                    writer.WriteLine(ResourceStrings2.GetResourceString(1388) + ex.StackTrace.Replace(ResourceStrings2.GetResourceString(1349), ResourceStrings2.GetResourceString(1362)));
                    writer.WriteLine(ResourceStrings2.GetResourceString(1253));
                    writer.WriteLine(ResourceStrings2.GetResourceString(1411));
                    writer.WriteLine();
                }
            }
            catch
            {
                // 静默失败，不影响主程序
            }
        }

        // 写日志并备份数据文件
        public void WriteLogEntry3(string category, string message)
        {
            // The same stamp goes into the log message and the backup file name, so the two can be
            // matched. File.Copy without overwrite throws if that name already exists, for example
            // on two calls within one stamp. This method does not catch that, and the log line has
            // already been written by then.
            string stamp = DateTime.Now.ToString(ResourceStrings2.GetResourceString(11921));
            WriteLogEntry(category, message + ResourceStrings2.GetResourceString(1509) + stamp);
            File.Copy(AppConfig.BasePath + AppConfig.DatabaseFileName, AppConfig.BasePath + stamp + ResourceStrings2.GetResourceString(11966));
        }

        // 计算字符串的MD5值
        public string ComputeMd5Hash(string input)
        {
            string text = input;
            string result = "";
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            for (int i = 0; i < hash.Length; i++)
            {
                // Each of the 16 hash bytes is formatted with a resource format string and
                // appended in order.
                result = result + hash[i].ToString(ResourceStrings2.GetResourceString(11975));
            }
            return result;
        }

        // 检查文本是否为整数
        public bool IsWholeNumber(string text)
        {
            // Parsing uses the current culture and the int range, so null, "" or "2147483648" give
            // false.
            return int.TryParse(text, out _);
        }

        // 按小数位数格式化数值
        public string FormatDecimalPlaces(decimal value)
        {
            // The regex runs on the culture-formatted text, and scale becomes 10 to the length of
            // the match. For example, a two-character match gives scale 100.
            string decimals = Regex.Match(value.ToString(), ResourceStrings2.GetResourceString(11978)).Value;
            long scale = 1L;
            for (long n = decimals.Length; n > 0L; n--)
            {
                scale *= 10L;
            }

            // Zero returns before the switch, whatever the match gave.
            if (value == 0m)
            {
                return ResourceStrings2.GetResourceString(8370);
            }

            string unit = "";
            string suffix = "";
            // Only scales 1 through 10^9 pick a unit and suffix. Any longer match leaves both
            // empty.
            switch (scale)
            {
                case 1L:
                    unit = ResourceStrings2.GetResourceString(11999);
                    suffix = ResourceStrings2.GetResourceString(12002);
                    break;
                case 10L:
                    unit = ResourceStrings2.GetResourceString(12009);
                    suffix = ResourceStrings2.GetResourceString(12012);
                    break;
                case 100L:
                    unit = ResourceStrings2.GetResourceString(12019);
                    suffix = ResourceStrings2.GetResourceString(12022);
                    break;
                case 1000L:
                    unit = ResourceStrings2.GetResourceString(12037);
                    suffix = ResourceStrings2.GetResourceString(12040);
                    break;
                case 10000L:
                    unit = ResourceStrings2.GetResourceString(12057);
                    suffix = ResourceStrings2.GetResourceString(12060);
                    break;
                case 100000L:
                    unit = ResourceStrings2.GetResourceString(12085);
                    suffix = ResourceStrings2.GetResourceString(12090);
                    break;
                case 1000000L:
                    unit = ResourceStrings2.GetResourceString(12131);
                    suffix = ResourceStrings2.GetResourceString(12136);
                    break;
                case 10000000L:
                    unit = ResourceStrings2.GetResourceString(12151);
                    suffix = ResourceStrings2.GetResourceString(12156);
                    break;
                case 100000000L:
                    unit = ResourceStrings2.GetResourceString(12179);
                    suffix = ResourceStrings2.GetResourceString(12182);
                    break;
                case 1000000000L:
                    unit = ResourceStrings2.GetResourceString(12197);
                    suffix = ResourceStrings2.GetResourceString(12202);
                    break;
            }

            if (AppConfig.SuffixMode)
            {
                // Casting to long truncates any remaining fraction. With scale 100, 0.25 gives 25,
                // and a product outside the long range throws OverflowException.
                long scaled = (long)(value * scale);
                return scaled.ToString() + ResourceStrings2.GetResourceString(10120) + suffix;
            }
            long amount = (long)(value * scale);
            return unit + ResourceStrings2.GetResourceString(12225) + amount.ToString();
        }

        // 取名称中第一个“.”之前的部分
        public string GetRootName(string name)
        {
            // Whitespace-only input returns "". A name made only of dots leaves no parts, so
            // parts[0] throws IndexOutOfRangeException.
            if (name.Trim() == "")
            {
                return "";
            }
            string[] parts = name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // The replacement repeats on the first part for as long as the resource pattern still
            // matches it.
            while (Regex.IsMatch(parts[0], ResourceStrings2.GetResourceString(12276)))
            {
                parts[0] = Regex.Replace(parts[0], ResourceStrings2.GetResourceString(12232), ResourceStrings2.GetResourceString(12265));
            }
            return parts[0];
        }

        // 将小数转换为分数表示
        public string ToFraction(decimal value)
        {
            int denominator = 1;
            // The value is multiplied by 10 until it is whole. For 0.75 this gives numerator 75
            // and denominator 100, which the GCD of 25 reduces to 3 and 4. The result puts the
            // denominator first, then the separator, then the numerator. Once the scaled value
            // leaves the int range, (int)value throws OverflowException.
            while ((decimal)(int)value != value)
            {
                value = value * 10m;
                denominator *= 10;
            }
            // For zero the loop is skipped, the GCD of 0 and 1 is 1, and the output is "1", the
            // separator, then "0".
            int numerator = (int)value;
            int divisor = GreatestCommonDivisor(numerator, denominator);
            string top = Convert.ToString(numerator / divisor);
            string bottom = Convert.ToString(denominator / divisor);
            return bottom + ResourceStrings2.GetResourceString(12297) + top;
        }

        // 辗转相除求最大公约数
        private int GreatestCommonDivisor(int a, int b)
        {
            // Euclid's algorithm, traced for (75, 100): 75 % 100 = 75 moves to (100, 75), then
            // (75, 25), then (25, 0), which returns 25. With b = 0 it returns a unchanged.
            int result = a;
            int divisor = b;
            while (divisor != 0)
            {
                int remainder = result % divisor;
                result = divisor;
                divisor = remainder;
            }
            return result;
        }

        // 开始闪烁控件
        public void StartFlashing(Control control)
        {
            // Each call stops and releases any timer created before it and gives that timer's
            // control back its colour and state, then creates a new one.
            if (flashTimer != null)
            {
                flashTimer.Stop();
                flashTimer.Elapsed -= OnTimerElapsed;
                flashTimer.Dispose();
                hostControl.Enabled = true;
                hostControl.BackColor = accentColor;
            }
            // 保存控件原始背景色
            accentColor = control.BackColor;
            // ToggleFlash later reads these three fields to flash this control and then restore
            // it.
            hostControl = control;
            retryCount = 0;
            flashTimer = new System.Timers.Timer();

            // 闪烁间隔为400毫秒
            flashTimer.Interval = 400;
            // Removing the handler before adding it keeps exactly one subscription on the timer.
            flashTimer.Elapsed -= OnTimerElapsed;
            flashTimer.Elapsed += OnTimerElapsed;
            flashTimer.Start();
        }

        // 定时器事件：切换到UI线程执行闪烁
        private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ActivationChecker.CompletedCallback callback = new ActivationChecker.CompletedCallback(ToggleFlash);
            // System.Timers.Timer raises Elapsed on a pool thread. Dispatcher.Invoke runs
            // ToggleFlash synchronously on the WPF application's dispatcher thread, and it needs
            // Application.Current to be set.
            System.Windows.Application.Current.Dispatcher.Invoke(callback, new object[0]);
        }

        // 切换闪烁状态，第8次后恢复原状
        private void ToggleFlash()
        {
            // Each tick sets the control red and flips Enabled. After 8 ticks, about 3.2 seconds
            // at 400 ms, the ninth tick stops the timer and restores the colour and Enabled. The
            // timer is left undisposed until the next StartFlashing call.
            if (retryCount >= 8)
            {
                // 恢复原始状态
                retryCount = 0;
                flashTimer.Stop();
                hostControl.Enabled = true;
                hostControl.BackColor = accentColor;
                flashTimer.Elapsed -= OnTimerElapsed;
                return;
            }

            hostControl.BackColor = Color.Red;
            hostControl.Enabled = !hostControl.Enabled;
            retryCount++;
        }
    }
}
