using System.Drawing;
using System.Windows.Forms;
using System;

namespace App
{
    internal sealed class BrowserNavigator
    {
        internal static void Navigate(System.Windows.Forms.WebBrowser browser, string url)
        {
            // Navigate returns before the page has loaded, so the document is not ready straight
            // after this call.
            browser.Navigate(url);
        }
    }

    internal sealed class BlueColorProvider
    {
        internal static System.Drawing.Color Get()
        {
            // Known colours compare unequal to an ARGB colour with the same channels: Color.Blue
            // == Color.FromArgb(255, 0, 0, 255) is false.
            return System.Drawing.Color.Blue;
        }
    }

    internal sealed class CheckBoxCheckedSetter
    {
        internal static void Invoke(CheckBox box, bool value)
        {
            box.Checked = value;
        }
    }

    internal sealed class DataColumnNameSetter
    {
        internal static void SetName(System.Data.DataColumn column, string name)
        {
            column.ColumnName = name;
        }
    }

    internal sealed class ColumnHeaderTextSetter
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
            // decimal.Parse uses the current culture with NumberStyles.Number, so group and
            // decimal separators differ between machines. Null throws ArgumentNullException and
            // bad text throws FormatException.
            return decimal.Parse(text);
        }
    }

    internal sealed class LayoutSuspender
    {
        internal static void Invoke(Control control)
        {
            // Suspensions nest, so layout runs again only after each SuspendLayout has a matching
            // ResumeLayout.
            control.SuspendLayout();
        }

        internal static void Run(Control control) => Invoke(control);
    }

    internal sealed class KeyUpSubscriber
    {
        internal static void Invoke(TextBox box, KeyEventHandler handler)
        {
            // Every += adds another subscription. Subscribing the same handler twice makes it run
            // twice for each key release.
            box.KeyUp += handler;
        }
    }

    internal sealed class StringToIntConverter
    {
        internal static int Run(string value)
        {
            // Null gives 0. Only integer text is accepted, so "12.5" throws FormatException.
            return Convert.ToInt32(value);
        }

        internal static int ToNumber(string value) => Run(value);
    }

    internal sealed class LightCyanColorProvider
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
            // A FormClosing handler can cancel the close, and the form then stays open.
            form.Close();
        }
    }

    internal sealed class TextBoxTextReader
    {
        internal static string Invoke(TextBox box)
        {
            return box.Text;
        }
    }

    internal sealed class VisualStyleBackColorSetter
    {
        internal static void Invoke(ButtonBase button, bool value)
        {
            // When this is true and visual styles are on, the style draws the background and
            // BackColor is ignored.
            button.UseVisualStyleBackColor = value;
        }
    }

    internal sealed class ObjectToIntConverter
    {
        internal static int Run(object value)
        {
            // Null gives 0, DBNull throws InvalidCastException, and a boxed double rounds with
            // ties to even.
            return Convert.ToInt32(value);
        }

        internal static int ToInt(object value) => Run(value);

        internal static int ToNumber(object value) => Run(value);
    }

    internal sealed class RowCellSetter
    {
        internal static void SetCell(System.Data.DataRow row, string columnName, object value)
        {
            // The column name must exist in the row's table, otherwise ArgumentException is
            // thrown.
            row[columnName] = value;
        }
    }

    internal sealed class ControlAdder
    {
        internal static void Invoke(Control.ControlCollection controls, Control control)
        {
            // A control has only one parent, so adding it here removes it from any collection it
            // was in before.
            controls.Add(control);
        }
    }

    internal sealed class AutoScaleModeSetter
    {
        internal static void Run(ContainerControl control, AutoScaleMode mode)
        {
            // The scaling ratio is worked out from AutoScaleDimensions, which the designer sets
            // before AutoScaleMode.
            control.AutoScaleMode = mode;
        }
    }

    internal sealed class GroupBoxTabStopSetter
    {
        internal static void Invoke(GroupBox box, bool value)
        {
            box.TabStop = value;
        }
    }

    internal sealed class LabelCompatibleTextRenderingSetter
    {
        internal static void Invoke(Label label, bool value)
        {
            label.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class GroupBoxCompatibleTextRenderingSetter
    {
        internal static void Invoke(GroupBox box, bool value)
        {
            box.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class LayoutResumer
    {
        internal static void Invoke(Control control, bool performLayout)
        {
            // With false, pending layout is only recorded. It runs on the next layout pass or when
            // PerformLayout is called.
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Despite its name, this only resumes layout and leaves RightToLeft unchanged.
        /// </summary>
        internal static void ApplyRightToLeft(Control control, bool performLayout) => Invoke(control, performLayout);
    }

    internal sealed class DefaultViewReader
    {
        internal static System.Data.DataView GetDefaultView(System.Data.DataTable table)
        {
            // DefaultView returns the same DataView each time. Sort or RowFilter set on it affect
            // every binding that uses this view.
            return table.DefaultView;
        }
    }

    internal sealed class LocationSetter
    {
        internal static void Invoke(Control control, Point location)
        {
            control.Location = location;
        }
    }

    internal sealed class CheckBoxFactory
    {
        internal static CheckBox Create2()
        {
            return new CheckBox();
        }
    }

    internal sealed class LayoutPerformer
    {
        internal static void Invoke(Control control)
        {
            control.PerformLayout();
        }
    }

    internal sealed class TextAlignSetter
    {
        internal static void Invoke(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }
    }

    internal sealed class KeyCodeReader
    {
        internal static Keys Invoke(KeyEventArgs e)
        {
            // KeyCode excludes modifiers, so Ctrl+S gives Keys.S.
            return e.KeyCode;
        }
    }

    internal sealed class RadioButtonCheckedReader
    {
        internal static bool Invoke(RadioButton button)
        {
            return button.Checked;
        }
    }

    internal sealed class TextBoxFactory
    {
        internal static TextBox Run()
        {
            return new TextBox();
        }
    }

    internal sealed class RedColorProvider
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.Red;
        }
    }

    internal sealed class CheckBoxCheckedReader
    {
        internal static bool Invoke(CheckBox box)
        {
            return box.Checked;
        }
    }

    internal sealed class TextBoxEnabledSetter
    {
        internal static void Invoke(TextBox box, bool value)
        {
            box.Enabled = value;
        }
    }

    internal sealed class StringArrayConcatenator
    {
        internal static string Run(string[] values)
        {
            // Null elements add nothing, and a null array throws ArgumentNullException.
            return string.Concat(values);
        }

        internal static string Concat(string[] values) => Run(values);
    }

    internal sealed class ControlEventSubscriber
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


    internal sealed class RadioButtonFactory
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
            // The digits and sign follow the current culture.
            return value.ToString();
        }
    }

    internal sealed class ButtonCompatibleTextRenderingSetter
    {
        internal static void Invoke(ButtonBase button, bool value)
        {
            // When true, text is drawn with GDI+ rather than GDI. The two measure differently, so
            // sizes chosen for one can clip under the other.
            button.UseCompatibleTextRendering = value;
        }
    }

    internal sealed class ControlStateSetter
    {
        internal static void Invoke(Control control, bool value)
        {
            // Despite its name, Invoke sets Visible. SetEnabled below is the one that sets
            // Enabled.
            control.Visible = value;
        }

        internal static void SetEnabled(Control control, bool value)
        {
            control.Enabled = value;
        }
    }

    internal sealed class DataColumnFactory
    {
        internal static System.Data.DataColumn CreateColumn()
        {
            return new System.Data.DataColumn();
        }
    }

    internal sealed class GridDataSourceSetter
    {
        internal static void SetDataSource(System.Windows.Forms.DataGridView grid, object dataSource)
        {
            // With AutoGenerateColumns false, only columns already defined on the grid show data.
            // It has to be set before binding to take effect.
            grid.DataSource = dataSource;
        }
    }

    internal sealed class LightYellowColorProvider
    {
        internal static System.Drawing.Color Get()
        {
            return System.Drawing.Color.LightYellow;
        }
    }

    internal sealed class BooleanFormatter
    {
        internal static string Run(ref bool value)
        {
            // The result is "True" or "False" regardless of culture.
            return value.ToString();
        }

        internal static string GetValue(ref bool value) => Run(ref value);
    }

    internal sealed class LabelFactory
    {
        internal static Label Run()
        {
            return new Label();
        }
    }

    internal sealed class FormLoadSubscriber
    {
        internal static void Run(Form form, EventHandler handler)
        {
            // Load is raised once, just before the form is first shown.
            form.Load += handler;
        }
    }

    internal sealed class RadioButtonTabStopSetter
    {
        internal static void Invoke(RadioButton button, bool value)
        {
            button.TabStop = value;
        }
    }

    internal sealed class AutoGenerateColumnsSetter
    {
        internal static void SetOption(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.AutoGenerateColumns = value;
        }
    }

    internal sealed class ControlSizeSetter
    {
        internal static void Invoke(Control control, Size size)
        {
            control.Size = size;
        }
    }

    internal sealed class ButtonFactory
    {
        internal static Button Run()
        {
            return new Button();
        }
    }

    internal sealed class ControlNameSetter
    {
        internal static void Invoke(Control control, string name)
        {
            control.Name = name;
        }

        internal static void Run(Control control, string name) => Invoke(control, name);
    }

    internal sealed class DataColumnAdder
    {
        internal static void Add(System.Data.DataColumnCollection columns, System.Data.DataColumn column)
        {
            // A duplicate column name throws DuplicateNameException. A column that already belongs
            // to another table throws ArgumentException.
            columns.Add(column);
        }
    }
}
