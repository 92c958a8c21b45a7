/*
 * Edits one row of stored settings through a Windows Forms dialog. The constructor builds three
 * group boxes of check boxes, radio buttons, labels and text boxes. On Load the captions may be
 * replaced from a language file, and LoadSettings copies the first row of a query result into the
 * controls. The CheckedChanged handlers then show, hide, enable or disable the controls that
 * depend on each box. OnSaveClick validates the inputs, builds two statements from resource-string
 * fragments and control values, and passes each to ExecuteAndLogRecords and
 * UpdateValueInTransaction before closing. selectedMode is shared state between the two mode check
 * boxes, UpdateModeControls, LoadSettings and OnSaveClick.
 */
using System;

namespace App {
    public class SettingsForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label chkCache;
        private System.Windows.Forms.Label chkTrace;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.RadioButton btnReset;
        private System.Windows.Forms.RadioButton btnBrowse;
        private System.Windows.Forms.Label chkEnableOptions;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label chkRetry;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label chkSilent;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label chkLog;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.TextBox txtNoIndex;
        private System.Windows.Forms.Label chkSync;
        private System.Windows.Forms.Label chkCompress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox11;
        /// <summary>
        /// Shared by LoadSettings and OnSaveClick, so settings are read and written through one
        /// helper. The occasional check in SettingsForm_Load creates its own SqliteHelper instead.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Whatever its name suggests, this object handles message boxes, whole-number checks, text
        /// escaping, statement logging, exception logging and the license steps in
        /// SettingsForm_Load.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// Starts at the same resource string that ticks checkBox12, so the form is in that mode
        /// until LoadSettings or the mode check boxes overwrite it. OnSaveClick writes it into the
        /// mode statement.
        /// </summary>
        private string selectedMode = ResourceStrings2.GetResourceString(49282);
        public SettingsForm() {
            InitializeComponent();
        }
        /// <summary>
        /// Releases the designer container when called from Dispose(). When disposing is false,
        /// only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    ObjectDisposer.Invoke(components);
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates each control through the factory helpers and suspends layout on the three group
        /// boxes and the form. It then sets position, name, size, tab index and text, and parents
        /// each control. Layout is resumed at the end so all these changes are laid out once. From
        /// top to bottom: groupBox2 at y 22, groupBox1 at y 238, groupBox3 at y 386, then yesButton
        /// at y 565, in a 711 by 595 client area. checkBox2 is hidden here, textBox6 and textBox7
        /// start disabled, and the Load handler is attached last.
        /// </summary>
        private void InitializeComponent() {
            checkBox1 = CheckBoxFactory.Create2();
            checkBox2 = CheckBoxFactory.Create2();
            checkBox3 = CheckBoxFactory.Create2();
            checkBox4 = CheckBoxFactory.Create2();
            checkBox5 = CheckBoxFactory.Create2();
            checkBox6 = CheckBoxFactory.Create2();
            groupBox1 = GroupBoxFactory.Run();
            checkBox10 = CheckBoxFactory.Create2();
            txtNoIndex = TextBoxFactory.Run();
            textBox1 = TextBoxFactory.Run();
            chkSync = LabelFactory.Run();
            btnReset = RadioButtonFactory.Run();
            btnBrowse = RadioButtonFactory.Run();
            chkCache = LabelFactory.Run();
            checkBox7 = CheckBoxFactory.Create2();
            chkTrace = LabelFactory.Run();
            groupBox2 = GroupBoxFactory.Run();
            checkBox9 = CheckBoxFactory.Create2();
            textBox8 = TextBoxFactory.Run();
            chkLog = LabelFactory.Run();
            checkBox8 = CheckBoxFactory.Create2();
            chkEnableOptions = LabelFactory.Run();
            textBox2 = TextBoxFactory.Run();
            chkRetry = LabelFactory.Run();
            textBox3 = TextBoxFactory.Run();
            yesButton = ButtonFactory.Run();
            groupBox3 = GroupBoxFactory.Run();
            checkBox11 = CheckBoxFactory.Create2();
            chkCompress = LabelFactory.Run();
            label3 = LabelFactory.Run();
            checkBox12 = CheckBoxFactory.Create2();
            textBox4 = TextBoxFactory.Run();
            label1 = LabelFactory.Run();
            chkSilent = LabelFactory.Run();
            textBox5 = TextBoxFactory.Run();
            checkBox13 = CheckBoxFactory.Create2();
            textBox6 = TextBoxFactory.Run();
            label2 = LabelFactory.Run();
            lblTarget = LabelFactory.Run();
            textBox7 = TextBoxFactory.Run();
            LayoutSuspender.Invoke(groupBox1);
            LayoutSuspender.Invoke(groupBox2);
            LayoutSuspender.Invoke(groupBox3);
            LayoutSuspender.Run(this);
            ControlAutoSizer.Invoke(checkBox1, true);
            LocationSetter.Invoke(checkBox1, new System.Drawing.Point(18, 62));
            ControlNameSetter.Invoke(checkBox1, ResourceStrings2.GetResourceString(48284));
            ControlSizeSetter.Invoke(checkBox1, new System.Drawing.Size(135, 20));
            TabIndexSetter.Invoke(checkBox1, 246);
            ControlTextSetter.Invoke(checkBox1, ResourceStrings2.GetResourceString(48299));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox1, true);
            VisualStyleBackColorSetter.Invoke(checkBox1, true);
            ControlEventSubscriber.Invoke(checkBox1, new System.EventHandler(checkBox1_CheckedChanged));
            ControlAutoSizer.Invoke(checkBox2, true);
            LocationSetter.Invoke(checkBox2, new System.Drawing.Point(576, 20));
            ControlNameSetter.Invoke(checkBox2, ResourceStrings2.GetResourceString(48318));
            ControlSizeSetter.Invoke(checkBox2, new System.Drawing.Size(98, 20));
            TabIndexSetter.Invoke(checkBox2, 244);
            ControlTextSetter.Invoke(checkBox2, ResourceStrings2.GetResourceString(48331));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox2, true);
            VisualStyleBackColorSetter.Invoke(checkBox2, true);
            ControlStateSetter.Invoke(checkBox2, false);
            ControlAutoSizer.Invoke(checkBox3, true);
            LocationSetter.Invoke(checkBox3, new System.Drawing.Point(389, 62));
            ControlNameSetter.Invoke(checkBox3, ResourceStrings2.GetResourceString(29340));
            ControlSizeSetter.Invoke(checkBox3, new System.Drawing.Size(135, 20));
            TabIndexSetter.Invoke(checkBox3, 243);
            ControlTextSetter.Invoke(checkBox3, ResourceStrings2.GetResourceString(48344));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox3, true);
            VisualStyleBackColorSetter.Invoke(checkBox3, true);
            ControlEventSubscriber.Invoke(checkBox3, new System.EventHandler(checkBox3_CheckedChanged));
            ControlAutoSizer.Invoke(checkBox4, true);
            LocationSetter.Invoke(checkBox4, new System.Drawing.Point(18, 20));
            ControlNameSetter.Invoke(checkBox4, ResourceStrings2.GetResourceString(48363));
            ControlSizeSetter.Invoke(checkBox4, new System.Drawing.Size(172, 20));
            TabIndexSetter.Invoke(checkBox4, 240);
            ControlTextSetter.Invoke(checkBox4, ResourceStrings2.GetResourceString(48380));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox4, true);
            VisualStyleBackColorSetter.Invoke(checkBox4, true);
            ControlAutoSizer.Invoke(checkBox5, true);
            LocationSetter.Invoke(checkBox5, new System.Drawing.Point(389, 20));
            ControlNameSetter.Invoke(checkBox5, ResourceStrings2.GetResourceString(48405));
            ControlSizeSetter.Invoke(checkBox5, new System.Drawing.Size(141, 20));
            TabIndexSetter.Invoke(checkBox5, 242);
            ControlTextSetter.Invoke(checkBox5, ResourceStrings2.GetResourceString(48430));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox5, true);
            VisualStyleBackColorSetter.Invoke(checkBox5, true);
            ControlAutoSizer.Invoke(checkBox6, true);
            LocationSetter.Invoke(checkBox6, new System.Drawing.Point(389, 41));
            ControlNameSetter.Invoke(checkBox6, ResourceStrings2.GetResourceString(28973));
            ControlSizeSetter.Invoke(checkBox6, new System.Drawing.Size(135, 20));
            TabIndexSetter.Invoke(checkBox6, 241);
            ControlTextSetter.Invoke(checkBox6, ResourceStrings2.GetResourceString(48451));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox6, true);
            VisualStyleBackColorSetter.Invoke(checkBox6, true);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), checkBox10);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), txtNoIndex);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), textBox1);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkSync);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), btnReset);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), btnBrowse);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkCache);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), checkBox7);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkTrace);
            LocationSetter.Invoke(groupBox1, new System.Drawing.Point(12, 238));
            ControlNameSetter.Invoke(groupBox1, ResourceStrings2.GetResourceString(14824));
            ControlSizeSetter.Invoke(groupBox1, new System.Drawing.Size(687, 139));
            TabIndexSetter.Invoke(groupBox1, 264);
            GroupBoxTabStopSetter.Invoke(groupBox1, false);
            ControlTextSetter.Invoke(groupBox1, ResourceStrings2.GetResourceString(48470));
            GroupBoxCompatibleTextRenderingSetter.Invoke(groupBox1, true);
            ControlAutoSizer.Invoke(checkBox10, true);
            LocationSetter.Invoke(checkBox10, new System.Drawing.Point(457, 70));
            ControlNameSetter.Invoke(checkBox10, ResourceStrings2.GetResourceString(48483));
            ControlSizeSetter.Invoke(checkBox10, new System.Drawing.Size(72, 16));
            TabIndexSetter.Invoke(checkBox10, 268);
            ControlTextSetter.Invoke(checkBox10, ResourceStrings2.GetResourceString(48498));
            VisualStyleBackColorSetter.Invoke(checkBox10, true);
            ControlEventSubscriber.Invoke(checkBox10, new System.EventHandler(checkBox10_CheckedChanged));
            LocationSetter.Invoke(txtNoIndex, new System.Drawing.Point(390, 66));
            ControlNameSetter.Invoke(txtNoIndex, ResourceStrings2.GetResourceString(28931));
            ControlSizeSetter.Invoke(txtNoIndex, new System.Drawing.Size(56, 21));
            TabIndexSetter.Invoke(txtNoIndex, 267);
            LocationSetter.Invoke(textBox1, new System.Drawing.Point(19, 110));
            ControlNameSetter.Invoke(textBox1, ResourceStrings2.GetResourceString(48507));
            ControlSizeSetter.Invoke(textBox1, new System.Drawing.Size(204, 21));
            TabIndexSetter.Invoke(textBox1, 62);
            ControlAutoSizer.Invoke(chkSync, true);
            LocationSetter.Invoke(chkSync, new System.Drawing.Point(389, 48));
            ControlNameSetter.Invoke(chkSync, ResourceStrings2.GetResourceString(3914));
            ControlSizeSetter.Invoke(chkSync, new System.Drawing.Size(140, 19));
            TabIndexSetter.Invoke(chkSync, 266);
            ControlTextSetter.Invoke(chkSync, ResourceStrings2.GetResourceString(48526));
            LabelCompatibleTextRenderingSetter.Invoke(chkSync, true);
            ControlAutoSizer.Invoke(btnReset, true);
            LocationSetter.Invoke(btnReset, new System.Drawing.Point(94, 66));
            ControlNameSetter.Invoke(btnReset, ResourceStrings2.GetResourceString(23138));
            ControlSizeSetter.Invoke(btnReset, new System.Drawing.Size(59, 16));
            TabIndexSetter.Invoke(btnReset, 265);
            RadioButtonTabStopSetter.Invoke(btnReset, true);
            ControlTextSetter.Invoke(btnReset, ResourceStrings2.GetResourceString(48549));
            VisualStyleBackColorSetter.Invoke(btnReset, true);
            ControlAutoSizer.Invoke(btnBrowse, true);
            LocationSetter.Invoke(btnBrowse, new System.Drawing.Point(18, 66));
            ControlNameSetter.Invoke(btnBrowse, ResourceStrings2.GetResourceString(23126));
            ControlSizeSetter.Invoke(btnBrowse, new System.Drawing.Size(47, 16));
            TabIndexSetter.Invoke(btnBrowse, 264);
            RadioButtonTabStopSetter.Invoke(btnBrowse, true);
            ControlTextSetter.Invoke(btnBrowse, ResourceStrings2.GetResourceString(48556));
            VisualStyleBackColorSetter.Invoke(btnBrowse, true);
            ControlAutoSizer.Invoke(chkCache, true);
            LocationSetter.Invoke(chkCache, new System.Drawing.Point(18, 48));
            ControlNameSetter.Invoke(chkCache, ResourceStrings2.GetResourceString(18207));
            ControlSizeSetter.Invoke(chkCache, new System.Drawing.Size(116, 19));
            TabIndexSetter.Invoke(chkCache, 46);
            ControlTextSetter.Invoke(chkCache, ResourceStrings2.GetResourceString(48561));
            LabelCompatibleTextRenderingSetter.Invoke(chkCache, true);
            ControlAutoSizer.Invoke(checkBox7, true);
            LocationSetter.Invoke(checkBox7, new System.Drawing.Point(18, 20));
            ControlNameSetter.Invoke(checkBox7, ResourceStrings2.GetResourceString(48580));
            ControlSizeSetter.Invoke(checkBox7, new System.Drawing.Size(73, 20));
            TabIndexSetter.Invoke(checkBox7, 263);
            ControlTextSetter.Invoke(checkBox7, ResourceStrings2.GetResourceString(48589));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox7, true);
            VisualStyleBackColorSetter.Invoke(checkBox7, true);
            ControlEventSubscriber.Invoke(checkBox7, new System.EventHandler(checkBox7_CheckedChanged));
            ControlAutoSizer.Invoke(chkTrace, true);
            LocationSetter.Invoke(chkTrace, new System.Drawing.Point(18, 93));
            ControlNameSetter.Invoke(chkTrace, ResourceStrings2.GetResourceString(22980));
            ControlSizeSetter.Invoke(chkTrace, new System.Drawing.Size(116, 19));
            TabIndexSetter.Invoke(chkTrace, 61);
            ControlTextSetter.Invoke(chkTrace, ResourceStrings2.GetResourceString(48598));
            LabelCompatibleTextRenderingSetter.Invoke(chkTrace, true);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox6);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox9);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox8);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkLog);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox8);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkEnableOptions);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox2);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkRetry);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox3);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox4);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox5);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox3);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox1);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox2);
            LocationSetter.Invoke(groupBox2, new System.Drawing.Point(12, 22));
            ControlNameSetter.Invoke(groupBox2, ResourceStrings2.GetResourceString(3749));
            ControlSizeSetter.Invoke(groupBox2, new System.Drawing.Size(688, 207));
            TabIndexSetter.Invoke(groupBox2, 265);
            GroupBoxTabStopSetter.Invoke(groupBox2, false);
            ControlTextSetter.Invoke(groupBox2, ResourceStrings2.GetResourceString(48617));
            ControlAutoSizer.Invoke(checkBox9, true);
            LocationSetter.Invoke(checkBox9, new System.Drawing.Point(18, 82));
            ControlNameSetter.Invoke(checkBox9, ResourceStrings2.GetResourceString(48626));
            ControlSizeSetter.Invoke(checkBox9, new System.Drawing.Size(110, 20));
            TabIndexSetter.Invoke(checkBox9, 254);
            ControlTextSetter.Invoke(checkBox9, ResourceStrings2.GetResourceString(48651));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox9, true);
            VisualStyleBackColorSetter.Invoke(checkBox9, true);
            LocationSetter.Invoke(textBox8, new System.Drawing.Point(446, 81));
            ControlNameSetter.Invoke(textBox8, ResourceStrings2.GetResourceString(29367));
            ControlSizeSetter.Invoke(textBox8, new System.Drawing.Size(55, 21));
            TabIndexSetter.Invoke(textBox8, 253);
            KeyUpSubscriber.Invoke(textBox8, new System.Windows.Forms.KeyEventHandler(textBox8_KeyEvent));
            ControlAutoSizer.Invoke(chkLog, true);
            LocationSetter.Invoke(chkLog, new System.Drawing.Point(403, 85));
            ControlNameSetter.Invoke(chkLog, ResourceStrings2.GetResourceString(3828));
            ControlSizeSetter.Invoke(chkLog, new System.Drawing.Size(42, 19));
            TabIndexSetter.Invoke(chkLog, 252);
            ControlTextSetter.Invoke(chkLog, ResourceStrings2.GetResourceString(48666));
            LabelCompatibleTextRenderingSetter.Invoke(chkLog, true);
            ControlAutoSizer.Invoke(checkBox8, true);
            LocationSetter.Invoke(checkBox8, new System.Drawing.Point(18, 41));
            ControlNameSetter.Invoke(checkBox8, ResourceStrings2.GetResourceString(29151));
            ControlSizeSetter.Invoke(checkBox8, new System.Drawing.Size(159, 20));
            TabIndexSetter.Invoke(checkBox8, 251);
            ControlTextSetter.Invoke(checkBox8, ResourceStrings2.GetResourceString(48673));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox8, true);
            VisualStyleBackColorSetter.Invoke(checkBox8, true);
            LocationSetter.Invoke(chkEnableOptions, new System.Drawing.Point(18, 154));
            ControlNameSetter.Invoke(chkEnableOptions, ResourceStrings2.GetResourceString(482));
            ControlSizeSetter.Invoke(chkEnableOptions, new System.Drawing.Size(330, 19));
            TabIndexSetter.Invoke(chkEnableOptions, 249);
            ControlTextSetter.Invoke(chkEnableOptions, ResourceStrings2.GetResourceString(48696));
            TextAlignSetter.Invoke(chkEnableOptions, System.Drawing.ContentAlignment.MiddleLeft);
            LabelCompatibleTextRenderingSetter.Invoke(chkEnableOptions, true);
            LocationSetter.Invoke(textBox2, new System.Drawing.Point(18, 176));
            ControlNameSetter.Invoke(textBox2, ResourceStrings2.GetResourceString(48713));
            ControlSizeSetter.Invoke(textBox2, new System.Drawing.Size(512, 21));
            TabIndexSetter.Invoke(textBox2, 250);
            LocationSetter.Invoke(chkRetry, new System.Drawing.Point(18, 105));
            ControlNameSetter.Invoke(chkRetry, ResourceStrings2.GetResourceString(513));
            ControlSizeSetter.Invoke(chkRetry, new System.Drawing.Size(330, 19));
            TabIndexSetter.Invoke(chkRetry, 247);
            ControlTextSetter.Invoke(chkRetry, ResourceStrings2.GetResourceString(48734));
            TextAlignSetter.Invoke(chkRetry, System.Drawing.ContentAlignment.MiddleLeft);
            LabelCompatibleTextRenderingSetter.Invoke(chkRetry, true);
            LocationSetter.Invoke(textBox3, new System.Drawing.Point(18, 127));
            ControlNameSetter.Invoke(textBox3, ResourceStrings2.GetResourceString(48749));
            ControlSizeSetter.Invoke(textBox3, new System.Drawing.Size(512, 21));
            TabIndexSetter.Invoke(textBox3, 248);
            LocationSetter.Invoke(yesButton, new System.Drawing.Point(319, 565));
            ControlNameSetter.Invoke(yesButton, ResourceStrings2.GetResourceString(455));
            ControlSizeSetter.Invoke(yesButton, new System.Drawing.Size(75, 23));
            TabIndexSetter.Invoke(yesButton, 266);
            ControlTextSetter.Invoke(yesButton, ResourceStrings2.GetResourceString(3744));
            VisualStyleBackColorSetter.Invoke(yesButton, true);
            ControlEventSubscriber.Invoke(yesButton, new System.EventHandler(OnSaveClick));
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox11);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), chkCompress);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label3);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox12);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox4);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label1);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), chkSilent);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox5);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox13);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox6);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label2);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), lblTarget);
            ControlAdder.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox7);
            LocationSetter.Invoke(groupBox3, new System.Drawing.Point(12, 386));
            ControlNameSetter.Invoke(groupBox3, ResourceStrings2.GetResourceString(14950));
            ControlSizeSetter.Invoke(groupBox3, new System.Drawing.Size(688, 169));
            TabIndexSetter.Invoke(groupBox3, 267);
            GroupBoxTabStopSetter.Invoke(groupBox3, false);
            ControlTextSetter.Invoke(groupBox3, ResourceStrings2.GetResourceString(34752));
            ControlAutoSizer.Invoke(checkBox11, true);
            LocationSetter.Invoke(checkBox11, new System.Drawing.Point(408, 20));
            ControlNameSetter.Invoke(checkBox11, ResourceStrings2.GetResourceString(29184));
            ControlSizeSetter.Invoke(checkBox11, new System.Drawing.Size(110, 20));
            TabIndexSetter.Invoke(checkBox11, 247);
            ControlTextSetter.Invoke(checkBox11, ResourceStrings2.GetResourceString(48762));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox11, true);
            VisualStyleBackColorSetter.Invoke(checkBox11, true);
            ControlAutoSizer.Invoke(chkCompress, true);
            LocationSetter.Invoke(chkCompress, new System.Drawing.Point(94, 141));
            ControlNameSetter.Invoke(chkCompress, ResourceStrings2.GetResourceString(342));
            ControlSizeSetter.Invoke(chkCompress, new System.Drawing.Size(17, 19));
            TabIndexSetter.Invoke(chkCompress, 246);
            ControlTextSetter.Invoke(chkCompress, ResourceStrings2.GetResourceString(48777));
            LabelCompatibleTextRenderingSetter.Invoke(chkCompress, true);
            ControlAutoSizer.Invoke(label3, true);
            LocationSetter.Invoke(label3, new System.Drawing.Point(94, 90));
            ControlNameSetter.Invoke(label3, ResourceStrings2.GetResourceString(412));
            ControlSizeSetter.Invoke(label3, new System.Drawing.Size(17, 19));
            TabIndexSetter.Invoke(label3, 245);
            ControlTextSetter.Invoke(label3, ResourceStrings2.GetResourceString(48777));
            LabelCompatibleTextRenderingSetter.Invoke(label3, true);
            ControlAutoSizer.Invoke(checkBox12, true);
            LocationSetter.Invoke(checkBox12, new System.Drawing.Point(11, 20));
            ControlNameSetter.Invoke(checkBox12, ResourceStrings2.GetResourceString(48780));
            ControlSizeSetter.Invoke(checkBox12, new System.Drawing.Size(227, 20));
            TabIndexSetter.Invoke(checkBox12, 234);
            ControlTextSetter.Invoke(checkBox12, ResourceStrings2.GetResourceString(48791));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox12, true);
            VisualStyleBackColorSetter.Invoke(checkBox12, true);
            ControlEventSubscriber.Invoke(checkBox12, new System.EventHandler(checkBox12_CheckedChanged));
            LocationSetter.Invoke(textBox4, new System.Drawing.Point(25, 87));
            ControlNameSetter.Invoke(textBox4, ResourceStrings2.GetResourceString(48830));
            ControlSizeSetter.Invoke(textBox4, new System.Drawing.Size(62, 21));
            TabIndexSetter.Invoke(textBox4, 240);
            ControlAutoSizer.Invoke(label1, true);
            LocationSetter.Invoke(label1, new System.Drawing.Point(25, 70));
            ControlNameSetter.Invoke(label1, ResourceStrings2.GetResourceString(375));
            ControlSizeSetter.Invoke(label1, new System.Drawing.Size(165, 19));
            TabIndexSetter.Invoke(label1, 241);
            ControlTextSetter.Invoke(label1, ResourceStrings2.GetResourceString(48847));
            LabelCompatibleTextRenderingSetter.Invoke(label1, true);
            ControlAutoSizer.Invoke(chkSilent, true);
            LocationSetter.Invoke(chkSilent, new System.Drawing.Point(25, 117));
            ControlNameSetter.Invoke(chkSilent, ResourceStrings2.GetResourceString(283));
            ControlSizeSetter.Invoke(chkSilent, new System.Drawing.Size(165, 19));
            TabIndexSetter.Invoke(chkSilent, 244);
            ControlTextSetter.Invoke(chkSilent, ResourceStrings2.GetResourceString(48874));
            LabelCompatibleTextRenderingSetter.Invoke(chkSilent, true);
            LocationSetter.Invoke(textBox5, new System.Drawing.Point(25, 136));
            ControlNameSetter.Invoke(textBox5, ResourceStrings2.GetResourceString(48901));
            ControlSizeSetter.Invoke(textBox5, new System.Drawing.Size(62, 21));
            TabIndexSetter.Invoke(textBox5, 243);
            ControlAutoSizer.Invoke(checkBox13, true);
            LocationSetter.Invoke(checkBox13, new System.Drawing.Point(11, 43));
            ControlNameSetter.Invoke(checkBox13, ResourceStrings2.GetResourceString(48920));
            ControlSizeSetter.Invoke(checkBox13, new System.Drawing.Size(320, 20));
            TabIndexSetter.Invoke(checkBox13, 235);
            ControlTextSetter.Invoke(checkBox13, ResourceStrings2.GetResourceString(48935));
            ButtonCompatibleTextRenderingSetter.Invoke(checkBox13, true);
            VisualStyleBackColorSetter.Invoke(checkBox13, true);
            ControlEventSubscriber.Invoke(checkBox13, new System.EventHandler(checkBox13_CheckedChanged));
            TextBoxEnabledSetter.Invoke(textBox6, false);
            LocationSetter.Invoke(textBox6, new System.Drawing.Point(595, 41));
            ControlNameSetter.Invoke(textBox6, ResourceStrings2.GetResourceString(48988));
            ControlSizeSetter.Invoke(textBox6, new System.Drawing.Size(55, 21));
            TabIndexSetter.Invoke(textBox6, 239);
            KeyUpSubscriber.Invoke(textBox6, new System.Windows.Forms.KeyEventHandler(textBox6_KeyEvent));
            LocationSetter.Invoke(label2, new System.Drawing.Point(403, 42));
            ControlNameSetter.Invoke(label2, ResourceStrings2.GetResourceString(30762));
            ControlSizeSetter.Invoke(label2, new System.Drawing.Size(60, 19));
            TabIndexSetter.Invoke(label2, 236);
            ControlTextSetter.Invoke(label2, ResourceStrings2.GetResourceString(48999));
            TextAlignSetter.Invoke(label2, System.Drawing.ContentAlignment.MiddleRight);
            LabelCompatibleTextRenderingSetter.Invoke(label2, true);
            LocationSetter.Invoke(lblTarget, new System.Drawing.Point(530, 42));
            ControlNameSetter.Invoke(lblTarget, ResourceStrings2.GetResourceString(3882));
            ControlSizeSetter.Invoke(lblTarget, new System.Drawing.Size(59, 19));
            TabIndexSetter.Invoke(lblTarget, 238);
            ControlTextSetter.Invoke(lblTarget, ResourceStrings2.GetResourceString(49006));
            TextAlignSetter.Invoke(lblTarget, System.Drawing.ContentAlignment.MiddleRight);
            LabelCompatibleTextRenderingSetter.Invoke(lblTarget, true);
            TextBoxEnabledSetter.Invoke(textBox7, false);
            LocationSetter.Invoke(textBox7, new System.Drawing.Point(469, 41));
            ControlNameSetter.Invoke(textBox7, ResourceStrings2.GetResourceString(49013));
            ControlSizeSetter.Invoke(textBox7, new System.Drawing.Size(53, 21));
            TabIndexSetter.Invoke(textBox7, 237);
            KeyUpSubscriber.Invoke(textBox7, new System.Windows.Forms.KeyEventHandler(textBox7_KeyEvent));
            AutoScaleDimensionsSetter.Run(this, new System.Drawing.SizeF(6f, 12f));
            AutoScaleModeSetter.Run(this, System.Windows.Forms.AutoScaleMode.Font);
            ClientSizeSetter.Run(this, new System.Drawing.Size(711, 595));
            ControlAdder.Invoke(ControlCollectionAccessor.Run(this), groupBox3);
            ControlAdder.Invoke(ControlCollectionAccessor.Run(this), yesButton);
            ControlAdder.Invoke(ControlCollectionAccessor.Run(this), groupBox2);
            ControlAdder.Invoke(ControlCollectionAccessor.Run(this), groupBox1);
            ControlNameSetter.Run(this, ResourceStrings2.GetResourceString(49024));
            ControlTextSetter.Invoke(this, ResourceStrings2.GetResourceString(49045));
            FormLoadSubscriber.Run(this, new System.EventHandler(SettingsForm_Load));
            LayoutResumer.Invoke(groupBox1, false);
            LayoutPerformer.Invoke(groupBox1);
            LayoutResumer.Invoke(groupBox2, false);
            LayoutPerformer.Invoke(groupBox2);
            LayoutResumer.Invoke(groupBox3, false);
            LayoutPerformer.Invoke(groupBox3);
            LayoutResumer.ApplyRightToLeft(this, false);
        }
        /// <summary>
        /// Runs when the form loads, in this order: captions, then settings from the database, then
        /// an occasional license step that runs after the controls are filled.
        /// </summary>
        private void SettingsForm_Load(object sender, System.EventArgs e) {
            // When AppConfig.UseLanguageFile is false, the captions set in InitializeComponent
            // stay. Otherwise each caption is replaced by a string looked up through
            // ReadResourceByPath.
            if (AppConfig.UseLanguageFile) {
                ControlTextSetter.Invoke(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49058)));
                ControlTextSetter.Invoke(groupBox2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49065)));
                ControlTextSetter.Invoke(groupBox1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49072)));
                ControlTextSetter.Invoke(groupBox3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49079)));
                ControlTextSetter.Invoke(checkBox4, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49086)));
                ControlTextSetter.Invoke(checkBox5, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49093)));
                ControlTextSetter.Invoke(checkBox3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49100)));
                ControlTextSetter.Invoke(chkLog, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49107)));
                ControlTextSetter.Invoke(checkBox1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49114)));
                ControlTextSetter.Invoke(checkBox9, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49121)));
                ControlTextSetter.Invoke(checkBox8, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49128)));
                ControlTextSetter.Invoke(checkBox6, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49135)));
                ControlTextSetter.Invoke(chkRetry, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49142)));
                ControlTextSetter.Invoke(chkEnableOptions, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49149)));
                ControlTextSetter.Invoke(checkBox2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49156)));
                ControlTextSetter.Invoke(checkBox7, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49163)));
                ControlTextSetter.Invoke(chkCache, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49170)));
                ControlTextSetter.Invoke(btnBrowse, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49177)));
                ControlTextSetter.Invoke(btnReset, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49184)));
                ControlTextSetter.Invoke(chkTrace, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49191)));
                ControlTextSetter.Invoke(chkSync, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49198)));
                ControlTextSetter.Invoke(checkBox10, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49205)));
                ControlTextSetter.Invoke(checkBox12, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49212)));
                ControlTextSetter.Invoke(checkBox13, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49219)));
                ControlTextSetter.Invoke(label2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49226)));
                ControlTextSetter.Invoke(lblTarget, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49233)));
                ControlTextSetter.Invoke(label1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49240)));
                ControlTextSetter.Invoke(label3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49247)));
                ControlTextSetter.Invoke(chkSilent, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49254)));
                ControlTextSetter.Invoke(chkCompress, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49261)));
                ControlTextSetter.Invoke(yesButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3283)));
                ControlTextSetter.Invoke(checkBox11, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49268)));
            }
            // Fills the controls from the database. Nothing in this handler catches an exception
            // thrown by it.
            LoadSettings();
            System.Random random = RandomFactory.Run();
            // The block below runs only when RandomRangeReader returns 1 for the bounds 0 and 20.
            if (RandomRangeReader.Invoke(random, 0, 20) == 1) {
                try {
                    // Uses a separate SqliteHelper rather than dataAccess. It reruns the same
                    // query as LoadSettings (resource 3364) and reads row 0 of table 0.
                    SqliteHelper helper = new SqliteHelper();
                    string query = ResourceStrings2.GetResourceString(3364);
                    System.Data.DataSet dataSet = helper.QueryDataSet(query);
                    System.Data.DataRow row = DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(TableByIndexReader.Invoke(DataSetTablesReader.Invoke(dataSet), 0)), 0);
                    // licenseCode is the row's value for the column named by resource 3405, turned
                    // into text by ValueConverter.
                    string licenseCode = ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(3405)));
                    string reflectedValue = errorLogger.InvokeReflectedString();
                    // Writes a statement built as fragment 3433, then reflectedValue, then
                    // fragment 3454, through UpdateValueInTransaction. It comes before validation,
                    // so this write happens whichever way ValidateLicense goes.
                    helper.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), ThreeStringConcatenator.Run(ResourceStrings2.GetResourceString(3433), reflectedValue, ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(3457));
                    // Both branches make the same four Read…Code calls and ResetCodes in the same
                    // order. They differ only in the report method called and in LicenseState:
                    // resource 10087 when ValidateLicense returns false, 10086 when it returns
                    // true.
                    if (!errorLogger.ValidateLicense(licenseCode, AppConfig.LicenseKey)) {
                        errorLogger.ReadFirstCode();
                        errorLogger.ReadSecondCode();
                        errorLogger.ReadThirdCode();
                        errorLogger.ReadFourthCode();
                        errorLogger.ResetCodes();
                        errorLogger.ReportValidationWithKey();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                    } else {
                        errorLogger.ReadFirstCode();
                        errorLogger.ReadSecondCode();
                        errorLogger.ReadThirdCode();
                        errorLogger.ReadFourthCode();
                        errorLogger.ResetCodes();
                        errorLogger.ReportValidation();
                        AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
                    }
                } catch (System.Exception ex) {
                    // A failure in the query, the update or the validation calls is logged, and
                    // loading continues.
                    errorLogger.LogException(ex);
                }
                // Sits after the try/catch, so PersistLicense is called even when an exception was
                // logged above.
                errorLogger.PersistLicense();
            }
        }
        /// <summary>
        /// Copies row 0 of the first table into the controls and AppConfig.NoIndex. The query
        /// result must hold at least one table with at least one row, because both are read at
        /// index 0 with no check. Flags go through ToBooleanConverter and text through
        /// ValueConverter.
        /// </summary>
        private void LoadSettings() {
            string query = ResourceStrings2.GetResourceString(3364);
            System.Data.DataSet dataSet = dataAccess.QueryDataSet(query);
            System.Data.DataRow row = DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(TableByIndexReader.Invoke(DataSetTablesReader.Invoke(dataSet), 0)), 0);
            CheckBoxCheckedSetter.Invoke(checkBox4, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28838))));
            CheckBoxCheckedSetter.Invoke(checkBox2, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28881))));
            CheckBoxCheckedSetter.Invoke(checkBox5, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28906))));
            CheckBoxCheckedSetter.Invoke(checkBox1, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28958))));
            CheckBoxCheckedSetter.Invoke(checkBox6, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28973))));
            CheckBoxCheckedSetter.Invoke(checkBox11, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29184))));
            // AppConfig.NoIndex is updated as a side effect of loading, before the user saves
            // anything.
            AppConfig.NoIndex = ObjectToIntConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28931)));
            // Example: a stored -1 ticks checkBox10, disables txtNoIndex and shows the
            // language-file text 49275 in it. A stored 5 leaves checkBox10 clear and shows
            // NumberFormatter's text for 5 in an enabled box.
            CheckBoxCheckedSetter.Invoke(checkBox10, AppConfig.NoIndex == -1);
            if (AppConfig.NoIndex == -1) {
                TextBoxEnabledSetter.Invoke(txtNoIndex, false);
                ControlTextSetter.Invoke(txtNoIndex, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)));
            } else {
                TextBoxEnabledSetter.Invoke(txtNoIndex, true);
                ControlTextSetter.Invoke(txtNoIndex, NumberFormatter.Run(ref AppConfig.NoIndex));
            }
            ControlTextSetter.Invoke(textBox3, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29051))));
            ControlTextSetter.Invoke(textBox2, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29064))));
            CheckBoxCheckedSetter.Invoke(checkBox7, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(28996))));
            // The stored flag picks one of the two radio buttons. True selects btnBrowse, and
            // anything that converts to false selects btnReset. OnSaveClick maps them back the
            // same way.
            bool useFirstOption = ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29005)));
            if (useFirstOption) {
                RadioButtonCheckedSetter.Invoke(btnBrowse, true);
            } else {
                RadioButtonCheckedSetter.Invoke(btnReset, true);
            }
            ControlTextSetter.Invoke(textBox1, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29032))));
            CheckBoxCheckedSetter.Invoke(checkBox9, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29213))));
            // The handlers ignore sender and e, so null is passed. Calling them after the boxes
            // are loaded makes the visibility of the dependent controls match the stored
            // values.
            checkBox1_CheckedChanged(null, null);
            checkBox7_CheckedChanged(null, null);
            // A stored mode other than the 49282 string takes the else branch below and ticks
            // checkBox13. UpdateModeControls then enables textBox7 and textBox6.
            selectedMode = ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(12316)));
            if (StringEquality.Run(selectedMode, ResourceStrings2.GetResourceString(49282))) {
                CheckBoxCheckedSetter.Invoke(checkBox12, true);
            } else {
                CheckBoxCheckedSetter.Invoke(checkBox13, true);
            }
            // Runs after the box is ticked, so the other box of the pair and the enabled state of
            // textBox7 and textBox6 match selectedMode even if setting Checked raised no event.
            UpdateModeControls();
            ControlTextSetter.Invoke(textBox4, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29085))));
            ControlTextSetter.Invoke(textBox5, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29118))));
            // textBox7 and textBox6 are filled even while disabled. OnSaveClick writes them in
            // every mode, so their stored values survive a save.
            ControlTextSetter.Invoke(textBox7, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(12348))));
            ControlTextSetter.Invoke(textBox6, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(12372))));
            CheckBoxCheckedSetter.Invoke(checkBox8, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29151))));
            ControlTextSetter.Invoke(textBox8, ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29367))));
            CheckBoxCheckedSetter.Invoke(checkBox3, ToBooleanConverter.Run(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(29340))));
            // Called last because checkBox3 is loaded only on the line above. The call hides or
            // shows chkLog and textBox8 to match it.
            checkBox3_CheckedChanged(null, null);
        }
        /// <summary>
        /// Applies selectedMode to the pair of mode boxes. The 49282 mode ticks checkBox12, clears
        /// checkBox13 and disables textBox7 and textBox6; any other value does the reverse and
        /// enables both. Both boxes are set on every call, so exactly one of the pair is ticked
        /// afterwards.
        /// </summary>
        private void UpdateModeControls() {
            if (StringEquality.Run(selectedMode, ResourceStrings2.GetResourceString(49282))) {
                CheckBoxCheckedSetter.Invoke(checkBox12, true);
                CheckBoxCheckedSetter.Invoke(checkBox13, false);
                TextBoxEnabledSetter.Invoke(textBox7, false);
                TextBoxEnabledSetter.Invoke(textBox6, false);
                return;
            }
            CheckBoxCheckedSetter.Invoke(checkBox12, false);
            CheckBoxCheckedSetter.Invoke(checkBox13, true);
            TextBoxEnabledSetter.Invoke(textBox7, true);
            TextBoxEnabledSetter.Invoke(textBox6, true);
        }
        /// <summary>
        /// When checkBox7 is ticked, the whole folder group is hidden. OnSaveClick also skips the
        /// empty-folder check in that case.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, System.EventArgs e) {
            // Changes only visibility. The enabled state of txtNoIndex is set by LoadSettings and
            // UpdateNoIndexBox, so hiding and showing the group keeps it.
            if (CheckBoxCheckedReader.Invoke(checkBox7)) {
                ControlStateSetter.Invoke(chkCache, false);
                ControlStateSetter.Invoke(chkTrace, false);
                ControlStateSetter.Invoke(btnBrowse, false);
                ControlStateSetter.Invoke(btnReset, false);
                ControlStateSetter.Invoke(textBox1, false);
                ControlStateSetter.Invoke(chkSync, false);
                ControlStateSetter.Invoke(txtNoIndex, false);
                ControlStateSetter.Invoke(checkBox10, false);
                return;
            }
            ControlStateSetter.Invoke(chkCache, true);
            ControlStateSetter.Invoke(chkTrace, true);
            ControlStateSetter.Invoke(btnBrowse, true);
            ControlStateSetter.Invoke(btnReset, true);
            ControlStateSetter.Invoke(textBox1, true);
            ControlStateSetter.Invoke(chkSync, true);
            ControlStateSetter.Invoke(txtNoIndex, true);
            ControlStateSetter.Invoke(checkBox10, true);
        }
        /// <summary>
        /// Validates in three steps, each of which shows a message and returns with the form still
        /// open. textBox1 must not be empty unless checkBox7 is ticked; textBox4 and textBox5 must
        /// pass IsWholeNumber; in the 12335 mode, textBox7 and textBox6 must both be filled.
        /// Statements are built and written only after all three pass.
        /// </summary>
        private void OnSaveClick(object sender, System.EventArgs e) {
            // textBox1 is required only while the group it belongs to is shown.
            if (!CheckBoxCheckedReader.Invoke(checkBox7)) {
                if (StringEquality.Run(TextBoxTextReader.Invoke(textBox1), "")) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49289)));
                    return;
                }
            }
            // Both must be whole numbers. Because || short-circuits, textBox5 is not tried
            // when textBox4 fails.
            if (!errorLogger.IsWholeNumber(TextBoxTextReader.Invoke(textBox4)) || !errorLogger.IsWholeNumber(TextBoxTextReader.Invoke(textBox5))) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49296)));
                return;
            }
            // The empty-field check applies only in the mode that enables textBox7 and textBox6.
            // In the other mode they may be blank.
            if (StringEquality.Run(selectedMode, ResourceStrings2.GetResourceString(12335))) {
                if (StringEquality.Run(TextBoxTextReader.Invoke(textBox7), "") || StringEquality.Run(TextBoxTextReader.Invoke(textBox6), "")) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49303)));
                    return;
                }
            }
            try {
                // A selected btnBrowse maps to true and btnReset to false, matching how
                // LoadSettings chose between them.
                bool useFirstOption = false;
                if (RadioButtonCheckedReader.Invoke(btnBrowse)) {
                    useFirstOption = true;
                }
                // noIndexText starts as the default string from resource 9690. It keeps that value
                // when checkBox10 is ticked or txtNoIndex still shows the placeholder text 49275.
                // Otherwise it takes the box text after NormalizeNumericText.
                string noIndexText = ResourceStrings2.GetResourceString(9690);
                if (!CheckBoxCheckedReader.Invoke(checkBox10)) {
                    if (StringEquality.Run(TextBoxTextReader.Invoke(txtNoIndex), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)))) {
                        noIndexText = ResourceStrings2.GetResourceString(9690);
                    } else {
                        noIndexText = errorLogger.NormalizeNumericText(TextBoxTextReader.Invoke(txtNoIndex));
                    }
                }
                int noIndex;
                try {
                    noIndex = StringToIntConverter.Run(noIndexText);
                    // Zero, negative or unparsable input falls back to the default string.
                    // Example: a box reading 0 parses to 0, so noIndexText is reset to the
                    // default; a box reading 12 parses to 12 and is kept.
                    if (noIndex <= 0) {
                        noIndexText = ResourceStrings2.GetResourceString(9690);
                    }
                } catch {
                    noIndexText = ResourceStrings2.GetResourceString(9690);
                }
                // Parses again to update AppConfig.NoIndex before any database write. If this
                // parse throws, the outer catch logs it and shows the failure message.
                AppConfig.NoIndex = StringToIntConverter.Run(noIndexText);
                string settingsStatement;
                string modeStatement;
                // Even indexes hold statement fragments from resource strings and odd indexes hold
                // values, giving 16 values between 17 fragments. Flags go through BooleanFormatter
                // and free text through EscapeTextValue. noIndexText is inserted as it is, since
                // the line above has just parsed it as an int.
                string[] parts = new string[33];
                parts[0] = ResourceStrings2.GetResourceString(49310);
                bool checked4 = CheckBoxCheckedReader.Invoke(checkBox4);
                // Booleans are turned into text by BooleanFormatter, so the stored form of a flag
                // comes from that helper, not from ToString.
                parts[1] = BooleanFormatter.Run(ref checked4);
                parts[2] = ResourceStrings2.GetResourceString(49357);
                bool checked3 = CheckBoxCheckedReader.Invoke(checkBox3);
                parts[3] = BooleanFormatter.Run(ref checked3);
                parts[4] = ResourceStrings2.GetResourceString(49392);
                parts[5] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox8));
                parts[6] = ResourceStrings2.GetResourceString(49421);
                bool checked2 = CheckBoxCheckedReader.Invoke(checkBox2);
                parts[7] = BooleanFormatter.Run(ref checked2);
                parts[8] = ResourceStrings2.GetResourceString(49454);
                bool checked5 = CheckBoxCheckedReader.Invoke(checkBox5);
                parts[9] = BooleanFormatter.Run(ref checked5);
                parts[10] = ResourceStrings2.GetResourceString(49487);
                bool checked1 = CheckBoxCheckedReader.Invoke(checkBox1);
                parts[11] = BooleanFormatter.Run(ref checked1);
                parts[12] = ResourceStrings2.GetResourceString(49510);
                bool checked6 = CheckBoxCheckedReader.Invoke(checkBox6);
                parts[13] = BooleanFormatter.Run(ref checked6);
                parts[14] = ResourceStrings2.GetResourceString(49541);
                bool checked7 = CheckBoxCheckedReader.Invoke(checkBox7);
                parts[15] = BooleanFormatter.Run(ref checked7);
                parts[16] = ResourceStrings2.GetResourceString(31493);
                parts[17] = BooleanFormatter.Run(ref useFirstOption);
                parts[18] = ResourceStrings2.GetResourceString(49558);
                parts[19] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox3));
                parts[20] = ResourceStrings2.GetResourceString(49579);
                parts[21] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox2));
                parts[22] = ResourceStrings2.GetResourceString(49608);
                bool checked9 = CheckBoxCheckedReader.Invoke(checkBox9);
                parts[23] = BooleanFormatter.Run(ref checked9);
                parts[24] = ResourceStrings2.GetResourceString(49641);
                parts[25] = noIndexText;
                parts[26] = ResourceStrings2.GetResourceString(49676);
                bool checked11 = CheckBoxCheckedReader.Invoke(checkBox11);
                parts[27] = BooleanFormatter.Run(ref checked11);
                parts[28] = ResourceStrings2.GetResourceString(49713);
                bool checked8 = CheckBoxCheckedReader.Invoke(checkBox8);
                parts[29] = BooleanFormatter.Run(ref checked8);
                parts[30] = ResourceStrings2.GetResourceString(49754);
                parts[31] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox1));
                parts[32] = ResourceStrings2.GetResourceString(3454);
                // Fragments and values must stay paired. Adding or removing a setting needs both a
                // fragment slot and a value slot, and the array size has to change with them.
                settingsStatement = StringArrayConcatenator.Run(parts);
                // AppConfig.KeepOpen changes before the writes below, so it keeps the new value
                // even if a write then throws.
                AppConfig.KeepOpen = CheckBoxCheckedReader.Invoke(checkBox11);
                // Each statement goes first to ExecuteAndLogRecords with the flag true, then to
                // dataAccess.UpdateValueInTransaction. The settings statement is fully written
                // before the mode statement is built, so a failure in the second leaves the first
                // in place.
                errorLogger.ExecuteAndLogRecords(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49781)), ResourceStrings2.GetResourceString(3688), ResourceStrings2.GetResourceString(49788), ResourceStrings2.GetResourceString(3420), settingsStatement, true);
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), settingsStatement, ResourceStrings2.GetResourceString(3711));
                string[] modeParts = new string[10];
                modeParts[0] = ResourceStrings2.GetResourceString(49799);
                // selectedMode is inserted directly, while the other four values pass through
                // EscapeTextValue. textBox4 and textBox5 were already checked by IsWholeNumber
                // above.
                modeParts[1] = selectedMode;
                modeParts[2] = ResourceStrings2.GetResourceString(49822);
                modeParts[3] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox7));
                modeParts[4] = ResourceStrings2.GetResourceString(49847);
                modeParts[5] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox6));
                modeParts[6] = ResourceStrings2.GetResourceString(49868);
                modeParts[7] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox4));
                modeParts[8] = ResourceStrings2.GetResourceString(49907);
                modeParts[9] = errorLogger.EscapeTextValue(TextBoxTextReader.Invoke(textBox5));
                modeStatement = StringArrayConcatenator.Run(modeParts);
                errorLogger.ExecuteAndLogRecords(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49781)), ResourceStrings2.GetResourceString(3688), ResourceStrings2.GetResourceString(49788), ResourceStrings2.GetResourceString(3420), modeStatement, true);
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), modeStatement, ResourceStrings2.GetResourceString(3711));
                // The success message and the close are reached only if both statements went
                // through without an exception.
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
                FormCloser.Run(this);
            } catch (System.Exception ex) {
                // Any exception from parsing, building or writing lands here. The form stays open,
                // so the user can change the values and save again.
                errorLogger.LogException(ex);
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3737)));
            }
        }
        /// <summary>
        /// Unticking checkBox12 switches to the 12335 mode, and UpdateModeControls then ticks
        /// checkBox13. Together the two boxes act like radio buttons: clearing one selects the
        /// other.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, System.EventArgs e) {
            if (CheckBoxCheckedReader.Invoke(checkBox12)) {
                selectedMode = ResourceStrings2.GetResourceString(49282);
            } else {
                selectedMode = ResourceStrings2.GetResourceString(12335);
            }
            UpdateModeControls();
        }
        /// <summary>
        /// Mirrors checkBox12_CheckedChanged: ticking selects the 12335 mode, and unticking returns
        /// to the 49282 mode.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, System.EventArgs e) {
            if (CheckBoxCheckedReader.Invoke(checkBox13)) {
                selectedMode = ResourceStrings2.GetResourceString(12335);
            } else {
                selectedMode = ResourceStrings2.GetResourceString(49282);
            }
            UpdateModeControls();
        }
        /// <summary>
        /// On each key-up, the whole text is replaced by the pressed key's code as ValueConverter
        /// renders it, so the box holds one key rather than typed characters. textBox6 and textBox8
        /// follow the same pattern.
        /// </summary>
        private void textBox7_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ControlTextSetter.Invoke(textBox7, ValueConverter.Invoke(KeyCodeReader.Invoke(e)));
        }
        private void textBox6_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ControlTextSetter.Invoke(textBox6, ValueConverter.Invoke(KeyCodeReader.Invoke(e)));
        }
        private void textBox8_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ControlTextSetter.Invoke(textBox8, ValueConverter.Invoke(KeyCodeReader.Invoke(e)));
        }
        /// <summary>
        /// While checkBox3 is ticked, the log label and textBox8 are hidden. Their values are
        /// still saved.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, System.EventArgs e) {
            if (CheckBoxCheckedReader.Invoke(checkBox3)) {
                ControlStateSetter.Invoke(chkLog, false);
                ControlStateSetter.Invoke(textBox8, false);
                return;
            }
            ControlStateSetter.Invoke(chkLog, true);
            ControlStateSetter.Invoke(textBox8, true);
        }
        /// <summary>
        /// checkBox9 is only shown while checkBox1 is ticked. Its value is still saved when it is
        /// hidden.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
            if (CheckBoxCheckedReader.Invoke(checkBox1)) {
                ControlStateSetter.Invoke(checkBox9, true);
                return;
            }
            ControlStateSetter.Invoke(checkBox9, false);
        }
        /// <summary>
        /// Ticking checkBox10 puts the placeholder text 49275 into txtNoIndex and disables it;
        /// OnSaveClick recognizes that text and saves the default. Unticking only re-enables the
        /// box and leaves the placeholder, which OnSaveClick still treats as the default until the
        /// user edits it.
        /// </summary>
        private void UpdateNoIndexBox() {
            if (CheckBoxCheckedReader.Invoke(checkBox10)) {
                ControlTextSetter.Invoke(txtNoIndex, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)));
                TextBoxEnabledSetter.Invoke(txtNoIndex, false);
                return;
            }
            TextBoxEnabledSetter.Invoke(txtNoIndex, true);
        }
        /// <summary>
        /// Forwards to UpdateNoIndexBox, which reads checkBox10 itself, so sender and e are not
        /// used.
        /// </summary>
        private void checkBox10_CheckedChanged(object sender, System.EventArgs e) {
            UpdateNoIndexBox();
        }
    }
}
