namespace App {
	internal partial class ActivationChecker {
		public void ShowFontDialog(global::System.Windows.DependencyObject target) {
			try {
				global::System.Windows.Forms.FontDialog fontDialog = new global::System.Windows.Forms.FontDialog();
				ItemHolder141.Invoke(fontDialog, true);
				InstanceHolder0813.Invoke(fontDialog, true);
				global::System.Drawing.Font font;
				global::System.String fontWeight = ValueConverter.Invoke(ItemHolder084.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty));
				global::System.String fontStyle = ValueConverter.Invoke(ItemHolder084.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty));
				global::System.Drawing.FontStyle boldStyle;
				// Bold and italic are worked out separately and OR-ed together, so a bold italic
				// control maps to Bold | Italic, and anything else maps to Regular.
				if (ItemHolder095.InvokeStatic(
				    Converter.Invoke(fontWeight), 
				    ResourceStrings2.GetResourceString(8167))) {
					boldStyle = global::System.Drawing.FontStyle.Bold;
				} else {
					boldStyle = global::System.Drawing.FontStyle.Regular;
				}
				global::System.Drawing.FontStyle italicStyle;
				if (ItemHolder095.InvokeStatic(
				    Converter.Invoke(fontStyle), 
				    ResourceStrings2.GetResourceString(8176))) {
					italicStyle = global::System.Drawing.FontStyle.Italic;
				} else {
					italicStyle = global::System.Drawing.FontStyle.Regular;
				}
				// Seeds the dialog with the control's current family, size, style and foreground,
				// so Cancel or an unchanged OK keeps the look.
				font = InstanceHolder0253.InvokeStatic(
				    ValueConverter.Invoke(ItemHolder084.Invoke(target, global::System.Windows.Controls.Control.FontFamilyProperty)), 
				    SelfHolder126.InvokeStatic(ValueConverter.Invoke(ItemHolder084.Invoke(target, global::System.Windows.Controls.Control.FontSizeProperty))), 
				    boldStyle | italicStyle);
				FontDialogFontSetter.Invoke(fontDialog, font);
				FontDialogColorSetter.Invoke(fontDialog, SlotHolder128.InvokeStatic(
				    ValueConverter.Invoke(ItemHolder084.Invoke(
				    target, global::System.Windows.Controls.Control.ForegroundProperty))));
				if (ProxyHandler.Invoke(fontDialog) == global::System.Windows.Forms.DialogResult.OK) {
					SlotHolder054.Invoke(target, 
					global::System.Windows.Controls.Control.FontFamilyProperty, CurrentHolder16.InvokeStatic(
					InstanceHolder003.Invoke(FontFamilyGetter.
					Invoke(FontDialogSelectedFont.Invoke(fontDialog)))));
					global::System.Single fontSize = ItemHolder035.Invoke(FontDialogSelectedFont.Invoke(fontDialog));
					SlotHolder054.Invoke(target, 
					global::System.Windows.Controls.Control.FontSizeProperty, ValueConverter2.InvokeStatic(ItemHolder126.InvokeStatic(), 
					SelfHolder053.InvokeStatic(ref fontSize)));
					if (SlotHolder083.Invoke(FontDialogSelectedFont.Invoke(fontDialog))) {
						SlotHolder054.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty, 
						BoldWeightValue.InvokeStatic());
					} else {
						SlotHolder054.Invoke(target, global::System.Windows.Controls.Control.FontWeightProperty, 
						ItemHolder005.InvokeStatic());
					}
					// Italic follows the dialog: set when checked, reset to normal when unchecked.
					if (FontItalicReader.Invoke(FontDialogSelectedFont.Invoke(fontDialog))) {
						SlotHolder054.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty, 
						ItalicStyleValue.InvokeStatic());
					} else {
						SlotHolder054.Invoke(target, global::System.Windows.Controls.Control.FontStyleProperty, 
						global::System.Windows.FontStyles.Normal);
					}
					SlotHolder054.Invoke(target, 
					global::System.Windows.Controls.Control.ForegroundProperty, ValueConverter2.InvokeStatic(
					ColorProvider.InvokeStatic(), SlotHolder006.InvokeStatic(
					InstanceHolder0102.Invoke(fontDialog))));
				}
			} catch {
				// Any failure here, including a foreground that is not a solid colour, shows a
				// message instead of propagating.
				ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8189)));
			}
		}
		public void ShowBackgroundColorDialog(global::System.Windows.DependencyObject target) {
			try {
				global::System.Windows.Forms.ColorDialog colorDialog = new global::System.Windows.Forms.ColorDialog();
				global::System.Windows.DependencyProperty backgroundProperty = null;
				// A TextBlock is not a Control, so its own BackgroundProperty is needed; every
				// other target is treated as a Control.
				if (InstanceHolder0842.InvokeStatic(InstanceHolder1412.Invoke(target), 
				    InstanceHolder098.InvokeStatic(typeof(global::System.Windows.Controls.TextBlock).TypeHandle))) {
					backgroundProperty = global::System.Windows.Controls.TextBlock.BackgroundProperty;
				} else {
					backgroundProperty = global::System.Windows.Controls.Control.BackgroundProperty;
				}
				global::System.Object currentBackground = ItemHolder084.Invoke(target, backgroundProperty);
				if (currentBackground != null) {
					// Only a solid brush can seed the dialog colour; image or gradient backgrounds
					// leave the dialog at its default colour.
					if (IsSolidColorBrush(currentBackground)) {
						ColorDialogColorSetter.Invoke(colorDialog, 
						SlotHolder128.InvokeStatic(ValueConverter.Invoke(currentBackground)));
					}
				}
				if (ProxyHandler.Invoke(colorDialog) == global::System.Windows.Forms.DialogResult.OK) {
					SlotHolder054.Invoke(target, 
					backgroundProperty, ValueConverter2.InvokeStatic(
					ColorProvider.InvokeStatic(), SlotHolder006.InvokeStatic(
					InstanceHolder1384.Invoke(colorDialog))));
				}
			} catch {
				ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8196)));
			}
		}
		/// <summary>
		/// Unparsable or null colour text falls back to the default colour rather than throwing.
		/// </summary>
		public global::System.Windows.Media.SolidColorBrush ToSolidBrush(global::System.String colorText) {
			try {
				return InstanceHolder0433.InvokeStatic(
				(global::System.Windows.Media.Color)ColorConverter.InvokeStatic(colorText));
			} catch {
				return InstanceHolder0433.InvokeStatic(DefaultColorProvider.InvokeStatic());
			}
		}
		public global::System.Windows.Media.ImageBrush CreateImageBrush(global::System.String imagePath) {
			global::System.Windows.Media.ImageBrush imageBrush = SelfHolder100.InvokeStatic();
			// A null fallback is passed, so the brush may end up with no image if the path cannot
			// be loaded.
			InstanceHolder035.Invoke(imageBrush, LoadImageFromPathOrDefault(imagePath, null));
			InstanceHolder0592.Invoke(imageBrush, global::System.Windows.Media.Stretch.Fill);
			return imageBrush;
		}
		public void ClearTempFiles() {
			global::System.IO.DirectoryInfo tempDirectory = DirectoryInfoFactory.InvokeStatic(
			StringFormatter2.InvokeStatic(AppConfig.BasePath, 
			ResourceStrings2.GetResourceString(8203)));
			global::System.IO.FileInfo[] files = SlotHolder132.Invoke(tempDirectory);
			// Each file is deleted on its own, and failures such as a locked file are ignored so
			// the rest still get removed.
			foreach (global::System.IO.FileInfo file in files) {
				try {
					InstanceHolder0282.Invoke(file);
				} catch {
				}
			}
		}
		/// <summary>
		/// Keeps drawing three characters until the lookup result equals the expected marker
		/// string; there is no attempt limit, so the loop never ends if every combination is
		/// reported as taken or the query keeps returning something else.
		/// </summary>
		public void GenerateRandomNames(ref global::System.String first, ref global::System.String second, ref global::System.String third) {
			global::System.String firstChars = ResourceStrings2.GetResourceString(8218);
			global::System.String secondChars = ResourceStrings2.GetResourceString(8218);
			global::System.String thirdChars = ResourceStrings2.GetResourceString(8218);
			global::System.Random random = InstanceHolder1182.InvokeStatic();
			global::System.String sql;
			global::System.Data.DataTable resultTable;
			global::System.String result;
			SqliteHelper sqliteHelper = new SqliteHelper();
			do {
				first = InstanceHolder1272.Invoke(firstChars, InstanceHolder1122.Invoke(random, 0, InstanceHolder018.Invoke(firstChars)), 1);
				second = InstanceHolder1272.Invoke(secondChars, InstanceHolder1122.Invoke(random, 0, InstanceHolder018.Invoke(secondChars)), 1);
				// The upper bound for the third draw uses the length of secondChars, not
				// thirdChars; all three come from the same resource string, so the lengths match
				// as long as that holds.
				third = InstanceHolder1272.Invoke(thirdChars, InstanceHolder1122.Invoke(random, 0, InstanceHolder018.Invoke(secondChars)), 1);
				// The three drawn characters are joined straight into the SQL text between the
				// resource fragments.
				sql = ResourceStrings2.GetResourceString(8237) + first + ResourceStrings2.GetResourceString(8320) + second + ResourceStrings2.GetResourceString(8343) + third + ResourceStrings2.GetResourceString(3454);
				// Reads only the first cell of the first row of the first table; an empty result
				// throws out of this method, since there is no catch here.
				resultTable = SlotHolder023.Invoke(ItemHolder041.Invoke(sqliteHelper.QueryDataSet(sql)), 0);
				result = ValueConverter.Invoke(SlotHolder037.Invoke(CatalogIndex.Invoke(InstanceHolder94.Invoke(resultTable), 0), 0));
			} while (!ItemHolder095.InvokeStatic(result, ResourceStrings2.GetResourceString(8370)));
		}
	}
}
