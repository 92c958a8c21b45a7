/*
 * Declares part of a Windows Forms window: fields for its labels, buttons, text boxes, grids,
 * group boxes and a web browser, plus one helper object of each of two types, a text string and a
 * timestamp. The constructor runs BuildLayout, and Dispose releases the components container
 * before the base form's own cleanup. Warning 1591, about public members without XML comments, is
 * silenced for the code that follows.
 */
#pragma warning disable 1591
namespace App
{
public partial class MainForm2:System.Windows.Forms.Form
{
/// <summary>
/// Stays null unless assigned elsewhere, so Dispose checks for null before disposing it.
/// </summary>
private System.ComponentModel.IContainer components=null;
private System.Windows.Forms.Label headerLabel; private System.Windows.Forms.Button firstButton; private System.Windows.Forms.Label secondLabel; private System.Windows.Forms.Button printButton; private System.Windows.Forms.Label thirdLabel; private System.Windows.Forms.TextBox customerBox; private System.Windows.Forms.Label countLabel; private System.Windows.Forms.DataGridView dataGridView; private System.Windows.Forms.Button gridButton; private System.Windows.Forms.DataGridView detailGrid; private System.Windows.Forms.Label fifthLabel; private System.Windows.Forms.Label sixthLabel; private System.Windows.Forms.Label dateLabel; private System.Windows.Forms.TextBox inputBox; private System.Windows.Forms.Label amountLabel; private System.Windows.Forms.GroupBox filterGroup; private System.Windows.Forms.GroupBox gridGroup; private System.Windows.Forms.GroupBox detailsGroup; private System.Windows.Forms.DataGridViewTextBoxColumn column1; private System.Windows.Forms.DataGridViewTextBoxColumn column2; private System.Windows.Forms.DataGridViewTextBoxColumn column3; private System.Windows.Forms.DataGridViewTextBoxColumn column4; private System.Windows.Forms.Label infoLabel; private System.Windows.Forms.DataGridViewTextBoxColumn column5; private System.Windows.Forms.DataGridViewTextBoxColumn column6; private System.Windows.Forms.DataGridViewLinkColumn linkColumn; private System.Windows.Forms.DataGridViewTextBoxColumn column7;
private System.Windows.Forms.Label messageLabel;
private System.Windows.Forms.Button firstActionButton;
private System.Windows.Forms.Button cancelButton;
private System.Windows.Forms.Button closeButton2;
private System.Windows.Forms.WebBrowser reportBrowser;
private System.Windows.Forms.Button closeButton;
ActivationChecker amountConverter=new ActivationChecker();
SqliteHelper database=new SqliteHelper();
string currentText="";
/// <summary>
/// Set when the form object is constructed, not when it is first shown.
/// </summary>
System.DateTime lastInputTime=System.DateTime.Now;
public MainForm2(){BuildLayout();}
/// <summary>
/// The container is disposed only when disposing is true, meaning an explicit Dispose call rather
/// than finalization; base.Dispose runs in both cases.
/// </summary>
protected override void Dispose(bool disposing){if(disposing&&components!=null){components.Dispose();}base.Dispose(disposing);}
}
}
#pragma warning restore 1591
