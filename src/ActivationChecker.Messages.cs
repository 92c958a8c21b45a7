/*
 * Helpers on ActivationChecker for reversible text encoding, in-place validation of TextBox input,
 * appending to log files and showing modal messages. EncryptString base64-encodes text in the
 * system default code page and then swaps substrings looked up from resources. DecryptString maps
 * those swaps back before decoding. The validators rewrite the box text, then call PlayHighlight
 * with a message when the input is rejected. Every ShowMessage and ShowMessageBox overload ends in
 * the three-argument ShowMessageBox, which chooses between a StartupWindow dialog and a plain
 * MessageBox.
 */
using System;
using System.Windows.Controls;
using System.Windows;


namespace App
{
    internal partial class ActivationChecker {
        public string EncryptString(string plainText) {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(plainText);
            // Base64 emits four characters for each started group of three bytes: 5 bytes give
            // Math.Ceiling(5/3.0) = 2 groups and an 8-character buffer, which Convert fills
            // completely including padding.
            int length = (int)Math.Ceiling(bytes.Length / 3d) * 4;
            char[] chars = new char[length];
            int written = Convert.ToBase64CharArray(bytes, 0, bytes.Length, chars, 0);
            string result = new string(chars);
            // Three substitutions run in order on the encoded text; DecryptString applies the same
            // pairs in the opposite direction.
            result = result.Replace(ResourceStrings2.GetResourceString(10114), ResourceStrings2.GetResourceString(10117)).Replace(ResourceStrings2.GetResourceString(10120), ResourceStrings2.GetResourceString(10123)).Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(1477));
            return result;
        }

        public string DecryptString(string encodedText) {
            encodedText = encodedText.Replace(ResourceStrings2.GetResourceString(10117), ResourceStrings2.GetResourceString(10114)).Replace(ResourceStrings2.GetResourceString(10123), ResourceStrings2.GetResourceString(10120)).Replace(ResourceStrings2.GetResourceString(1477), ResourceStrings2.GetResourceString(7089));
            // Empty input returns empty without reaching FromBase64CharArray.
            if (encodedText.Equals("")) {
                return "";
            }
            char[] chars = encodedText.ToCharArray();
            // Throws FormatException if the restored text is not valid base64.
            byte[] b = System.Convert.FromBase64CharArray(chars, 0, chars.Length);
            return System.Text.Encoding.Default.GetString(b);
        }

        public bool ValidateNumericInput(ref TextBox textBox) {
            return ValidateNumericInput(ref textBox, false);
        }

