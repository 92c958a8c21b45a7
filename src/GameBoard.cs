/*
 * Builds and runs a card-flip prize board inside a WPF UserControl. LoadBoard reads grid size,
 * background image, font and win-effect settings from the first row of a database query and sets
 * up an animated border brush. It then calls ResizeGrid, which sizes the tiles from the control's
 * actual size and calls BuildGrid. BuildGrid expands each prize row into one pool entry per unit
 * of its count, cuts the background into one brush per tile and lays out PaiControl tiles; each
 * tile draws and removes a random pool entry in SetupPai. When a tile reports a win,
 * pai_ItemChanged swaps prizes, locks every tile and raises complete, either at once or when a
 * chosen tile signals cd2notzhong.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// 翻牌抽奖
    /// </summary>
    public partial class GameBoard : UserControl
    {
        public delegate void CompletedHandler(); // 抽奖完成事件委托

        #region 变量

        private Brush MainBrush; // 边框颜色
        /// <summary>
        /// Prize pool filled by BuildGrid with one row per prize unit; SetupPai removes one row for
        /// each tile it sets up.
        /// </summary>
        private DataTable table; // 奖项数据
        private double spacing; // 间距
        private Size textSize; // 文字尺寸
        public event CompletedHandler complete; // 抽奖完成事件
        private string jxName; // 奖项名字
        private ImageSource jpPic; // 奖项图片
        private bool m_CanClick; // 是否可点击
        private bool isSetMode; // 是否设置模式
        private DateTime dtStart; // 开始时间
        private int dtStartTimes; // 开始次数
        private SolidColorBrush animationBrush; // 边框动画颜色
        /// <summary>
        /// The tile whose border currently shows animationBrush; SelectPai sets it and the
        /// mouse-leave handler clears its border.
        /// </summary>
        private PaiControl currentPai; // 当前按钮
        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        /// <summary>
        /// Placeholder size, which ResizeGrid also falls back to when the computed size is not
        /// positive.
        /// </summary>
        private double tileWidth = 10d; // 牌宽度
        private double tileHeight = 10d; // 牌高度
        /// <summary>
        /// Grid dimensions loaded by LoadBoard; their product is the number of tiles BuildGrid
        /// creates.
        /// </summary>
        private int columnCount = 3; // 每行个数
        private int rowCount = 3; // 每列个数
        private string imagePath = ""; // 背景图片
        /// <summary>
        /// Used only to hold the loaded font settings, which SetupPai copies to each tile.
        /// </summary>
        private TextBlock textBlock = new TextBlock(); // 文字样式
        private Random random = new Random(); // 随机
        /// <summary>
        /// Decides whether pai_ItemChanged raises complete at once or waits for a tile's
        /// cd2notzhong notification.
        /// </summary>
        private bool showWinEffect = true; // 是否显示中奖效果
        private string startBtn = ""; // 开始按钮
        private Window ownerWindow; // 所属窗口
        #endregion

        public GameBoard()
        {
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// 获取设置抽奖项目名字
        /// </summary>
        public string WinjxName
        {
            // Like the other pass-through properties below, this value is copied into each tile by
            // SetupPai, so a new value reaches the tiles only when BuildGrid runs again.
            get { return jxName; }
            set { jxName = value; }
        }

        /// <summary>
        /// 获取设置抽奖项目图片
        /// </summary>
        public ImageSource WinJpPic
        {
            get { return jpPic; }
            set { jpPic = value; }
        }

        /// <summary>
        /// 获取是否可点击
        /// </summary>
        public bool CanClick
        {
            get { return m_CanClick; }
            set { m_CanClick = value; }
        }
        /// <summary>
        /// 获取是否设置模式
        /// </summary>
        public bool IsSetMode
        {
            get { return isSetMode; }
            set { isSetMode = value; }
        }
        /// <summary>
        /// 获取设置开始按钮
        /// </summary>
        public string StartBtn
        {
            get { return startBtn; }
            set { startBtn = value; }
        }
        /// <summary>
        /// 获取设置开始时间
        /// </summary>
        public DateTime Dtstart
        {
            get { return dtStart; }
            set { dtStart = value; }
        }
        /// <summary>
        /// 获取设置开始次数
        /// </summary>
        public int DtstartTimes
        {
            get { return dtStartTimes; }
            set { dtStartTimes = value; }
        }
        /// <summary>
        /// 获取设置所属窗口
        /// </summary>
        public Window OwnerWindow
        {
            get { return ownerWindow; }
            set { ownerWindow = value; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 加载游戏设置
        /// </summary>
        public void LoadBoard()
        {
            try
            {
                // When the license state matches a resource-defined value, a message is shown and
                // the process exits before any settings are read.
                if (string.Equals(AppConfig.LicenseState.ToString(), ResourceStrings2.GetResourceString(17435)))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33209)));
                    Environment.Exit(0);
                    return;
                }
                string sel = ResourceStrings2.GetResourceString(33222);
                DataSet set = dataAccess.QueryDataSet(sel);
                // Only the first row of the first table is read; an empty result throws, and the
                // catch logs it, leaving the earlier settings in place.
                DataRow dr = set.Tables[0].Rows[0];
                columnCount = Convert.ToInt32(dr[ResourceStrings2.GetResourceString(16805)]);
                rowCount = Convert.ToInt32(dr[ResourceStrings2.GetResourceString(16828)]);
                // The image path joins the application base path, a resource-defined segment and
                // the file name stored in the settings row.
                imagePath = AppConfig.BasePath + ResourceStrings2.GetResourceString(16883) + dr[ResourceStrings2.GetResourceString(16917)].ToString();
                showWinEffect = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(16849)]);
                MainBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ResourceStrings2.GetResourceString(33337)));
                //设置文字
                textBlock.FontSize = Convert.ToDouble(dr[ResourceStrings2.GetResourceString(4333)]);
                textBlock.FontFamily = new FontFamily(dr[ResourceStrings2.GetResourceString(4324)].ToString());
                textBlock.FontWeight = Convert.ToBoolean(dr[ResourceStrings2.GetResourceString(7352)]) ? FontWeights.Bold : FontWeights.Normal;
                textBlock.Foreground = new ActivationChecker().ToSolidBrush(dr[ResourceStrings2.GetResourceString(26312)].ToString());
                // Measured with the same size and family as the font just set, then handed to each
                // tile as Ss.
                textSize = ActivationChecker.MeasureText(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33471)), Convert.ToDouble(dr[ResourceStrings2.GetResourceString(4333)]), dr[ResourceStrings2.GetResourceString(4324)].ToString());
                //边框动画
                animationBrush = new SolidColorBrush();
                // Goes from red to blue in 800 ms and back again, so one full cycle takes 1.6 s;
                // every selected tile shares this brush and flashes in step.
                ColorAnimation animation = new ColorAnimation();
                animation.From = new Color?(Colors.Red);
                animation.To = new Color?(Colors.Blue);
                animation.RepeatBehavior = RepeatBehavior.Forever;
                animation.Duration = new Duration(TimeSpan.FromMilliseconds(800d));
                animation.AutoReverse = true;
                animationBrush.BeginAnimation(SolidColorBrush.ColorProperty, animation);
                // The fade-zoom needs a real window, so it is skipped in the designer.
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    WindowEffects effects = new WindowEffects();
                    effects.BuildFadeZoomAnimation(this, errorLogger.AsWindow((UserControl)this), 1000);
                }
                // Called last because BuildGrid depends on the image path, grid size, brushes and
                // text settings set above.
                ResizeGrid();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }

        /// <summary>
        /// 创建牌
        /// </summary>
        public void BuildGrid()
        {
            string sql = ResourceStrings2.GetResourceString(33484);
            DataTable source = dataAccess.QueryDataSet(sql).Tables[0];
            // Clone copies only the schema, so the pool starts empty and is filled by the loop
            // below.
            table = source.Clone();
            int index = 0;
            while (index < source.Rows.Count)
            {
                DataRow row = source.Rows[index];
                // A row whose count column matches a resource-defined value is dropped. The index
                // steps back so that after the increment it points at the row that has moved into
                // this slot.
                if (string.Equals(row[ResourceStrings2.GetResourceString(17181)].ToString(), ResourceStrings2.GetResourceString(8370)))
                {
                    source.Rows.RemoveAt(index);
                    index--;
                }
                else
                {
                    int presetID = 0;
                    // Each remaining row becomes as many pool entries as its count; a count of 3
                    // gives three entries with preset IDs 0, 1 and 2.
                    while (presetID < Convert.ToInt32(row[ResourceStrings2.GetResourceString(17181)]))
                    {
                        DataRow item = table.NewRow();
                        item[ResourceStrings2.GetResourceString(7432)] = row[ResourceStrings2.GetResourceString(7432)];
                        item[ResourceStrings2.GetResourceString(7384)] = row[ResourceStrings2.GetResourceString(7384)];
                        item[ResourceStrings2.GetResourceString(33856)] = presetID;
                        table.Rows.Add(item);
                        presetID++;
                    }
                }
                index++;
            }
            //切分背景图片
            List<Brush> list = errorLogger.CreateTileBrushes(imagePath, columnCount * rowCount, rowCount);
            if (list == null)
            {
                // On a null result the method returns before clearing the canvas, so any tiles
                // already shown stay in place.
                errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33867)));
                return;
            }
            gridCanvas.Children.Clear();
            for (int i = 0; i < columnCount * rowCount; i++)
            {
                PaiControl pai = new PaiControl();
                pai.Name = ResourceStrings2.GetResourceString(33880) + i.ToString();
                SetupPai(pai, list[i]);
                gridCanvas.Children.Add(pai);
                // Tiles are placed row by row. With 3 columns, i = 4 gives column 4 % 3 = 1 and
                // row 4 / 3 = 1, so the tile sits one tile width plus spacing from the left and
                // one tile height plus spacing from the top.
                Canvas.SetLeft(pai, i % columnCount * (tileWidth + spacing));
                Canvas.SetTop(pai, i / columnCount * (tileHeight + spacing));
            }
            // The first tile gets the animated border, so a selection exists before any mouse
            // event.
            SelectPai(gridCanvas.Children[0] as PaiControl);
        }

        #region 设置牌
        private void SetupPai(PaiControl pai, Brush tileBrush)
        {
            try
            {
                //设置尺寸
                pai.Width = tileWidth;
                pai.Height = tileHeight;
                pai.Paiwidth = tileWidth;
                pai.Paiheight = tileHeight;
                //设置背景与边框
                pai.Background = tileBrush;
                pai.BorderBrush = MainBrush;
                //设置文字
                pai.FtSize = textBlock.FontSize;
                pai.FtFamily = textBlock.FontFamily;
                pai.FtWeight = textBlock.FontWeight;
                pai.FtColor = textBlock.Foreground;
                pai.Ss = textSize;
                pai.WinjxName = WinjxName;
                pai.WinJpPic = WinJpPic;
                //随机奖项
                int index = random.Next(0, table.Rows.Count);
                DataRow row = table.Rows[index];
                pai.Jxname = row[ResourceStrings2.GetResourceString(7432)].ToString();
                if (string.Equals(row[ResourceStrings2.GetResourceString(7384)].ToString().Replace(ResourceStrings2.GetResourceString(28084), "").Replace(ResourceStrings2.GetResourceString(1906), ""), ""))
                {
                    pai.Jppic = errorLogger.GetDefaultImage();
                }
                pai.Jppic = errorLogger.LoadImageFromPathOrDefault(AppConfig.BasePath + ResourceStrings2.GetResourceString(1906) + row[ResourceStrings2.GetResourceString(7384)].ToString(), errorLogger.GetDefaultImage());
                table.Rows.RemoveAt(index);
                pai.Dtstart = Dtstart;
                pai.DtstartTimes = DtstartTimes;
                pai.CanClick = CanClick;
                //绑定事件
                pai.ItemChanged -= new PaiControl.ItemChangedHandler(pai_ItemChanged);
                pai.ItemChanged += new PaiControl.ItemChangedHandler(pai_ItemChanged);
                pai.startclicked -= new PaiControl.StartClickedHandler(pai_StartClicked);
                pai.startclicked += new PaiControl.StartClickedHandler(pai_StartClicked);
                // Moving over a tile selects it just as entering it does, and losing mouse capture
                // clears the border just as leaving it does.
                pai.MouseEnter += new MouseEventHandler(pai_MouseEnter);
                pai.MouseMove += new MouseEventHandler(pai_MouseEnter);
                pai.LostMouseCapture += new MouseEventHandler(pai_MouseLeave);
                pai.MouseLeave += new MouseEventHandler(pai_MouseLeave);
                pai.ApplyLayout();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }
        #endregion

        #region 绑定事件
        private void pai_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clears only the border of the tracked tile; the selection field keeps pointing at it
            // until the next enter or move.
            currentPai.border.BorderBrush = null;
        }

        private void pai_MouseEnter(object sender, MouseEventArgs e)
        {
            // The previous selection's border is cleared first because SelectPai only paints the
            // new tile.
            currentPai.border.BorderBrush = null;
            PaiControl pai = sender as PaiControl;
            SelectPai(pai);
        }
        #endregion

        /// <summary>
        /// 禁止点击已翻开的牌
        /// </summary>
        private void pai_StartClicked(PaiControl sender)
        {
            // Tiles are matched by Name, which BuildGrid makes unique from the prefix and the
            // tile's index, so only the clicked tile is locked.
            int index = 0;
            while (index < gridCanvas.Children.Count)
            {
                PaiControl pai = gridCanvas.Children[index] as PaiControl;
                if (string.Equals(pai.Name, sender.Name))
                {
                    pai.CanClick = false;
                    pai.Cursor = Cursors.Arrow;
                }
                index++;
            }
        }

        /// <summary>
        /// 禁止点击所有牌
        /// </summary>
        public void HideAllTiles()
        {
            // Locks every tile and sets the normal arrow cursor, for example after CheckName finds
            // no tile with the requested prize.
            int index = 0;
            while (index < gridCanvas.Children.Count)
            {
                PaiControl pai = gridCanvas.Children[index] as PaiControl;
                pai.CanClick = false;
                pai.Cursor = Cursors.Arrow;
                index++;
            }
        }

        /// <summary>
        /// 设置当前按钮
        /// </summary>
        private void SelectPai(PaiControl pai)
        {
            // Does not clear the border of the previously selected tile; the mouse handlers do
            // that before calling.
            currentPai = pai;
            currentPai.border.BorderBrush = animationBrush;
        }

        /// <summary>
        /// 中奖处理
        /// </summary>
        private void pai_ItemChanged(string name, PaiControl sender)
        {
            try
            {
                // If no tile holds the winning name, target stays null and the assignment below
                // throws; the catch then logs the exception.
                PaiControl target = null;
                int index = 0;
                PaiControl pai;
                while (index < gridCanvas.Children.Count)
                {
                    pai = gridCanvas.Children[index] as PaiControl;
                    // If several tiles carry the winning prize name, the last match wins.
                    if (string.Equals(pai.Jxname, sender.WinjxName))
                    {
                        target = gridCanvas.Children[index] as PaiControl;
                    }
                    index++;
                }
                // The sender's own prize moves to the tile that held the winning prize, which swaps
                // the two prizes.
                target.Jxname = sender.Jxname;
                target.Jppic = sender.Jppic;
                // The tile that is watched for the finish signal is the last tile, unless the
                // sender is the last tile. With 9 tiles, a sender named with the prefix and 8
                // leads to tile 7; any other sender leads to tile 8.
                int lastIndex = 0;
                string senderName = sender.Name;
                string prefix = ResourceStrings2.GetResourceString(33880);
                int last = gridCanvas.Children.Count - 1;
                if (string.Equals(senderName, prefix + last.ToString()))
                {
                    lastIndex = gridCanvas.Children.Count - 2;
                }
                else
                {
                    lastIndex = gridCanvas.Children.Count - 1;
                }
                PaiControl lastPai = gridCanvas.Children[lastIndex] as PaiControl;
                // Without the win effect, completion is raised at once. The cd2notzhong subscription
                // below is still added.
                if (!showWinEffect)
                {
                    complete();
                }
                // With the win effect on, completion is raised when this tile raises cd2notzhong.
                lastPai.cd2notzhong += new PaiControl.NotifiedHandler(pai_Notified);
                int i = 0;
                while (i < gridCanvas.Children.Count)
                {
                    PaiControl item = gridCanvas.Children[i] as PaiControl;
                    item.CanClick = false;
                    // Every tile except the one whose Name equals the given name is highlighted,
                    // but only when the win effect is on.
                    if (!string.Equals(item.Name, name) && showWinEffect)
                    {
                        item.HighlightPai();
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Raises completion once the watched tile has finished its effect.
        /// </summary>
        private void pai_Notified()
        {
            complete();
        }

        /// <summary>
        /// 验证奖项名字
        /// </summary>
        /// <returns></returns>
        public bool CheckName(string name)
        {
            // The message starts as a resource text and is emptied once any tile holds the name,
            // so it is shown only when no tile matches.
            bool notFound = true;
            string message = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33885));
            int index = 0;
            while (index < gridCanvas.Children.Count)
            {
                PaiControl pai = gridCanvas.Children[index] as PaiControl;
                if (string.Equals(pai.Jxname, name))
                {
                    notFound = false;
                    message = "";
                }
                index++;
            }
            if (notFound)
            {
                HideAllTiles();
                errorLogger.ShowMessageBox(message);
            }
            return !notFound;
        }

        /// <summary>
        /// Runs again once the control has a real size. Before LoadBoard has stored a path,
        /// ResizeGrid returns without building anything.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ResizeGrid();
        }

        /// <summary>
        /// 设置牌大小
        /// </summary>
        public void ResizeGrid()
        {
            // Until LoadBoard has stored a path, imagePath still holds its initial empty value, so
            // no tiles are built.
            if (string.Equals(imagePath, ""))
            {
                return;
            }
            // Each tile takes an equal share of the control minus the spacing; a 600-pixel-wide
            // control with 3 columns and spacing 0 gives tiles 200 pixels wide.
            tileWidth = ActualWidth / columnCount - spacing;
            tileHeight = ActualHeight / rowCount - spacing;
            if (tileWidth <= 0d)
            {
                tileWidth = 10d;
            }
            if (tileHeight <= 0d)
            {
                tileHeight = 10d;
            }
            // Each resize rebuilds the whole board, so the prize assignment and tile state are
            // drawn anew.
            BuildGrid();
        }

        public void UserControl_KeyUp(object sender, KeyEventArgs e)
        {

        }

        #endregion
    }

}
