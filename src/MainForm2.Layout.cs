/*
 * Builds the whole control tree of this form in one method: it creates every control and cell
 * style, sets their geometry and text, nests them into three group boxes, and attaches event
 * handlers by name. Two grids carry the data: the upper one is read-only with four bound columns,
 * and the lower one mixes hidden bound columns, an unbound fill column and a link column. Every
 * visible string, control name, column binding and the shared font family come from
 * ResourceStrings2.GetResourceString by numeric key, and three text colours come from
 * RedColorProvider and BlueColorProvider. Grid initialisation and layout are deferred for the
 * whole build and released at the end, children before parents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Assigns the form's control fields, so it has to run before any code touches headerLabel,
        /// the grids or the groups. Each control and style is created here once, so calling it
        /// twice would replace every field and add a second set of controls to the form.
        /// </summary>
        private void BuildLayout()
        {
            // Five separate style objects because each grid needs its own header style and default
            // cell style, and the detail grid's text column needs one more. Sharing one object
            // between grids would make a later change to one grid show up in the other.
            DataGridViewCellStyle item = new DataGridViewCellStyle();
            DataGridViewCellStyle item2 = new DataGridViewCellStyle();
            DataGridViewCellStyle item3 = new DataGridViewCellStyle();
            DataGridViewCellStyle item4 = new DataGridViewCellStyle();
            DataGridViewCellStyle item5 = new DataGridViewCellStyle();
            headerLabel = new Label();
            firstButton = new Button();
            secondLabel = new Label();
            printButton = new Button();
            thirdLabel = new Label();
            customerBox = new TextBox();
            countLabel = new Label();
            dataGridView = new DataGridView();
            column1 = new DataGridViewTextBoxColumn();
            column2 = new DataGridViewTextBoxColumn();
            column3 = new DataGridViewTextBoxColumn();
            column4 = new DataGridViewTextBoxColumn();
            gridButton = new Button();
            detailGrid = new DataGridView();
            column5 = new DataGridViewTextBoxColumn();
            column6 = new DataGridViewTextBoxColumn();
            linkColumn = new DataGridViewLinkColumn();
            column7 = new DataGridViewTextBoxColumn();
            fifthLabel = new Label();
            sixthLabel = new Label();
            dateLabel = new Label();
            inputBox = new TextBox();
            amountLabel = new Label();
            filterGroup = new GroupBox();
            reportBrowser = new WebBrowser();
            gridGroup = new GroupBox();
            messageLabel = new Label();
            infoLabel = new Label();
            detailsGroup = new GroupBox();
            closeButton2 = new Button();
            firstActionButton = new Button();
            cancelButton = new Button();
            closeButton = new Button();
            ((ISupportInitialize)dataGridView).BeginInit();
            ((ISupportInitialize)detailGrid).BeginInit();
            // Together with the two grid BeginInit calls just above, this defers column setup and
            // layout while dozens of properties are set. Without it each Location, Size or
            // AddRange would relayout or reinitialise immediately. Every suspend or begin here is
            // matched at the end of the method.
            filterGroup.SuspendLayout();
            gridGroup.SuspendLayout();
            detailsGroup.SuspendLayout();
            SuspendLayout();
            // Every font in this method uses the family from resource key 278, and passes
            // GraphicsUnit.Point and 134 as the GDI character-set byte. Only size and style vary:
            // 9pt bold here, 9pt regular in the grid styles, 15pt bold on sixthLabel.
            headerLabel.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            headerLabel.ForeColor = RedColorProvider.Get();
            headerLabel.Location = new Point(616, 624);
            headerLabel.Name = ResourceStrings2.GetResourceString(14398);
            headerLabel.Size = new Size(235, 37);
            headerLabel.TabIndex = 97;
            headerLabel.Text = ResourceStrings2.GetResourceString(14413);
            headerLabel.UseCompatibleTextRendering = true;
            firstButton.Location = new Point(854, 631);
            firstButton.Name = ResourceStrings2.GetResourceString(455);
            firstButton.Size = new Size(75, 23);
            firstButton.TabIndex = 87;
            firstButton.Text = ResourceStrings2.GetResourceString(450);
            firstButton.UseCompatibleTextRendering = true;
            firstButton.UseVisualStyleBackColor = true;
            // firstButton sits directly on the form, not in a group, so it stays visible and
            // clickable next to headerLabel under the browser group.
            firstButton.Click += new EventHandler(OnSaveClick);
            secondLabel.AutoSize = true;
            secondLabel.Location = new Point(20, 279);
            secondLabel.Name = ResourceStrings2.GetResourceString(283);
            secondLabel.Size = new Size(165, 19);
            secondLabel.TabIndex = 94;
            secondLabel.Text = ResourceStrings2.GetResourceString(14438);
            secondLabel.UseCompatibleTextRendering = true;
            printButton.Location = new Point(530, 229);
            printButton.Name = ResourceStrings2.GetResourceString(435);
            printButton.Size = new Size(62, 23);
            printButton.TabIndex = 93;
            printButton.Text = ResourceStrings2.GetResourceString(6126);
            printButton.UseCompatibleTextRendering = true;
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new EventHandler(OnPrintClick);
            thirdLabel.AutoSize = true;
            thirdLabel.Location = new Point(275, 233);
            thirdLabel.Name = ResourceStrings2.GetResourceString(375);
            thirdLabel.Size = new Size(66, 19);
            thirdLabel.TabIndex = 91;
            thirdLabel.Text = ResourceStrings2.GetResourceString(14467);
            thirdLabel.UseCompatibleTextRendering = true;
            // Starts disabled, so the user cannot type in it until other code enables it.
            customerBox.Enabled = false;
            customerBox.Location = new Point(86, 230);
            customerBox.Name = ResourceStrings2.GetResourceString(14478);
            customerBox.Size = new Size(181, 21);
            customerBox.TabIndex = 90;
            countLabel.Location = new Point(11, 233);
            countLabel.Name = ResourceStrings2.GetResourceString(412);
            countLabel.Size = new Size(78, 19);
            countLabel.TabIndex = 89;
            countLabel.Text = ResourceStrings2.GetResourceString(14495);
            countLabel.TextAlign = ContentAlignment.TopRight;
            countLabel.UseCompatibleTextRendering = true;
            // Without the new-row placeholder and the delete key, the grid's rows are exactly the
            // bound data rows. Anything that numbers or counts rows sees no blank trailing row.
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            item.Alignment = DataGridViewContentAlignment.MiddleLeft;
            item.BackColor = SystemColors.Control;
            item.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            item.ForeColor = SystemColors.WindowText;
            item.SelectionBackColor = SystemColors.Highlight;
            item.SelectionForeColor = SystemColors.HighlightText;
            // WrapMode True on the header style, together with AutoSize header height on the next
            // lines, lets long header text wrap and the header row grow taller instead of
            // clipping.
            item.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle = item;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Columns are added in this order, which sets their display order: column1 first, then
            // 60, 150 and 120 pixel columns.
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { column1, column2, column3, column4 });
            item2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            item2.BackColor = SystemColors.Window;
            item2.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            item2.ForeColor = SystemColors.ControlText;
            item2.SelectionBackColor = SystemColors.Highlight;
            item2.SelectionForeColor = SystemColors.HighlightText;
            item2.WrapMode = DataGridViewTriState.False;
            // The default cell style does not wrap, unlike the header style, so each data row
            // keeps the fixed 23-pixel template height set below.
            dataGridView.DefaultCellStyle = item2;
            dataGridView.Location = new Point(6, 22);
            dataGridView.Name = ResourceStrings2.GetResourceString(14506);
            dataGridView.ReadOnly = true;
            dataGridView.RowTemplate.Height = 23;
            dataGridView.Size = new Size(586, 200);
            dataGridView.TabIndex = 88;
            // CellClick fires on any click inside a cell, including the cell background, so
            // OnItemsGridRowSelected runs even when the user misses the cell text.
            dataGridView.CellClick += new DataGridViewCellEventHandler(OnItemsGridRowSelected);
            // RowPostPaint fires after each visible row has been drawn, so PaintHeaderNumbers can
            // draw over the finished row. The detail grid hooks a different handler,
            // PaintRowNumbers, to the same event.
            dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(PaintHeaderNumbers);
            // Fill takes whatever width is left after the fixed columns. For example, 586 grid
            // pixels minus 60+150+120 = 330 for the others, minus the row header and borders, goes
            // to column1. Widening the grid widens only this column.
            column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column1.DataPropertyName = ResourceStrings2.GetResourceString(7432);
            column1.HeaderText = ResourceStrings2.GetResourceString(14511);
            column1.Name = ResourceStrings2.GetResourceString(5130);
            column1.ReadOnly = true;
            column2.DataPropertyName = ResourceStrings2.GetResourceString(14520);
            column2.HeaderText = ResourceStrings2.GetResourceString(14529);
            column2.Name = ResourceStrings2.GetResourceString(14534);
            column2.ReadOnly = true;
            column2.Width = 60;
            column3.DataPropertyName = ResourceStrings2.GetResourceString(14543);
            column3.HeaderText = ResourceStrings2.GetResourceString(14558);
            column3.Name = ResourceStrings2.GetResourceString(14567);
            column3.ReadOnly = true;
            column3.Width = 150;
            column4.DataPropertyName = ResourceStrings2.GetResourceString(14576);
            column4.HeaderText = ResourceStrings2.GetResourceString(14591);
            column4.Name = ResourceStrings2.GetResourceString(14600);
            column4.ReadOnly = true;
            column4.Width = 120;
            gridButton.Location = new Point(6, 280);
            gridButton.Name = ResourceStrings2.GetResourceString(4894);
            gridButton.Size = new Size(83, 25);
            gridButton.TabIndex = 106;
            gridButton.Text = ResourceStrings2.GetResourceString(14611);
            gridButton.UseCompatibleTextRendering = true;
            gridButton.UseVisualStyleBackColor = true;
            gridButton.Click += new EventHandler(OnOpenSettingsClick);
            // Unlike the upper grid, this grid is not set ReadOnly, but it still forbids adding
            // and deleting rows, so editing is limited to existing cells.
            detailGrid.AllowUserToAddRows = false;
            detailGrid.AllowUserToDeleteRows = false;
            item3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            item3.BackColor = SystemColors.Control;
            item3.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            item3.ForeColor = SystemColors.WindowText;
            item3.SelectionBackColor = SystemColors.Highlight;
            item3.SelectionForeColor = SystemColors.HighlightText;
            item3.WrapMode = DataGridViewTriState.True;
            detailGrid.ColumnHeadersDefaultCellStyle = item3;
            detailGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Column order here is hidden bound column, fill text column, link column, hidden
            // bound column. Only column6 and linkColumn are ever visible.
            detailGrid.Columns.AddRange(new DataGridViewColumn[] { column5, column6, linkColumn, column7 });
            item4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            item4.BackColor = SystemColors.Window;
            item4.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            item4.ForeColor = SystemColors.ControlText;
            item4.SelectionBackColor = SystemColors.Highlight;
            item4.SelectionForeColor = SystemColors.HighlightText;
            item4.WrapMode = DataGridViewTriState.False;
            detailGrid.DefaultCellStyle = item4;
            detailGrid.Location = new Point(6, 20);
            detailGrid.Name = ResourceStrings2.GetResourceString(14620);
            // Rows are 40 pixels tall, against 23 in the upper grid, so wrapped text in column6
            // has room for more than one line.
            detailGrid.RowTemplate.Height = 40;
            // FullRowSelect makes a click anywhere in a row select the whole row.
            detailGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            detailGrid.Size = new Size(586, 254);
            detailGrid.TabIndex = 107;
            // CellContentDoubleClick fires only for a double click on a cell's content, such as
            // the link text, not on empty cell space.
            detailGrid.CellContentDoubleClick += new DataGridViewCellEventHandler(OnItemsGridCellClick);
            detailGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(PaintRowNumbers);
            // Binding property and column name come from the same key 3691, so code can find this
            // column by the same string it is bound to. column7 follows the same pattern with key
            // 14659.
            column5.DataPropertyName = ResourceStrings2.GetResourceString(3691);
            column5.HeaderText = ResourceStrings2.GetResourceString(14633);
            column5.Name = ResourceStrings2.GetResourceString(3691);
            // Hidden but still bound, so each row carries this value for handlers without showing
            // it to the user.
            column5.Visible = false;
            column5.Width = 60;
            // column6 has no DataPropertyName, so it is unbound and its cell values must be set by
            // code. Fill gives it the rest of the 586-pixel width after the 60-pixel link column,
            // because both 60-pixel neighbours around it are hidden.
            column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // item5 sets only WrapMode; every other property is inherited from the grid's
            // DefaultCellStyle, item4, so only this column wraps inside detailGrid.
            item5.WrapMode = DataGridViewTriState.True;
            column6.DefaultCellStyle = item5;
            column6.HeaderText = ResourceStrings2.GetResourceString(14638);
            column6.Name = ResourceStrings2.GetResourceString(4317);
            linkColumn.HeaderText = ResourceStrings2.GetResourceString(14647);
            linkColumn.Name = ResourceStrings2.GetResourceString(14652);
            linkColumn.Text = ResourceStrings2.GetResourceString(14647);
            linkColumn.ToolTipText = ResourceStrings2.GetResourceString(14647);
            // With UseColumnTextForLinkValue, every cell shows linkColumn.Text instead of a cell
            // value. Header, link text and tooltip all use key 14647, so the column reads the same
            // everywhere.
            linkColumn.UseColumnTextForLinkValue = true;
            linkColumn.Width = 60;
            column7.DataPropertyName = ResourceStrings2.GetResourceString(14659);
            column7.HeaderText = ResourceStrings2.GetResourceString(14670);
            column7.Name = ResourceStrings2.GetResourceString(14659);
            column7.Visible = false;
            // fifthLabel ends at x = 274 + 262 = 536 and is right-aligned, so its text ends
            // against sixthLabel, which starts at x = 532 in larger red bold type.
            fifthLabel.Location = new Point(274, 280);
            fifthLabel.Name = ResourceStrings2.GetResourceString(14675);
            fifthLabel.Size = new Size(262, 19);
            fifthLabel.TabIndex = 128;
            fifthLabel.Text = ResourceStrings2.GetResourceString(14690);
            fifthLabel.TextAlign = ContentAlignment.TopRight;
            fifthLabel.UseCompatibleTextRendering = true;
            sixthLabel.AutoSize = true;
            sixthLabel.Font = new Font(ResourceStrings2.GetResourceString(278), 15f, FontStyle.Bold, GraphicsUnit.Point, 134);
            sixthLabel.ForeColor = RedColorProvider.Get();
            sixthLabel.Location = new Point(532, 276);
            sixthLabel.Name = ResourceStrings2.GetResourceString(14705);
            sixthLabel.Size = new Size(18, 26);
            sixthLabel.TabIndex = 129;
            sixthLabel.Text = ResourceStrings2.GetResourceString(3688);
            sixthLabel.UseCompatibleTextRendering = true;
            dateLabel.AutoSize = true;
            dateLabel.Font = new Font(ResourceStrings2.GetResourceString(278), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            dateLabel.ForeColor = RedColorProvider.Get();
            dateLabel.Location = new Point(9, 313);
            dateLabel.Name = ResourceStrings2.GetResourceString(14720);
            dateLabel.Size = new Size(370, 19);
            dateLabel.TabIndex = 130;
            dateLabel.Text = ResourceStrings2.GetResourceString(14735);
            dateLabel.UseCompatibleTextRendering = true;
            // Its TextChanged fires on every edit, typed or set by code, so UpdateStatusText runs
            // once per change.
            inputBox.Location = new Point(350, 230);
            inputBox.Name = ResourceStrings2.GetResourceString(14798);
            inputBox.Size = new Size(116, 21);
            inputBox.TabIndex = 92;
            inputBox.TextChanged += new EventHandler(UpdateStatusText);
            amountLabel.Location = new Point(11, 259);
            amountLabel.Name = ResourceStrings2.GetResourceString(3828);
            amountLabel.Size = new Size(155, 19);
            amountLabel.TabIndex = 138;
            amountLabel.Text = ResourceStrings2.GetResourceString(14813);
            amountLabel.TextAlign = ContentAlignment.TopRight;
            amountLabel.UseCompatibleTextRendering = true;
            // The browser fills the group: location (6,20) with size 301x582 ends at 307x602
            // inside a 313x608 group, leaving a 6-pixel margin on each side.
            filterGroup.Controls.Add(reportBrowser);
            filterGroup.Location = new Point(616, 12);
            filterGroup.Name = ResourceStrings2.GetResourceString(14824);
            filterGroup.Size = new Size(313, 608);
            filterGroup.TabIndex = 139;
            filterGroup.TabStop = false;
            filterGroup.Text = ResourceStrings2.GetResourceString(14843);
            reportBrowser.Location = new Point(6, 20);
            reportBrowser.MinimumSize = new Size(20, 20);
            reportBrowser.Name = ResourceStrings2.GetResourceString(14852);
            reportBrowser.Size = new Size(301, 582);
            reportBrowser.TabIndex = 142;
            // PreviewKeyDown on the browser is a separate hook from the form's KeyDown below; keys
            // pressed while the browser has focus are passed to HandlePreviewKeyDown.
            reportBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
            // Adding a control to a group makes the group its parent, so every Location set on
            // these controls is relative to gridGroup, not to the form.
            gridGroup.Controls.Add(messageLabel);
            gridGroup.Controls.Add(infoLabel);
            gridGroup.Controls.Add(customerBox);
            gridGroup.Controls.Add(inputBox);
            gridGroup.Controls.Add(dataGridView);
            gridGroup.Controls.Add(countLabel);
            gridGroup.Controls.Add(printButton);
            gridGroup.Controls.Add(sixthLabel);
            gridGroup.Controls.Add(amountLabel);
            gridGroup.Controls.Add(thirdLabel);
            gridGroup.Controls.Add(secondLabel);
            gridGroup.Controls.Add(fifthLabel);
            // The three groups and the header row stack within the 941x670 client area. gridGroup
            // covers y 12 to 316, detailsGroup y 326 to 659, and filterGroup x 616 to 929 and y 12
            // to 620; headerLabel and firstButton sit below the filter group at y 624 and 631.
            gridGroup.Location = new Point(10, 12);
            gridGroup.Name = ResourceStrings2.GetResourceString(3749);
            gridGroup.Size = new Size(598, 304);
            gridGroup.TabIndex = 140;
            gridGroup.TabStop = false;
            gridGroup.Text = ResourceStrings2.GetResourceString(14875);
            messageLabel.AutoSize = true;
            messageLabel.ForeColor = BlueColorProvider.Get();
            messageLabel.Location = new Point(315, 259);
            messageLabel.Name = ResourceStrings2.GetResourceString(14884);
            messageLabel.Size = new Size(147, 19);
            messageLabel.TabIndex = 140;
            messageLabel.Text = ResourceStrings2.GetResourceString(14899);
            messageLabel.UseCompatibleTextRendering = true;
            infoLabel.AutoSize = true;
            infoLabel.Location = new Point(166, 259);
            infoLabel.Name = ResourceStrings2.GetResourceString(14928);
            infoLabel.Size = new Size(42, 19);
            infoLabel.TabIndex = 139;
            infoLabel.Text = ResourceStrings2.GetResourceString(14943);
            infoLabel.UseCompatibleTextRendering = true;
            // The four buttons share y = 281 in this group and read left to right
            // firstActionButton (104), cancelButton (183), closeButton2 (266), closeButton (490).
            // Their Click handlers are the ones named below, not the ones the field names suggest.
            detailsGroup.Controls.Add(closeButton);
            detailsGroup.Controls.Add(closeButton2);
            detailsGroup.Controls.Add(firstActionButton);
            detailsGroup.Controls.Add(cancelButton);
            detailsGroup.Controls.Add(detailGrid);
            detailsGroup.Controls.Add(gridButton);
            detailsGroup.Controls.Add(dateLabel);
            detailsGroup.Location = new Point(10, 326);
            detailsGroup.Name = ResourceStrings2.GetResourceString(14950);
            detailsGroup.Size = new Size(598, 333);
            detailsGroup.TabIndex = 141;
            detailsGroup.TabStop = false;
            detailsGroup.Text = ResourceStrings2.GetResourceString(14969);
            closeButton2.Location = new Point(266, 281);
            closeButton2.Name = ResourceStrings2.GetResourceString(14978);
            closeButton2.Size = new Size(70, 25);
            closeButton2.TabIndex = 133;
            closeButton2.Text = ResourceStrings2.GetResourceString(14993);
            closeButton2.UseCompatibleTextRendering = true;
            closeButton2.UseVisualStyleBackColor = true;
            closeButton2.Click += new EventHandler(AutoSaveIfChanged);
            firstActionButton.Location = new Point(104, 281);
            firstActionButton.Name = ResourceStrings2.GetResourceString(5247);
            firstActionButton.Size = new Size(70, 25);
            firstActionButton.TabIndex = 132;
            firstActionButton.Text = ResourceStrings2.GetResourceString(14998);
            firstActionButton.UseCompatibleTextRendering = true;
            firstActionButton.UseVisualStyleBackColor = true;
            firstActionButton.Click += new EventHandler(OnFirstActionClick);
            cancelButton.Location = new Point(183, 281);
            cancelButton.Name = ResourceStrings2.GetResourceString(5188);
            cancelButton.Size = new Size(70, 25);
            cancelButton.TabIndex = 131;
            cancelButton.Text = ResourceStrings2.GetResourceString(15003);
            cancelButton.UseCompatibleTextRendering = true;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(ExportToCsv);
            closeButton.Location = new Point(490, 281);
            closeButton.Name = ResourceStrings2.GetResourceString(15008);
            closeButton.Size = new Size(102, 25);
            closeButton.TabIndex = 134;
            closeButton.Text = ResourceStrings2.GetResourceString(15023);
            closeButton.UseCompatibleTextRendering = true;
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(HandleReload);
            // With AutoScaleMode.Font, every size and position here is scaled at runtime by the
            // ratio of the actual font's character size to 6x12. For example, a font measuring
            // 7x14 scales widths by 7/6 and heights by 14/12.
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(941, 670);
            // The z-order follows the Add order, with the first-added control in front. Since none
            // of these five controls overlap, the order matters only for tab navigation within
            // their TabIndex values.
            Controls.Add(headerLabel);
            Controls.Add(detailsGroup);
            Controls.Add(gridGroup);
            Controls.Add(filterGroup);
            Controls.Add(firstButton);
            // KeyPreview makes the form's KeyDown fire before the focused control handles a key,
            // so HandleKeyDown sees keystrokes from any child.
            KeyPreview = true;
            Name = ResourceStrings2.GetResourceString(15032);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceStrings2.GetResourceString(15047);
            // ConfirmClose receives FormClosingEventArgs and can cancel the close; Load and
            // KeyDown are wired here too, so all three form-level handlers exist from the first
            // show.
            FormClosing += new FormClosingEventHandler(ConfirmClose);
            Load += new EventHandler(HandleFormLoad);
            KeyDown += new KeyEventHandler(HandleKeyDown);
            ((ISupportInitialize)dataGridView).EndInit();
            ((ISupportInitialize)detailGrid).EndInit();
            // The two grid EndInit calls just above finish column setup before any layout resumes.
            // Groups resume before the form, and PerformLayout runs only on the two groups that
            // hold AutoSize labels, so those labels take their real sizes. filterGroup holds only
            // the browser and needs no forced pass.
            filterGroup.ResumeLayout(false);
            gridGroup.ResumeLayout(false);
            gridGroup.PerformLayout();
            detailsGroup.ResumeLayout(false);
            detailsGroup.PerformLayout();
            ResumeLayout(false);
        }
    }
}
