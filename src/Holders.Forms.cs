using System.Drawing;
using System.Windows.Forms;
using System;

namespace App
{
    internal sealed class BrowserWriter
    {
        internal static void Navigate(System.Windows.Forms.WebBrowser browser, string url)
        {
            browser.Navigate(url);
        }
    }

    internal sealed class cf87fbf066b2d0e22008023d0d4573324
    {
        internal static System.Drawing.Color c8e9ab8ec67db7cfad1ebfc2b6ef85091()
        {
            return System.Drawing.Color.Blue;
        }
    }

    internal sealed class CheckBoxChecker
    {
        internal static void Invoke(CheckBox box, bool value)
        {
            box.Checked = value;
        }
    }

    internal sealed class ColumnAttributes
    {
        internal static void SetName(System.Data.DataColumn column, string name)
        {
            column.ColumnName = name;
        }
    }

    internal sealed class ColumnNameProperty
    {
        internal static void SetHeader(System.Windows.Forms.DataGridViewColumn column, string text)
        {
            column.HeaderText = text;
        }
    }

    internal sealed class ControlAutoSizer
    {
        internal static void Invoke(Control control, bool value)
        {
            control.AutoSize = value;
        }
    }

    internal sealed class ControlCollectionAccessor
    {
        internal static Control.ControlCollection Invoke(Control control)
        {
            return control.Controls;
        }

        internal static Control.ControlCollection Run(Control control) => Invoke(control);
    }

    internal sealed class DecimalParser
    {
        internal static decimal Parse(string text)
        {
            return decimal.Parse(text);
        }
    }

    internal sealed class DualHolder144
    {
        internal static void Invoke(Control control)
        {
            control.SuspendLayout();
        }

        internal static void Run(Control control) => Invoke(control);
    }

    internal sealed class DualHolder97
    {
        internal static void Invoke(TextBox box, KeyEventHandler handler)
        {
            box.KeyUp += handler;
        }
    }

    internal sealed class ExitCodes
    {
        internal static int Run(string value)
        {
            return Convert.ToInt32(value);
        }

        internal static int ToNumber(string value) => Run(value);
    }

