/*
 * Hosts one of five child forms inside a tab control, picked at load time from a value in the
 * first row of a SQLite query. Load localizes the captions when a language file is in use, maps
 * that value to a view state, then selects and fills the matching tab and records its index and
 * caption. Once loaded is set, any attempt to switch tabs shows a message and snaps back to the
 * recorded tab. On closing, only the Saving state validates its hosted MainForm, and it cancels
 * the close when validation fails.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

#endregion

namespace App
{
	public class MainForm7 : Form
	{

		/// <summary>
		/// Index of the one tab the user may view; set in Load and restored whenever the selection
		/// changes.
		/// </summary>
		private int currentTabIndex;

		/// <summary>
		/// Chosen in Load from the queried value; FormClosing switches on it to decide whether to
		/// validate.
		/// </summary>
		private MainWindow2.ViewState viewState;
		/// <summary>
		/// Stays false until Load finishes, so selection changes made during setup and Load are not
		/// reverted.
		/// </summary>
		private bool loaded;
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		/// <summary>
		/// Localized caption of the locked tab, appended to the warning shown when the user tries
		/// to switch.
		/// </summary>
		private string currentTabName = "";
		private ActivationChecker errorLogger = new ActivationChecker();

		public MainForm7()
		{
			InitializeComponent();
		}

		private void MainForm7_Load(object sender,
		                            EventArgs e)
		{
			// Only with a language file are the form and tab captions replaced; otherwise the
			// texts set in InitializeComponent remain.
			if (AppConfig.UseLanguageFile)
			{
				Text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39891));

				tabControl1.TabPages[0].Text =
					ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39898));

				tabControl1.TabPages[1].Text =
					ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39905));

				tabControl1.TabPages[2].Text =
					ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39912));

				tabControl1.TabPages[3].Text =
					ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39919));

				tabControl1.TabPages[4].Text =
					ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39926));
			}
			// Only the first row of the first table supplies the value; later rows are ignored.
			string query = ResourceStrings2.GetResourceString(28669);
			DataSet dataSet = new SqliteHelper().QueryDataSet(query);
			DataRow row = dataSet.Tables[0].Rows[0];
			string interfaceName = row[ResourceStrings2.GetResourceString(28712)].ToString();
			// The checks are independent; if none matches, viewState keeps the value it already
			// had.
			if (interfaceName == ResourceStrings2.GetResourceString(39933))
			{
				viewState = MainWindow2.ViewState.Idle;
			}
			if (interfaceName == ResourceStrings2.GetResourceString(16679))
			{
				viewState = MainWindow2.ViewState.Loading;
			}
			if (interfaceName == ResourceStrings2.GetResourceString(28723))
			{
				viewState = MainWindow2.ViewState.Ready;
			}
            if (interfaceName == ResourceStrings2.GetResourceString(28728))
            {
                viewState = MainWindow2.ViewState.Saving;
			}
            if (interfaceName == ResourceStrings2.GetResourceString(28739))
			{
				viewState = MainWindow2.ViewState.Failed;
			}
			// Each case keeps SelectedIndex, currentTabIndex and the hosting page aligned; for
			// example, Saving uses index 3 and TabPages[3], which FormClosing reads back.
			switch (viewState)
			{
				case MainWindow2.ViewState.Idle:
					tabControl1.SelectedIndex = 0;
					currentTabIndex = 0;
					currentTabName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39942));
					ShowFormInTab(new MainForm3(), tabControl1.TabPages[0]);
					break;
				case MainWindow2.ViewState.Loading:
					tabControl1.SelectedIndex = 1;
					currentTabIndex = 1;
					currentTabName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39949));
					var p = new RecordEditorForm();
					p.IsNew = false;
					ShowFormInTab(p, tabControl1.TabPages[1]);
					break;
				case MainWindow2.ViewState.Ready:
					tabControl1.SelectedIndex = 2;
					currentTabIndex = 2;
					currentTabName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39956));
					var q = new RecordEditorForm();
					q.IsNew = true;
					ShowFormInTab(q, tabControl1.TabPages[2]);
					break;
				case MainWindow2.ViewState.Saving:
					tabControl1.SelectedIndex = 3;
					currentTabIndex = 3;
					currentTabName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39963));
					var r = new MainForm();
					ShowFormInTab(r, tabControl1.TabPages[3]);
					break;
				case MainWindow2.ViewState.Failed:
					tabControl1.SelectedIndex = 4;
					currentTabIndex = 4;
					currentTabName = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39970));
					var s = new FontSettingsForm();
					ShowFormInTab(s, tabControl1.TabPages[4]);
					break;
			}
			// Set last so the SelectedIndex assignments above pass the handler's guard.
			loaded = true;
		}

		private void ShowFormInTab(Form form, TabPage tabPage)
		{
			// A form must stop being top level before it can be added as a child control of the
			// tab page.
			form.TopLevel = false;
			form.FormBorderStyle = FormBorderStyle.None;
			form.BackColor = BackColor;
			form.Show();
			errorLogger.StyleControls(form);
			tabPage.Controls.Add(form);
			// Centers horizontally: on a 696-wide page, a 500-wide form gets Left = 98.
			form.Left = (tabPage.Width - form.Width)/2;
		}

		private void MainForm7_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any exception during the check is caught and ignored, so the close goes ahead unless
			// Cancel was already set.
			try
			{
				switch (viewState)
				{
					case MainWindow2.ViewState.Saving:
						// Controls[0] is the MainForm that ShowFormInTab added during Load.
						var mainForm = tabControl1.TabPages[3].Controls[0] as MainForm;
						if (mainForm.ValidateEntries())
						{
							// Tag carries the result: true when the entries pass and closing
							// proceeds, false when the close is cancelled and page 3 is shown.
							Tag = true;
							e.Cancel = false;
						}
						else
						{
							Tag = false;
							e.Cancel = true;
							tabControl1.TabPages[3].Show();
						}
						break;
					case MainWindow2.ViewState.Idle:
						break;
					case MainWindow2.ViewState.Loading:
						break;
					case MainWindow2.ViewState.Ready:
						break;
					case MainWindow2.ViewState.Failed:
						break;
				}
			}
			catch
			{
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!loaded)
			{
				return;
			}
			// Setting SelectedIndex back raises this event again, but the index then equals
			// currentTabIndex, so no second message appears.
			if (tabControl1.SelectedIndex != currentTabIndex)
			{
				errorLogger.ShowMessageBox(
					string.Concat(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(39977)), currentTabName));
				tabControl1.SelectedIndex = currentTabIndex;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds five equal tab pages filling the form and wires the Load, FormClosing and
		/// SelectedIndexChanged handlers; Load fills one page later.
		/// </summary>
		private void InitializeComponent()
		{
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			tabPage2 = new TabPage();
			tabPage3 = new TabPage();
			tabPage4 = new TabPage();
			tabPage5 = new TabPage();
			tabControl1.SuspendLayout();
			SuspendLayout();

			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Controls.Add(tabPage4);
			tabControl1.Controls.Add(tabPage5);
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.Location = new System.Drawing.Point(0, 0);
			tabControl1.Name = ResourceStrings2.GetResourceString(39984);
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(704, 502);
			tabControl1.TabIndex = 0;
			tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
			tabPage1.BackColor = System.Drawing.SystemColors.Control;
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = ResourceStrings2.GetResourceString(40007);
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new System.Drawing.Size(696, 476);
			tabPage1.TabIndex = 0;
			tabPage1.Text = ResourceStrings2.GetResourceString(40024);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = ResourceStrings2.GetResourceString(40029);
			tabPage2.Padding = new Padding(3);
			tabPage2.Size = new System.Drawing.Size(696, 476);
			tabPage2.TabIndex = 1;
			tabPage2.Text = ResourceStrings2.GetResourceString(40046);
			tabPage2.UseVisualStyleBackColor = true;
			tabPage3.Location = new System.Drawing.Point(4, 22);
			tabPage3.Name = ResourceStrings2.GetResourceString(40051);
			tabPage3.Padding = new Padding(3);
			tabPage3.Size = new System.Drawing.Size(696, 476);
			tabPage3.TabIndex = 2;
			tabPage3.Text = ResourceStrings2.GetResourceString(40068);
			tabPage3.UseVisualStyleBackColor = true;
			tabPage4.Location = new System.Drawing.Point(4, 22);
			tabPage4.Name = ResourceStrings2.GetResourceString(40073);
			tabPage4.Padding = new Padding(3);
			tabPage4.Size = new System.Drawing.Size(696, 476);
			tabPage4.TabIndex = 3;
			tabPage4.Text = ResourceStrings2.GetResourceString(40090);
			tabPage4.UseVisualStyleBackColor = true;
			tabPage5.Location = new System.Drawing.Point(4, 22);
			tabPage5.Name = ResourceStrings2.GetResourceString(40095);
			tabPage5.Padding = new Padding(3);
			tabPage5.Size = new System.Drawing.Size(696, 476);
			tabPage5.TabIndex = 4;
			tabPage5.Text = ResourceStrings2.GetResourceString(40112);
			tabPage5.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(704, 502);
			Controls.Add(tabControl1);
			Name = ResourceStrings2.GetResourceString(40119);
			Text = ResourceStrings2.GetResourceString(40138);
			FormClosing += MainForm7_FormClosing;
			Load += MainForm7_Load;
			tabControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
