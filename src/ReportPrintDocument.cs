namespace App
{
    /// <summary>
    /// Print document for a report page: PagePrinter draws its page image in OnPrintPage, and
    /// ReportPrintForm hands it to the print preview as an ordinary PrintDocument.
    /// </summary>
    public class ReportPrintDocument : System.Drawing.Printing.PrintDocument
    {
    }
}
