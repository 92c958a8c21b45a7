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
        private SqliteHelper dataAccess = new SqliteHelper();
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// Starts in the mode that checkBox12 stands for. LoadSettings replaces it with the stored
        /// mode before the user can act.
        /// </summary>
        private string selectedMode = ResourceStrings2.GetResourceString(49282);
        public SettingsForm() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    InstanceHolder1282.Invoke(components);
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            checkBox1 = InstanceHolder089.Create2();
            checkBox2 = InstanceHolder089.Create2();
            checkBox3 = InstanceHolder089.Create2();
            checkBox4 = InstanceHolder089.Create2();
            checkBox5 = InstanceHolder089.Create2();
            checkBox6 = InstanceHolder089.Create2();
            groupBox1 = ItemHolder121.Run();
            checkBox10 = InstanceHolder089.Create2();
            txtNoIndex = InstanceHolder1134.Run();
            textBox1 = InstanceHolder1134.Run();
            chkSync = SelfHolder115.Run();
            btnReset = LightBank.Run();
            btnBrowse = LightBank.Run();
            chkCache = SelfHolder115.Run();
            checkBox7 = InstanceHolder089.Create2();
            chkTrace = SelfHolder115.Run();
            groupBox2 = ItemHolder121.Run();
            checkBox9 = InstanceHolder089.Create2();
            textBox8 = InstanceHolder1134.Run();
            chkLog = SelfHolder115.Run();
            checkBox8 = InstanceHolder089.Create2();
            chkEnableOptions = SelfHolder115.Run();
            textBox2 = InstanceHolder1134.Run();
            chkRetry = SelfHolder115.Run();
            textBox3 = InstanceHolder1134.Run();
            yesButton = SlotHolder133.Run();
            groupBox3 = ItemHolder121.Run();
            checkBox11 = InstanceHolder089.Create2();
            chkCompress = SelfHolder115.Run();
            label3 = SelfHolder115.Run();
            checkBox12 = InstanceHolder089.Create2();
            textBox4 = InstanceHolder1134.Run();
            label1 = SelfHolder115.Run();
            chkSilent = SelfHolder115.Run();
            textBox5 = InstanceHolder1134.Run();
            checkBox13 = InstanceHolder089.Create2();
            textBox6 = InstanceHolder1134.Run();
            label2 = SelfHolder115.Run();
            lblTarget = SelfHolder115.Run();
            textBox7 = InstanceHolder1134.Run();
            DualHolder144.Invoke(groupBox1);
            DualHolder144.Invoke(groupBox2);
            DualHolder144.Invoke(groupBox3);
            DualHolder144.Run(this);
            ControlAutoSizer.Invoke(checkBox1, true);
            InstanceHolder0873.Invoke(checkBox1, new System.Drawing.Point(18, 62));
            SlotHolder140.Invoke(checkBox1, ResourceStrings2.GetResourceString(48284));
            SlotHolder104.Invoke(checkBox1, new System.Drawing.Size(135, 20));
            ItemHolder002.Invoke(checkBox1, 246);
            ItemHolder110.Invoke(checkBox1, ResourceStrings2.GetResourceString(48299));
            PortRegistry.Invoke(checkBox1, true);
            InstanceHolder002.Invoke(checkBox1, true);
            InstanceHolder1434.Invoke(checkBox1, new System.EventHandler(checkBox1_CheckedChanged));
            ControlAutoSizer.Invoke(checkBox2, true);
            InstanceHolder0873.Invoke(checkBox2, new System.Drawing.Point(576, 20));
            SlotHolder140.Invoke(checkBox2, ResourceStrings2.GetResourceString(48318));
            SlotHolder104.Invoke(checkBox2, new System.Drawing.Size(98, 20));
            ItemHolder002.Invoke(checkBox2, 244);
            ItemHolder110.Invoke(checkBox2, ResourceStrings2.GetResourceString(48331));
            PortRegistry.Invoke(checkBox2, true);
            InstanceHolder002.Invoke(checkBox2, true);
            RenderContext.Invoke(checkBox2, false);
            ControlAutoSizer.Invoke(checkBox3, true);
            InstanceHolder0873.Invoke(checkBox3, new System.Drawing.Point(389, 62));
            SlotHolder140.Invoke(checkBox3, ResourceStrings2.GetResourceString(29340));
            SlotHolder104.Invoke(checkBox3, new System.Drawing.Size(135, 20));
            ItemHolder002.Invoke(checkBox3, 243);
            ItemHolder110.Invoke(checkBox3, ResourceStrings2.GetResourceString(48344));
            PortRegistry.Invoke(checkBox3, true);
            InstanceHolder002.Invoke(checkBox3, true);
            InstanceHolder1434.Invoke(checkBox3, new System.EventHandler(checkBox3_CheckedChanged));
            ControlAutoSizer.Invoke(checkBox4, true);
            InstanceHolder0873.Invoke(checkBox4, new System.Drawing.Point(18, 20));
            SlotHolder140.Invoke(checkBox4, ResourceStrings2.GetResourceString(48363));
            SlotHolder104.Invoke(checkBox4, new System.Drawing.Size(172, 20));
            ItemHolder002.Invoke(checkBox4, 240);
            ItemHolder110.Invoke(checkBox4, ResourceStrings2.GetResourceString(48380));
            PortRegistry.Invoke(checkBox4, true);
            InstanceHolder002.Invoke(checkBox4, true);
            ControlAutoSizer.Invoke(checkBox5, true);
            InstanceHolder0873.Invoke(checkBox5, new System.Drawing.Point(389, 20));
            SlotHolder140.Invoke(checkBox5, ResourceStrings2.GetResourceString(48405));
            SlotHolder104.Invoke(checkBox5, new System.Drawing.Size(141, 20));
            ItemHolder002.Invoke(checkBox5, 242);
            ItemHolder110.Invoke(checkBox5, ResourceStrings2.GetResourceString(48430));
            PortRegistry.Invoke(checkBox5, true);
            InstanceHolder002.Invoke(checkBox5, true);
            ControlAutoSizer.Invoke(checkBox6, true);
            InstanceHolder0873.Invoke(checkBox6, new System.Drawing.Point(389, 41));
            SlotHolder140.Invoke(checkBox6, ResourceStrings2.GetResourceString(28973));
            SlotHolder104.Invoke(checkBox6, new System.Drawing.Size(135, 20));
            ItemHolder002.Invoke(checkBox6, 241);
            ItemHolder110.Invoke(checkBox6, ResourceStrings2.GetResourceString(48451));
            PortRegistry.Invoke(checkBox6, true);
            InstanceHolder002.Invoke(checkBox6, true);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), checkBox10);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), txtNoIndex);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), textBox1);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkSync);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), btnReset);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), btnBrowse);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkCache);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), checkBox7);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox1), chkTrace);
            InstanceHolder0873.Invoke(groupBox1, new System.Drawing.Point(12, 238));
            SlotHolder140.Invoke(groupBox1, ResourceStrings2.GetResourceString(14824));
            SlotHolder104.Invoke(groupBox1, new System.Drawing.Size(687, 139));
            ItemHolder002.Invoke(groupBox1, 264);
            InstanceHolder0473.Invoke(groupBox1, false);
            ItemHolder110.Invoke(groupBox1, ResourceStrings2.GetResourceString(48470));
            InstanceHolder067.Invoke(groupBox1, true);
            ControlAutoSizer.Invoke(checkBox10, true);
            InstanceHolder0873.Invoke(checkBox10, new System.Drawing.Point(457, 70));
            SlotHolder140.Invoke(checkBox10, ResourceStrings2.GetResourceString(48483));
            SlotHolder104.Invoke(checkBox10, new System.Drawing.Size(72, 16));
            ItemHolder002.Invoke(checkBox10, 268);
            ItemHolder110.Invoke(checkBox10, ResourceStrings2.GetResourceString(48498));
            InstanceHolder002.Invoke(checkBox10, true);
            InstanceHolder1434.Invoke(checkBox10, new System.EventHandler(checkBox10_CheckedChanged));
            InstanceHolder0873.Invoke(txtNoIndex, new System.Drawing.Point(390, 66));
            SlotHolder140.Invoke(txtNoIndex, ResourceStrings2.GetResourceString(28931));
            SlotHolder104.Invoke(txtNoIndex, new System.Drawing.Size(56, 21));
            ItemHolder002.Invoke(txtNoIndex, 267);
            InstanceHolder0873.Invoke(textBox1, new System.Drawing.Point(19, 110));
            SlotHolder140.Invoke(textBox1, ResourceStrings2.GetResourceString(48507));
            SlotHolder104.Invoke(textBox1, new System.Drawing.Size(204, 21));
            ItemHolder002.Invoke(textBox1, 62);
            ControlAutoSizer.Invoke(chkSync, true);
            InstanceHolder0873.Invoke(chkSync, new System.Drawing.Point(389, 48));
            SlotHolder140.Invoke(chkSync, ResourceStrings2.GetResourceString(3914));
            SlotHolder104.Invoke(chkSync, new System.Drawing.Size(140, 19));
            ItemHolder002.Invoke(chkSync, 266);
            ItemHolder110.Invoke(chkSync, ResourceStrings2.GetResourceString(48526));
            InstanceHolder0563.Invoke(chkSync, true);
            ControlAutoSizer.Invoke(btnReset, true);
            InstanceHolder0873.Invoke(btnReset, new System.Drawing.Point(94, 66));
            SlotHolder140.Invoke(btnReset, ResourceStrings2.GetResourceString(23138));
            SlotHolder104.Invoke(btnReset, new System.Drawing.Size(59, 16));
            ItemHolder002.Invoke(btnReset, 265);
            SlotHolder095.Invoke(btnReset, true);
            ItemHolder110.Invoke(btnReset, ResourceStrings2.GetResourceString(48549));
            InstanceHolder002.Invoke(btnReset, true);
            ControlAutoSizer.Invoke(btnBrowse, true);
            InstanceHolder0873.Invoke(btnBrowse, new System.Drawing.Point(18, 66));
            SlotHolder140.Invoke(btnBrowse, ResourceStrings2.GetResourceString(23126));
            SlotHolder104.Invoke(btnBrowse, new System.Drawing.Size(47, 16));
            ItemHolder002.Invoke(btnBrowse, 264);
            SlotHolder095.Invoke(btnBrowse, true);
            ItemHolder110.Invoke(btnBrowse, ResourceStrings2.GetResourceString(48556));
            InstanceHolder002.Invoke(btnBrowse, true);
            ControlAutoSizer.Invoke(chkCache, true);
            InstanceHolder0873.Invoke(chkCache, new System.Drawing.Point(18, 48));
            SlotHolder140.Invoke(chkCache, ResourceStrings2.GetResourceString(18207));
            SlotHolder104.Invoke(chkCache, new System.Drawing.Size(116, 19));
            ItemHolder002.Invoke(chkCache, 46);
            ItemHolder110.Invoke(chkCache, ResourceStrings2.GetResourceString(48561));
            InstanceHolder0563.Invoke(chkCache, true);
            ControlAutoSizer.Invoke(checkBox7, true);
            InstanceHolder0873.Invoke(checkBox7, new System.Drawing.Point(18, 20));
            SlotHolder140.Invoke(checkBox7, ResourceStrings2.GetResourceString(48580));
            SlotHolder104.Invoke(checkBox7, new System.Drawing.Size(73, 20));
            ItemHolder002.Invoke(checkBox7, 263);
            ItemHolder110.Invoke(checkBox7, ResourceStrings2.GetResourceString(48589));
            PortRegistry.Invoke(checkBox7, true);
            InstanceHolder002.Invoke(checkBox7, true);
            InstanceHolder1434.Invoke(checkBox7, new System.EventHandler(checkBox7_CheckedChanged));
            ControlAutoSizer.Invoke(chkTrace, true);
            InstanceHolder0873.Invoke(chkTrace, new System.Drawing.Point(18, 93));
            SlotHolder140.Invoke(chkTrace, ResourceStrings2.GetResourceString(22980));
            SlotHolder104.Invoke(chkTrace, new System.Drawing.Size(116, 19));
            ItemHolder002.Invoke(chkTrace, 61);
            ItemHolder110.Invoke(chkTrace, ResourceStrings2.GetResourceString(48598));
            InstanceHolder0563.Invoke(chkTrace, true);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox6);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox9);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox8);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkLog);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox8);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkEnableOptions);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox2);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), chkRetry);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), textBox3);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox4);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox5);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox3);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox1);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox2), checkBox2);
            InstanceHolder0873.Invoke(groupBox2, new System.Drawing.Point(12, 22));
            SlotHolder140.Invoke(groupBox2, ResourceStrings2.GetResourceString(3749));
            SlotHolder104.Invoke(groupBox2, new System.Drawing.Size(688, 207));
            ItemHolder002.Invoke(groupBox2, 265);
            InstanceHolder0473.Invoke(groupBox2, false);
            ItemHolder110.Invoke(groupBox2, ResourceStrings2.GetResourceString(48617));
            ControlAutoSizer.Invoke(checkBox9, true);
            InstanceHolder0873.Invoke(checkBox9, new System.Drawing.Point(18, 82));
            SlotHolder140.Invoke(checkBox9, ResourceStrings2.GetResourceString(48626));
            SlotHolder104.Invoke(checkBox9, new System.Drawing.Size(110, 20));
            ItemHolder002.Invoke(checkBox9, 254);
            ItemHolder110.Invoke(checkBox9, ResourceStrings2.GetResourceString(48651));
            PortRegistry.Invoke(checkBox9, true);
            InstanceHolder002.Invoke(checkBox9, true);
            InstanceHolder0873.Invoke(textBox8, new System.Drawing.Point(446, 81));
            SlotHolder140.Invoke(textBox8, ResourceStrings2.GetResourceString(29367));
            SlotHolder104.Invoke(textBox8, new System.Drawing.Size(55, 21));
            ItemHolder002.Invoke(textBox8, 253);
            DualHolder97.Invoke(textBox8, new System.Windows.Forms.KeyEventHandler(textBox8_KeyEvent));
            ControlAutoSizer.Invoke(chkLog, true);
            InstanceHolder0873.Invoke(chkLog, new System.Drawing.Point(403, 85));
            SlotHolder140.Invoke(chkLog, ResourceStrings2.GetResourceString(3828));
            SlotHolder104.Invoke(chkLog, new System.Drawing.Size(42, 19));
            ItemHolder002.Invoke(chkLog, 252);
            ItemHolder110.Invoke(chkLog, ResourceStrings2.GetResourceString(48666));
            InstanceHolder0563.Invoke(chkLog, true);
            ControlAutoSizer.Invoke(checkBox8, true);
            InstanceHolder0873.Invoke(checkBox8, new System.Drawing.Point(18, 41));
            SlotHolder140.Invoke(checkBox8, ResourceStrings2.GetResourceString(29151));
            SlotHolder104.Invoke(checkBox8, new System.Drawing.Size(159, 20));
            ItemHolder002.Invoke(checkBox8, 251);
            ItemHolder110.Invoke(checkBox8, ResourceStrings2.GetResourceString(48673));
            PortRegistry.Invoke(checkBox8, true);
            InstanceHolder002.Invoke(checkBox8, true);
            InstanceHolder0873.Invoke(chkEnableOptions, new System.Drawing.Point(18, 154));
            SlotHolder140.Invoke(chkEnableOptions, ResourceStrings2.GetResourceString(482));
            SlotHolder104.Invoke(chkEnableOptions, new System.Drawing.Size(330, 19));
            ItemHolder002.Invoke(chkEnableOptions, 249);
            ItemHolder110.Invoke(chkEnableOptions, ResourceStrings2.GetResourceString(48696));
            InstanceHolder0964.Invoke(chkEnableOptions, System.Drawing.ContentAlignment.MiddleLeft);
            InstanceHolder0563.Invoke(chkEnableOptions, true);
            InstanceHolder0873.Invoke(textBox2, new System.Drawing.Point(18, 176));
            SlotHolder140.Invoke(textBox2, ResourceStrings2.GetResourceString(48713));
            SlotHolder104.Invoke(textBox2, new System.Drawing.Size(512, 21));
            ItemHolder002.Invoke(textBox2, 250);
            InstanceHolder0873.Invoke(chkRetry, new System.Drawing.Point(18, 105));
            SlotHolder140.Invoke(chkRetry, ResourceStrings2.GetResourceString(513));
            SlotHolder104.Invoke(chkRetry, new System.Drawing.Size(330, 19));
            ItemHolder002.Invoke(chkRetry, 247);
            ItemHolder110.Invoke(chkRetry, ResourceStrings2.GetResourceString(48734));
            InstanceHolder0964.Invoke(chkRetry, System.Drawing.ContentAlignment.MiddleLeft);
            InstanceHolder0563.Invoke(chkRetry, true);
            InstanceHolder0873.Invoke(textBox3, new System.Drawing.Point(18, 127));
            SlotHolder140.Invoke(textBox3, ResourceStrings2.GetResourceString(48749));
            SlotHolder104.Invoke(textBox3, new System.Drawing.Size(512, 21));
            ItemHolder002.Invoke(textBox3, 248);
            InstanceHolder0873.Invoke(yesButton, new System.Drawing.Point(319, 565));
            SlotHolder140.Invoke(yesButton, ResourceStrings2.GetResourceString(455));
            SlotHolder104.Invoke(yesButton, new System.Drawing.Size(75, 23));
            ItemHolder002.Invoke(yesButton, 266);
            ItemHolder110.Invoke(yesButton, ResourceStrings2.GetResourceString(3744));
            InstanceHolder002.Invoke(yesButton, true);
            InstanceHolder1434.Invoke(yesButton, new System.EventHandler(OnSaveClick));
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox11);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), chkCompress);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label3);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox12);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox4);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label1);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), chkSilent);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox5);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), checkBox13);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox6);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), label2);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), lblTarget);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Invoke(groupBox3), textBox7);
            InstanceHolder0873.Invoke(groupBox3, new System.Drawing.Point(12, 386));
            SlotHolder140.Invoke(groupBox3, ResourceStrings2.GetResourceString(14950));
            SlotHolder104.Invoke(groupBox3, new System.Drawing.Size(688, 169));
            ItemHolder002.Invoke(groupBox3, 267);
            InstanceHolder0473.Invoke(groupBox3, false);
            ItemHolder110.Invoke(groupBox3, ResourceStrings2.GetResourceString(34752));
            ControlAutoSizer.Invoke(checkBox11, true);
            InstanceHolder0873.Invoke(checkBox11, new System.Drawing.Point(408, 20));
            SlotHolder140.Invoke(checkBox11, ResourceStrings2.GetResourceString(29184));
            SlotHolder104.Invoke(checkBox11, new System.Drawing.Size(110, 20));
            ItemHolder002.Invoke(checkBox11, 247);
            ItemHolder110.Invoke(checkBox11, ResourceStrings2.GetResourceString(48762));
            PortRegistry.Invoke(checkBox11, true);
            InstanceHolder002.Invoke(checkBox11, true);
            ControlAutoSizer.Invoke(chkCompress, true);
            InstanceHolder0873.Invoke(chkCompress, new System.Drawing.Point(94, 141));
            SlotHolder140.Invoke(chkCompress, ResourceStrings2.GetResourceString(342));
            SlotHolder104.Invoke(chkCompress, new System.Drawing.Size(17, 19));
            ItemHolder002.Invoke(chkCompress, 246);
            ItemHolder110.Invoke(chkCompress, ResourceStrings2.GetResourceString(48777));
            InstanceHolder0563.Invoke(chkCompress, true);
            ControlAutoSizer.Invoke(label3, true);
            InstanceHolder0873.Invoke(label3, new System.Drawing.Point(94, 90));
            SlotHolder140.Invoke(label3, ResourceStrings2.GetResourceString(412));
            SlotHolder104.Invoke(label3, new System.Drawing.Size(17, 19));
            ItemHolder002.Invoke(label3, 245);
            ItemHolder110.Invoke(label3, ResourceStrings2.GetResourceString(48777));
            InstanceHolder0563.Invoke(label3, true);
            ControlAutoSizer.Invoke(checkBox12, true);
            InstanceHolder0873.Invoke(checkBox12, new System.Drawing.Point(11, 20));
            SlotHolder140.Invoke(checkBox12, ResourceStrings2.GetResourceString(48780));
            SlotHolder104.Invoke(checkBox12, new System.Drawing.Size(227, 20));
            ItemHolder002.Invoke(checkBox12, 234);
            ItemHolder110.Invoke(checkBox12, ResourceStrings2.GetResourceString(48791));
            PortRegistry.Invoke(checkBox12, true);
            InstanceHolder002.Invoke(checkBox12, true);
            InstanceHolder1434.Invoke(checkBox12, new System.EventHandler(checkBox12_CheckedChanged));
            InstanceHolder0873.Invoke(textBox4, new System.Drawing.Point(25, 87));
            SlotHolder140.Invoke(textBox4, ResourceStrings2.GetResourceString(48830));
            SlotHolder104.Invoke(textBox4, new System.Drawing.Size(62, 21));
            ItemHolder002.Invoke(textBox4, 240);
            ControlAutoSizer.Invoke(label1, true);
            InstanceHolder0873.Invoke(label1, new System.Drawing.Point(25, 70));
            SlotHolder140.Invoke(label1, ResourceStrings2.GetResourceString(375));
            SlotHolder104.Invoke(label1, new System.Drawing.Size(165, 19));
            ItemHolder002.Invoke(label1, 241);
            ItemHolder110.Invoke(label1, ResourceStrings2.GetResourceString(48847));
            InstanceHolder0563.Invoke(label1, true);
            ControlAutoSizer.Invoke(chkSilent, true);
            InstanceHolder0873.Invoke(chkSilent, new System.Drawing.Point(25, 117));
            SlotHolder140.Invoke(chkSilent, ResourceStrings2.GetResourceString(283));
            SlotHolder104.Invoke(chkSilent, new System.Drawing.Size(165, 19));
            ItemHolder002.Invoke(chkSilent, 244);
            ItemHolder110.Invoke(chkSilent, ResourceStrings2.GetResourceString(48874));
            InstanceHolder0563.Invoke(chkSilent, true);
            InstanceHolder0873.Invoke(textBox5, new System.Drawing.Point(25, 136));
            SlotHolder140.Invoke(textBox5, ResourceStrings2.GetResourceString(48901));
            SlotHolder104.Invoke(textBox5, new System.Drawing.Size(62, 21));
            ItemHolder002.Invoke(textBox5, 243);
            ControlAutoSizer.Invoke(checkBox13, true);
            InstanceHolder0873.Invoke(checkBox13, new System.Drawing.Point(11, 43));
            SlotHolder140.Invoke(checkBox13, ResourceStrings2.GetResourceString(48920));
            SlotHolder104.Invoke(checkBox13, new System.Drawing.Size(320, 20));
            ItemHolder002.Invoke(checkBox13, 235);
            ItemHolder110.Invoke(checkBox13, ResourceStrings2.GetResourceString(48935));
            PortRegistry.Invoke(checkBox13, true);
            InstanceHolder002.Invoke(checkBox13, true);
            InstanceHolder1434.Invoke(checkBox13, new System.EventHandler(checkBox13_CheckedChanged));
            InstanceHolder1373.Invoke(textBox6, false);
            InstanceHolder0873.Invoke(textBox6, new System.Drawing.Point(595, 41));
            SlotHolder140.Invoke(textBox6, ResourceStrings2.GetResourceString(48988));
            SlotHolder104.Invoke(textBox6, new System.Drawing.Size(55, 21));
            ItemHolder002.Invoke(textBox6, 239);
            DualHolder97.Invoke(textBox6, new System.Windows.Forms.KeyEventHandler(textBox6_KeyEvent));
            InstanceHolder0873.Invoke(label2, new System.Drawing.Point(403, 42));
            SlotHolder140.Invoke(label2, ResourceStrings2.GetResourceString(30762));
            SlotHolder104.Invoke(label2, new System.Drawing.Size(60, 19));
            ItemHolder002.Invoke(label2, 236);
            ItemHolder110.Invoke(label2, ResourceStrings2.GetResourceString(48999));
            InstanceHolder0964.Invoke(label2, System.Drawing.ContentAlignment.MiddleRight);
            InstanceHolder0563.Invoke(label2, true);
            InstanceHolder0873.Invoke(lblTarget, new System.Drawing.Point(530, 42));
            SlotHolder140.Invoke(lblTarget, ResourceStrings2.GetResourceString(3882));
            SlotHolder104.Invoke(lblTarget, new System.Drawing.Size(59, 19));
            ItemHolder002.Invoke(lblTarget, 238);
            ItemHolder110.Invoke(lblTarget, ResourceStrings2.GetResourceString(49006));
            InstanceHolder0964.Invoke(lblTarget, System.Drawing.ContentAlignment.MiddleRight);
            InstanceHolder0563.Invoke(lblTarget, true);
            InstanceHolder1373.Invoke(textBox7, false);
            InstanceHolder0873.Invoke(textBox7, new System.Drawing.Point(469, 41));
            SlotHolder140.Invoke(textBox7, ResourceStrings2.GetResourceString(49013));
            SlotHolder104.Invoke(textBox7, new System.Drawing.Size(53, 21));
            ItemHolder002.Invoke(textBox7, 237);
            DualHolder97.Invoke(textBox7, new System.Windows.Forms.KeyEventHandler(textBox7_KeyEvent));
            ItemHolder077.Run(this, new System.Drawing.SizeF(6f, 12f));
            InstanceHolder0444.Run(this, System.Windows.Forms.AutoScaleMode.Font);
            ItemHolder088.Run(this, new System.Drawing.Size(711, 595));
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Run(this), groupBox3);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Run(this), yesButton);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Run(this), groupBox2);
            InstanceHolder0372.Invoke(ControlCollectionAccessor.Run(this), groupBox1);
            SlotHolder140.Run(this, ResourceStrings2.GetResourceString(49024));
            ItemHolder110.Invoke(this, ResourceStrings2.GetResourceString(49045));
            SlotHolder043.Run(this, new System.EventHandler(SettingsForm_Load));
            InstanceHolder0822.Invoke(groupBox1, false);
            InstanceHolder0913.Invoke(groupBox1);
            InstanceHolder0822.Invoke(groupBox2, false);
            InstanceHolder0913.Invoke(groupBox2);
            InstanceHolder0822.Invoke(groupBox3, false);
            InstanceHolder0913.Invoke(groupBox3);
            InstanceHolder0822.ApplyRightToLeft(this, false);
        }
        private void SettingsForm_Load(object sender, System.EventArgs e) {
            if (AppConfig.UseLanguageFile) {
                ItemHolder110.Invoke(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49058)));
                ItemHolder110.Invoke(groupBox2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49065)));
                ItemHolder110.Invoke(groupBox1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49072)));
                ItemHolder110.Invoke(groupBox3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49079)));
                ItemHolder110.Invoke(checkBox4, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49086)));
                ItemHolder110.Invoke(checkBox5, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49093)));
                ItemHolder110.Invoke(checkBox3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49100)));
                ItemHolder110.Invoke(chkLog, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49107)));
                ItemHolder110.Invoke(checkBox1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49114)));
                ItemHolder110.Invoke(checkBox9, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49121)));
                ItemHolder110.Invoke(checkBox8, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49128)));
                ItemHolder110.Invoke(checkBox6, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49135)));
                ItemHolder110.Invoke(chkRetry, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49142)));
                ItemHolder110.Invoke(chkEnableOptions, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49149)));
                ItemHolder110.Invoke(checkBox2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49156)));
                ItemHolder110.Invoke(checkBox7, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49163)));
                ItemHolder110.Invoke(chkCache, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49170)));
                ItemHolder110.Invoke(btnBrowse, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49177)));
                ItemHolder110.Invoke(btnReset, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49184)));
                ItemHolder110.Invoke(chkTrace, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49191)));
                ItemHolder110.Invoke(chkSync, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49198)));
                ItemHolder110.Invoke(checkBox10, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49205)));
                ItemHolder110.Invoke(checkBox12, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49212)));
                ItemHolder110.Invoke(checkBox13, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49219)));
                ItemHolder110.Invoke(label2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49226)));
                ItemHolder110.Invoke(lblTarget, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49233)));
                ItemHolder110.Invoke(label1, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49240)));
                ItemHolder110.Invoke(label3, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49247)));
                ItemHolder110.Invoke(chkSilent, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49254)));
                ItemHolder110.Invoke(chkCompress, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49261)));
                ItemHolder110.Invoke(yesButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3283)));
                ItemHolder110.Invoke(checkBox11, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49268)));
            }
            LoadSettings();
            System.Random random = InstanceHolder1182.Run();
            // The licence recheck runs only when this draw returns 1, so it happens on some
            // openings of the dialog and not on others. LoadSettings above still runs every time.
            if (InstanceHolder1122.Invoke(random, 0, 20) == 1) {
                try {
                    SqliteHelper helper = new SqliteHelper();
                    string query = ResourceStrings2.GetResourceString(3364);
                    System.Data.DataSet dataSet = helper.QueryDataSet(query);
                    System.Data.DataRow row = CatalogIndex.Invoke(InstanceHolder94.Invoke(SlotHolder023.Invoke(ItemHolder041.Invoke(dataSet), 0)), 0);
                    string licenseCode = ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(3405)));
                    string reflectedValue = errorLogger.InvokeReflectedString();
                    // This row is written before the licence result is known, so it is written
                    // whether validation passes or fails.
                    helper.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), PageUrlBuilder.Run(ResourceStrings2.GetResourceString(3433), reflectedValue, ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(3457));
                    // Both branches read and reset the four codes in the same order. They differ
                    // only in which report is sent and which state text is stored in
                    // AppConfig.LicenseState.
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
                    errorLogger.LogException(ex);
                }
                // This sits outside the try, so it runs even when the query or validation threw.
                errorLogger.PersistLicense();
            }
        }
        /// <summary>
        /// Reads the first row of the first table. An empty result throws here, and Load does not
        /// catch it. The dialog then opens without its values.
        /// </summary>
        private void LoadSettings() {
            string query = ResourceStrings2.GetResourceString(3364);
            System.Data.DataSet dataSet = dataAccess.QueryDataSet(query);
            System.Data.DataRow row = CatalogIndex.Invoke(InstanceHolder94.Invoke(SlotHolder023.Invoke(ItemHolder041.Invoke(dataSet), 0)), 0);
            CheckBoxChecker.Invoke(checkBox4, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28838))));
            CheckBoxChecker.Invoke(checkBox2, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28881))));
            CheckBoxChecker.Invoke(checkBox5, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28906))));
            CheckBoxChecker.Invoke(checkBox1, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28958))));
            CheckBoxChecker.Invoke(checkBox6, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28973))));
            CheckBoxChecker.Invoke(checkBox11, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29184))));
            // -1 is the stored value for "no limit". checkBox10 and the disabled txtNoIndex both
            // follow from it.
            AppConfig.NoIndex = InstanceHolder0093.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28931)));
            CheckBoxChecker.Invoke(checkBox10, AppConfig.NoIndex == -1);
            if (AppConfig.NoIndex == -1) {
                InstanceHolder1373.Invoke(txtNoIndex, false);
                ItemHolder110.Invoke(txtNoIndex, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)));
            } else {
                InstanceHolder1373.Invoke(txtNoIndex, true);
                // When enabled, the box shows the stored number. When disabled, it shows the
                // placeholder text. OnSaveClick treats that placeholder as the default.
                ItemHolder110.Invoke(txtNoIndex, NumberFormatter.Run(ref AppConfig.NoIndex));
            }
            ItemHolder110.Invoke(textBox3, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29051))));
            ItemHolder110.Invoke(textBox2, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29064))));
            CheckBoxChecker.Invoke(checkBox7, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(28996))));
            // Exactly one of the two radio buttons is set from this flag. OnSaveClick writes it
            // back from btnBrowse alone.
            bool useFirstOption = InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29005)));
            if (useFirstOption) {
                ItemHolder137.Invoke(btnBrowse, true);
            } else {
                ItemHolder137.Invoke(btnReset, true);
            }
            ItemHolder110.Invoke(textBox1, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29032))));
            CheckBoxChecker.Invoke(checkBox9, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29213))));
            // The handlers ignore sender and e, so null is passed. Calling them after the boxes
            // are loaded makes the visibility of the dependent controls match the stored
            // values.
            checkBox1_CheckedChanged(null, null);
            checkBox7_CheckedChanged(null, null);
            selectedMode = ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(12316)));
            // Any stored mode other than this one ticks checkBox13. UpdateModeControls then
            // applies the full pairing.
            if (ItemHolder095.Run(selectedMode, ResourceStrings2.GetResourceString(49282))) {
                CheckBoxChecker.Invoke(checkBox12, true);
            } else {
                CheckBoxChecker.Invoke(checkBox13, true);
            }
            // Must run before the hotkey boxes are filled, because it sets whether textBox7 and
            // textBox6 are editable.
            UpdateModeControls();
            ItemHolder110.Invoke(textBox4, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29085))));
            ItemHolder110.Invoke(textBox5, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29118))));
            ItemHolder110.Invoke(textBox7, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(12348))));
            ItemHolder110.Invoke(textBox6, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(12372))));
            CheckBoxChecker.Invoke(checkBox8, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29151))));
            ItemHolder110.Invoke(textBox8, ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29367))));
            CheckBoxChecker.Invoke(checkBox3, InstanceHolder1253.Run(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(29340))));
            // Same reason as the calls above. checkBox3 is loaded last, so its dependants are
            // synced here.
            checkBox3_CheckedChanged(null, null);
        }
        /// <summary>
        /// selectedMode is the source of truth. The two checkboxes are forced to opposite states,
        /// so exactly one is ticked. The hotkey boxes are editable only in the second mode.
        /// </summary>
        private void UpdateModeControls() {
            if (ItemHolder095.Run(selectedMode, ResourceStrings2.GetResourceString(49282))) {
                CheckBoxChecker.Invoke(checkBox12, true);
                CheckBoxChecker.Invoke(checkBox13, false);
                InstanceHolder1373.Invoke(textBox7, false);
                InstanceHolder1373.Invoke(textBox6, false);
                return;
            }
            CheckBoxChecker.Invoke(checkBox12, false);
            CheckBoxChecker.Invoke(checkBox13, true);
            InstanceHolder1373.Invoke(textBox7, true);
            InstanceHolder1373.Invoke(textBox6, true);
        }
        /// <summary>
        /// When checkBox7 is ticked, the whole folder group is hidden. OnSaveClick also skips the
        /// empty-folder check in that case.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, System.EventArgs e) {
            if (InstanceHolder135.Invoke(checkBox7)) {
                RenderContext.Invoke(chkCache, false);
                RenderContext.Invoke(chkTrace, false);
                RenderContext.Invoke(btnBrowse, false);
                RenderContext.Invoke(btnReset, false);
                RenderContext.Invoke(textBox1, false);
                RenderContext.Invoke(chkSync, false);
                RenderContext.Invoke(txtNoIndex, false);
                RenderContext.Invoke(checkBox10, false);
                return;
            }
            RenderContext.Invoke(chkCache, true);
            RenderContext.Invoke(chkTrace, true);
            RenderContext.Invoke(btnBrowse, true);
            RenderContext.Invoke(btnReset, true);
            RenderContext.Invoke(textBox1, true);
            RenderContext.Invoke(chkSync, true);
            RenderContext.Invoke(txtNoIndex, true);
            RenderContext.Invoke(checkBox10, true);
        }
        private void OnSaveClick(object sender, System.EventArgs e) {
            // textBox1 is required only while the group it belongs to is shown.
            if (!InstanceHolder135.Invoke(checkBox7)) {
                if (ItemHolder095.Run(InstanceHolder0013.Invoke(textBox1), "")) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49289)));
                    return;
                }
            }
            // Both must be whole numbers. Because || short-circuits, textBox5 is not tried
            // when textBox4 fails.
            if (!errorLogger.TryCreateDirectory(InstanceHolder0013.Invoke(textBox4)) || !errorLogger.TryCreateDirectory(InstanceHolder0013.Invoke(textBox5))) {
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49296)));
                return;
            }
            // Only the second mode needs both hotkeys. The first mode saves whatever text the
            // hotkey boxes hold.
            if (ItemHolder095.Run(selectedMode, ResourceStrings2.GetResourceString(12335))) {
                if (ItemHolder095.Run(InstanceHolder0013.Invoke(textBox7), "") || ItemHolder095.Run(InstanceHolder0013.Invoke(textBox6), "")) {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49303)));
                    return;
                }
            }
            try {
                bool useFirstOption = false;
                if (InstanceHolder112.Invoke(btnBrowse)) {
                    useFirstOption = true;
                }
                // Defaults to the stored text for "no limit". This covers checkBox10 being ticked,
                // the placeholder being left in the box, and bad input.
                string noIndexText = ResourceStrings2.GetResourceString(9690);
                if (!InstanceHolder135.Invoke(checkBox10)) {
                    // The placeholder is compared as displayed text. The box holds the same
                    // localised string that LoadSettings and UpdateNoIndexBox put there.
                    if (ItemHolder095.Run(InstanceHolder0013.Invoke(txtNoIndex), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)))) {
                        noIndexText = ResourceStrings2.GetResourceString(9690);
                    } else {
                        noIndexText = errorLogger.NormalizeNumericText(InstanceHolder0013.Invoke(txtNoIndex));
                    }
                }
                int noIndex;
                // A value of zero, a negative number or unparsable text all fall back to the
                // default. Only positive numbers are kept. For example, "0" gives the default and
                // "25" gives 25.
                try {
                    noIndex = ExitCodes.Run(noIndexText);
                    if (noIndex <= 0) {
                        noIndexText = ResourceStrings2.GetResourceString(9690);
                    }
                } catch {
                    noIndexText = ResourceStrings2.GetResourceString(9690);
                }
                // Parses the final text again. This relies on the default text being parsable too.
                AppConfig.NoIndex = ExitCodes.Run(noIndexText);
                string settingsStatement;
                string modeStatement;
                // Literal fragments sit at the even indexes and values at the odd ones, with index
                // 32 closing the statement. That gives 16 values. Adding a setting means adding a
                // literal and value pair and raising the size by 2.
                string[] parts = new string[33];
                parts[0] = ResourceStrings2.GetResourceString(49310);
                bool checked4 = InstanceHolder135.Invoke(checkBox4);
                // Booleans are turned into text by SelfHolder099, so the stored form of a flag
                // comes from that helper, not from ToString.
                parts[1] = SelfHolder099.Run(ref checked4);
                parts[2] = ResourceStrings2.GetResourceString(49357);
                bool checked3 = InstanceHolder135.Invoke(checkBox3);
                parts[3] = SelfHolder099.Run(ref checked3);
                parts[4] = ResourceStrings2.GetResourceString(49392);
                // Free-text fields go through EscapeTextValue before being spliced into the
                // statement. Flags and noIndexText are inserted as produced above.
                parts[5] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox8));
                parts[6] = ResourceStrings2.GetResourceString(49421);
                bool checked2 = InstanceHolder135.Invoke(checkBox2);
                parts[7] = SelfHolder099.Run(ref checked2);
                parts[8] = ResourceStrings2.GetResourceString(49454);
                bool checked5 = InstanceHolder135.Invoke(checkBox5);
                parts[9] = SelfHolder099.Run(ref checked5);
                parts[10] = ResourceStrings2.GetResourceString(49487);
                bool checked1 = InstanceHolder135.Invoke(checkBox1);
                parts[11] = SelfHolder099.Run(ref checked1);
                parts[12] = ResourceStrings2.GetResourceString(49510);
                bool checked6 = InstanceHolder135.Invoke(checkBox6);
                parts[13] = SelfHolder099.Run(ref checked6);
                parts[14] = ResourceStrings2.GetResourceString(49541);
                bool checked7 = InstanceHolder135.Invoke(checkBox7);
                parts[15] = SelfHolder099.Run(ref checked7);
                parts[16] = ResourceStrings2.GetResourceString(31493);
                parts[17] = SelfHolder099.Run(ref useFirstOption);
                parts[18] = ResourceStrings2.GetResourceString(49558);
                parts[19] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox3));
                parts[20] = ResourceStrings2.GetResourceString(49579);
                parts[21] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox2));
                parts[22] = ResourceStrings2.GetResourceString(49608);
                bool checked9 = InstanceHolder135.Invoke(checkBox9);
                parts[23] = SelfHolder099.Run(ref checked9);
                parts[24] = ResourceStrings2.GetResourceString(49641);
                parts[25] = noIndexText;
                parts[26] = ResourceStrings2.GetResourceString(49676);
                bool checked11 = InstanceHolder135.Invoke(checkBox11);
                parts[27] = SelfHolder099.Run(ref checked11);
                parts[28] = ResourceStrings2.GetResourceString(49713);
                bool checked8 = InstanceHolder135.Invoke(checkBox8);
                parts[29] = SelfHolder099.Run(ref checked8);
                parts[30] = ResourceStrings2.GetResourceString(49754);
                parts[31] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox1));
                parts[32] = ResourceStrings2.GetResourceString(3454);
                settingsStatement = InstanceHolder1393.Run(parts);
                // Updated before the statement runs. If the write below throws, AppConfig already
                // holds the new value.
                AppConfig.KeepOpen = InstanceHolder135.Invoke(checkBox11);
                // The statement is logged before it is applied. A logged statement therefore does
                // not prove it was written.
                errorLogger.ExecuteAndLogRecords(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49781)), ResourceStrings2.GetResourceString(3688), ResourceStrings2.GetResourceString(49788), ResourceStrings2.GetResourceString(3420), settingsStatement, true);
                // Two separate writes. If the mode write below fails, the general settings from
                // this write are already stored.
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), settingsStatement, ResourceStrings2.GetResourceString(3711));
                // Same literal and value layout as parts: five pairs. selectedMode goes in
                // unescaped, since it only ever holds one of the two fixed mode strings.
                string[] modeParts = new string[10];
                modeParts[0] = ResourceStrings2.GetResourceString(49799);
                modeParts[1] = selectedMode;
                modeParts[2] = ResourceStrings2.GetResourceString(49822);
                modeParts[3] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox7));
                modeParts[4] = ResourceStrings2.GetResourceString(49847);
                modeParts[5] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox6));
                modeParts[6] = ResourceStrings2.GetResourceString(49868);
                modeParts[7] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox4));
                modeParts[8] = ResourceStrings2.GetResourceString(49907);
                modeParts[9] = errorLogger.EscapeTextValue(InstanceHolder0013.Invoke(textBox5));
                modeStatement = InstanceHolder1393.Run(modeParts);
                errorLogger.ExecuteAndLogRecords(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49781)), ResourceStrings2.GetResourceString(3688), ResourceStrings2.GetResourceString(49788), ResourceStrings2.GetResourceString(3420), modeStatement, true);
                dataAccess.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), modeStatement, ResourceStrings2.GetResourceString(3711));
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3730)));
                // The dialog closes only after both writes succeed. On an exception it stays open,
                // so the user can retry.
                FormCloser.Run(this);
            } catch (System.Exception ex) {
                errorLogger.LogException(ex);
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(3737)));
            }
        }
        /// <summary>
        /// Unticking one mode box selects the other mode. The pair therefore never ends up with no
        /// mode. UpdateModeControls then sets both boxes to match.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, System.EventArgs e) {
            if (InstanceHolder135.Invoke(checkBox12)) {
                selectedMode = ResourceStrings2.GetResourceString(49282);
            } else {
                selectedMode = ResourceStrings2.GetResourceString(12335);
            }
            UpdateModeControls();
        }
        private void checkBox13_CheckedChanged(object sender, System.EventArgs e) {
            if (InstanceHolder135.Invoke(checkBox13)) {
                selectedMode = ResourceStrings2.GetResourceString(12335);
            } else {
                selectedMode = ResourceStrings2.GetResourceString(49282);
            }
            UpdateModeControls();
        }
        /// <summary>
        /// Each key press replaces the box text with the key's name, so the box shows a single
        /// hotkey and not typed text.
        /// </summary>
        private void textBox7_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ItemHolder110.Invoke(textBox7, ValueConverter.Invoke(InstanceHolder1033.Invoke(e)));
        }
        private void textBox6_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ItemHolder110.Invoke(textBox6, ValueConverter.Invoke(InstanceHolder1033.Invoke(e)));
        }
        private void textBox8_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            ItemHolder110.Invoke(textBox8, ValueConverter.Invoke(InstanceHolder1033.Invoke(e)));
        }
        /// <summary>
        /// While checkBox3 is ticked, the log label and textBox8 are hidden. Their values are
        /// still saved.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, System.EventArgs e) {
            if (InstanceHolder135.Invoke(checkBox3)) {
                RenderContext.Invoke(chkLog, false);
                RenderContext.Invoke(textBox8, false);
                return;
            }
            RenderContext.Invoke(chkLog, true);
            RenderContext.Invoke(textBox8, true);
        }
        /// <summary>
        /// checkBox9 is only shown while checkBox1 is ticked. Its value is still saved when it is
        /// hidden.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
            if (InstanceHolder135.Invoke(checkBox1)) {
                RenderContext.Invoke(checkBox9, true);
                return;
            }
            RenderContext.Invoke(checkBox9, false);
        }
        /// <summary>
        /// Ticking checkBox10 overwrites the box with the placeholder. Unticking it only re-enables
        /// the box, so the placeholder stays until the user edits it.
        /// </summary>
        private void UpdateNoIndexBox() {
            if (InstanceHolder135.Invoke(checkBox10)) {
                ItemHolder110.Invoke(txtNoIndex, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(49275)));
                InstanceHolder1373.Invoke(txtNoIndex, false);
                return;
            }
            InstanceHolder1373.Invoke(txtNoIndex, true);
        }
        private void checkBox10_CheckedChanged(object sender, System.EventArgs e) {
            UpdateNoIndexBox();
        }
    }
}
