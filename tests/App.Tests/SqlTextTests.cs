using System;
using System.Reflection;
using Xunit;

namespace App.Tests
{
    // Prize names, campaign names, page texts and record filters are put into the given SQL as
    // quoted text; each form doubles the quotes in them first, so a name such as O'Neil is stored
    // as it is typed instead of breaking the statement.
    public class SqlTextTests
    {
        [Theory]
        [InlineData(typeof(MainForm9), "EscapeSql")]
        [InlineData(typeof(CatalogForm), "EscapeSql")]
        [InlineData(typeof(MainForm6), "EscapeSqlText")]
        [InlineData(typeof(RecordEditorForm), "EscapeSql")]
        [InlineData(typeof(FontSettingsForm), "EscapeSqlValue")]
        [InlineData(typeof(PageSelectionForm), "SqlText")]
        [InlineData(typeof(MainForm4), "EscapeSql")]
        [InlineData(typeof(ReportPrintForm), "EscapeSql")]
        public void QuotesInTextAreDoubledBeforeTheyGoIntoSql(Type form, string method)
        {
            MethodInfo escape = form.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal("O''Neil''s ''gift''", escape.Invoke(null, new object[] { "O'Neil's 'gift'" }));
        }
    }
}
