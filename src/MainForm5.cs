using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App {
    /// <summary>
    /// Settings form with five modes, two text values and two sounds. Load reads one stored row
    /// into the controls, and save writes them back as one SQL statement.
    /// </summary>
    public class MainForm5 : Form {
        private IContainer components;
        private Label labelSecond;
        private TextBox textBoxFirst;
        private Label chkNotify;
        private Label chkLog;
        private ComboBox comboBoxFirstSound;
        private Label chkIndex;
        private ComboBox comboBoxSecondSound;
        private Button buttonPlayFirst;
        private Button buttonStop;
        private Button buttonPlaySecond;
        private TextBox textBoxSecond;
        private RadioButton radioButtonMode1;
        private RadioButton radioButtonMode2;
        private RadioButton radioButtonMode3;
        private RadioButton radioButtonMode4;
        private RadioButton radioButtonMode5;
        private GroupBox groupBoxMode;
        private GroupBox groupBoxContent;
        private GroupBox groupBoxSound;
        private Button yesButton;
        private Label labelHint;
        private PictureBox pictureBoxSettings;
        private ToolTip toolTipLocal;
        private ToolTip toolTipEnglish;

        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Remembers the sound names so the lists can reselect them after LoadSoundLists clears and
        /// refills them.
        /// </summary>
        private string firstSoundName = "";
        private string secondSoundName = "";
        /// <summary>
        /// Plays sound previews. OnFormClosing stops it so playback ends with the form.
        /// </summary>
        private VoicePlayer SettingsHolder = new VoicePlayer();

        public MainForm5() {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.labelSecond = new Label();
            this.textBoxFirst = new TextBox();
            this.chkNotify = new Label();
            this.chkLog = new Label();
            this.comboBoxFirstSound = new ComboBox();
            this.chkIndex = new Label();
            this.comboBoxSecondSound = new ComboBox();
            this.buttonPlayFirst = new Button();
            this.buttonStop = new Button();
            this.buttonPlaySecond = new Button();
            this.textBoxSecond = new TextBox();
            this.radioButtonMode1 = new RadioButton();
            this.radioButtonMode2 = new RadioButton();
            this.radioButtonMode3 = new RadioButton();
            this.radioButtonMode4 = new RadioButton();
            this.radioButtonMode5 = new RadioButton();
            this.groupBoxMode = new GroupBox();
            this.pictureBoxSettings = new PictureBox();
            this.labelHint = new Label();
            this.groupBoxContent = new GroupBox();
            this.groupBoxSound = new GroupBox();
            this.yesButton = new Button();
            this.toolTipLocal = new ToolTip( this.components );
            this.toolTipEnglish = new ToolTip( this.components );
            this.groupBoxMode.SuspendLayout();
            ( (ISupportInitialize)( this.pictureBoxSettings ) ).BeginInit();
            this.groupBoxContent.SuspendLayout();
            this.groupBoxSound.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new Point( 9 , 76 );
            this.labelSecond.Name = ResourceStrings2.GetResourceString( 40151 );
            this.labelSecond.Size = new Size( 66 , 19 );
            this.labelSecond.TabIndex = 170;
            this.labelSecond.Text = ResourceStrings2.GetResourceString( 40166 );
            this.labelSecond.UseCompatibleTextRendering = true;
            // 
            // textBoxFirst
            // 
            this.textBoxFirst.Location = new Point( 8 , 42 );
            this.textBoxFirst.Name = ResourceStrings2.GetResourceString( 40177 );
            this.textBoxFirst.Size = new Size( 420 , 21 );
            this.textBoxFirst.TabIndex = 157;
            // 
            // chkNotify
            // 
            this.chkNotify.AutoSize = true;
            this.chkNotify.Location = new Point( 9 , 23 );
            this.chkNotify.Name = ResourceStrings2.GetResourceString( 22652 );
            this.chkNotify.Size = new Size( 79 , 19 );
            this.chkNotify.TabIndex = 158;
            this.chkNotify.Text = ResourceStrings2.GetResourceString( 40192 );
            this.chkNotify.UseCompatibleTextRendering = true;
            // 
            // chkLog
            // 
            this.chkLog.Location = new Point( 9 , 21 );
            this.chkLog.Name = ResourceStrings2.GetResourceString( 3828 );
            this.chkLog.Size = new Size( 109 , 18 );
            this.chkLog.TabIndex = 159;
            this.chkLog.Text = ResourceStrings2.GetResourceString( 40205 );
            this.chkLog.TextAlign = ContentAlignment.MiddleRight;
            this.chkLog.UseCompatibleTextRendering = true;
            // 
            // comboBoxFirstSound
            // 
            this.comboBoxFirstSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFirstSound.DropDownWidth = 150;
            this.comboBoxFirstSound.FormattingEnabled = true;
            this.comboBoxFirstSound.Location = new Point( 124 , 18 );
            this.comboBoxFirstSound.Name = ResourceStrings2.GetResourceString( 40214 );
            this.comboBoxFirstSound.Size = new Size( 110 , 20 );
            this.comboBoxFirstSound.TabIndex = 160;
            this.comboBoxFirstSound.SelectedIndexChanged += new EventHandler( this.OnFirstSoundChanged );
            // 
            // chkIndex
            // 
            this.chkIndex.Location = new Point( 9 , 55 );
            this.chkIndex.Name = ResourceStrings2.GetResourceString( 17962 );
            this.chkIndex.Size = new Size( 109 , 18 );
            this.chkIndex.TabIndex = 161;
            this.chkIndex.Text = ResourceStrings2.GetResourceString( 40229 );
            this.chkIndex.TextAlign = ContentAlignment.MiddleRight;
            this.chkIndex.UseCompatibleTextRendering = true;
            // 
            // comboBoxSecondSound
            // 
            this.comboBoxSecondSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSecondSound.DropDownWidth = 150;
            this.comboBoxSecondSound.FormattingEnabled = true;
            this.comboBoxSecondSound.Location = new Point( 124 , 53 );
            this.comboBoxSecondSound.Name = ResourceStrings2.GetResourceString( 40238 );
            this.comboBoxSecondSound.Size = new Size( 110 , 20 );
            this.comboBoxSecondSound.TabIndex = 162;
            this.comboBoxSecondSound.SelectedIndexChanged += new EventHandler( this.OnSecondSoundChanged );
            // 
            // buttonPlayFirst
            // 
            this.buttonPlayFirst.Location = new Point( 247 , 17 );
            this.buttonPlayFirst.Name = ResourceStrings2.GetResourceString( 5188 );
            this.buttonPlayFirst.Size = new Size( 47 , 23 );
            this.buttonPlayFirst.TabIndex = 163;
            this.buttonPlayFirst.Text = ResourceStrings2.GetResourceString( 40251 );
            this.buttonPlayFirst.UseCompatibleTextRendering = true;
            this.buttonPlayFirst.UseVisualStyleBackColor = true;
            this.buttonPlayFirst.Click += new EventHandler( this.OnPlayFirstClick );
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new Point( 301 , 17 );
            this.buttonStop.Name = ResourceStrings2.GetResourceString( 15008 );
            this.buttonStop.Size = new Size( 47 , 23 );
            this.buttonStop.TabIndex = 164;
            this.buttonStop.Text = ResourceStrings2.GetResourceString( 40256 );
            this.buttonStop.UseCompatibleTextRendering = true;
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new EventHandler( this.OnStopClick );
            // 
            // buttonPlaySecond
            // 
            this.buttonPlaySecond.Location = new Point( 247 , 51 );
            this.buttonPlaySecond.Name = ResourceStrings2.GetResourceString( 40261 );
            this.buttonPlaySecond.Size = new Size( 47 , 23 );
            this.buttonPlaySecond.TabIndex = 165;
            this.buttonPlaySecond.Text = ResourceStrings2.GetResourceString( 40251 );
            this.buttonPlaySecond.UseCompatibleTextRendering = true;
            this.buttonPlaySecond.UseVisualStyleBackColor = true;
            this.buttonPlaySecond.Click += new EventHandler( this.OnPlaySecondClick );
            // 
            // textBoxSecond
            // 
            this.textBoxSecond.Location = new Point( 8 , 98 );
            this.textBoxSecond.Name = ResourceStrings2.GetResourceString( 40276 );
            this.textBoxSecond.Size = new Size( 420 , 21 );
            this.textBoxSecond.TabIndex = 169;
            // 
            // radioButtonMode1
            // 
            this.radioButtonMode1.AutoSize = true;
            this.radioButtonMode1.Checked = true;
            this.radioButtonMode1.Location = new Point( 9 , 20 );
            this.radioButtonMode1.Name = ResourceStrings2.GetResourceString( 40295 );
            this.radioButtonMode1.Size = new Size( 47 , 16 );
            this.radioButtonMode1.TabIndex = 172;
            this.radioButtonMode1.TabStop = true;
            this.radioButtonMode1.Text = ResourceStrings2.GetResourceString( 40024 );
            this.toolTipLocal.SetToolTip( this.radioButtonMode1 , ResourceStrings2.GetResourceString( 40308 ) );
            this.toolTipEnglish.SetToolTip( this.radioButtonMode1 , ResourceStrings2.GetResourceString( 40349 ) );
            this.radioButtonMode1.UseVisualStyleBackColor = true;
            this.radioButtonMode1.Click += new EventHandler( this.OnMode1Click );
            // 
            // radioButtonMode2
            // 
            this.radioButtonMode2.AutoSize = true;
            this.radioButtonMode2.Location = new Point( 117 , 20 );
            this.radioButtonMode2.Name = ResourceStrings2.GetResourceString( 40468 );
            this.radioButtonMode2.Size = new Size( 47 , 16 );
            this.radioButtonMode2.TabIndex = 174;
            this.radioButtonMode2.TabStop = true;
            this.radioButtonMode2.Text = ResourceStrings2.GetResourceString( 40046 );
            this.toolTipLocal.SetToolTip( this.radioButtonMode2 , ResourceStrings2.GetResourceString( 40483 ) );
            this.toolTipEnglish.SetToolTip( this.radioButtonMode2 , ResourceStrings2.GetResourceString( 40526 ) );
            this.radioButtonMode2.UseVisualStyleBackColor = true;
            this.radioButtonMode2.Click += new EventHandler( this.OnMode2Click );
            // 
            // radioButtonMode3
            // 
            this.radioButtonMode3.AutoSize = true;
            this.radioButtonMode3.Location = new Point( 256 , 20 );
            this.radioButtonMode3.Name = ResourceStrings2.GetResourceString( 40647 );
            this.radioButtonMode3.Size = new Size( 47 , 16 );
            this.radioButtonMode3.TabIndex = 175;
            this.radioButtonMode3.TabStop = true;
            this.radioButtonMode3.Text = ResourceStrings2.GetResourceString( 40068 );
            this.toolTipLocal.SetToolTip( this.radioButtonMode3 , ResourceStrings2.GetResourceString( 40654 ) );
            this.toolTipEnglish.SetToolTip( this.radioButtonMode3 , ResourceStrings2.GetResourceString( 40697 ) );
            this.radioButtonMode3.UseVisualStyleBackColor = true;
            this.radioButtonMode3.Click += new EventHandler( this.OnMode3Click );
            // 
            // radioButtonMode4
            // 
            this.radioButtonMode4.AutoSize = true;
            this.radioButtonMode4.Location = new Point( 366 , 20 );
            this.radioButtonMode4.Name = ResourceStrings2.GetResourceString( 40841 );
            this.radioButtonMode4.Size = new Size( 47 , 16 );
            this.radioButtonMode4.TabIndex = 176;
            this.radioButtonMode4.TabStop = true;
            this.radioButtonMode4.Text = ResourceStrings2.GetResourceString( 40090 );
            this.toolTipLocal.SetToolTip( this.radioButtonMode4 , ResourceStrings2.GetResourceString( 40848 ) );
            this.toolTipEnglish.SetToolTip( this.radioButtonMode4 , ResourceStrings2.GetResourceString( 40891 ) );
            this.radioButtonMode4.UseVisualStyleBackColor = true;
            this.radioButtonMode4.Click += new EventHandler( this.OnMode4Click );
            // 
            // radioButtonMode5
            // 
            this.radioButtonMode5.AutoSize = true;
            this.radioButtonMode5.Location = new Point( 485 , 20 );
            this.radioButtonMode5.Name = ResourceStrings2.GetResourceString( 41063 );
            this.radioButtonMode5.Size = new Size( 59 , 16 );
            this.radioButtonMode5.TabIndex = 177;
            this.radioButtonMode5.TabStop = true;
            this.radioButtonMode5.Text = ResourceStrings2.GetResourceString( 40112 );
            this.toolTipLocal.SetToolTip( this.radioButtonMode5 , ResourceStrings2.GetResourceString( 41076 ) );
            this.toolTipEnglish.SetToolTip( this.radioButtonMode5 , ResourceStrings2.GetResourceString( 41133 ) );
            this.radioButtonMode5.UseVisualStyleBackColor = true;
            this.radioButtonMode5.Click += new EventHandler( this.OnMode5Click );
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add( this.pictureBoxSettings );
            this.groupBoxMode.Controls.Add( this.labelHint );
            this.groupBoxMode.Controls.Add( this.radioButtonMode5 );
            this.groupBoxMode.Controls.Add( this.radioButtonMode4 );
            this.groupBoxMode.Controls.Add( this.radioButtonMode1 );
            this.groupBoxMode.Controls.Add( this.radioButtonMode3 );
            this.groupBoxMode.Controls.Add( this.radioButtonMode2 );
            this.groupBoxMode.Location = new Point( 12 , 12 );
            this.groupBoxMode.Name = ResourceStrings2.GetResourceString( 14824 );
            this.groupBoxMode.Size = new Size( 610 , 80 );
            this.groupBoxMode.TabIndex = 178;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = ResourceStrings2.GetResourceString( 41321 );
            // 
            // pictureBoxSettings
            // 
            this.pictureBoxSettings.Cursor = Cursors.Hand;
            this.pictureBoxSettings.Image = Properties.Resources.Settings;
            this.pictureBoxSettings.Location = new Point( 301 , 46 );
            this.pictureBoxSettings.Name = ResourceStrings2.GetResourceString( 17661 );
            this.pictureBoxSettings.Size = new Size( 21 , 21 );
            this.pictureBoxSettings.TabIndex = 179;
            this.pictureBoxSettings.TabStop = false;
            this.toolTipEnglish.SetToolTip( this.pictureBoxSettings , ResourceStrings2.GetResourceString( 41330 ) );
            this.toolTipLocal.SetToolTip( this.pictureBoxSettings , ResourceStrings2.GetResourceString( 6126 ) );
            this.pictureBoxSettings.Click += new EventHandler( this.OnPictureClick );
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.ForeColor = Color.Red;
            this.labelHint.Location = new Point( 9 , 51 );
            this.labelHint.Name = ResourceStrings2.GetResourceString( 412 );
            this.labelHint.Size = new Size( 252 , 19 );
            this.labelHint.TabIndex = 178;
            this.labelHint.Text = ResourceStrings2.GetResourceString( 41345 );
            this.labelHint.UseCompatibleTextRendering = true;
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Controls.Add( this.chkNotify );
            this.groupBoxContent.Controls.Add( this.textBoxSecond );
            this.groupBoxContent.Controls.Add( this.labelSecond );
            this.groupBoxContent.Controls.Add( this.textBoxFirst );
            this.groupBoxContent.Location = new Point( 12 , 102 );
            this.groupBoxContent.Name = ResourceStrings2.GetResourceString( 3749 );
            this.groupBoxContent.Size = new Size( 610 , 136 );
            this.groupBoxContent.TabIndex = 179;
            this.groupBoxContent.TabStop = false;
            this.groupBoxContent.Text = ResourceStrings2.GetResourceString( 41386 );
            // 
            // groupBoxSound
            // 
            this.groupBoxSound.Controls.Add( this.chkLog );
            this.groupBoxSound.Controls.Add( this.buttonPlaySecond );
            this.groupBoxSound.Controls.Add( this.buttonStop );
            this.groupBoxSound.Controls.Add( this.buttonPlayFirst );
            this.groupBoxSound.Controls.Add( this.comboBoxFirstSound );
            this.groupBoxSound.Controls.Add( this.comboBoxSecondSound );
            this.groupBoxSound.Controls.Add( this.chkIndex );
            this.groupBoxSound.Location = new Point( 12 , 253 );
            this.groupBoxSound.Name = ResourceStrings2.GetResourceString( 14950 );
            this.groupBoxSound.Size = new Size( 610 , 91 );
            this.groupBoxSound.TabIndex = 180;
            this.groupBoxSound.TabStop = false;
            this.groupBoxSound.Text = ResourceStrings2.GetResourceString( 41395 );
            // 
            // yesButton
            // 
            this.yesButton.Location = new Point( 280 , 355 );
            this.yesButton.Name = ResourceStrings2.GetResourceString( 455 );
            this.yesButton.Size = new Size( 75 , 23 );
            this.yesButton.TabIndex = 181;
            this.yesButton.Text = ResourceStrings2.GetResourceString( 3744 );
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new EventHandler( this.OnSaveClick );
            // 
            // MainForm5
            // 
            this.AutoScaleDimensions = new SizeF( 6F , 12F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size( 634 , 390 );
            this.Controls.Add( this.yesButton );
            this.Controls.Add( this.groupBoxSound );
            this.Controls.Add( this.groupBoxContent );
            this.Controls.Add( this.groupBoxMode );
            this.Name = ResourceStrings2.GetResourceString( 41404 );
            this.Text = ResourceStrings2.GetResourceString( 41425 );
            this.FormClosing += new FormClosingEventHandler( this.OnFormClosing );
            this.Load += new EventHandler( this.OnFormLoad );
            this.groupBoxMode.ResumeLayout( false );
            this.groupBoxMode.PerformLayout();
            ( (ISupportInitialize)( this.pictureBoxSettings ) ).EndInit();
            this.groupBoxContent.ResumeLayout( false );
            this.groupBoxContent.PerformLayout();
            this.groupBoxSound.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// With the language file on, the designer texts are replaced and the English tool tips are
        /// shown; otherwise the local tool tips are shown.
        /// </summary>
        private void OnFormLoad( object sender , EventArgs e ) {
            if ( AppConfig.UseLanguageFile ) {
                this.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41438 ) );
                groupBoxMode.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41445 ) );
                groupBoxContent.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41452 ) );
                groupBoxSound.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41459 ) );
                radioButtonMode1.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 39898 ) );
                radioButtonMode2.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 39905 ) );
                radioButtonMode3.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 39912 ) );
                radioButtonMode4.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 39919 ) );
                radioButtonMode5.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 39926 ) );
                labelHint.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41466 ) );
                chkNotify.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41473 ) );
                labelSecond.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41480 ) );
                chkLog.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41487 ) );
                chkIndex.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41494 ) );
                buttonPlayFirst.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41501 ) );
                buttonStop.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41508 ) );
                buttonPlaySecond.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41501 ) );
                yesButton.Text = ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 3283 ) );
                toolTipEnglish.Active = true;
                toolTipLocal.Active = false;
            } else {
                toolTipEnglish.Active = false;
                toolTipLocal.Active = true;
            }
            // LoadSettings checks the stored mode's radio button, so it has to run before the icon
            // is placed next to the checked one.
            LoadSettings();
            UpdatePictureLocation();
        }

        /// <summary>
        /// The radio buttons share one group box, so at most one is checked. If none is, the icon
        /// keeps its position.
        /// </summary>
        private void UpdatePictureLocation() {
            if ( radioButtonMode1.Checked ) {
                MovePictureTo( radioButtonMode1 );
            }
            if ( radioButtonMode2.Checked ) {
                MovePictureTo( radioButtonMode2 );
            }
            if ( radioButtonMode3.Checked ) {
                MovePictureTo( radioButtonMode3 );
            }
            if ( radioButtonMode4.Checked ) {
                MovePictureTo( radioButtonMode4 );
            }
            if ( radioButtonMode5.Checked ) {
                MovePictureTo( radioButtonMode5 );
            }
        }

        /// <summary>
        /// Puts the icon just right of the button at the same top. For example, Left 117 and Width
        /// 47 put it at 164,20.
        /// </summary>
        private void MovePictureTo( RadioButton radioButton ) {
            pictureBoxSettings.Left = radioButton.Left + radioButton.Width;
            pictureBoxSettings.Top = radioButton.Top;
        }

        /// <summary>
        /// Reads row 0 of table 0, so the query must return at least one row; an empty result
        /// throws here.
        /// </summary>
        private void LoadSettings() {
            // The lists are filled first because a DropDownList's Text only selects an item that
            // already exists.
            LoadSoundLists();
            this.TopMost = true;
            string sql = ResourceStrings2.GetResourceString( 28669 );
            DataSet ds = dataAccess.QueryDataSet( sql );
            textBoxFirst.Text = ds.Tables[ 0 ].Rows[ 0 ][ ResourceStrings2.GetResourceString( 28750 ) ].ToString();
            comboBoxFirstSound.Text = ds.Tables[ 0 ].Rows[ 0 ][ ResourceStrings2.GetResourceString( 28770 ) ].ToString();
            comboBoxSecondSound.Text = ds.Tables[ 0 ].Rows[ 0 ][ ResourceStrings2.GetResourceString( 28785 ) ].ToString();
            // Keeps the loaded names so a later reload of the lists can reselect them.
            firstSoundName = comboBoxFirstSound.Text;
            secondSoundName = comboBoxSecondSound.Text;
            textBoxSecond.Text = ds.Tables[ 0 ].Rows[ 0 ][ ResourceStrings2.GetResourceString( 28761 ) ].ToString();
            string mode = ds.Tables[ 0 ].Rows[ 0 ][ ResourceStrings2.GetResourceString( 28712 ) ].ToString();

            // A stored value that matches none of these leaves the designer default, mode 1,
            // checked.
            if ( mode == ResourceStrings2.GetResourceString( 39933 ) ) {
                radioButtonMode1.Checked = true;
            } else if ( mode == ResourceStrings2.GetResourceString( 16679 ) ) {
                radioButtonMode2.Checked = true;
            } else if ( mode == ResourceStrings2.GetResourceString( 28723 ) ) {
                radioButtonMode3.Checked = true;
            } else if ( mode == ResourceStrings2.GetResourceString( 28728 ) ) {
                radioButtonMode4.Checked = true;
            } else if ( mode == ResourceStrings2.GetResourceString( 28739 ) ) {
                radioButtonMode5.Checked = true;
            }

            // Under this license state only mode 1 stays enabled. Both branches set Enabled
            // explicitly, so the result depends only on the current state.
            if ( Convert.ToString( AppConfig.LicenseState ) == ResourceStrings2.GetResourceString( 17435 ) ) {
                radioButtonMode4.Enabled = false;
                radioButtonMode3.Enabled = false;
                radioButtonMode2.Enabled = false;
                radioButtonMode5.Enabled = false;
                return;
            }
            radioButtonMode4.Enabled = true;
            radioButtonMode3.Enabled = true;
            radioButtonMode2.Enabled = true;
            radioButtonMode5.Enabled = true;
        }

        /// <summary>
        /// Each list is a fixed first entry at index 0 meaning no sound, then the file names from
        /// its folder, then a last entry that opens a file picker. The first folder is listed
        /// outside the try, so a failure there reaches the caller; the second is caught and logged.
        /// </summary>
        private void LoadSoundLists() {
            string[] files = Directory.GetFiles( Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28802 ) ) );
            try {
                comboBoxFirstSound.Items.Clear();
                comboBoxFirstSound.Items.Add( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41517 ) ) );
                for ( int i = 0 ; i < files.Length ; i++ ) {
                    FileInfo file = new FileInfo( files[ i ] );
                    comboBoxFirstSound.Items.Add( file.Name );
                }
                comboBoxFirstSound.Items.Add( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41524 ) ) );
                // Restores the remembered selection after the clear.
                comboBoxFirstSound.Text = firstSoundName;
            } catch ( Exception ex ) {
                errorLogger.LogException( ex );
                errorLogger.ShowMessage( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41531 ) ) );
            }

            try {
                comboBoxSecondSound.Items.Clear();
                comboBoxSecondSound.Items.Add( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41517 ) ) );
                foreach ( string path in Directory.GetFiles( Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28819 ) ) ) ) {
                    FileInfo file = new FileInfo( path );
                    comboBoxSecondSound.Items.Add( file.Name );
                }
                comboBoxSecondSound.Items.Add( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41538 ) ) );
                comboBoxSecondSound.Text = secondSoundName;
            } catch ( Exception ex ) {
                errorLogger.LogException( ex );
                errorLogger.ShowMessage( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41531 ) ) );
            }
        }

        /// <summary>
        /// Steps run in order, and any failed check returns without saving: first text required,
        /// marker string refused, license limit, then write.
        /// </summary>
        private void OnSaveClick( object sender , EventArgs e ) {
            if ( textBoxFirst.Text == "" ) {
                errorLogger.ShowMessageBox( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41545 ) ) );
                return;
            }
            string firstSound = "";
            // Index 0 (the no-sound entry) and -1 (no selection) both save as an empty name.
            if ( comboBoxFirstSound.SelectedIndex > 0 ) {
                firstSound = comboBoxFirstSound.Text;
            }
            string secondSound = "";
            if ( comboBoxSecondSound.SelectedIndex > 0 ) {
                secondSound = comboBoxSecondSound.Text;
            }
            // If either text contains this string, nothing is saved.
            if ( textBoxFirst.Text.Contains( ResourceStrings2.GetResourceString( 1506 ) ) || textBoxSecond.Text.Contains( ResourceStrings2.GetResourceString( 1506 ) ) ) {
                errorLogger.ShowMessage( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41552 ) ) );
                errorLogger.ShowMessageBox( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 3737 ) ) );
                return;
            }
            // Defaults to the mode 1 value; a later checked button overwrites it.
            string mode = ResourceStrings2.GetResourceString( 39933 );
            if ( radioButtonMode2.Checked ) {
                mode = ResourceStrings2.GetResourceString( 16679 );
            }
            if ( radioButtonMode3.Checked ) {
                mode = ResourceStrings2.GetResourceString( 28723 );
            }
            if ( radioButtonMode4.Checked ) {
                mode = ResourceStrings2.GetResourceString( 28728 );
            }
            if ( radioButtonMode5.Checked ) {
                mode = ResourceStrings2.GetResourceString( 28739 );
            }
            // Under the restricted license any mode but 1 blocks the save. Confirming the prompt
            // only opens the purchase page.
            if ( Convert.ToString( AppConfig.LicenseState ) == ResourceStrings2.GetResourceString( 17435 ) ) {
                if ( !radioButtonMode1.Checked ) {
                    if ( errorLogger.PromptSave( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 17462 ) ) , "" ) ) {
                        Process.Start( AppConfig.PurchaseUrl );
                    }
                    return;
                }
            }
            // The two sound names have every single quote doubled to fit inside quoted SQL
            // literals.
            string sql = string.Concat( new string[] {
                ResourceStrings2.GetResourceString( 41559 ) ,
                textBoxFirst.Text ,
                ResourceStrings2.GetResourceString( 41574 ) ,
                firstSound.Replace( "'" , "''" ) ,
                ResourceStrings2.GetResourceString( 41597 ) ,
                secondSound.Replace( "'" , "''" ) ,
                ResourceStrings2.GetResourceString( 41622 ) ,
                textBoxSecond.Text ,
                ResourceStrings2.GetResourceString( 41639 ) ,
                mode ,
                ResourceStrings2.GetResourceString( 3454 )
            } );
            // The same statement is passed to errorLogger before the update runs.
            errorLogger.ExecuteAndLogRecords( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41658 ) ) , ResourceStrings2.GetResourceString( 3688 ) , ResourceStrings2.GetResourceString( 3691 ) , ResourceStrings2.GetResourceString( 41665 ) , sql , true );
            dataAccess.UpdateValueInTransaction( ResourceStrings2.GetResourceString( 23955 ) , sql , ResourceStrings2.GetResourceString( 4728 ) );
            errorLogger.ShowMessageBox( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 3730 ) ) );
            // Reached only after the update returns, so an exception there keeps the form open.
            this.Close();
        }

        /// <summary>
        /// Stops any running preview, then plays the file from the first sound folder. Exceptions
        /// are swallowed so a missing or unplayable file leaves the form usable.
        /// </summary>
        private void OnPlayFirstClick( object sender , EventArgs e ) {
            try {
                if ( comboBoxFirstSound.SelectedIndex > 0 ) {
                    OnStopClick( null , null );
                    SettingsHolder.Text = Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28802 ) , comboBoxFirstSound.Text );
                    SettingsHolder.Play();
                }
            } catch {
            }
        }

        private void OnStopClick( object sender , EventArgs e ) {
            try {
                SettingsHolder.Pause();
            } catch {
            }
        }

        private void OnPlaySecondClick( object sender , EventArgs e ) {
            try {
                if ( comboBoxSecondSound.SelectedIndex > 0 ) {
                    SettingsHolder.Text = Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28819 ) , comboBoxSecondSound.Text );
                    SettingsHolder.Play();
                }
            } catch {
            }
        }

        /// <summary>
        /// Choosing the last entry opens a picker. On OK the file is copied into the first sound
        /// folder, overwriting a file of the same name, and then selected. On cancel the list goes
        /// back to index 0, which runs this handler again with the no-sound text.
        /// </summary>
        private void OnFirstSoundChanged( object sender , EventArgs e ) {
            firstSoundName = comboBoxFirstSound.Text;
            if ( comboBoxFirstSound.Text == ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41524 ) ) ) {
                OpenFileDialog ofd = new OpenFileDialog();
                if ( ofd.ShowDialog() == DialogResult.OK ) {
                    string path = ofd.FileName.ToString();
                    // Takes the text after the last backslash, e.g. "C:\a\ring.wav" gives
                    // "ring.wav".
                    string[] parts = path.Split( new char[] { '\\' } );
                    string name = parts[ parts.Length - 1 ];
                    File.Copy( ofd.FileName.ToString() , Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28802 ) , name ) , true );
                    // Must be set before the reload so the new file is the one reselected.
                    firstSoundName = name;
                    MessageBox.Show( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 3730 ) ) );
                    // Rebuilds both lists; the second keeps its choice through secondSoundName.
                    LoadSoundLists();
                    return;
                }
                MessageBox.Show( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41680 ) ) );
                comboBoxFirstSound.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same flow as OnFirstSoundChanged, using the second sound folder and secondSoundName.
        /// </summary>
        private void OnSecondSoundChanged( object sender , EventArgs e ) {
            secondSoundName = comboBoxSecondSound.Text;
            if ( comboBoxSecondSound.Text == ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41538 ) ) ) {
                OpenFileDialog ofd = new OpenFileDialog();
                if ( ofd.ShowDialog() == DialogResult.OK ) {
                    string path = ofd.FileName.ToString();
                    string[] parts = path.Split( new char[] { '\\' } );
                    string name = parts[ parts.Length - 1 ];
                    File.Copy( ofd.FileName.ToString() , Path.Combine( Application.StartupPath , ResourceStrings2.GetResourceString( 28819 ) , name ) , true );
                    secondSoundName = name;
                    MessageBox.Show( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 3730 ) ) );
                    LoadSoundLists();
                    return;
                }
                MessageBox.Show( ResourceStrings.ReadResourceByPath( ResourceStrings2.GetResourceString( 41680 ) ) );
                comboBoxSecondSound.SelectedIndex = 0;
            }
        }

        private void OnMode2Click( object sender , EventArgs e ) {
            UpdatePictureLocation();
        }

        private void OnMode1Click( object sender , EventArgs e ) {
            UpdatePictureLocation();
        }

        private void OnMode3Click( object sender , EventArgs e ) {
            UpdatePictureLocation();
        }

        private void OnMode4Click( object sender , EventArgs e ) {
            UpdatePictureLocation();
        }

        private void OnMode5Click( object sender , EventArgs e ) {
            UpdatePictureLocation();
        }

        /// <summary>
        /// Opens the settings form for the checked mode. Modes 2 and 3 share RecordEditorForm and
        /// differ only in IsNew.
        /// </summary>
        private void OnPictureClick( object sender , EventArgs e ) {
            if ( radioButtonMode1.Checked ) {
                ShowChildForm( new MainForm3() );
            }
            if ( radioButtonMode2.Checked ) {
                RecordEditorForm editor = new RecordEditorForm();
                editor.IsNew = false;
                ShowChildForm( editor );
            }
            if ( radioButtonMode3.Checked ) {
                RecordEditorForm editor = new RecordEditorForm();
                editor.IsNew = true;
                ShowChildForm( editor );
            }
            if ( radioButtonMode4.Checked ) {
                ShowChildForm( new MainForm() );
            }
            if ( radioButtonMode5.Checked ) {
                ShowChildForm( new FontSettingsForm() );
            }
        }

        /// <summary>
        /// Shows the form modally, centered, with this form's icon and no minimize or maximize. The
        /// call blocks until the form closes.
        /// </summary>
        private void ShowChildForm( Form form ) {
            form.Icon = this.Icon;
            errorLogger.StyleControls( form );
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
        }

        private void OnFormClosing( object sender , FormClosingEventArgs e ) {
            SettingsHolder.Stop();
        }
    }
}
