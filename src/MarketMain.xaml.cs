/*
 * Builds a menu page around an Infragistics carousel whose StackPanel items each open a different
 * dialog or close the host window, and whose arrow images move the carousel selection.
 * Window_Loaded wires the click and hover handlers in code, then switches off continuous list
 * wrapping and scales RootGrid. The single-step and paging methods move the carousel and keep
 * _currentPage in step with it, wrapping between 1 and Carousel.Children.Count. Hover handlers
 * grow an item by 1.2 on enter and shrink it by the same factor on leave, so every enter must be
 * followed by a leave to return to the original size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using Forms = System.Windows.Forms;
using System;
using SCG = System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Input;
using Infragistics.Windows.Controls;
namespace App
{
    public partial class CarouselPage : UserControl
    {
        /// <summary>
        /// 当前轮播图页码
        /// </summary>
        private int _currentPage = 1;
        /// <summary>
        /// 总共的轮播页数
        /// </summary>
        private int totalCount = 5;

        /// <summary>
        /// Supplies, through AsWindow, the window that hosts this control; btn5 and btn7 use it as
        /// a dialog owner and as the window to close.
        /// </summary>
        private ActivationChecker errorLogger = new ActivationChecker();

        public CarouselPage()
        {
            InitializeComponent();
        }

        #region 页面的初始化加载
        /// <summary>
        /// 该窗体的加载触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads a resource by a path found from a numbered key and hands it to TagSetter for
            // this control before any handlers are attached.
            TagSetter.Apply(this, ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(46552)));
            ////初始化
            StackPanel btn7 = (StackPanel)this.FindName("btn7");
            // The named items must exist in the XAML and be StackPanels, or the cast or the later
            // event wiring fails on load.
            StackPanel btn5 = (StackPanel)this.FindName("btn5");
            StackPanel btn3 = (StackPanel)this.FindName("btn3");
            StackPanel btn2 = (StackPanel)this.FindName("btn2");
            StackPanel btn1 = (StackPanel)this.FindName("btn1");

            // Handlers are attached here rather than in XAML, so if Loaded fires again the
            // handlers are added a second time and each click runs twice.
            btn1.MouseLeftButtonDown += new MouseButtonEventHandler(btn1_Click);
            btn2.MouseLeftButtonDown += new MouseButtonEventHandler(btn2_Click);
            btn3.MouseLeftButtonDown += new MouseButtonEventHandler(btn3_Click);
            btn5.MouseLeftButtonDown += new MouseButtonEventHandler(btn5_Click);
            btn7.MouseLeftButtonDown += new MouseButtonEventHandler(btn7_Click);

            // All five items share one enter and one leave handler, which works out which item to
            // resize from the sender.
            btn1.MouseEnter += new MouseEventHandler(mouseOverDo);
            btn2.MouseEnter += new MouseEventHandler(mouseOverDo);
            btn3.MouseEnter += new MouseEventHandler(mouseOverDo);
            btn5.MouseEnter += new MouseEventHandler(mouseOverDo);
            btn7.MouseEnter += new MouseEventHandler(mouseOverDo);

            btn1.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            btn2.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            btn3.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            btn5.MouseLeave += new MouseEventHandler(mouseLeaveDo);
            btn7.MouseLeave += new MouseEventHandler(mouseLeaveDo);


            int j = Carousel.Children.IndexOf(btn5);
            int j1 = Carousel.Children.IndexOf(btn1);
            int j2 = Carousel.Children.IndexOf(btn2);
            int j5 = Carousel.Children.IndexOf(btn7);
            // Turning continuous listing off stops the carousel wrapping from its last item back
            // to its first.
            Carousel.ViewSettings.IsListContinuous = false;
            GridScaler.ApplyScale(RootGrid, (UserControl)this);

        }
        #endregion


        private void btn7_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(7);
            // Closes the host window rather than this control, so the whole page goes away after
            // item 7 is chosen.
            errorLogger.AsWindow((UserControl)this).Close();
        }
        private void btn6_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(6);
        }
        private void btn5_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(5);
            SplashWindow2 scree = new SplashWindow2();
            GalleryView scar = new GalleryView();
            scree.ContentPanel = scar;
            // Setting Owner to the host window keeps the gallery dialog in front of it; ShowDialog
            // blocks here until the dialog closes.
            scree.Owner = errorLogger.AsWindow((UserControl)this);
            scree.ShowDialog();
        }
        private void btn3_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(3);
            // Items 1 to 3 follow the same pattern: a new form goes into a new MainWindow7 through
            // HostForm and is shown modally without an owner.
            MainWindow7 displayForm = new MainWindow7();
            MainForm7 callNumberSetForm = new MainForm7();
            displayForm.HostForm = callNumberSetForm;
            displayForm.ShowDialog();
        }
        private void btn2_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(2);
            MainWindow7 displayForm = new MainWindow7();
            SettingsForm serviceParam = new SettingsForm();
            displayForm.HostForm = serviceParam;
            displayForm.ShowDialog();
        }
        private void btn1_Click(object sender, MouseButtonEventArgs e)
        {
            link_Click(1);
            MainWindow7 displayForm = new MainWindow7();
            MainForm5 BackGroundParam = new MainForm5();
            displayForm.HostForm = BackGroundParam;
            displayForm.ShowDialog();
        }

        private void mouseOverDo(object sender, MouseEventArgs e)
        {
            StackPanel btnControl = (StackPanel)sender;
            // Expects a set Width and Height on the item and an Image as its first child; a width
            // of 100 becomes 120 here and goes back to 100 in mouseLeaveDo.
            btnControl.Width = btnControl.Width * 1.2;
            btnControl.Height = btnControl.Height * 1.2;
            Image img = btnControl.Children[0] as Image;
            img.Width = img.Width * 1.2;
            img.Height = img.Height * 1.2;
        }

        private void mouseLeaveDo(object sender, MouseEventArgs e)
        {
            StackPanel btnControl = (StackPanel)sender;
            // Dividing by the same 1.2 undoes mouseOverDo exactly, so repeated hovers do not make
            // the item grow or shrink over time.
            btnControl.Width = btnControl.Width / 1.2;
            btnControl.Height = btnControl.Height / 1.2;
            Image img = btnControl.Children[0] as Image;
            img.Width = img.Width / 1.2;
            img.Height = img.Height / 1.2;
        }

        private void link_Click(int i)
        {


        }

        /// <summary>
        /// 图片上一张
        /// </summary>
        private void upImageItem()
        {
            Carousel.SelectPreviousItem();
            _currentPage--;
            if (_currentPage < 1)
            {
                // Wraps from before the first page to the last, so with 5 children moving back
                // from page 1 gives page 5.
                _currentPage = Carousel.Children.Count;
            }
        }
        /// <summary>
        /// 图片下一张
        /// </summary>
        private void downImageItem()
        {
            Carousel.SelectNextItem();
            _currentPage++;
            if (_currentPage > Carousel.Children.Count)
            {
                // Wraps past the last page back to page 1, mirroring upImageItem.
                _currentPage = 1;
            }
        }

        private void upImage()
        {
            upImageItem();
            upImageItem();
            Carousel.PageUp();
            // After two single steps back and a page up, the counter is shifted by the items not
            // shown on one page; with 7 children, 5 per page and page 3: 3, 2, 1, then plus 2
            // gives 3.
            _currentPage += Carousel.Children.Count - Carousel.ViewSettings.ItemsPerPage;
            if (_currentPage < 1)
            {
                _currentPage = Carousel.Children.Count;
            }
        }

        private void downImage()
        {
            downImageItem();
            downImageItem();

            Carousel.PageDown();
            // Mirror of upImage: with 7 children, 5 per page and page 3, the two steps give 4 and
            // 5, then minus 2 gives 3.
            _currentPage -= Carousel.Children.Count - Carousel.ViewSettings.ItemsPerPage;
            if (_currentPage > Carousel.Children.Count)
            {
                _currentPage = 1;
            }
        }

        #region 轮播图左臂

        private void image5_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Each hover, leave and click builds a new BitmapImage from a relative URI, so the
            // image name must resolve relative to the application for the picture to load.
            ImageFive.Source = new BitmapImage(new Uri("leftArmOn", UriKind.Relative));
        }

        private void image5_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ImageFive.Source = new BitmapImage(new Uri("leftArm", UriKind.Relative));
        }

        private void image5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageFive.Source = new BitmapImage(new Uri("leftArmClick", UriKind.Relative));
            // This image pages backward through upImage instead of taking a single step.
            upImage();
        }
        #endregion

        #region 轮播图右臂
        private void image3_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ImageThree.Source = new BitmapImage(new Uri("rightArmOn", UriKind.Relative));
        }

        private void image3_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ImageThree.Source = new BitmapImage(new Uri("rightArm", UriKind.Relative));
        }

        private void image3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageThree.Source = new BitmapImage(new Uri("rightArmClick", UriKind.Relative));
            // Clicking this image takes a single step back through upImageItem.
            upImageItem();
        }
        #endregion

        #region 临时轮播靠左控制一张轮播图
        private void image4_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ImageFour.Source = new BitmapImage(new Uri("leftOn", UriKind.Relative));
        }

        private void image4_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ImageFour.Source = new BitmapImage(new Uri("left", UriKind.Relative));
        }

        private void image4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageFour.Source = new BitmapImage(new Uri("leftClick", UriKind.Relative));
            // Clicking this image takes a single step forward through downImageItem.
            downImageItem();
        }

        #endregion

        #region 临时轮播靠右控制轮播图翻页
        private void image6_MouseMove(object sender, MouseEventArgs e)
        {
            ImageSix.Source = new BitmapImage(new Uri("rightOn", UriKind.Relative));
        }

        private void image6_MouseLeave(object sender, MouseEventArgs e)
        {
            ImageSix.Source = new BitmapImage(new Uri("right", UriKind.Relative));
        }

        private void image6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageSix.Source = new BitmapImage(new Uri("rightClick", UriKind.Relative));
            // Pages forward through downImage, the counterpart of the upImage call on ImageFive.
            downImage();
        }
        #endregion
    }
}
