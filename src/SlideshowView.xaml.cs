/*
 * A WPF slideshow panel that reads display settings from a database query and builds a canvas
 * holding one image and one caption. It then uses a dispatcher timer to refresh them, either with
 * a random row of SecondaryTable or with the first row of PrimaryTable. SetupView must run first.
 * It wires the timer and builds the two children, and every later method reads them by index,
 * image at 0 and caption at 1. ShowContent starts the cycle, while ResetDisplay and StopRefresh
 * halt it. Size changes and RelayoutContent keep the image filling the panel and the caption
 * centred beneath it.
 */
using System;
using System.Data;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Timer = System.Windows.Threading.DispatcherTimer;

namespace App
{
    public partial class SlideshowView : UserControl
    {
        ImageSource defaultImage;

        public DataTable PrimaryTable;
        public DataTable SecondaryTable;

        /// <summary>
        /// Set by the caller before the timer runs; if either is true, UpdateDisplay picks from
        /// SecondaryTable.
        /// </summary>
        public bool HasPrimaryData;
        public bool HasSecondaryData;

        SqliteHelper dataAccess = new SqliteHelper();
        ActivationChecker errorLogger = new ActivationChecker();

        public Timer RefreshTimer = new Timer();
        Random random = new Random();

        bool showImage = true;
        bool appendName = true;

