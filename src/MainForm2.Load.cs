/*
 * Sets up MainForm2 when it loads. HandleFormLoad can replace the texts of the form, its groups,
 * labels, buttons and grid column headers with resource lookups. It then points reportBrowser at a
 * page under AppConfig.BasePath and calls LoadGridData, then ValidateItems. LoadGridData reads a
 * settings row to set closeButton and currentText. It then reads an items table, adds a display
 * column, rewrites each row, binds the table's default view to dataGridView and calls ExportData.
 * closeButton's enabled state is written in several places and the last write wins, so the order
 * of these calls decides its final state.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Windows;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Data;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
namespace App
{
         public partial class MainForm2: Form
        {

private void HandleFormLoad( object sender,  System.EventArgs e
 )
        {
               // Captions are replaced only when a language file is in use; otherwise the designer
               // texts stay and only the browser page differs.
               if(AppConfig.UseLanguageFile)
                {
ControlTextSetter.SetText(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15056)));
ControlTextSetter.SetText(this.gridGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15063)));
ControlTextSetter.SetText(this.detailsGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15070)));
ControlTextSetter.SetText(this.filterGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15077)));
ControlTextSetter.SetText(this.countLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15084)));
ControlTextSetter.SetText(this.thirdLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15091)));
ControlTextSetter.SetText(this.amountLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15098)));
ControlTextSetter.SetText(this.secondLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15105)));
ControlTextSetter.SetText(this.fifthLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15112)));
// Header indexes 0 to 3 on dataGridView and 1 to 2 on detailGrid must match the designer's column
// order, or the wrong headers get renamed.
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,0), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15119)))
;
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,1), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15126)))
;
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,2), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15133)))
;
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,3), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15140)))
;
ControlTextSetter.SetText(this.printButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15147)));
ControlTextSetter.SetText(this.gridButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15172)));
ControlTextSetter.SetText(this.firstActionButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15179)));
ControlTextSetter.SetText(this.cancelButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15186)));
ControlTextSetter.SetText(this.closeButton2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15193)));
ControlTextSetter.SetText(this.dateLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15200)));
ControlTextSetter.SetText(this.closeButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15207)));
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(detailGrid)
,1), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15214)))
;
ColumnHeaderTextSetter.SetHeader( GridColumnByIndexReader.ItemAt(ColumnCollectionAccessor.GetColumns(detailGrid)
,2), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15221)))
;
ControlTextSetter.SetText(this.headerLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15228)));
ControlTextSetter.SetText(this.firstButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28)));
// The address is built from three parts with AppConfig.BasePath in the middle; the two branches
// share the same first part and differ only in the trailing part.
BrowserNavigator.Navigate(this.reportBrowser, ThreeStringConcatenator.Build(ResourceStrings2.GetResourceString(15235),  AppConfig.BasePath,
 ResourceStrings2.GetResourceString(15250)))
;
}else
{
BrowserNavigator.Navigate(this.reportBrowser, ThreeStringConcatenator.Build(ResourceStrings2.GetResourceString(15235),  AppConfig.BasePath,
 ResourceStrings2.GetResourceString(15293)))
;
}
// This is set before LoadGridData binds the data source, so binding does not add a column for
// every table field and only the designer-defined columns stay.
AutoGenerateColumnsSetter.SetOption(this.dataGridView, false);
// Both labels are cleared here so that later code starts from empty text.
ControlTextSetter.SetText(this.infoLabel, "");
ControlTextSetter.SetText(this.messageLabel, "");
LoadGridData();
bool bv =  ValidateItems();
// This runs after LoadGridData, so when the app is not activated it overrides whatever enabled
// state the settings row gave closeButton.
if(!AppConfig.IsActivated)
{
ControlStateSetter.SetEnabled(this.closeButton,false);
}
        }

     private void LoadGridData()
     {
     string settingsQuery =  ResourceStrings2.GetResourceString(3364);
	   // Only the first table of the result set is used, and the next line takes its first row, so
	   // the settings query is expected to return at least one row.
	   DataTable settingsTable = TableByIndexReader.TableAt(DataSetTablesReader.GetTables(database.QueryDataSet(
            settingsQuery)),0);
    DataRow settingsRow = DataRowAtIndexReader.RowAt(TableRowsReader.GetRows(settingsTable), 0);
            ControlStateSetter.SetEnabled( closeButton, 
          ToBooleanConverter.ToBoolean(RowValueReader.GetValue(settingsRow,
          ResourceStrings2.GetResourceString(15336))));
			// Both strings are upper-cased before the comparison, so the edition check ignores
			// case; on a match, closeButton is disabled whatever the settings row said.
			if(
             StringInequality.AreEqual( 
               UpperCaseConverter.Convert(AppConfig.Edition), UpperCaseConverter.Convert(
               ResourceStrings2.GetResourceString(12765))))
            {
            ControlStateSetter.SetEnabled( closeButton, false);            
            }
            this.currentText = ValueConverter.ToText(RowValueReader.GetValue(settingsRow, ResourceStrings2.GetResourceString(15363)));
            
           string itemsQuery = ResourceStrings2.GetResourceString(15390);
           DataTable itemsTable = TableByIndexReader.TableAt(DataSetTablesReader.GetTables(database.QueryDataSet(
            itemsQuery)),0);
            // The display column is added at run time, so every row below can be given a formatted
            // amount without changing the source query.
            DataColumn displayColumn  = DataColumnFactory.CreateColumn();
            DataColumnNameSetter.SetName(
             displayColumn, ResourceStrings2.GetResourceString(14543));
             DataColumnAdder.Add(TableColumnsReader.GetColumns(itemsTable), 
             displayColumn);
            // The row count is read again on each pass; rows are only changed, never added or
            // removed, so it stays fixed.
            for(int i = 0; i < RowCountReader.CountOf(TableRowsReader.GetRows(itemsTable)); i++)
            {
            DataRow row = DataRowAtIndexReader.RowAt(TableRowsReader.GetRows(
            itemsTable), i);
            // Amount starts at zero, so a null or DBNull cell still gets a display value,
            // formatted from 0.
            decimal amount = 0.0M;
                if(RowValueReader.GetValue(row, ResourceStrings2.GetResourceString(14576))!= null && !(RowValueReader.GetValue(row, ResourceStrings2.GetResourceString(14576)) is DBNull))
                {
            // The cell's text goes through amountConverter.DecryptText and the result is parsed as
            // a decimal, which is then written back into the same column.
            amount =
             DecimalParser.Parse(this.amountConverter.DecryptText(
           ValueConverter.ToText(RowValueReader.GetValue(
           row, ResourceStrings2.GetResourceString(14576)))));
            RowCellSetter.SetCell( row, 
            ResourceStrings2.GetResourceString(14576), amount);
            }
            RowCellSetter.SetCell( row,
          ResourceStrings2.GetResourceString(14543), this.amountConverter.FormatDecimalPlaces(amount));
            string flagText = ValueConverter.ToText(RowValueReader.GetValue(
            row, ResourceStrings2.GetResourceString(15465)));
            // flagValue is passed by reference to BooleanFormatter.GetValue, and flagText is
            // compared with the string it returns.
            bool flagValue=true;
			if(
             StringEquality.Matches(flagText,
             BooleanFormatter.GetValue(ref flagValue))
             )
             {
            // For matching rows, a resource text is appended to the existing text of that column.
            RowCellSetter.SetCell( row, 
          ResourceStrings2.GetResourceString(7432), StringConcatenator.Call(
          ValueConverter.ToText(RowValueReader.GetValue(row,
           ResourceStrings2.GetResourceString(7432))), 
           ResourceStrings.ReadResourceByPath(
          ResourceStrings2.GetResourceString(15478))));
            }
            }
            // The default view is bound only after every row has been rewritten, and ExportData
            // runs after binding, so it sees the processed rows.
            GridDataSourceSetter.SetDataSource( this.dataGridView, DefaultViewReader.GetDefaultView(itemsTable));
            ExportData();
	}
}		
}
