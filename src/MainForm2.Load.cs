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
               // In the localized case every caption and grid header is replaced from resources,
               // and the help page uses the localized path. The grid column indexes 0 to 3 and 1
               // to 2 must exist in the designer layout.
               if(AppConfig.UseLanguageFile)
                {
ItemHolder110.SetText(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15056)));
ItemHolder110.SetText(this.gridGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15063)));
ItemHolder110.SetText(this.detailsGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15070)));
ItemHolder110.SetText(this.filterGroup, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15077)));
ItemHolder110.SetText(this.countLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15084)));
ItemHolder110.SetText(this.thirdLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15091)));
ItemHolder110.SetText(this.amountLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15098)));
ItemHolder110.SetText(this.secondLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15105)));
ItemHolder110.SetText(this.fifthLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15112)));
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,0), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15119)))
;
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,1), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15126)))
;
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,2), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15133)))
;
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(dataGridView)
,3), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15140)))
;
ItemHolder110.SetText(this.printButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15147)));
ItemHolder110.SetText(this.gridButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15172)));
ItemHolder110.SetText(this.firstActionButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15179)));
ItemHolder110.SetText(this.cancelButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15186)));
ItemHolder110.SetText(this.closeButton2, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15193)));
ItemHolder110.SetText(this.dateLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15200)));
ItemHolder110.SetText(this.closeButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15207)));
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(detailGrid)
,1), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15214)))
;
ColumnNameProperty.SetHeader( SlotHolder119.ItemAt(ColumnCollectionAccessor.GetColumns(detailGrid)
,2), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15221)))
;
ItemHolder110.SetText(this.headerLabel, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(15228)));
ItemHolder110.SetText(this.firstButton, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(28)));
BrowserWriter.Navigate(this.reportBrowser, PageUrlBuilder.Build(ResourceStrings2.GetResourceString(15235),  AppConfig.BasePath,
 ResourceStrings2.GetResourceString(15250)))
;
}else
{
BrowserWriter.Navigate(this.reportBrowser, PageUrlBuilder.Build(ResourceStrings2.GetResourceString(15235),  AppConfig.BasePath,
 ResourceStrings2.GetResourceString(15293)))
;
}
// Labels are cleared and the grid option set before loading, so leftover designer text is never
// shown while data loads.
SlotHolder097.SetOption(this.dataGridView, false);
ItemHolder110.SetText(this.infoLabel, "");
ItemHolder110.SetText(this.messageLabel, "");
LoadGridData();
// The result of ValidateItems is not used here; the call runs for its effects.
bool bv =  ValidateItems();
// This runs after LoadGridData, so an unactivated copy disables the button even if the settings
// enabled it.
if(!AppConfig.IsActivated)
{
RenderContext.SetEnabled(this.closeButton,false);
}
        }

     /// <summary>
     /// Reads the first settings row and the prize list, and shows the list with each amount
     /// decrypted and formatted. Both queries must return at least one table, and the settings
     /// query at least one row, or the indexing at position 0 fails.
     /// </summary>
     private void LoadGridData()
     {
     string settingsQuery =  ResourceStrings2.GetResourceString(3364);
	   DataTable settingsTable = SlotHolder023.TableAt(ItemHolder041.GetTables(database.QueryDataSet(
            settingsQuery)),0);
    DataRow settingsRow = CatalogIndex.RowAt(InstanceHolder94.GetRows(settingsTable), 0);
            RenderContext.SetEnabled( closeButton, 
          InstanceHolder1253.ToBoolean(StreamReader2.GetValue(settingsRow,
          ResourceStrings2.GetResourceString(15336))));
			// This edition check runs after the settings flag is applied, so for this edition the
			// button stays disabled whatever the setting says.
			if(
             InstanceHolder115.AreEqual( 
               Converter.Convert(AppConfig.Edition), Converter.Convert(
               ResourceStrings2.GetResourceString(12765))))
            {
            RenderContext.SetEnabled( closeButton, false);            
            }
            this.currentText = ValueConverter.ToText(StreamReader2.GetValue(settingsRow, ResourceStrings2.GetResourceString(15363)));
            
           string itemsQuery = ResourceStrings2.GetResourceString(15390);
           DataTable itemsTable = SlotHolder023.TableAt(ItemHolder041.GetTables(database.QueryDataSet(
            itemsQuery)),0);
            // The display column is added before the loop so each row can receive the formatted
            // text in it.
            DataColumn displayColumn  = SelfHolder052.CreateColumn();
            ColumnAttributes.SetName(
             displayColumn, ResourceStrings2.GetResourceString(14543));
             TokenIssuer.Add(SelfHolder034.GetColumns(itemsTable), 
             displayColumn);
            for(int i = 0; i < InstanceHolder1415.CountOf(InstanceHolder94.GetRows(itemsTable)); i++)
            {
            DataRow row = CatalogIndex.RowAt(InstanceHolder94.GetRows(
            itemsTable), i);
            // A null amount cell stays at 0, so its display column still gets the formatted zero
            // from the last step of the loop rather than being left blank.
            decimal amount = 0.0M;
                if(StreamReader2.GetValue(row, ResourceStrings2.GetResourceString(14576))!= null && !(StreamReader2.GetValue(row, ResourceStrings2.GetResourceString(14576)) is DBNull))
                {
            // The stored amount is decrypted and parsed, then written back into the same cell as a
            // decimal. A value that does not decrypt to a parseable number throws here and stops
            // the whole load.
            amount =
             DecimalParser.Parse(this.amountConverter.DecryptText(
           ValueConverter.ToText(StreamReader2.GetValue(
           row, ResourceStrings2.GetResourceString(14576)))));
            InstanceHolder025.SetCell( row, 
            ResourceStrings2.GetResourceString(14576), amount);
            }
            InstanceHolder025.SetCell( row,
          ResourceStrings2.GetResourceString(14543), this.amountConverter.FormatDecimalPlaces(amount));
            string flagText = ValueConverter.ToText(StreamReader2.GetValue(
            row, ResourceStrings2.GetResourceString(15465)));
            // flagValue starts as true and is passed by ref, so the comparison is against the text
            // obtained from that value.
            bool flagValue=true;
			if(
             ItemHolder095.Matches(flagText,
             SelfHolder099.GetValue(ref flagValue))
             )
             {
            // Flagged rows get a localized suffix appended to their existing text, so a reload of
            // the same table would append it again.
            InstanceHolder025.SetCell( row, 
          ResourceStrings2.GetResourceString(7432), StringFormatter2.Concat(
          ValueConverter.ToText(StreamReader2.GetValue(row,
           ResourceStrings2.GetResourceString(7432))), 
           ResourceStrings.ReadResourceByPath(
          ResourceStrings2.GetResourceString(15478))));
            }
            }
            // The grid is bound only after every row is rewritten, so it shows the decrypted and
            // formatted values.
            SelfHolder054.SetDataSource( this.dataGridView, InstanceHolder0823.GetDefaultView(itemsTable));
            ExportData();
	}
}		
}
