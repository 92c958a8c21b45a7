/*
 * Helpers for a WPF window: parsing colours, resolving windows and context-menu targets, hashing
 * files, loading images with fallbacks, and rendering canvases to image files. ExportInkImage is
 * the main image pipeline. It clears the temp folder, has SaveInkCanvasAsJpeg render the strokes
 * through RenderElementToBitmap, then reloads that file and makes near-white pixels transparent in
 * a PNG copy. Paths are built by joining AppConfig.BasePath and a relative name with a backslash.
 * IsVersionSupported and CheckDatabaseStatus read edition and database state to pick between
 * checks defined elsewhere in the class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Security.Cryptography;
using System.IO;
#pragma warning disable 1591

namespace App
{
    partial class ActivationChecker
    {
        /// <summary>
        /// 字符串转颜色
        /// </summary>
        /// <param name="ss">内容</param>
        /// <returns>颜色</returns>
        public Color ParseColor(string ss)
        {
            // Any string the converter rejects, including null, falls back to black rather than
            // throwing.
            try
            {
                return (Color)ColorConverter.ConvertFromString(ss);
            }
            catch
            {
                return Colors.Black;
            }
        }

        public void EnsureDirectory(string filePath)
        {
            // The path is taken as relative to AppConfig.BasePath, so "logs" means BasePath\logs.
            if (!Directory.Exists(AppConfig.BasePath + "\\" + filePath))
            {
                 Directory.CreateDirectory(AppConfig.BasePath + "\\" + filePath);
            }
        }
        public Window AsWindow(Window myWindow)
        {
            return myWindow;
        }
        public Window AsWindow(UserControl myWindow)
        {
            // Returns the window hosting the control, or null when it is not yet in a window.
            return Window.GetWindow(myWindow);
        }
        public Boolean IsVersionSupported(int i)
        {
            // An edition that is null or matches none of the three names leaves the limit at 0, so
            // any positive i goes to the legacy check.
            int nowInt = 0;
            String name = AppConfig.EditionName;
            if (name != null)
            {
                if (name == ResourceStrings2.GetResourceString(9659))
                {
                    nowInt = ResolveConfigStatus();
                }
                else if (name == ResourceStrings2.GetResourceString(1609))
                {
                    // This edition gets an effectively unlimited limit, so practically every i
                    // takes the VerifyChecksum branch.
                    nowInt = 99999999;
                }
                else if (name == ResourceStrings2.GetResourceString(9670))
                {
                    nowInt = ResolveCacheStatus();
                }
            }
            // Example: i = 5 with a resolved limit of 3 goes to VerifyLegacyChecksum; i = 3 with
            // the same limit goes to VerifyChecksum.
            if (i > nowInt)
            {
                return VerifyLegacyChecksum();
            }
            else
            {
                return VerifyChecksum();
            }
        }
        public string ComputeFileHash(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                // BitConverter yields dash-separated uppercase pairs, e.g. bytes 0A FF become
                // "0A-FF", and removing dashes leaves a 32-character hex MD5.
                string str = BitConverter.ToString(retVal);
                str = str.Replace("-", "");
                return str;
            }
            catch (Exception)
            {
                // Any failure returns this fixed message instead of a hash, so callers can only
                // tell failure by comparing against it.
                return "文件可能正在打开不能读取";
            }
        }
        public string ExportInkImage(InkCanvas mInkCanvas, string Floder)
        {
            string paths = "temp";
            if (!Directory.Exists(AppConfig.BasePath + "\\" + paths))
            {
                DirectoryInfo tempF = Directory.CreateDirectory(AppConfig.BasePath + "\\" + paths);
            }
            DirectoryInfo tempFolder = new DirectoryInfo(AppConfig.BasePath + "\\" + paths);
            FileInfo[] tempFiles = tempFolder.GetFiles();
            // Emptying temp first matters because SaveInkCanvasAsJpeg opens with
            // FileMode.CreateNew, which throws if the target already exists; files that cannot be
            // deleted are skipped silently.
            foreach (FileInfo deleten in tempFiles)
            {
                try
                {
                    deleten.Delete();
                }
                catch
                {
                    //// Ignore 
                }
            }
            // One timestamp is reused so the intermediate file and the PNG share the same suffix,
            // at one-second resolution.
            DateTime dt = DateTime.Now;
            string picpath = AppConfig.BasePath + "\\temp\\bs_tempPic" + Floder + "_" + dt.ToString("yyyyMMddHHmmss") + ".png";
            SaveInkCanvasAsJpeg(picpath, mInkCanvas);
            string PngPath = AppConfig.BasePath + "\\temp\\PngRemovewhite" + Floder + "_" + dt.ToString("yyyyMMddHHmmss") + ".png";
            // The JPEG written just above is read back under a .png name; FromFile keeps this file
            // open until the image is disposed right after the copy below.
            System.Drawing.Image Img = System.Drawing.Bitmap.FromFile(picpath);
            // Copying into a new Bitmap lets the loaded image be disposed; the copy is 32bpp ARGB,
            // which the 4-byte stride walk below relies on.
            System.Drawing.Bitmap oriImd = new System.Drawing.Bitmap(Img, Img.Size);
            Img.Dispose();
            System.Drawing.Imaging.BitmapData bitmapData = oriImd.LockBits(new System.Drawing.Rectangle(0, 0, oriImd.Width, oriImd.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, oriImd.PixelFormat);
            int bytes = bitmapData.Stride * bitmapData.Height;
            IntPtr pNative = bitmapData.Scan0;
            byte[] imageBytes = new byte[bytes];
            System.Runtime.InteropServices.Marshal.Copy(pNative, imageBytes, 0, bytes);
            // Pixels are stored in memory as B, G, R, A, so i steps over alpha bytes and i-1..i-3
            // are red, green and blue.
            for (int i = 3; i < bytes; i += 4)
            {
                // Only pixels with all three channels at least 230 become transparent; e.g. (240,
                // 235, 231) is cleared while (229, 255, 255) is kept.
                if (imageBytes[i - 1] >= 230 && imageBytes[i - 2] >= 230 && imageBytes[i - 3] >= 230)
                {
                    imageBytes[i] = 0;//其实就是找到RGB然后赋值成0.其中imageBytes[i]是alpha
                }
            }
            // Edited bytes must be copied back before UnlockBits, or the bitmap keeps its original
            // pixels.
            System.Runtime.InteropServices.Marshal.Copy(imageBytes, 0, pNative, bytes);
            oriImd.UnlockBits(bitmapData);

            oriImd.Save(PngPath, System.Drawing.Imaging.ImageFormat.Png);
            oriImd.Dispose();
            return PngPath;
        }
        public void SaveCanvasAsJpeg(Canvas mcanvas, string path)
        {
            Rect bounds = new Rect(new Point(0, 0), new Point(mcanvas.ActualWidth, mcanvas.ActualHeight));
            //Save PNG dimensions - We won't cut anything out
            Rect rtb = new Rect(0, 0, 0, 0);
            // A 5-unit margin on every side; the position is not used by RenderElementToBitmap,
            // only the enlarged width and height.
            rtb.Width = bounds.Width + 10;
            rtb.X = bounds.X - 5;
            rtb.Height = bounds.Height + 10;
            rtb.Y = bounds.Y - 5;

            //Visually copy the area to cut
            RectangleGeometry rg = new RectangleGeometry(rtb);
            // The clip limits what the element draws while it is rendered and is cleared again
            // after the file is written.
            mcanvas.Clip = rg;

            mcanvas.UpdateLayout(); //Make sure the formating is correct

            RenderTargetBitmap png = RenderElementToBitmap(mcanvas, rtb);

            // CreateNew makes this throw if the path already exists, so callers need a fresh file
            // name.
            FileStream pngStream = new FileStream(path, FileMode.CreateNew, FileAccess.Write);

            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(png));

            encoder.Save(pngStream);

            pngStream.Close();
            mcanvas.Clip = null;
        }
        public void SaveInkCanvasAsJpeg(string path, InkCanvas mInkCanvas)
        {
            Rect bounds = mInkCanvas.Strokes.GetBounds();
            // With no strokes the bounds are Rect.Empty, whose infinite values would break the
            // sizing below; a zero rect instead gives a 10 by 10 image.
            if (bounds == Rect.Empty)
                bounds = new Rect(0, 0, 0, 0);
            Rect area = new Rect(0, 0, 0, 0);
            area.X = bounds.X - 5;
            area.Y = bounds.Y - 5;
            // Example: strokes spanning 200 by 80 give a 210 by 90 area starting at their top-left
            // minus 5.
            area.Width = bounds.Width + 10;
            area.Height = bounds.Height + 10;

            mInkCanvas.Clip = new RectangleGeometry(area);
            mInkCanvas.UpdateLayout();

            RenderTargetBitmap picture = RenderElementToBitmap(mInkCanvas, area);

            FileStream jpgStream = new FileStream(path, FileMode.CreateNew, FileAccess.Write);
            JpegBitmapEncoder jpgEncoder = new JpegBitmapEncoder();
            jpgEncoder.Frames.Add(BitmapFrame.Create(picture));
            jpgEncoder.Save(jpgStream);
            jpgStream.Close();

            mInkCanvas.Clip = null;
        }
        /// <summary>
        /// A function to render any element from a specific rect
        /// </summary>
        /// <param name="elementToRender">The element to render</param>
        /// <param name="rectToRender">The rect on the element to render</param>
        /// <returns></returns>
        public RenderTargetBitmap RenderElementToBitmap(FrameworkElement elementToRender, Rect rectToRender)
        {
            double rectWidth = rectToRender.Width;
            double rectHeight = rectToRender.Height;

            //Make the render bitmap
            RenderTargetBitmap renderBitmap = new RenderTargetBitmap((int)rectWidth, (int)rectHeight, 96.0, 96.0, PixelFormats.Pbgra32);
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                // The VisualBrush paints the element into a rectangle of the requested size at the
                // origin of the drawing visual.
                VisualBrush vb = new VisualBrush(elementToRender);
                dc.DrawRectangle(vb, null, new Rect(new Point(), new Size(rectWidth, rectHeight)));
            }
            renderBitmap.Render(dv);
            // Freezing makes the bitmap read-only, so it can be encoded or shared without further
            // changes.
            renderBitmap.Freeze();

            return renderBitmap;
        }
        public ImageSource ConvertToImageSource(System.Drawing.Bitmap bitmap)
        {
            IntPtr intPtr = bitmap.GetHbitmap();
            ImageSource imageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(intPtr, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            // The HBITMAP from GetHbitmap is released once the BitmapSource is built; a failed
            // release raises Win32Exception with the last system error.
            if (!DeleteObject(intPtr)) throw new System.ComponentModel.Win32Exception();
            return imageSource;
        }
        public FrameworkElement GetContextMenuElement(Object mLine)
        {
            try
            {
                // Resolves the element a context menu was opened on from a clicked MenuItem; a
                // null sender, a different parent or a non-FrameworkElement target all end in
                // null.
                ContextMenu theMenu = (mLine as MenuItem).Parent as ContextMenu;
                FrameworkElement theElement = (FrameworkElement)theMenu.PlacementTarget;
                return theElement;
            }
            catch
            {
                return null;
            }
        }
        public FrameworkElement ToFrameworkElement(ContextMenu mLine)
        {
            try
            {
                FrameworkElement theElement = (FrameworkElement)mLine.PlacementTarget;
                return theElement;
            }
            catch
            {
                return null;
            }
        }
        public FrameworkElement FindElementInCanvas(Object mLine, Canvas backgroundCanvas)
        {
            FrameworkElement strok = GetContextMenuElement(mLine);
            // The target's Uid is used as the registered name to find a matching element in the
            // canvas; the helper's result is used directly, so it must not be null here.
            string uidstr = strok.Uid.ToString();
            FrameworkElement objColor = backgroundCanvas.FindName(uidstr) as FrameworkElement;
            return objColor;
        }
        public Boolean CheckDatabaseStatus()
        {
            SqliteHelper mFileControl = new SqliteHelper();
            string strsql = "SELECT * FROM LuckDraw";
            var dataset = mFileControl.QueryDataSet(strsql);
            // Only the first row of the table is read, so the query must return at least one row
            // or Rows[0] throws.
            string count = dataset.Tables[0].Rows[0][ResourceStrings2.GetResourceString(9787)].ToString();
            // Returns false only when the stored value is exactly "true" (case-sensitive); any
            // other text returns true.
            if (count.Equals("true"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public ImageSource LoadImageOrDefault(string path, ImageSource defalult)
        {
            try
            {
                // The path is relative to AppConfig.BasePath; if building the URI or image throws,
                // the caller's default is returned.
                return new BitmapImage(new Uri(AppConfig.BasePath + "\\" + path));
            }
            catch
            {
                return defalult;
            }
        }
        public ImageSource LoadImageFromPathOrDefault(string path, ImageSource defalult)
        {
            try
            {
                // Same as LoadImageOrDefault, except that the path must already be absolute to
                // form a valid URI.
                return new BitmapImage(new Uri(path));
            }
            catch
            {
                return defalult;
            }
        }
        /// <summary>
        /// 获得背景图
        /// </summary>
        /// <returns>背景图</returns>
        public ImageSource GetDefaultImage()
        {
            // Null when the background file is missing or unreadable, so callers must handle a
            // null image.
            ImageSource back = LoadImageOrDefault("BACKpic.jpg", null);
            return back;
        }

        public ImageSource GetPlaceholderImage()
        {
            // Loads an image compiled into the application's resources through a pack URI, so it
            // does not depend on files under BasePath.
            return new BitmapImage(new Uri("pack://application:,,,/LuckDrawMarket;component/BGImags/BGlogobig.png"));
        }
        public ImageSource GetEmptyImage()
        {
            return null;
        }
        public ImageSource GetLogoImage()
        {
            return new BitmapImage(new Uri("pack://application:,,,/LuckDrawMarket;component/BGImags/BGlogo.png"));
        }
    }
}
