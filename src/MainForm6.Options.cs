/*
 * Lays out and colours three option groups on the form according to which radio button is checked,
 * and decides whether the free-text input can be edited. UpdateLayout does the positioning and
 * highlighting, and the three event handlers only forward to it, so any option change rebuilds the
 * whole layout. The two CheckEntry handlers lock the input to a fixed resource text when the mode
 * combo's text contains a resource-derived marker. The second one also locks it when radioOption2
 * is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App {
    public partial class MainForm6 : Form {
        /// <summary>
        /// Each branch is its own if, not else-if. The input is re-enabled first, and only the
        /// radioOption2 branch can disable it again. The checked group gets accentColor and the
        /// others revert to SystemColors.Control.
        /// </summary>
        private void UpdateLayout() {
            textBoxInput.Enabled = true;
            if (allDayRadio.Checked) {
                panelTop.Visible = true;
                detailPanel.Visible = false;
                panelFixed.Enabled = true;
                panelVariable.Enabled = false;
                // Places panelTop 3 pixels past the fixed panel's right edge, aligned with its
                // top.
                panelTop.Left = panelFixed.Left + panelFixed.Width + 3;
                panelTop.Top = panelFixed.Top;
                panelFixed.BackColor = accentColor;
                panelVariable.BackColor = SystemColors.Control;
                panelFooter.BackColor = SystemColors.Control;
                panelFooter.Top = panelVariable.Top + panelVariable.Height + 10;
                // Centres the radio vertically inside the footer: a footer 30 high and a radio 16
                // high give an offset of (30-16)/2 = 7.
                radioOption3.Top = panelFooter.Top + (panelFooter.Height - radioOption3.Height) / 2;
            }
            if (radioOption2.Checked) {
                panelTop.Visible = true;
                detailPanel.Visible = false;
                panelVariable.Enabled = true;
                panelFixed.Enabled = false;
                panelTop.Left = panelVariable.Left;
                // Here panelTop sits under the variable panel, so the footer is pushed below
                // panelTop instead of below panelVariable.
                panelTop.Top = panelVariable.Top + panelVariable.Height + 3;
                panelFixed.BackColor = SystemColors.Control;
                panelVariable.BackColor = accentColor;
                panelFooter.BackColor = SystemColors.Control;
                panelFooter.Top = panelTop.Top + panelTop.Height + 10;
                radioOption3.Top = panelFooter.Top + (panelFooter.Height - radioOption3.Height) / 2;
                textBoxInput.Text = ResourceStrings2.GetResourceString(3688);
                textBoxInput.Enabled = false;
            }
            if (radioOption3.Checked) {
                panelVariable.Enabled = false;
                panelFixed.Enabled = false;
                panelTop.Visible = false;
                detailPanel.Visible = true;
                panelFixed.BackColor = SystemColors.Control;
                panelVariable.BackColor = SystemColors.Control;
                panelFooter.BackColor = accentColor;
                detailPanel.BackColor = accentColor;
                panelFooter.Top = panelVariable.Top + panelVariable.Height + 10;
                radioOption3.Top = panelFooter.Top + (panelFooter.Height - radioOption3.Height) / 2;
                detailPanel.Left = panelFooter.Left;
                detailPanel.Top = panelFooter.Top + panelFooter.Height + 3;
            }
            // Runs after the branches, so panelTop keeps the accent colour whichever option is
            // active.
            panelTop.BackColor = accentColor;
        }

        private void OnOptionChanged(object sender, EventArgs e) {
            UpdateLayout();
        }

        private void OnOptionCheckedChanged(object sender, EventArgs e) {
            UpdateLayout();
        }

        private void OnSecondEventRaised(object sender, EventArgs e) {
            UpdateLayout();
        }

        private void CheckEntryOnModeSelect(object sender, EventArgs e) {
            // IndexOf returns -1 when the marker text is absent; any other position counts as a
            // match and locks the input.
            if (comboMode.Text.IndexOf(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22094))) != -1) {
                textBoxInput.Text = ResourceStrings2.GetResourceString(3688);
                textBoxInput.Enabled = false;
                return;
            }
            textBoxInput.Enabled = true;
        }

        private void CheckEntryOnOptionChange(object sender, EventArgs e) {
            // Adds radioOption2 to the mode check, matching the lock UpdateLayout applies for that
            // option.
            if (comboMode.Text.IndexOf(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(22094))) != -1 || radioOption2.Checked) {
                textBoxInput.Text = ResourceStrings2.GetResourceString(3688);
                textBoxInput.Enabled = false;
                return;
            }
            textBoxInput.Enabled = true;
        }
    }
}
