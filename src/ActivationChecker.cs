namespace App {
	internal partial class ActivationChecker {
		/// <summary>
		/// Seeds a Windows Forms FontDialog from the target's WPF font properties, shows it, and
		/// writes the user's choice back onto the target. Any exception, whether from reading the
		/// properties, showing the dialog or writing them back, is caught and reported with a
		/// message box.
		/// </summary>
		public void ShowFontDialog(global::System.Windows.DependencyObject target) {
			try {
				global::System.Windows.Forms.FontDialog fontDialog = new global::System.Windows.Forms.FontDialog();
				// Colour and effects are switched on so the dialog offers a colour picker, whose
				// result is written back to Foreground once the user accepts.
				FontDialogShowColorSetter.Invoke(fontDialog, true);
				FontDialogShowEffectsSetter.Invoke(fontDialog, true);
				global::System.Drawing.Font font;
				// Weight and style are read as text, and each is upper-cased before being compared
				// with a resource string, so the case of the property's text does not change which
				// branch is taken.
				global::System.String fontWeight = ValueConverter.Invoke(DependencyValueReader.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty));
				global::System.String fontStyle = ValueConverter.Invoke(DependencyValueReader.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty));
				global::System.Drawing.FontStyle boldStyle;
				if (StringEquality.InvokeStatic(
				    UpperCaseConverter.Invoke(fontWeight), 
				    ResourceStrings2.GetResourceString(8167))) {
					boldStyle = global::System.Drawing.FontStyle.Bold;
				} else {
					boldStyle = global::System.Drawing.FontStyle.Regular;
				}
				global::System.Drawing.FontStyle italicStyle;
				if (StringEquality.InvokeStatic(
				    UpperCaseConverter.Invoke(fontStyle), 
				    ResourceStrings2.GetResourceString(8176))) {
					italicStyle = global::System.Drawing.FontStyle.Italic;
				} else {
					italicStyle = global::System.Drawing.FontStyle.Regular;
				}
				// The two styles combine with a bitwise OR. Regular is zero, so Bold|Regular gives
				// plain Bold, and Bold|Italic gives both. The WPF font size arrives as text and is
				// parsed to a float for the drawing font.
				font = DrawingFontFactory.InvokeStatic(
				    ValueConverter.Invoke(DependencyValueReader.Invoke(target, global::System.Windows.Controls.Control.FontFamilyProperty)), 
				    StringToFloatConverter.InvokeStatic(ValueConverter.Invoke(DependencyValueReader.Invoke(target, global::System.Windows.Controls.Control.FontSizeProperty))), 
				    boldStyle | italicStyle);
				FontDialogFontSetter.Invoke(fontDialog, font);
				FontDialogColorSetter.Invoke(fontDialog, HtmlToColorConverter.InvokeStatic(
				    ValueConverter.Invoke(DependencyValueReader.Invoke(
				    target, global::System.Windows.Controls.Control.ForegroundProperty))));
				// Changes are applied only when the user clicks OK. Cancelling leaves every
				// property on the target as it was.
				if (CommonDialogShower.Invoke(fontDialog) == global::System.Windows.Forms.DialogResult.OK) {
					DependencyValueSetter.Invoke(target, 
					global::System.Windows.Controls.Control.FontFamilyProperty, FontFamilyFactory.InvokeStatic(
					FontFamilyNameReader.Invoke(FontFamilyGetter.
					Invoke(FontDialogSelectedFont.Invoke(fontDialog)))));
					// The size goes from float to string and is then parsed by a
					// FontSizeConverter, so the value stored is whatever that converter produces
					// from the text.
					global::System.Single fontSize = DrawingFontSizeReader.Invoke(FontDialogSelectedFont.Invoke(fontDialog));
					DependencyValueSetter.Invoke(target, 
					global::System.Windows.Controls.Control.FontSizeProperty, ConvertFromStringCaller.InvokeStatic(FontSizeConverterFactory.InvokeStatic(), 
					FloatToStringConverter.InvokeStatic(ref fontSize)));
					// Weight is set in both branches, so clearing Bold in the dialog also clears a
					// bold weight already on the target.
					if (FontBoldReader.Invoke(FontDialogSelectedFont.Invoke(fontDialog))) {
						DependencyValueSetter.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty, 
						BoldWeightValue.InvokeStatic());
					} else {
						DependencyValueSetter.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty, 
						NormalFontWeightGetter.InvokeStatic());
					}
					// Italic follows the dialog: set when checked, reset to normal when unchecked.
					if (FontItalicReader.Invoke(FontDialogSelectedFont.Invoke(fontDialog))) {
						DependencyValueSetter.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty, 
						ItalicStyleValue.InvokeStatic());
					} else {
						DependencyValueSetter.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty, 
						global::System.Windows.FontStyles.Normal);
					}
					// The chosen colour goes through an HTML colour string and a BrushConverter to
					// become the brush assigned to Foreground.
					DependencyValueSetter.Invoke(target, 
					global::System.Windows.Controls.Control.ForegroundProperty, ConvertFromStringCaller.InvokeStatic(
					BrushConverterFactory.InvokeStatic(), ColorToHtmlConverter.InvokeStatic(
					FontDialogColorReader.Invoke(fontDialog))));
				}
			} catch {
				// Properties written before a failure are not rolled back.
				ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8189)));
			}
		}
		/// <summary>
		/// Lets the user pick a background colour for the target and applies it as a brush. Errors
		/// are caught and reported the same way as in the font dialog.
		/// </summary>
		public void ShowBackgroundColorDialog(global::System.Windows.DependencyObject target) {
			try {
				global::System.Windows.Forms.ColorDialog colorDialog = new global::System.Windows.Forms.ColorDialog();
				global::System.Windows.DependencyProperty backgroundProperty = null;
				// The type must match TextBlock exactly, so a subclass of TextBlock takes the
				// Control branch. TextBlock is not a Control, so it has its own Background
				// property.
				if (TypeEquality.InvokeStatic(ObjectTypeReader.Invoke(target), 
				    TypeFromHandleReader.InvokeStatic(typeof(global::System.Windows.Controls.TextBlock).TypeHandle))) {
					backgroundProperty = global::System.Windows.Controls.TextBlock.BackgroundProperty;
				} else {
					backgroundProperty = global::System.Windows.Controls.Control.BackgroundProperty;
				}
				global::System.Object currentBackground = DependencyValueReader.Invoke(target, backgroundProperty);
				// The dialog is preloaded only when the current background is a solid colour
				// brush. A null or other kind of brush leaves the dialog's default colour.
				if (currentBackground != null) {
					if (IsSolidColorBrush(currentBackground)) {
						ColorDialogColorSetter.Invoke(colorDialog, 
						HtmlToColorConverter.InvokeStatic(ValueConverter.Invoke(currentBackground)));
					}
				}
				if (CommonDialogShower.Invoke(colorDialog) == global::System.Windows.Forms.DialogResult.OK) {
					DependencyValueSetter.Invoke(target, 
					backgroundProperty, ConvertFromStringCaller.InvokeStatic(
					BrushConverterFactory.InvokeStatic(), ColorToHtmlConverter.InvokeStatic(
					ColorDialogColorReader.Invoke(colorDialog))));
				}
			} catch {
				ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8196)));
			}
		}
		/// <summary>
		/// Parses colour text into a solid brush. If the text cannot be converted, the method
		/// returns a brush of the provider's default colour instead of throwing.
		/// </summary>
		public global::System.Windows.Media.SolidColorBrush ToSolidBrush(global::System.String colorText) {
			try {
				return SolidColorBrushFactory.InvokeStatic(
				(global::System.Windows.Media.Color)ColorConverter.InvokeStatic(colorText));
			} catch {
				return SolidColorBrushFactory.InvokeStatic(DefaultColorProvider.InvokeStatic());
			}
		}
		/// <summary>
		/// Stretch.Fill scales the image to cover the whole painted area without keeping its aspect
		/// ratio.
		/// </summary>
		public global::System.Windows.Media.ImageBrush CreateImageBrush(global::System.String imagePath) {
			global::System.Windows.Media.ImageBrush imageBrush = ImageBrushFactory.InvokeStatic();
			ImageBrushSourceSetter.Invoke(imageBrush, LoadImageFromPathOrDefault(imagePath, null));
			TileBrushStretchSetter.Invoke(imageBrush, global::System.Windows.Media.Stretch.Fill);
			return imageBrush;
		}
		public void ClearTempFiles() {
			// The folder path is the configured base path with a resource suffix appended
			// directly, with no separator inserted here.
			global::System.IO.DirectoryInfo tempDirectory = DirectoryInfoFactory.InvokeStatic(
			StringConcatenator.Call(AppConfig.BasePath, 
			ResourceStrings2.GetResourceString(8203)));
			global::System.IO.FileInfo[] files = DirectoryFilesReader.Invoke(tempDirectory);
			// Each file is deleted inside its own try, so a file that cannot be deleted is skipped
			// and the loop goes on to the rest.
			foreach (global::System.IO.FileInfo file in files) {
				try {
					FileInfoDeleter.Invoke(file);
				} catch {
				}
			}
		}
		/// <summary>
		/// Picks three single characters at random and repeats until a database query built from
		/// them returns a specific value in its first cell. The loop has no attempt limit.
		/// </summary>
		public void GenerateRandomNames(ref global::System.String first, ref global::System.String second, ref global::System.String third) {
			// All three character sets are read from the same resource entry.
			global::System.String firstChars = ResourceStrings2.GetResourceString(8218);
			global::System.String secondChars = ResourceStrings2.GetResourceString(8218);
			global::System.String thirdChars = ResourceStrings2.GetResourceString(8218);
			// One Random instance is created before the loop, so every iteration draws fresh
			// values from the same generator.
			global::System.Random random = RandomFactory.InvokeStatic();
			global::System.String sql;
			global::System.Data.DataTable resultTable;
			global::System.String result;
			SqliteHelper sqliteHelper = new SqliteHelper();
			do {
				// Each pick is a one-character substring taken at a random index, drawn with the
				// character set's length as the bound.
				first = SubstringReader.Invoke(firstChars, RandomRangeReader.Invoke(random, 0, StringLengthReader.Invoke(firstChars)), 1);
				second = SubstringReader.Invoke(secondChars, RandomRangeReader.Invoke(random, 0, StringLengthReader.Invoke(secondChars)), 1);
				third = SubstringReader.Invoke(thirdChars, RandomRangeReader.Invoke(random, 0, StringLengthReader.Invoke(secondChars)), 1);
				// The query text is the three picked characters placed between resource fragments.
				sql = ResourceStrings2.GetResourceString(8237) + first + ResourceStrings2.GetResourceString(8320) + second + ResourceStrings2.GetResourceString(8343) + third + ResourceStrings2.GetResourceString(3454);
				resultTable = TableByIndexReader.Invoke(DataSetTablesReader.Invoke(sqliteHelper.QueryDataSet(sql)), 0);
				// Only the first column of the first row of the first table is read, and that
				// value alone decides whether the loop ends.
				result = ValueConverter.Invoke(RowValueByIndexReader.Invoke(DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(resultTable), 0), 0));
			} while (!StringEquality.InvokeStatic(result, ResourceStrings2.GetResourceString(8370)));
		}
	}
}
