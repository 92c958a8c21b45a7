/*
 * Declares the controls and helper objects of a partial WinForms form class; the constructor only
 * calls InitializeComponent, and the three helper fields at the end are set by their initializers
 * before that call runs. Many field prefixes do not match the declared control type, so go by the
 * type when editing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
    /// <summary>
    /// 抽奖活动 增加界面
    /// </summary>
    public partial class MainForm6 : System.Windows.Forms.Form
    {
        //定义一个私有容器变量
        private System.ComponentModel.IContainer components;

        //定义  界面设置变量
        private System.Windows.Forms.DateTimePicker lblSource;
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Panel grpOptions;
        /// <summary>
        /// Every chk-prefixed field here is a Label, not a CheckBox, so it has no Checked state to
        /// read.
        /// </summary>
        private System.Windows.Forms.Label chkEnableOptions;
        private System.Windows.Forms.Label lblTarget;
        /// <summary>
        /// StartDate is a ComboBox, not a date picker; the DateTimePicker fields are lbl-prefixed
        /// ones such as lblOwner, lblPages and lblUser.
        /// </summary>
        private System.Windows.Forms.ComboBox StartDate;
        private System.Windows.Forms.Label chkOverwrite;
        /// <summary>
        /// lblFormat, lblLimit, lblName and lblCount are TextBoxes, so their Text holds user input
        /// rather than a fixed caption.
        /// </summary>
        private System.Windows.Forms.TextBox lblFormat;
        private System.Windows.Forms.Label chkCompress;
        private System.Windows.Forms.TextBox lblLimit;
        private System.Windows.Forms.Label chkVerify;
        private System.Windows.Forms.Label chkLog;
        private System.Windows.Forms.Label chkNotify;
        private System.Windows.Forms.Label chkRetry;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.TextBox lblName;
        /// <summary>
        /// pnlMain is a GroupBox, while grpOptions and grpDetails above are plain Panels.
        /// </summary>
        private System.Windows.Forms.GroupBox pnlMain;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label chkSync;
        private System.Windows.Forms.Label chkArchive;
        private System.Windows.Forms.Label chkIndex;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.Label chkSecureMode;
        private System.Windows.Forms.DateTimePicker lblOwner;
        private System.Windows.Forms.Panel grpDetails;
        private System.Windows.Forms.ComboBox cmbLanguage;
        /// <summary>
        /// btnBrowse, btnReset and btnSave are RadioButtons; btnOk is the only Button field.
        /// </summary>
        private System.Windows.Forms.RadioButton btnBrowse;
        private System.Windows.Forms.RadioButton btnReset;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox lblCount;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.DateTimePicker lblPages;
        private System.Windows.Forms.ComboBox cmbRetries;
        private System.Windows.Forms.Label chkCache;
        private System.Windows.Forms.Label chkTrace;
        private System.Windows.Forms.Label chkMetrics;
        private System.Windows.Forms.Label chkBackup;
        private System.Windows.Forms.ComboBox cmbEncoding;
        private System.Windows.Forms.Label chkSecure;
        private System.Windows.Forms.DateTimePicker lblUser;
        private System.Windows.Forms.RadioButton btnSave;
        private System.Windows.Forms.Label chkSilent;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cmbLimit;
        private System.Windows.Forms.Label chkHidden;
        private System.Windows.Forms.ComboBox cmbPageSize;
        private System.Windows.Forms.Label chkDebug;
        private System.Windows.Forms.Label lblTitle;
        //定义局部变量
        private ActivationChecker errorLogger = new ActivationChecker();
        /// <summary>
        /// Each form instance creates its own SqliteHelper and ActivationChecker, not shared with
        /// other instances of this form.
        /// </summary>
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// The background colour is read once when the form is constructed; since Color is a value
        /// type, later results from the provider do not reach this field.
        /// </summary>
        private System.Drawing.Color backColor = LightCyanColorProvider.GetBackColor();
        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm6()
        {
            //调用了界面变量定义方法
            InitializeComponent();
        }
    }
}