        public string StoragePath = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7548));
        public string CaptionText = "";
        public string FooterText = "";

        public SlideshowView()
        {
            InitializeComponent();
        }

        public delegate void ChangedHandler();

        private delegate void RefreshCallback();

        public event ChangedHandler Changed;

        public void SetupView()
        {
            // Removing the handler before adding it keeps one subscription even when SetupView is
            // called more than once.
            RefreshTimer.Tick -= timer1_Tick;
            RefreshTimer.Tick += timer1_Tick;

            defaultImage = errorLogger.GetDefaultImage();

            BuildContent();
        }

        void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                RefreshTimer.Stop();
                Dispatcher.Invoke(DispatcherPriority.Normal, new RefreshCallback(UpdateDisplay));
                RefreshTimer.Start();
            }
            catch (System.Exception) { }
        }

        void BuildContent()
        {
            string sql = ResourceStrings2.GetResourceString(3488);

            // Only the first row of the first table is read, so the query must return at least one
            // row. Nothing here catches the failure, so it reaches SetupView's caller.
            DataSet settings = dataAccess.QueryDataSet(sql);
            DataRow row = settings.Tables[0].Rows[0];

            showImage = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(3533)]);
            appendName = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(3556)]);

            // The stored value is taken as milliseconds, so 5000 gives a five-second refresh.
            RefreshTimer.Interval = TimeSpan.FromMilliseconds(Convert.ToDouble(row[ResourceStrings2.GetResourceString(3581)]));

            // Clearing first and then adding the image before the caption fixes the child order
            // that every other method indexes into.
            ContentCanvas.Children.Clear();

            Image image = new Image();
            ContentCanvas.Children.Add(image);

            image.Tag = ResourceStrings2.GetResourceString(7315);

            // This is a small placeholder size. The end of this method and UserControl_SizeChanged
            // set the real size from the panel.
            image.Width = 10;
            image.Height = 10;

            // 创建 标签
            TextBlock caption = new TextBlock();
            caption.FontFamily = new FontFamily(Convert.ToString(row[ResourceStrings2.GetResourceString(7326)]));
            caption.FontSize = Convert.ToDouble(row[ResourceStrings2.GetResourceString(7335)]);

            if (Convert.ToBoolean(row[ResourceStrings2.GetResourceString(7352)]))
            {
                caption.FontWeight = FontWeights.Bold;
            }

            caption.Foreground = errorLogger.ToSolidBrush(Convert.ToString(row[ResourceStrings2.GetResourceString(7365)]));
            caption.Text = ResourceStrings2.GetResourceString(1509);

            caption.TextAlignment = TextAlignment.Center;

            ContentCanvas.Children.Add(caption);

            // Shows the first item at once instead of waiting a full interval, then sizes the
            // image to the panel.
            timer1_Tick(null, null);
            UserControl_SizeChanged(null, null);
        }

        void ShowRandomItem()
        {
            try
            {
                // Random.Next excludes its upper bound, so the index runs from 0 to Count-1. With
                // zero rows it returns 0 and Rows[0] throws, and the catch below logs the error.
                int index = random.Next(0, SecondaryTable.Rows.Count);

                Image image = ContentCanvas.Children[0] as Image;
                TextBlock caption = ContentCanvas.Children[1] as TextBlock;

                image.Source = errorLogger.LoadImageFromPathOrDefault(Convert.ToString(SecondaryTable.Rows[index][ResourceStrings2.GetResourceString(7384)]), defaultImage);

                // Hiding keeps the image's layout space, so the caption stays at the same height
                // whether or not the picture shows.
                if (showImage) image.Visibility = Visibility.Visible; else image.Visibility = Visibility.Hidden;
                caption.Text = Convert.ToString(SecondaryTable.Rows[index][ResourceStrings2.GetResourceString(7395)]);

                if (appendName)
                {
                    caption.Text = caption.Text + ResourceStrings2.GetResourceString(7416) + Convert.ToString(SecondaryTable.Rows[index][ResourceStrings2.GetResourceString(7419)]);
                }

                PositionCaption(image, caption);
            }
            catch (System.Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Either flag selects a random SecondaryTable row; only when both are false is the first
        /// PrimaryTable row shown.
        /// </summary>
        void UpdateDisplay()
        {
            if (HasPrimaryData || HasSecondaryData)
            {
                ShowRandomItem();
            }
            else
            {
                ShowPrimaryItem();
            }
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        bool ShowPrimaryItem()
        {
            try
            {
                DataRow row = PrimaryTable.Rows[0];

                Image image = ContentCanvas.Children[0] as Image;

                if (showImage)
                {
                    try
                    {
                        // The file path is AppConfig.BasePath, then a fixed resource segment, then
                        // the row's column value. A load failure falls back to defaultImage
                        // instead of leaving the outer catch to hide the whole canvas.
                        image.Source = errorLogger.LoadImageFromPathOrDefault(AppConfig.BasePath + ResourceStrings2.GetResourceString(1906) + Convert.ToString(row[ResourceStrings2.GetResourceString(7384)]), defaultImage);
                    }
                    catch (System.Exception)
                    {
                        image.Source = defaultImage;
                    }
                }
                else
                {
                    image.Source = null;
                }

                TextBlock caption = ContentCanvas.Children[1] as TextBlock;

                caption.Text = Convert.ToString(row[ResourceStrings2.GetResourceString(7432)]);

                if (appendName)
                {
                    caption.Text = caption.Text + ResourceStrings2.GetResourceString(7416) + Convert.ToString(row[ResourceStrings2.GetResourceString(7451)]);
                }

                PositionCaption(image, caption);
                return true;
            }
            catch (System.Exception ex)
            {
                // Collapsing the canvas hides both children after any failure, such as a null or
                // empty PrimaryTable. ShowContent is what makes it visible again.
                ContentCanvas.Visibility = Visibility.Collapsed;

                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(7462)));
                errorLogger.LogException(ex);
                return false;
            }
        }

        void PositionCaption(Image image, TextBlock caption)
        {
            Size textSize = ActivationChecker.MeasureText(caption.Text, caption.FontSize, Convert.ToString(caption.FontFamily));
            // Centres on the control's width. For example, an ActualWidth of 400 and a text width
            // of 120 give a left of 140.
            Canvas.SetLeft(caption, (ActualWidth - textSize.Width) / 2);
            // The image sits at top 5, so adding its height plus 10 leaves a 5-pixel gap. An image
            // 265 high puts the caption at 275.
            Canvas.SetTop(caption, image.Height + 5 + 5);
        }

        public void ShowContent()
        {
            RefreshTimer.Start();

            ContentCanvas.Visibility = Visibility.Visible;
            // Restores visibility removed by ResetDisplay or by the failure path in
            // ShowPrimaryItem. Both children must already exist.
            ContentCanvas.Children[0].Visibility = Visibility.Visible;
            ContentCanvas.Children[1].Visibility = Visibility.Visible;
        }

        public void ResetDisplay()
        {
            RefreshTimer.Stop();

            // With secondary data the panel goes blank; otherwise it falls back to the fixed first
            // PrimaryTable row.
            if (HasSecondaryData)
            {
                ContentCanvas.Children[0].Visibility = Visibility.Hidden;
                ContentCanvas.Children[1].Visibility = Visibility.Hidden;
            }
            else
            {
                ShowPrimaryItem();
            }
        }

        public void RelayoutContent()
        {
            Image image = ContentCanvas.Children[0] as Image;
            TextBlock caption = ContentCanvas.Children[1] as TextBlock;

            // Overrides the font and colour loaded from the settings row with the control's own
            // inherited values, then recentres, because the text width changes with the font.
            caption.FontFamily = FontFamily;
            caption.FontSize = FontSize;

            caption.FontWeight = FontWeight;

            caption.Foreground = Foreground;

            PositionCaption(image, caption);
        }

        void UserControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // The event can fire before BuildContent has added the children.
            if (ContentCanvas.Children.Count == 0) return;

            FrameworkElement picture = ContentCanvas.Children[0] as FrameworkElement;
            TextBlock caption = ContentCanvas.Children[1] as TextBlock;

            double width = ActualWidth - 2 * 5;
            Size textSize = ActivationChecker.MeasureText(caption.Text, caption.FontSize, Convert.ToString(caption.FontFamily));
            // Reserves a 5-pixel margin top and bottom, a 5-pixel gap and the caption's height. A
            // 400×300 panel with text 20 high gives a 390×265 image.
            double height = ActualHeight - 2 * 5 - 5 - textSize.Height;

            // A very small panel would give zero or negative sizes, so both fall back to the same
            // 10-pixel placeholder BuildContent uses.
            if (width <= 0) width = 10;
            if (height <= 0) height = 10;

            picture.Width = width;
            picture.Height = height;

            Canvas.SetLeft(picture, 5);
            Canvas.SetTop(picture, 5);

            PositionCaption(picture as Image, caption);
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void StopRefresh()
        {
            // Only pauses refreshing; unlike ResetDisplay, it leaves the current image and caption
            // on screen.
            RefreshTimer.Stop();
        }
    }
}