    internal sealed class FieldMap
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.LightCyan;
        }

        internal static System.Drawing.Color GetBackColor() => Get();
    }

    internal sealed class FormCloser
    {
        internal static void Run(Form form)
        {
            form.Close();
        }
    }

    internal sealed class InstanceHolder0013
    {
        internal static string Invoke(TextBox box)
        {
            return box.Text;
        }
    }

    internal sealed class InstanceHolder002
    {
        internal static void Invoke(ButtonBase button, bool value)
        {
            button.UseVisualStyleBackColor = value;
        }
    }

    internal sealed class InstanceHolder0093
    {
        internal static int Run(object value)
        {
            return Convert.ToInt32(value);
        }

        internal static int ToInt(object value) => Run(value);

        internal static int ToNumber(object value) => Run(value);
    }

    internal sealed class InstanceHolder025
    {
        internal static void SetCell(System.Data.DataRow row, string columnName, object value)
        {
            row[columnName] = value;
        }
    }

    internal sealed class InstanceHolder0372
    {
        internal static void Invoke(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }
    }

    internal sealed class InstanceHolder0444
    {
        internal static void Run(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }
    }

    internal sealed class InstanceHolder0473
    {
        internal static void Invoke(GroupBox box, bool value)
        {
            box.TabStop = value;
        }
    }

    internal sealed class InstanceHolder0563
    {
        internal static void Invoke(Label label, bool value)
        {
            label.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class InstanceHolder067
    {
        internal static void Invoke(GroupBox box, bool value)
        {
            box.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class InstanceHolder0822
    {
        internal static void Invoke(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void ApplyRightToLeft(Control control, bool performLayout) => Invoke(control, performLayout);
    }

    internal sealed class InstanceHolder0823
    {
        internal static System.Data.DataView GetDefaultView(System.Data.DataTable table)
        {
            return table.DefaultView;
        }
    }

    internal sealed class InstanceHolder0873
    {
        internal static void Invoke(Control control, Point location)
        {
            control.Location = location;
        }
    }

    internal sealed class InstanceHolder089
    {
        internal static CheckBox Create2()
        {
            return new CheckBox();
        }
    }

    internal sealed class InstanceHolder0913
    {
        internal static void Invoke(Control control)
        {
            control.PerformLayout();
        }
    }

    internal sealed class InstanceHolder0964
    {
        internal static void Invoke(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }
    }

    internal sealed class InstanceHolder1033
    {
        internal static Keys Invoke(KeyEventArgs e)
        {
            return e.KeyCode;
        }
    }

    internal sealed class InstanceHolder112
    {
        internal static bool Invoke(RadioButton button)
        {
            return button.Checked;
        }
    }

    internal sealed class InstanceHolder1134
    {
        internal static TextBox Run()
        {
            return new TextBox();
        }
    }

    internal sealed class InstanceHolder126
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.Red;
        }

        internal static System.Drawing.Color c8e9ab8ec67db7cfad1ebfc2b6ef85091() => Get();
    }

    internal sealed class InstanceHolder135
    {
        internal static bool Invoke(CheckBox box)
        {
            return box.Checked;
        }
    }

    internal sealed class InstanceHolder1373
    {
        internal static void Invoke(TextBox box, bool value)
        {
            box.Enabled = value;
        }
    }

    internal sealed class InstanceHolder1393
    {
        internal static string Run(string[] values)
        {
            return string.Concat(values);
        }

        internal static string Concat(string[] values) => Run(values);
    }

    internal sealed class InstanceHolder1434
    {
        internal static void Invoke(CheckBox box, EventHandler handler)
        {
            box.CheckedChanged += handler;
        }

        internal static void Invoke(Button button, EventHandler handler)
        {
            button.Click += handler;
        }
    }

    internal sealed class LabelForeColor
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.Blue;
        }
    }

    internal sealed class LightBank
    {
        internal static RadioButton Run()
        {
            return new RadioButton();
        }
    }

    internal sealed class NumberFormatter
    {
        internal static string Run(ref int value)
        {
            return value.ToString();
        }
    }

    internal sealed class PortRegistry
    {
        internal static void Invoke(ButtonBase button, bool value)
        {
            button.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class RenderContext
    {
        internal static void Invoke(Control control, bool value)
        {
            control.Visible = value;
        }

        internal static void SetEnabled(Control control, bool value)
        {
            control.Enabled = value;
        }
    }

    internal sealed class SelfHolder052
    {
        internal static System.Data.DataColumn CreateColumn()
        {
            return new System.Data.DataColumn();
        }
    }

    internal sealed class SelfHolder054
    {
        internal static void SetDataSource(System.Windows.Forms.DataGridView grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }
    }

    internal sealed class SelfHolder090
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.LightYellow;
        }
    }

    internal sealed class SelfHolder099
    {
        internal static string Run(ref bool value)
        {
            return value.ToString();
        }

        internal static string GetValue(ref bool value) => Run(ref value);
    }

    internal sealed class SelfHolder115
    {
        internal static Label Run()
        {
            return new Label();
        }
    }

    internal sealed class SlotHolder043
    {
        internal static void Run(Form form, EventHandler handler)
        {
            form.Load += handler;
        }
    }

    internal sealed class SlotHolder095
    {
        internal static void Invoke(RadioButton button, bool value)
        {
            button.TabStop = value;
        }
    }

    internal sealed class SlotHolder097
    {
        internal static void SetOption(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.AutoGenerateColumns = value;
        }
    }

    internal sealed class SlotHolder104
    {
        internal static void Invoke(Control control, Size size)
        {
            control.Size = size;
        }
    }

    internal sealed class SlotHolder133
    {
        internal static Button Run()
        {
            return new Button();
        }
    }

    internal sealed class SlotHolder140
    {
        internal static void Invoke(Control control, string name)
        {
            control.Name = name;
        }

        internal static void Run(Control control, string name) => Invoke(control, name);
    }

    internal sealed class TokenIssuer
    {
        internal static void Add(System.Data.DataColumnCollection columns, System.Data.DataColumn column)
        {
            columns.Add(column);
        }
    }
}
