/*
 * Writes a grid's contents to a user-chosen text file, drives an Excel instance to re-save a
 * workbook and then ends its process, and passes the configured activation key to a native call.
 * The export and workbook methods report or log their own failures instead of throwing.
 * SaveWorkbookAs relies on KillExcelProcess both after a normal quit and on failure, and on
 * failure it falls back to copying the source file unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace App
{
	internal partial class ActivationChecker
	{
		public void ExportGridToCsv(DataGridView grid, string fileName)
		{
			try
			{
				// The dialog is pre-filled with the passed file name, and cancelling it ends the
				// export with nothing written.
				SaveFileDialog e = SaveDialogFactory.Invoke();
				DialogFileNameSetter.Call(e, fileName);
				DialogResult dialogResult = CommonDialogShower.Call(e);
				if (dialogResult != DialogResult.OK)
				{
					return;
				}
				fileName = DialogFileNameReader.Call(e);
				// An existing file is replaced only if the user confirms; if deleting it fails, a
				// message naming the file is shown and nothing is written.
				bool flag = FileExistsCheck.Invoke(fileName);
				if (flag)
				{
					bool flag2 = !PromptSave(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12468)), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12475)));
					if (flag2)
					{
						return;
					}
					try
					{
						FileDeleter.Invoke(fileName);
					}
					catch
					{
						ShowMessageBox(StringConcatenator.Call(fileName, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12482))));
						return;
					}
				}
				// The file was deleted above when it already existed, so OpenOrCreate starts
				// writing into an empty file.
				FileStream fileStream = FileStreamOpener.Invoke(fileName, FileMode.OpenOrCreate, FileAccess.Write);
				StreamWriter streamWriter = StreamWriterFactory.Invoke(fileStream, SystemDefaultEncoding.CallStatic());
				string text = "";
				// Header row: columns whose header text matches either of two resource strings are
				// skipped, and every kept header is followed by the character with code 9, so the
				// line ends with a trailing separator.
				for (int i = 0; i < GridColumnCountReader.Call(ColumnCollectionAccessor.Call(grid)); i++)
				{
					bool flag3 = !StringEquality.Invoke(ValueConverter.Call(ColumnHeaderTextReader.Call(GridColumnByIndexReader.Call(ColumnCollectionAccessor.Call(grid), i))), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12489)));
					if (flag3)
					{
						bool flag4 = !StringEquality.Invoke(ValueConverter.Call(ColumnHeaderTextReader.Call(GridColumnByIndexReader.Call(ColumnCollectionAccessor.Call(grid), i))), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12496)));
						if (flag4)
						{
							text = ObjectConcatenator.Invoke(text, ValueConverter.Call(ColumnHeaderTextReader.Call(GridColumnByIndexReader.Call(ColumnCollectionAccessor.Call(grid), i))), (object)CharFromCodeConverter.Invoke(9));
						}
					}
				}
				StreamLineWriter.Call(streamWriter, text);
				text = "";
				for (int j = 0; j < GridRowCountReader.Call(GridRowsReader.Call(grid)); j++)
				{
					// Each row applies the same column filter as the header, so fields line up
					// with headers; a null cell becomes an empty field that still gets its
					// separator.
					for (int k = 0; k < GridColumnCountReader.Call(ColumnCollectionAccessor.Call(grid)); k++)
					{
						bool flag5 = GridCellValueReader.Call(GridCellByIndexReader.Call(GridRowCellsReader.Call(GridRowByIndexReader.Call(GridRowsReader.Call(grid), j)), k)) != null;
						string prix = "";
						if (flag5)
						{
							prix = ValueConverter.Call(GridCellValueReader.Call(GridCellByIndexReader.Call(GridRowCellsReader.Call(GridRowByIndexReader.Call(GridRowsReader.Call(grid), j)), k)));
						}
						bool flag6 = !StringEquality.Invoke(ValueConverter.Call(ColumnHeaderTextReader.Call(GridColumnByIndexReader.Call(ColumnCollectionAccessor.Call(grid), k))), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12489)));
						if (flag6)
						{
							bool flag7 = !StringEquality.Invoke(ValueConverter.Call(ColumnHeaderTextReader.Call(GridColumnByIndexReader.Call(ColumnCollectionAccessor.Call(grid), k))), ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12496)));
							if (flag7)
							{
								// Non-empty values are wrapped between resource strings together
								// with their length; for example, the value "abc" is written with
								// the number 3 embedded after it.
								bool flag8 = StringLengthReader.Call(prix) >= 1;
								if (flag8)
								{
									prix = ObjectArrayConcatenator.BuildQuery(new object[]
									{
										ResourceStrings2.GetResourceString(12503),
										prix,
										ResourceStrings2.GetResourceString(12516),
										StringLengthReader.Call(prix),
										ResourceStrings2.GetResourceString(1474)
									});
								}
								text = ObjectConcatenator.Invoke(text, prix, (object)CharFromCodeConverter.Invoke(9));
							}
						}
					}
					StreamLineWriter.Call(streamWriter, text);
					text = "";
				}
				// The writer is closed before the stream so buffered text is flushed; an exception
				// earlier skips both closes and is only logged.
				StreamWriterCloser.Call(streamWriter);
				FileStreamCloser.Call(fileStream);
				ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(12525)));
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		}

		/// <summary>
		/// Finds the process that owns the Excel main window and kills it; a null application does
		/// nothing, and failures appear in a message box rather than propagating.
		/// </summary>
		public void KillExcelProcess(Application excelApp)
		{
			try
			{
				bool flag = excelApp != null;
				if (flag)
				{
					int num;
					// GetWindowThreadProcessId fills the out parameter with the id of the process
					// owning the window handle.
					ActivationChecker.GetWindowThreadProcessId(new IntPtr(WindowHandleReader.Call(excelApp)), out num);
					ProcessKiller.Call(ProcessByIdFinder.Invoke(num));
				}
			}
			catch (Exception ex)
			{
				ShowMessageBox(StringConcatenator.Call(ResourceStrings2.GetResourceString(12532), ExceptionMessageReader.Call(ex)));
			}
		}

		public void SaveWorkbookAs(string sourcePath, string targetPath)
		{
			Application application = null;
			try
			{
				application = ExcelApplicationFactory.Invoke();
				Workbook workbook = WorkbookOpener.Call(ExcelWorkbooksReader.Call(application), sourcePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

				// Excel sheets are indexed from 1, so this is the first sheet, which is renamed
				// before saving.
				Worksheet worksheet = (Worksheet)SheetItemReader.Call(WorksheetsAccessor.Call(workbook), 1);

				object missing = Missing.Value;
				string fileName = targetPath;

				WorksheetNameSetter.Call(worksheet, ResourceStrings2.GetResourceString(12587));

				WorkbookSaveAsCaller.Call(workbook, fileName, missing, missing, missing, missing, missing, XlSaveAsAccessMode.xlShared, missing, missing, missing, missing, missing);

				// Closing with false discards any changes made after the save.
				WorkbookCloser.Call(workbook, false, Missing.Value, Missing.Value);
				// Dropping the workbook reference and forcing a collection after Quit releases
				// references, and the process is still killed in case Excel keeps running.
				workbook = null;
				ExcelApplicationQuitter.Call(application);
				GarbageCollectionTrigger.Invoke(0);

				KillExcelProcess(application);
			}
			catch
			{
				// On any failure the Excel process is ended (application may still be null, which
				// KillExcelProcess ignores) and the source file is copied to the target unchanged.
				KillExcelProcess(application);
				FileCopier.Invoke(sourcePath, targetPath);
			}
		}

		public string InvokeReflectedString()
		{
			// Starts from a default resource string, which is also what is returned after any
			// failure.
			string result = ResourceStrings2.GetResourceString(9690);
			try
			{
				NativeLibraryLoader2 obj = new NativeLibraryLoader2();
				string text = AppConfig.ActivationKey;
				object[] args = new object[]
				{
					text
				};
				Type[] paramTypes = new Type[]
				{
					TypeFromHandleReader.Invoke(typeof(string).TypeHandle)
				};
				HolderKind[] array = new HolderKind[]
				{
					HolderKind.Primary
				};
				// The activation key is the single string argument, marked HolderKind.Primary; the
				// native result, typed as IntPtr, is turned into the returned string by
				// ValueConverter.
				result = ValueConverter.Call(obj.CallNative(ResourceStrings2.GetResourceString(12600), ResourceStrings2.GetResourceString(12627), args, TypeFromHandleReader.Invoke(typeof(IntPtr).TypeHandle), paramTypes, array));
			}
			catch (Exception ex)
			{
				result = ResourceStrings2.GetResourceString(9690);
				LogException(ex);
			}
			return result;
		}
	}
}