        /// <summary>
        /// The box text is rewritten even when validation fails. With allowZero false the value
        /// must be at least 1; with true, 0 is also accepted, and negatives are rejected either
        /// way.
        /// </summary>
        public bool ValidateNumericInput(ref TextBox textBox, bool allowZero) {
            textBox.Text = NormalizeNumericText(textBox.Text);
            if (textBox.Text.Equals("")) {
                // A blank box is given a resource default before checking, so it is judged on that
                // default.
                textBox.Text = ResourceStrings2.GetResourceString(8370);
            }
            try {
                if (!IsWholeNumber(textBox.Text)) {
                    PlayHighlight(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(10126)), (FrameworkElement)textBox);
                    return false;
                }
                if (!allowZero) {
                    if (int.Parse(textBox.Text) <= 0) {
                        PlayHighlight(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(10133)), (FrameworkElement)textBox);
                        return false;
                    }
                } else if (int.Parse(textBox.Text) < 0) {
                    PlayHighlight(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(10140)), (FrameworkElement)textBox);
                    return false;
                }
                return true;
            } catch {
                // Any exception in the checks, such as int.Parse throwing OverflowException, makes
                // the method return true.
                return true;
            }
        }

        public bool ValidateRequiredInput(ref TextBox textBox, string message) {
            // A chain of replacements, two of which delete their match, is followed by Trim, so
            // whitespace-only text becomes empty and is rejected below with the given message.
            textBox.Text = textBox.Text.Replace(ResourceStrings2.GetResourceString(1420), ResourceStrings2.GetResourceString(10147)).Replace(ResourceStrings2.GetResourceString(3454), ResourceStrings2.GetResourceString(10150)).Replace(ResourceStrings2.GetResourceString(1506), ResourceStrings2.GetResourceString(10153)).Replace(ResourceStrings2.GetResourceString(10156), "").Replace(ResourceStrings2.GetResourceString(10159), "").Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(10162)).Replace(ResourceStrings2.GetResourceString(2157), ResourceStrings2.GetResourceString(10165)).Replace(ResourceStrings2.GetResourceString(1474), ResourceStrings2.GetResourceString(10168)).Trim();
            try {
                if (textBox.Text.Equals("")) {
                    PlayHighlight(message, (FrameworkElement)textBox);
                    return false;
                }
                return true;
            } catch {
                return true;
            }
        }

        public bool ValidateRequiredInput(ref TextBox textBox) {
            // Uses a resource-looked-up default message.
            return ValidateRequiredInput(ref textBox, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(10171)));
        }

        public void WriteLogFile(string text, string logName) {
            // Any I/O failure is swallowed, so the caller never sees an exception from logging.
            try {
                // The path joins BasePath, a resource fragment, logName, another fragment, the
                // current time formatted by a resource pattern and a suffix. Append mode means
                // entries with the same formatted stamp collect in one file.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(AppConfig.BasePath + ResourceStrings2.GetResourceString(1090) + logName + ResourceStrings2.GetResourceString(9687) + string.Format(ResourceStrings2.GetResourceString(10178), DateTime.Now) + ResourceStrings2.GetResourceString(1137), true);
                writer.WriteLine(ResourceStrings2.GetResourceString(10207) + string.Format(ResourceStrings2.GetResourceString(10226), DateTime.Now) + ResourceStrings2.GetResourceString(10207));
                writer.WriteLine(ResourceStrings2.GetResourceString(10273));
                writer.WriteLine(text);
                writer.Flush();
                writer.Close();
            } catch {
            }
        }

        /// <summary>
        /// Uses the same file path as WriteLogFile but appends only the raw text, without the
        /// header lines.
        /// </summary>
        public void WriteLogEntry2(string text, string logName) {
            try {
                System.IO.StreamWriter writer = new System.IO.StreamWriter(AppConfig.BasePath + ResourceStrings2.GetResourceString(1090) + logName + ResourceStrings2.GetResourceString(9687) + string.Format(ResourceStrings2.GetResourceString(10178), DateTime.Now) + ResourceStrings2.GetResourceString(1137), true);
                writer.WriteLine(text);
                writer.Flush();
                writer.Close();
            } catch {
            }
        }

        public void Initialize() {
        }

        public void Shutdown() {
        }

        public void Reset() {
        }

        public void ShowMessage(string message) {
            ShowMessageBox(message);
        }

        public void ShowMessage(string message, int align) {
            ShowMessageBox(message, align);
        }

        public void ShowMessageBox(string message) {
            // A close-time value of 0 is passed on.
            ShowMessageBox(message, 0);
        }

        /// <summary>
        /// When true, AppConfig.MaxPages is passed as the dialog's close-time value.
        /// </summary>
        public void ShowMessageBox(string message, bool useMaxPages) {
            if (useMaxPages) {
                ShowMessageBox(message, AppConfig.MaxPages);
            } else {
                ShowMessageBox(message);
            }
        }

        public void ShowMessageBox(string message, int align, Window owner) {
            // This setting bypasses the custom dialog entirely.
            if (AppConfig.HideDialog) {
                MessageBox.Show(message);
                return;
            }
            // The custom dialog is used only while the application has at least one window.
            if (Application.Current.Windows.Count > 0) {
                StartupWindow dialog = new StartupWindow();
                dialog.Msg = message;
                try {
                    // If owner is null, reading Title throws, and the catch skips sizing, close
                    // time and Owner. The dialog still opens, topmost and unowned.
                    if (owner.Title.Equals(ResourceStrings2.GetResourceString(10290)) || (owner.Title.Equals(ResourceStrings2.GetResourceString(10313)) || (owner.Title.Equals(ResourceStrings2.GetResourceString(10336)) || owner.Title.Equals(ResourceStrings2.GetResourceString(10365))))) {
                        dialog.MinWidth = owner.ActualWidth;
                        dialog.MinHeight = owner.ActualHeight;
                    } else {
                        // Both page dimensions are scaled by PageWidthDpi.
                        dialog.MinWidth = AppConfig.PageWidth * AppConfig.PageWidthDpi;
                        dialog.MinHeight = AppConfig.PageHeight * AppConfig.PageWidthDpi;
                    }
                    // The align argument ends up as the dialog's CloseTimeMiniScends.
                    dialog.CloseTimeMiniScends = align;
                    dialog.Owner = owner;
                } catch {
                }
                dialog.Topmost = true;
                // ShowDialog blocks until the dialog closes; its result is discarded.
                System.Nullable<bool> dialogResult = dialog.ShowDialog();
                return;
            }
            MessageBox.Show(message);
        }

        public void ShowMessageBox(string message, int align) {
            Window owner;
            if (Application.Current.Windows.Count > 0) {
                // Starts from the last entry in the application's window collection.
                owner = Application.Current.Windows[Application.Current.Windows.Count - 1];
                // When that window's title matches one of five resource titles, the loop switches
                // to the last window whose title equals the first title checked in the
                // three-argument overload. If none matches, the last window is kept.
                if (owner.Title.Equals(ResourceStrings2.GetResourceString(10384)) || (owner.Title.Equals(ResourceStrings2.GetResourceString(10409)) || (owner.Title.Equals(ResourceStrings2.GetResourceString(10432)) || (owner.Title.Equals(ResourceStrings2.GetResourceString(10447)) || owner.Title.Equals(ResourceStrings2.GetResourceString(10464)))))) {
                    int index = 0;
                    while (index < Application.Current.Windows.Count) {
                        if (Application.Current.Windows[index].Title.Equals(ResourceStrings2.GetResourceString(10290))) {
                            owner = Application.Current.Windows[index];
                        }
                        index++;
                    }
                }
            } else {
                // With no windows, the three-argument overload falls back to MessageBox.Show, so
                // the null owner is never used.
                owner = null;
            }
            ShowMessageBox(message, align, owner);
        }

        /// <summary>
        /// The caption is ignored.
        /// </summary>
        public void ShowMessageBox(string message, string caption) {
            ShowMessageBox(message);
        }
    }
}
