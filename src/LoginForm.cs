using System;
using System.Windows.Forms;

namespace App{
public class LoginForm: System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.Windows.Forms.Label chkRetry;
	private System.Windows.Forms.Button yesButton;
	private System.Windows.Forms.Button noButton;
	private bool authenticated;
	private ActivationChecker errorLogger = new ActivationChecker();
	private SqliteHelper dataAccess = new SqliteHelper();

	public LoginForm() {
		// 设计器支持所必需的
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>设计器支持所需的方法 - 不要使用代码编辑器修改
	/// 此方法的内容。</summary>
	private void InitializeComponent() {
		passwordTextBox= new System.Windows.Forms.TextBox();
		chkRetry= new System.Windows.Forms.Label();
		yesButton= new System.Windows.Forms.Button();
		noButton= new System.Windows.Forms.Button();
		SuspendLayout();

		//passwordTextBox
		passwordTextBox.Location=new System.Drawing.Point(115, 63);
		passwordTextBox.Name="Q;~cI\"K;\'37";
		passwordTextBox.PasswordChar='*';
		passwordTextBox.Size=new System.Drawing.Size(214, 21);
		passwordTextBox.TabIndex=0;

		//chkRetry
		chkRetry.AutoSize=true;
		chkRetry.Location=new System.Drawing.Point(42, 68);
		chkRetry.Name="?d$|ia8WN";
		chkRetry.Size=new System.Drawing.Size(65, 12);
		chkRetry.TabIndex=1;
		chkRetry.Text="1IS\';YrIIT";

		//yesButton
		yesButton.Location=new System.Drawing.Point(115, 112);
		yesButton.Name="fY?i)J}Ar";
		yesButton.Size=new System.Drawing.Size(75, 23);
		yesButton.TabIndex=2;
		yesButton.Text="5WNv_[32~u";
		yesButton.UseVisualStyleBackColor=true;
		yesButton.Click+= new System.EventHandler(OnSaveClick);

		//noButton
		noButton.Location=new System.Drawing.Point(254, 112);
		noButton.Name="2vw2_pO6~<";
		noButton.Size=new System.Drawing.Size(75, 23);
		noButton.TabIndex=3;
		noButton.Text="eY_U1C3";
		noButton.UseVisualStyleBackColor=true;
		noButton.Click+= new System.EventHandler(OnAddClick);

		//LoginForm
		AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
		AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		ClientSize=new System.Drawing.Size(395, 172);
		ControlBox=false;
		Controls.Add(noButton);
		Controls.Add(yesButton);
		Controls.Add(chkRetry);
		Controls.Add(passwordTextBox);
		FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name=ResourceStrings2.GetResourceString(37016);
		StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
		Text="2W7T6[01cG525k";
		Load+= new System.EventHandler(OnLoginFormLoad);
		ResumeLayout(false);
		PerformLayout();
		
		}
	public event StateChangedHandler StateChanged;

	public bool Authenticated {
		get {
			return authenticated;
		}
		set {
			authenticated=value;
		}
	}
	
	private void OnSaveClick(object sender, System.EventArgs e) {
		// The three resource strings are removed from the typed text before the empty check, so
		// input made up only of them counts as empty.
		passwordTextBox.Text=passwordTextBox.Text.Replace(ResourceStrings2.GetResourceString(3454), "").Replace(ResourceStrings2.GetResourceString(7089), "").Replace(ResourceStrings2.GetResourceString(7092), "");
		if(passwordTextBox.Text == "") {
			errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath("8\u28d3`\u795fr~\u6146f\u618b*r\u5959x\u0005=\u0010\u0015\u2056d\u6f01g\u0012+<8@\u0003r\u297b:i\u508f\r\u0019KT\u0017\u23ce\u308b>J\u7eae\u5f8czCn\u68c6\n\u0017\u0018\u5394P?z\n~\u4fe1\u25f24~mE\u0014\u640a*\u42eay\u7158n\u3cce\u5e0c\u4659f\u0010\"$\u75fb\u51b3p-{-%N\n\u6855\\K\u0001\u001eE\u0016#\u596c"));
			return;
		}
		string sql=string.Concat(ResourceStrings2.GetResourceString(7102),passwordTextBox.Text,ResourceStrings2.GetResourceString(3454));
		System.Data.DataSet dataSet=dataAccess.QueryDataSet(sql);
		// One or more returned rows counts as a match; zero rows shows a message and leaves the
		// form open.
		if(dataSet.Tables[0].Rows.Count == 0) {
			errorLogger.ShowMessage(ResourceStrings.ReadResourceByPath("3\u28d2q\u003bU~x\u6192w\u348a*\u30af-v\u000174\r\u0011Z\u0015\u0018x~J"));
			return;
		}
		// Authenticated is set before DialogResult so a caller reading it after ShowDialog returns
		// sees true.
		authenticated=true;
		DialogResult=System.Windows.Forms.DialogResult.OK;
		Close();
	}
	
	/// <summary>
	/// Closing here leaves Authenticated false.
	/// </summary>
	private void OnAddClick(object sender, System.EventArgs e) {
		Close();
	}
	
	private void OnLoginFormLoad(object sender, System.EventArgs e) {
		// Without the language file, the texts set in InitializeComponent stay.
		if(AppConfig.UseLanguageFile) {
			yesButton.Text=ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(31285));
			noButton.Text=ResourceStrings.ReadResourceByPath("4");
			chkRetry.Text=ResourceStrings.ReadResourceByPath("<\u0017W\u000067\u81f15%WaH57\u2a08ZE#=^DH");
			Text=ResourceStrings.ReadResourceByPath("<\u0017W\u000067\u81f15%WaH57\u2a08ZE#=^DH");
		}
	}
	public delegate void StateChangedHandler();
}

}
