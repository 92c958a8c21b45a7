/*
 * Animates a canvas of falling, spinning pictures. LoadSettings reads one settings row through
 * SqliteHelper; unless the edition check or the enabled flags stop it early, it sizes the effect,
 * takes every file in the theme folder as a source and creates totalCount images at random spots.
 * LoadSettings leaves the timer stopped and without a handler, so callers then need SubscribeTick
 * and StartTimer before anything moves, and StopTimer to pause. Each 10 ms tick moves every image
 * down and sideways, respawns any that leave the area, and turns the images listed in awardTable
 * by 3 degrees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace App
{
    /// <summary>
    /// Image state lives in two places: images holds every sprite for movement, while awardTable
    /// holds only the subset that also spins, each with its current angle.
    /// </summary>
    class ImageRainCanvas : Canvas
    {
        /// <summary>
        /// divWidth and divHeight are a snapshot of the canvas size taken in LoadSettings, used by
        /// the tick as the bounds that trigger a respawn; enabled gates the whole tick.
        /// </summary>
        int counter; DateTime startTime; double divWidth = 0; double divHeight = 0; Boolean enabled = false;
        Boolean enabledForSecondWindow = false;
        Boolean enabledForFirstWindow = false;
        Random random = new Random();
        List<Image> images = new List<Image>();
        /// <summary>
        /// Defaults used until LoadSettings overwrites them from the settings row; speed is the
        /// sideways step in pixels per tick and its sign sets the drift direction.
        /// </summary>
        int totalCount = 100;
        int driftFactor = 2;
        double speed = 2;
        double rowFactor = 0.5;
        double imageWidth = 50;
        double imageHeight = 40;
        int layerFactor = 1;
        List<string> imagePaths = new List<string>();//当前主题下的图片列表     
        DataTable awardTable = new DataTable();
        SqliteHelper dataAccess = new SqliteHelper();
        string fromWindow = "";
        DispatcherTimer timer = new DispatcherTimer();
        string themePath = "";
        public string FromWindow
        {
            set { fromWindow = value; }
            get { return fromWindow; }
        }

        public ImageRainCanvas()
        {
        }

        public void LoadSettings()
        {
            // Returns before touching the database, leaving enabled false so any tick does
            // nothing.
            if (string.Equals(AppConfig.Edition, ResourceStrings2.GetResourceString(1609)))
            {
                return;
            }
            string sql = ResourceStrings2.GetResourceString(1626);
            // Reads only the first row of the first table; an empty result throws here.
            DataRow row = dataAccess.QueryDataSet(sql).Tables[0].Rows[0];
            enabled = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(1665)]);
            enabledForSecondWindow = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(1684)]);
            enabledForFirstWindow = Convert.ToBoolean(row[ResourceStrings2.GetResourceString(1707)]);
            // Each early return happens before any columns or images are created, so the canvas
            // stays empty.
            if (!enabled)
            {
                return;
            }
            if (this.FromWindow == ResourceStrings2.GetResourceString(1724) && !enabledForFirstWindow)
            {
                return;
            }
            if (this.FromWindow == ResourceStrings2.GetResourceString(1735) && !enabledForSecondWindow)
            {
                return;
            }
            imageWidth = Convert.ToInt32(row[ResourceStrings2.GetResourceString(1750)]);
            imageHeight = Convert.ToInt32(row[ResourceStrings2.GetResourceString(1769)]);
            totalCount = Convert.ToInt32(row[ResourceStrings2.GetResourceString(1790)]);
            driftFactor = Convert.ToInt32(row[ResourceStrings2.GetResourceString(1807)]);
            speed = Convert.ToInt32(row[ResourceStrings2.GetResourceString(1826)]);
            themePath = Convert.ToString(row[ResourceStrings2.GetResourceString(1845)]);
            if (themePath == "")
            {
                themePath = ResourceStrings2.GetResourceString(1864);
            }
            // Needs the canvas to be laid out already, since ActualWidth and ActualHeight are 0
            // before measuring and SetupImage needs a width of at least 20.
            divWidth = this.ActualWidth;
            divHeight = this.ActualHeight;
            //用于图片显示
            System.Data.DataColumn column = new System.Data.DataColumn();
            // The image column is added first and the angle column second; timer1_Tick reads them
            // by position 0 and 1, so this order must be kept. The columns are added
            // unconditionally, so LoadSettings must run once per instance, because adding a column
            // with an existing name throws.
            column.ColumnName = ResourceStrings2.GetResourceString(1877);
            column.DataType = typeof(Image);
            awardTable.Columns.Add(column);
            //用于旋转图片
            column = new System.Data.DataColumn();
            column.ColumnName = ResourceStrings2.GetResourceString(1882);
            column.DataType = typeof(int);
            awardTable.Columns.Add(column);
            LoadImages();
            //时间控件
            startTime = System.DateTime.Now;
            timer.Interval = TimeSpan.FromMilliseconds(10);
            // The handler is attached and immediately detached, so after LoadSettings the timer
            // has no subscriber until SubscribeTick is called.
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Tick -= new EventHandler(timer1_Tick);
            timer.Stop();
        }

        public void StopTimer()
        {
            timer.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!enabled)
            {
                return;
            }
            int i = 0; int j = 0;
            for (i = 0; i < this.images.Count; i++)
            {
                Image im = this.images[i];
                // currentX holds the top (vertical) offset and currentY the left (horizontal)
                // offset; x and y below keep that meaning.
                double currentX = Canvas.GetTop(im);
                double currentY = Canvas.GetLeft(im);
                // The fall step is random on each tick: with Width 50 and NextDouble 0.5, angleC =
                // 25·π·0.5 ≈ 39.3, and with driftFactor 2 the image drops about 78.5 px.
                double angleC = im.Width / 2.0 * Math.PI * (random.NextDouble());
                double speedDeepY = angleC * driftFactor;//深度改变速度
                int visible = Convert.ToInt32(this.rowFactor * 10);
                double vxC = 0;
                vxC = vxC + speed;
                double x = currentX + speedDeepY;
                double y = currentY + vxC;
                //图片是背景图片的底部 ，或者图片超过了背景图片的宽度
                if (x >= this.divHeight || (y >= divWidth || y <= 0))
                {
                    // Respawns an image that passes the bottom or either side, giving it a new
                    // left in [10, ActualWidth−10) and a top in the upper 70%, using the current
                    // size rather than the snapshot bounds.
                    double posx = random.Next(10, (int)this.ActualWidth - 10);
                    double posy = random.Next(0, (int)(this.ActualHeight * 0.7));
                    if (speed < 0)
                    {
                        // With a negative speed the images drift left, so the spawn column is
                        // mirrored.
                        posx = this.ActualWidth - posx;
                    }
                    // random.Next(5, 11) gives 5–10, so the size factor is 0.5–1.0; for example,
                    // 0.7 makes a 50×40 image 35×28.
                    double color = Convert.ToDouble(random.Next(5, 11) / 10.0);
                    im.Width = Convert.ToDouble(imageWidth * color);//还原成原始大小
                    im.Height = Convert.ToDouble(imageHeight * color);//还原成原始大小
                    double c = Convert.ToDouble(random.Next(8, 11) / 10.0) * driftFactor;
                    im.Tag = c;
                    // posx is horizontal and goes to y (left); posy is vertical and goes to x
                    // (top).
                    y = posx;
                    x = posy;
                }
                Canvas.SetTop(im, x);
                Canvas.SetLeft(im, y);
            }
            ///旋转图片
            for (j = 0; j < this.awardTable.Rows.Count; j++)
            {
                DataRow row = awardTable.Rows[j];
                Image im = (Image)(row[0]);
                int an = (int)row[1];
                // The angle climbs 3 degrees per tick, reaching at most 362; once it is 360 or
                // more, the next tick stores 0 without updating the transform, so the shown angle
                // wraps one tick later. A RotateTransform with no center turns the image around
                // its top-left corner.
                if (an < 360)
                {
                    an = an + 3;//控制图片的旋转移动速度
                    System.Windows.Media.RotateTransform rt = new System.Windows.Media.RotateTransform();
                    rt.Angle = an;
                    im.RenderTransform = rt;
                }
                else
                {
                    an = 0;
                }
                row[1] = an;
            }
        }

        public void StartTimer()
        {
            timer.Start();
        }

        //实例化随机图片
        private void LoadImages()
        {
            // Every file in the theme folder is taken as a source, with no extension filter; a
            // missing folder makes GetFiles throw.
            string path = string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(1885), themePath, ResourceStrings2.GetResourceString(1906));
            DirectoryInfo directory = new DirectoryInfo(path);
            FileInfo[] files = directory.GetFiles();
            foreach (FileInfo file in files)
            {
                imagePaths.Add(file.FullName);
            }
            // Always creates totalCount images, even when the folder is empty, in which case they
            // get a null Source.
            for (int i = 0; i < totalCount; i++)
            {
                AddImage(i);
            }
        }

        //奖金物品
        private void AddImage(int number)
        {
            Image image = new Image();
            SetupImage(image, number);//落物设置基础样式
            //累加落物，否则难形成落物效果
            this.images.Add(image);
            // Added to both the movement list and the canvas children, so the image is drawn and
            // is moved on every tick.
            int zindex = this.Children.Add(image);
            //抽取中奖图片
            double index = random.NextDouble();
            // About 60% of images also get an awardTable row with a random start angle of 0–360,
            // and only those spin.
            if (index < 0.6)
            {
                int angle = Convert.ToInt32(random.NextDouble() * 360);
                System.Data.DataRow nf = awardTable.NewRow();
                nf[ResourceStrings2.GetResourceString(1877)] = image;//图片  
                nf[ResourceStrings2.GetResourceString(1882)] = angle;//角度               
                awardTable.Rows.Add(nf);
            }
        }

        private void SetupImage(Image image, int number)//动画桌面随落物
        {
            RenderOptions.SetBitmapScalingMode(image, System.Windows.Media.BitmapScalingMode.LowQuality);//提高多图片移动时候的速度
            image.IsHitTestVisible = false;//图片不响应事件，让画布响应
            image.Stretch = Stretch.Uniform;
            image.Name = string.Concat(ResourceStrings2.GetResourceString(1909), number.ToString());
            image.Source = ReadImage();//赋值UI图片
            //随机出图片的位置 
            int left = random.Next(10, (int)this.ActualWidth - 10);
            int top = random.Next(0, (int)(this.ActualHeight * 0.7));
            double scale = Convert.ToDouble(random.Next(5, 11) / 10.0);
            image.Width = Convert.ToDouble(imageWidth * scale);//还原成原始大小
            image.Height = Convert.ToDouble(imageHeight * scale);//还原成原始大小
            // Tag gets 0.8–1.0 times driftFactor, for example 0.9 × 2 = 1.8; the tick writes a
            // value of the same form on respawn.
            double angle = Convert.ToDouble(random.Next(8, 11) / 10.0) * driftFactor;
            image.Tag = angle;
            Canvas.SetLeft(image, left);
            Canvas.SetTop(image, top);
        }
        //创建图片源文件
        private System.Windows.Media.ImageSource ReadImage()
        {
            // Both an empty list and a file that BitmapImage cannot load yield null, leaving the
            // Image blank rather than failing.
            if (imagePaths.Count == 0)
            {
                return null;
            }
            int position = random.Next(0, imagePaths.Count);
            string filepath = imagePaths[position];
            try
            {
                return new BitmapImage(new Uri(filepath));
            }
            catch
            {
                return null;
            }
        }

        public void SubscribeTick()
        {
            // Call once after LoadSettings and before StartTimer; each extra call adds another
            // handler, so the images would move and turn more than once per tick.
            timer.Tick += new EventHandler(timer1_Tick);
        }
    }
}
