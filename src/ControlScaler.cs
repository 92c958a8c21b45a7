/*
 * Scales a form's direct child controls and their fonts by AppConfig.PageWidthDpi, and does
 * nothing when that factor is exactly 1. ApplyScale resizes each child with Control.Scale, then
 * passes the child, or a GroupBox's direct children, to ScaleFont, which swaps in a font at the
 * multiplied size. A child that fails is logged and the loop goes on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    internal class ControlScaler
    {
        public ControlScaler()
        {
        }

        /// <summary>
        /// 按配置的比例缩放子控件及其字体
        /// </summary>
        /// <param name="control"></param>
        public static void ApplyScale(Control control)
        {
            SizeF scale = default(SizeF);
            if (AppConfig.PageWidthDpi == 1d)
            {
                return;
            }
            scale = new SizeF((float)AppConfig.PageWidthDpi, (float)AppConfig.PageWidthDpi);

            foreach (Control child in control.Controls)
            {
                try
                {
                    child.Scale(scale);
                    // The type must match exactly, and a GroupBox's own font is left unscaled
                    // while its direct children's fonts are scaled.
                    if (child.GetType() == typeof(GroupBox))
                    {
                        foreach (Control inner in child.Controls)
                        {
                            ScaleFont(inner);
                        }
                    }
                    else
                    {
                        ScaleFont(child);
                    }
                }
                catch (Exception ex)
                {
                    new ActivationChecker().LogException(ex);
                }
            }
        }

        private static void ScaleFont(Control control)
        {
            try
            {
                float size = 0f;
                // For example, a factor of 1.25 turns a 9pt font into 11.25pt.
                size = (float)(control.Font.Size * AppConfig.PageWidthDpi);
                FontStyle style = FontStyle.Regular;
                Label label;
                try
                {
                    // For a non-Label, as yields null and reading its Font throws into the empty
                    // catch, so only a bold Label stays Bold and every other control gets Regular.
                    label = control as Label;
                    if (label.Font.Bold)
                    {
                        style = FontStyle.Bold;
                    }
                }
                catch
                {
                }
                Font font = new Font(control.Font.FontFamily, size, style);
                control.Font = font;
            }
            catch
            {
            }
        }
    }
}
