/*
 * Builds and runs a grid of prize cards on a canvas. LoadData reads layout settings from the first
 * row of tb_xzjg, sets up the background, cursors, a pulsing highlight brush and the result panel,
 * and then calls RecalculateGrid, which sizes the cells from the control's size and calls
 * BuildGrid to fill them. BuildGrid expands the prize rows into a pool, and each new card draws
 * and removes a random pool entry. Hovering moves a pulsing border between cards through
 * selectedCard. A start click locks every card and animates the clicked one; on completion the
 * card holding the winning prize name takes the clicked card's prize, the result panel is centred
 * over the winner and complete is raised.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using System.Runtime.InteropServices;//为了SetCursorPos方法

namespace App
{
     /// <summary>
    /// WinjpItem.xaml 的交互逻辑
    /// </summary>
   public partial class PictureGrid : System.Windows.Controls.UserControl
    {
       /// <summary>
       /// Pool of prize entries built by BuildGrid, one row per unit of each prize's count;
       /// CreateCard removes a row each time it deals one to a card.
       /// </summary>
       DataTable dt;
       string strWinxjName;
       ImageSource ImgWinJpPic;
       bool bCanClick;//允许点击
       public delegate void CompleteHandler();

       //定义一个内嵌的结构类型
       public struct ScreenPoint
       {
           //结构类型成员变量，表示坐标点
           public int X;
           public int Y;
           public ScreenPoint(int x, int y)
           {
               this.X = x;
               this.Y = y;
           }
       }
       //DllImport为.NET Framework框架下保留的，使非托管的dll能被托管的应用程序所调用的一个组织
       //user的SetCursorPos函数，用于设置鼠标的当前坐标
       [DllImport("User32", EntryPoint = "SetCursorPos")]
       public extern static void SetCursorPos(int x, int y);
       Random rdm = new Random();
       public event CompleteHandler complete;
       ActivationChecker errorLogger = new ActivationChecker();
       SqliteHelper dataAccess = new SqliteHelper();
       /// <summary>
       /// Width of one card, recalculated by RecalculateGrid; 10 is the fallback used until a real
       /// size is known.
       /// </summary>
       double FixwidthX=10;
       double FixwidthY=10;
       /// <summary>
       /// Grid size; LoadData replaces these with levelCol and levelrow, and BuildGrid creates
       /// iColumn * iRow cards.
       /// </summary>
       int iColumn=3,iRow=3;//总列数，总排数
       /// <summary>
       /// Gap between neighbouring cards, used both horizontally and vertically.
       /// </summary>
       double iJixhsuX=5;
       /// <summary>
       /// When true, finishing a pick makes every other card show its prize picture as well.
       /// </summary>
       bool bShowAll = true;
       string strStartBtn = "";
       DateTime dtDtstart;
       int iDtstartTimes;
       Brush jp1Brush;
       Cursor normalCursor;
       Cursor pressedCursor;
       /// <summary>
       /// One animated brush shared by all cards, so every highlighted border pulses in step.
       /// </summary>
       SolidColorBrush highlightBrush;
       /// <summary>
       /// Card currently carrying the highlight; set by BuildGrid and by hovering, and expected to
       /// be non-null by the mouse handlers.
       /// </summary>
       PaiCard selectedCard;
       DispatcherTimer timer = new DispatcherTimer();

       public PictureGrid()
       {
           InitializeComponent();
       }

       /// <summary>
       /// This value and WinJpPic, CanClick, Dtstart and DtstartTimes are copied onto each card in
       /// CreateCard, so they must be set before the grid is built to reach the cards.
       /// </summary>
       public string WinjxName
       {
           set
           {
               strWinxjName = value;
           }
           get
           {
               return strWinxjName;
           }
       }
       public System.Windows.Media.ImageSource WinJpPic
       {
           set
           {
               ImgWinJpPic = value;
           }
           get
           {
               return ImgWinJpPic;
           }
       }

       public bool CanClick
       {
           set
           {
               bCanClick = value;
           }
           get
           {
               return bCanClick;
           }
       }

       public string StartBtn
       {
           set
           {
               strStartBtn = value;
           }
           get
           {
               return strStartBtn;
           }
       }

       public DateTime Dtstart
       {
           set
           {
               dtDtstart = value;
           }
           get
           {
               return dtDtstart;
           }
       }

       public int DtstartTimes
       {
           set
           {
               iDtstartTimes = value;
           }
           get
           {
               return iDtstartTimes;
           }
       }

       public void LoadData()
       {
            try
            {
                // If the license state matches this resource string, a message is shown and the
                // process exits before anything is built.
                if (Convert.ToString(AppConfig.LicenseState) == ResourceStrings2.GetResourceString(17435))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33209)));
                    Environment.Exit(0);
                    return;
                }

                string sql = "Select * from tb_xzjg";

                DataSet ds = dataAccess.QueryDataSet(sql);
                // Only the first row of tb_xzjg is read, so the table needs at least one row;
                // otherwise the exception is logged and nothing below runs.
                DataRow jgxz =ds.Tables[0].Rows[0];
                iColumn = Convert.ToInt32(jgxz["levelCol"]);
               iRow = Convert.ToInt32(jgxz["levelrow"]);

                jp1Brush = errorLogger.CreateImageBrush(string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(16883), jgxz[ResourceStrings2.GetResourceString(16872)].ToString()));
                bShowAll = Convert.ToBoolean(jgxz[ResourceStrings2.GetResourceString(16849)]);
                this.Background = jp1Brush;
                // This flag removes the background again, leaving the image brush loaded in
                // jp1Brush, which RecalculateGrid checks.
                if (Convert.ToBoolean(jgxz[ResourceStrings2.GetResourceString(16900)]))
                {
                    this.Background = null;
                }

                WindowEffects effects = new WindowEffects();
                // The control fades and zooms in over 1000 ms.
                effects.BuildFadeZoomAnimation(this, errorLogger.AsWindow((System.Windows.Controls.UserControl)this), 1000);

                thumbnailPanel.FileName = AppConfig.BasePath + ResourceStrings2.GetResourceString(2160);
                // The result panel stays collapsed and stopped until ShowResult positions it and
                // restarts it.
                thumbnailPanel.Visibility = Visibility.Collapsed;
                thumbnailPanel.InitializeAnimation();
                thumbnailPanel.Stop();

                normalCursor = new Cursor(AppConfig.BasePath + ResourceStrings2.GetResourceString(54724));
                pressedCursor = new Cursor(AppConfig.BasePath + ResourceStrings2.GetResourceString(54749));
                this.Cursor = normalCursor;

                timer.Interval = new TimeSpan(0, 0, 0, 0, 50);
                // Detaching before attaching keeps a repeated LoadData call from adding a second
                // tick handler.
                this.timer.Tick -= new EventHandler(timercuizi_Tick);
                this.timer.Tick += new EventHandler(timercuizi_Tick);
                this.timer.Stop();
                CanClick = true;

                // Grey #FF999999 to white and back every 800 ms, forever; every card border and
                // the selection use this brush.
                highlightBrush = new SolidColorBrush();
                BrushConverter bc = new BrushConverter();
                ColorAnimation cana = new ColorAnimation();
                cana.From = ((SolidColorBrush)bc.ConvertFromString("#FF999999")).Color;
                cana.To = ((SolidColorBrush)bc.ConvertFromString("#FFFFFFFF")).Color;
                cana.Duration = new System.Windows.Duration(new TimeSpan(0, 0, 0, 0, 800));
                cana.AutoReverse = true;
                cana.RepeatBehavior = RepeatBehavior.Forever;
                highlightBrush.BeginAnimation(SolidColorBrush.ColorProperty, cana);
                // Builds the grid now that jp1Brush is set; before this point RecalculateGrid does
                // nothing.
                RecalculateGrid();
            }
           catch(Exception err)
           {
               errorLogger.LogException(err);
           }
        }

       /// <summary>
       /// Tick handler for the 50 ms timer: puts the normal cursor back and stops the timer, so it
       /// runs once per start.
       /// </summary>
       private void timercuizi_Tick(object sender, EventArgs e)
       {
           this.Cursor = normalCursor;
           timer.Stop();
       }

       /// <summary>
       /// 初始化奖品
       /// </summary>
       public void BuildGrid()
       {
           // Each source row is expanded by its count field: a row with count 3 gives three pool
           // rows whose third column holds 0, 1 and 2.
           string sql = ResourceStrings2.GetResourceString(54778);
           DataTable source = dataAccess.QueryDataSet(sql).Tables[0];
           dt = source.Clone();
           int j = 0;
           while (j < source.Rows.Count)
           {
               DataRow dr = source.Rows[j];
               // A row whose count field matches this resource string is dropped instead of
               // expanded; the j-- cancels the j++ below, so the row that slid into this slot is
               // still checked.
               if (dr[ResourceStrings2.GetResourceString(17181)].ToString() == ResourceStrings2.GetResourceString(8370))
               {
                   source.Rows.RemoveAt(j);
                   j--;
               }
               else
               {
                   int k = 0;
                   while (k < Convert.ToInt32(dr[ResourceStrings2.GetResourceString(17181)]))
                   {
                       DataRow newRow = dt.NewRow();
                       newRow[ResourceStrings2.GetResourceString(7432)] = dr[ResourceStrings2.GetResourceString(7432)];
                       newRow[ResourceStrings2.GetResourceString(7384)] = dr[ResourceStrings2.GetResourceString(7384)];
                       newRow[ResourceStrings2.GetResourceString(33856)] = k;
                       dt.Rows.Add(newRow);
                       k++;
                   }
               }
               j++;
           }

           // Removes the cards left from an earlier build while keeping every other child of the
           // canvas; i-- after RemoveAt keeps the next child from being skipped.
           int i = 0;
           while (i < gridCanvas.Children.Count)
           {
               if (gridCanvas.Children[i].GetType() == typeof(PaiCard))
               {
                   gridCanvas.Children.RemoveAt(i);
                   i--;
               }
               i++;
           }

           // Cards are placed in row-major order; with 3 columns, card w=4 goes to column 4 % 3 =
           // 1, row 4 / 3 = 1, so at (1 * (width + gap), 1 * (height + gap)).
           for (int w = 0; w < iColumn * iRow; w++)
           {
               PaiCard imgjp = new PaiCard();
               imgjp.Name = ResourceStrings2.GetResourceString(33880) + w.ToString();
               CreateCard(imgjp);
               gridCanvas.Children.Add(imgjp);
               Canvas.SetLeft(imgjp, w % iColumn * (FixwidthX + iJixhsuX));
               Canvas.SetTop(imgjp, w / iColumn * (FixwidthY + iJixhsuX));
           }
           // The child at index 1 of the canvas gets the first highlight, and the mouse cursor is
           // moved onto it.
           SelectCard(gridCanvas.Children[1] as PaiCard);
           MoveCursorToSelected();
       }

       private void CreateCard(PaiCard card)
       {
           try
           {
               card.Width = FixwidthX;
               card.Height = FixwidthY;
               card.Paiwidth = FixwidthX;
               card.Paiheight = FixwidthY;
               // Picks a random remaining pool row; because the row is removed below, no two cards
               // share one pool entry, and the pool needs at least iColumn * iRow rows or the
               // exception from indexing an empty table is logged for the cards that miss out.
               int index = rdm.Next(0, dt.Rows.Count);
               card.Jxname = dt.Rows[index][ResourceStrings2.GetResourceString(7432)].ToString();
               if (dt.Rows[index][ResourceStrings2.GetResourceString(7384)].ToString()
                   .Replace(ResourceStrings2.GetResourceString(28084), "")
                   .Replace(ResourceStrings2.GetResourceString(1906), "") == "")
               {
                   card.Jppic = errorLogger.GetDefaultImage();
               }
               // The picture path is the base path, the picture folder and the stored file name;
               // the default image is used when loading fails.
               card.Jppic = errorLogger.LoadImageFromPathOrDefault(
                   string.Concat(AppConfig.BasePath, ResourceStrings2.GetResourceString(1906), dt.Rows[index][ResourceStrings2.GetResourceString(7384)].ToString()),
                   errorLogger.GetDefaultImage());
               dt.Rows.RemoveAt(index);
               card.WinjxName = WinjxName;
               card.WinJpPic = WinJpPic;
               card.Dtstart = Dtstart;
               card.DtstartTimes = DtstartTimes;
               card.Border = highlightBrush;
               card.CanClick = CanClick;
               card.ResetLayout();
               // Each handler is detached before it is attached so that a rebuilt card never fires
               // the same handler twice.
               card.complete -= new PaiCard.CompletedHandler(Card_Completed);
               card.complete += new PaiCard.CompletedHandler(Card_Completed);
               card.startclicked -= new PaiCard.StartClickedHandler(Card_StartClicked);
               card.startclicked += new PaiCard.StartClickedHandler(Card_StartClicked);
               card.MouseEnter -= new MouseEventHandler(pai_MouseEnter);
               card.MouseEnter += new MouseEventHandler(pai_MouseEnter);
               card.MouseLeave -= new MouseEventHandler(pai_MouseLeave);
               card.MouseLeave += new MouseEventHandler(pai_MouseLeave);
           }
           catch (Exception err)
           {
               errorLogger.LogException(err);
           }
       }

       private void pai_MouseLeave(object sender, MouseEventArgs e)
       {
           // Leaving a card clears the selected card's border; the selection itself is kept.
           selectedCard._border.BorderBrush = null;
       }

       private void pai_MouseEnter(object sender, MouseEventArgs e)
       {
           // Clears the old card's border first so that only one card shows the highlight at a
           // time.
           selectedCard._border.BorderBrush = null;
           PaiCard tempPai = sender as PaiCard;
           SelectCard(tempPai);
       }

       private void Card_StartClicked(PaiCard card)
       {
           // Once a start is clicked, every card is locked before the clicked card plays its win
           // animation.
           int i = 0;
           while (i < gridCanvas.Children.Count)
           {
               if (gridCanvas.Children[i].GetType() == typeof(PaiCard))
               {
                   PaiCard pai = gridCanvas.Children[i] as PaiCard;
                   pai.CanClick = false;
               }
               i++;
           }
           card.ShowWinAnimation();
       }

       private void Card_Completed(string cardName, PaiCard card)
       {
           try
           {
               // Looks for the card whose prize name equals the clicked card's WinjxName; if
               // several match, the last one wins.
               PaiCard target = null;
               int i = 0;
               PaiCard pai;
               while (i < gridCanvas.Children.Count)
               {
                   if (gridCanvas.Children[i].GetType() == typeof(PaiCard))
                   {
                       pai = gridCanvas.Children[i] as PaiCard;
                       if (pai.Jxname == card.WinjxName)
                       {
                           target = gridCanvas.Children[i] as PaiCard;
                       }
                   }
                   i++;
               }
               // The card found above takes the clicked card's name and picture.
               target.Jxname = card.Jxname;
               target.Jppic = card.Jppic;
               int j = 0;
               while (j < gridCanvas.Children.Count)
               {
                   if (gridCanvas.Children[j].GetType() == typeof(PaiCard))
                   {
                       PaiCard other = gridCanvas.Children[j] as PaiCard;
                       other.CanClick = false;
                       // With bShowAll set, every card other than the one named cardName shows its
                       // prize picture, faded.
                       if (other.Name != cardName && bShowAll)
                       {
                           other.ArrangeResultImages();
                       }
                   }
                   j++;
               }
               // After the other cards are locked and shown, the result panel appears over the
               // clicked card and complete is raised for subscribers; this control then stops
               // accepting clicks.
               ShowResult(card);
               complete();
               CanClick = false;
               this.Cursor = Cursors.Arrow;
           }
           catch (Exception err)
           {
               errorLogger.LogException(err);
           }
       }

       private void ShowResult(PaiCard card)
       {
           // The result panel is five times the size of the card's win image. It is centred on
           // that image using the size just set, as the collapsed panel has no actual size yet.
           double width = card._imageWin.ActualWidth;
           double height = card._imageWin.ActualHeight;
           thumbnailPanel.Width = width * 5;
           thumbnailPanel.Height = height * 5;
           Canvas.SetLeft(thumbnailPanel, Canvas.GetLeft(card) + Canvas.GetLeft(card._imageWin) + width / 2 - thumbnailPanel.Width / 2);
           Canvas.SetTop(thumbnailPanel, Canvas.GetTop(card) + Canvas.GetTop(card._imageWin) + height / 2 - thumbnailPanel.Height / 2);
           thumbnailPanel.Visibility = Visibility.Visible;
           thumbnailPanel.Restart();
       }

       /// <summary>
       /// Returns true when any card holds a prize called prizeName; otherwise locks all cards and
       /// shows the not-found message read from resources.
       /// </summary>
       public bool TryRevealItem(string prizeName)
       {
           bool notFound = true;
           string message = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(55150));
           int i = 0;
           while (i < gridCanvas.Children.Count)
           {
               if (gridCanvas.Children[i].GetType() == typeof(PaiCard))
               {
                   PaiCard pai = gridCanvas.Children[i] as PaiCard;
                   if (pai.Jxname == prizeName)
                   {
                       notFound = false;
                       message = "";
                   }
               }
               i++;
           }
           if (notFound)
           {
               ClearHighlights();
               errorLogger.ShowMessageBox(message);
           }
           return !notFound;
       }

       /// <summary>
       /// Locks every card and gives it the plain arrow cursor; the highlight borders are not
       /// touched.
       /// </summary>
       public void ClearHighlights()
       {
           int i = 0;
           while (i < gridCanvas.Children.Count)
           {
               if (gridCanvas.Children[i].GetType() == typeof(PaiCard))
               {
                   PaiCard pai = gridCanvas.Children[i] as PaiCard;
                   pai.CanClick = false;
                   pai.Cursor = Cursors.Arrow;
               }
               i++;
           }
       }

       public void RecalculateGrid()
       {
           if (jp1Brush == null)
           {
               return;
           }
           // Cell size is the control size split evenly, less the gap: a control 600 wide with 3
           // columns gives 600 / 3 - 5 = 195 per card, so cards start at x = 0, 200 and 400.
           FixwidthX = this.ActualWidth / iColumn - iJixhsuX;
           FixwidthY = this.ActualHeight / iRow - iJixhsuX;
           // Before layout ActualWidth can be 0, which would give a negative size; 10 is used
           // instead.
           if (FixwidthX <= 0)
           {
               FixwidthX = 10;
           }
           if (FixwidthY <= 0)
           {
               FixwidthY = 10;
           }
           BuildGrid();
       }

       private void UserControl_MouseLeave(object sender, MouseEventArgs e)
       {
           this.Cursor = Cursors.Arrow;
       }

       /// <summary>
       /// Pressing over the control shows the pressed cursor; MouseUp and MouseEnter choose between
       /// the normal cursor and the arrow based on CanClick.
       /// </summary>
       private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
       {
           this.Cursor = pressedCursor;
       }

       private void UserControl_MouseEnter(object sender, MouseEventArgs e)
       {
           if (CanClick)
           {
               this.Cursor = normalCursor;
               return;
           }
           this.Cursor = Cursors.Arrow;
       }

       private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
       {
           if (CanClick)
           {
               this.Cursor = normalCursor;
               return;
           }
           this.Cursor = Cursors.Arrow;
       }

       private void MoveCursorToSelected()
       {
           int iX = 0, iY = 0;
           // The summed canvas offsets are scaled by the screen size over 1366 by 768, then moved
           // into the card by a share of its size; for example, offsets of 100 and 200 on a
           // 1920-wide screen give 300 * 1920 / 1366, about 422, plus ActualWidth / 2.2.
           iX = Convert.ToInt32((Canvas.GetLeft(this) + Canvas.GetLeft(selectedCard)) * SystemParameters.PrimaryScreenWidth / 1366) + Convert.ToInt32(selectedCard.ActualWidth / 2.2);
           iY = Convert.ToInt32((Canvas.GetTop(this) + Canvas.GetTop(selectedCard)) * SystemParameters.PrimaryScreenHeight / 768) + Convert.ToInt32(selectedCard.ActualHeight / 10);
           SetCursorPos(iX, iY);
       }

       /// <summary>
       /// Stores the card and gives it the shared pulsing border; callers clear the previous border
       /// themselves.
       /// </summary>
       private void SelectCard(PaiCard card)
       {
           selectedCard = card;
           selectedCard._border.BorderBrush = highlightBrush;
       }

       public void UserControl_KeyUp(object sender, KeyEventArgs e)
       {
       }

       public void RestartTimer()
       {
           // Detaches the tick handler, so later ticks no longer reset the cursor until LoadData
           // attaches it again.
           this.timer.Tick -= new EventHandler(timercuizi_Tick);
       }

       private void UserControl_Loaded(object sender, RoutedEventArgs e)
       {
           // Rebuilds the grid once the control has its real size; this only has an effect if
           // LoadData has already set jp1Brush.
           RecalculateGrid();
       }
   }

}
