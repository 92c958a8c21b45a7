/*
 * A WPF prize wheel that builds weighted sectors from a database query, picks a landing angle
 * inside the sector whose name matches WinJxName, and rotates the sector canvas to it. SetUpWheel
 * sizes the parts (LayoutWheel), rebuilds the sectors (DrawIcon) and attaches the click and tick
 * handlers. A click or a start key raises startcj, and PrepareSpin computes targetAngle and hands
 * it to StartSpinAnimation. The ispad flag is checked by the click, key, hover, prepare and
 * animation paths so a second spin cannot start while one runs; ResetSpin clears it when the
 * storyboard completes, and then SpinCompleted is raised.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Data;
using System.Windows.Threading;

namespace App
{
    /// <summary>
    /// SpinWheelPanel.xaml 的交互逻辑
    /// </summary>
    public partial class SpinWheelPanel : UserControl
    {
        private ImageSource nopic;
        /// <summary>
        /// currentAngle, step and tickCount drive timer1_Tick: the wheel advances by step degrees
        /// per tick, and tickCount selects the speed-up, slow-down and braking phases.
        /// </summary>
        private decimal currentAngle;
        private decimal step;
        private decimal tickCount;
        private decimal startAngle;
        private decimal endAngle;
        /// <summary>
        /// PrepareSpin sets targetAngle to the landing angle plus whole turns; startAngle and
        /// endAngle hold the chosen sector's arc.
        /// </summary>
        private decimal targetAngle;
        private decimal remaining;
        /// <summary>
        /// braking turns true once the wheel is close enough to targetAngle that timer1_Tick
        /// switches to measuring the remaining distance.
        /// </summary>
        private bool braking;
        /// <summary>
        /// ispad is true from StartSpinAnimation until ResetSpin; timer1_Tick only moves the wheel
        /// while it is set.
        /// </summary>
        private bool ispad;
        /// <summary>
        /// PrepareSpin sets loadFailed when no sector matches WinJxName.
        /// </summary>
        public bool loadFailed;
        private RadialItem currObj;
        private double centerX;
        private double centerY;
        /// <summary>
        /// Raised when a spin is requested from the button or the keyboard.
        /// </summary>
        public event SpinStartedHandler startcj;
        public delegate void SpinStartedHandler();
        public event SpinCompletedHandler SpinCompleted;
        public delegate void SpinCompletedHandler();
        DateTime begintime;
        /// <summary>
        /// UserControl_Loaded loads minRounds and maxRounds, which bound the random number of whole
        /// turns; both stay 0 if that query fails.
        /// </summary>
        private decimal minRounds;
        private decimal maxRounds;
        private ActivationChecker errorLogger = new ActivationChecker();
        private SqliteHelper dataAccess = new SqliteHelper();
        private Storyboard sbr = new Storyboard();
        private RotateTransform rt = new RotateTransform();
        private DispatcherTimer timer1 = new DispatcherTimer();
        private RotateTransform wheelRotate = new RotateTransform();
        /// <summary>
        /// These are only defaults; PrepareSpin replaces them with random values in [100, 200) and
        /// [15, 30) before each spin.
        /// </summary>
        private int slowdownTick = 400;
        private int brakeDistance = 30;
        public string errorMessage = "";
        private Random random = new Random();
        /// <summary>
        /// DrawIcon builds these brushes, and sectors alternate between the first two.
        /// </summary>
        private RadialGradientBrush gradcircle1 = new RadialGradientBrush();
        private RadialGradientBrush gradcircle2 = new RadialGradientBrush();
        private RadialGradientBrush gradcircle3 = new RadialGradientBrush();

        public ImageSource NoPicSource
        {
            get { return nopic; }
            set { nopic = value; }
        }
        private string cjname = "";
        public string WinJxName
        {
            get { return cjname; }
            set { cjname = value; }
        }
        private string startbn = "";
        public string StartBtn
        {
            get { return startbn; }
            set { startbn = value; }
        }
        public SpinWheelPanel()
        {
            InitializeComponent();
        }
            /// <summary>
            /// Compares the text of AppConfig.LicenseState with a resource string and skips all
            /// setup when they are equal. Otherwise it builds the wheel through TryInitialize,
            /// where IsLoaded is already true, and then reads the round limits.
            /// </summary>
            private void UserControl_Loaded(object sender, RoutedEventArgs e)
            {
                if (Convert.ToString(AppConfig.LicenseState) == ResourceStrings2.GetResourceString(17435)) { return; }
                spinButtonImage.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                TryInitialize();
                try
                {
                    // Both round limits come from the first result row. An empty result or a
                    // missing column throws, and the empty catch leaves both at 0, so
                    // Random.Next(0, 0) later yields 0 turns.
                    string sqlUserInfo = ResourceStrings2.GetResourceString(43467);
                    DataTable dt = dataAccess.QueryDataSet(sqlUserInfo).Tables[0];
                    minRounds = Convert.ToDecimal(dt.Rows[0][ResourceStrings2.GetResourceString(34924)]);
                    maxRounds = Convert.ToDecimal(dt.Rows[0][ResourceStrings2.GetResourceString(34952)]);
                }
                catch { }
            }
            /// <summary>
            /// Rebuilds the sector controls from query rows. Each row's weight is a fraction of a
            /// full circle, so a weight of 0.25 becomes a 90 degree arc, and the arcs are laid one
            /// after another starting at angle 0.
            /// </summary>
            private void DrawIcon()
            {
                try
                {
                    string sectorName = ResourceStrings2.GetResourceString(43512);
                    int ii = 0;
                    FrameworkElement element;
                    // Removes the sectors of an earlier build. The decrement after RemoveAt keeps
                    // ii on the element that slid into the removed slot.
                    while (ii < this.segmentCanvas.Children.Count)
                    {
                        element = this.segmentCanvas.Children[ii] as FrameworkElement;
                        if (element.Name.StartsWith(sectorName))
                        {
                            this.segmentCanvas.Children.RemoveAt(ii);
                            ii--;
                        }
                        ii++;
                    }
                    // Sectors are registered by name in the host window's name scope.
                    Window win = errorLogger.AsWindow(this);
                    // Each brush is centred, and its stop colours are parsed from resource strings
                    // by ParseColor.
                    gradcircle1.GradientOrigin = new System.Windows.Point(0.5, 0.5);
                    gradcircle1.Center = new System.Windows.Point(0.5, 0.5);
                    gradcircle1.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43521)), 0));
                    gradcircle1.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43536)), 0.5));
                    gradcircle1.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43551)), 0.65));
                    gradcircle1.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43551)), 0.85));
                    gradcircle1.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43536)), 1));
                    gradcircle2.GradientOrigin = new System.Windows.Point(0.5, 0.5);
                    gradcircle2.Center = new System.Windows.Point(0.5, 0.5);
                    gradcircle2.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43521)), 0));
                    gradcircle2.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43566)), 0.5));
                    gradcircle2.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43581)), 0.67));
                    gradcircle2.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43596)), 0.86));
                    gradcircle2.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43611)), 1));
                    gradcircle3.GradientOrigin = new System.Windows.Point(0.5, 0.5);
                    gradcircle3.Center = new System.Windows.Point(0.5, 0.5);
                    gradcircle3.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43521)), 0));
                    gradcircle3.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43626)), 0.5));
                    gradcircle3.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43641)), 0.67));
                    gradcircle3.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43626)), 0.86));
                    gradcircle3.GradientStops.Add(new GradientStop(errorLogger.ParseColor(ResourceStrings2.GetResourceString(43656)), 1));
                    string sql = ResourceStrings2.GetResourceString(43671);
                    DataTable dt = dataAccess.QueryDataSet(sql).Tables[0];
                    string weightColumn = ResourceStrings2.GetResourceString(38496);
                    decimal maxWeight = 0;
                    int maxIndex = 0;
                    int s = 0;
                    // Drops zero-weight rows and records the heaviest row. Rows are removed only
                    // at or after s, so an earlier maxIndex still points at the same row. On ties
                    // the first row is kept because the test is strictly greater.
                    while (s < dt.Rows.Count)
                    {
                        decimal weight = Convert.ToDecimal(dt.Rows[s][weightColumn]);
                        if (weight == 0)
                        {
                            dt.Rows.RemoveAt(s);
                            s--;
                        }
                        else if (weight > maxWeight)
                        {
                            maxWeight = weight;
                            maxIndex = s;
                        }
                        s++;
                    }
                    // With no weighted rows, nothing is drawn, and the old sectors have already
                    // been removed.
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                    // Every segment uses the picture size stored in the first row.
                    centerX = Convert.ToDouble(dt.Rows[0][ResourceStrings2.GetResourceString(39173)]);
                    centerY = Convert.ToDouble(dt.Rows[0][ResourceStrings2.GetResourceString(39190)]);
                    DataRow rcopy;
                    int ind1;
                    // With an odd count, indices 0 and n-1 would both get gradcircle1 and meet
                    // where the circle closes. The heaviest row is therefore split into two equal
                    // halves carrying the same data, and the copy is inserted about half the
                    // circle away, so the total weight is unchanged. Example: with 5 rows and
                    // maxIndex 4, ind1 = 4 + 2 + 1 = 7, which wraps to 2, and InsertAt(2) gives 6
                    // rows.
                    if (dt.Rows.Count % 2 == 1)
                    {
                        rcopy = dt.NewRow();
                        rcopy.ItemArray = dt.Rows[maxIndex].ItemArray;
                        rcopy[weightColumn] = maxWeight / 2;
                        dt.Rows[maxIndex][weightColumn] = maxWeight / 2;
                        ind1 = maxIndex + dt.Rows.Count / 2 + 1;
                        if (ind1 > dt.Rows.Count) { ind1 = ind1 - dt.Rows.Count; }
                        dt.Rows.InsertAt(rcopy, ind1);
                    }
                    // Sectors are inset by ringWidth (6.2% of the control width) on every side, so
                    // the outer ring stays visible. This relies on LayoutWheel having already
                    // sized outerRing.
                    double ringWidth = this.Width * 0.062;
                    double cf = 0;
                    int j = 0;
                    while (j < dt.Rows.Count)
                    {
                        DataRow r = dt.Rows[j];
                        // Each arc starts where the previous one ended (cf), so together they
                        // cover 360 times the sum of the weights.
                        double angle = Convert.ToDouble(360m * Convert.ToDecimal(r[weightColumn]));
                        RadialItem objsector = new RadialItem();
                        objsector.ringMarker.StartAngle = cf;
                        objsector.ringMarker.EndAngle = cf + angle;
                        cf = cf + angle;
                        objsector.ImageWidth = centerX;
                        objsector.Imgheight = centerY;
                        objsector.Name = sectorName + j;
                        // Registration is skipped when the name already exists in the window's
                        // scope.
                        if (win.FindName(objsector.Name) == null)
                        {
                            win.RegisterName(objsector.Name, objsector);
                        }
                        objsector.Width = outerRing.Width - ringWidth * 2;
                        objsector.Height = outerRing.Height - ringWidth * 2;
                        string picName = Convert.ToString(r[ResourceStrings2.GetResourceString(7384)]);
                        if (picName.Replace(ResourceStrings2.GetResourceString(28084), "").Replace(ResourceStrings2.GetResourceString(1906), "") == "")
                        {
                            objsector.Jppic = this.NoPicSource;
                        }
                        // The image path is AppConfig.BasePath plus a separator resource plus the
                        // row's file name, and NoPicSource is passed as the default image.
                        objsector.Jppic = errorLogger.LoadImageFromPathOrDefault(AppConfig.BasePath + ResourceStrings2.GetResourceString(1906) + picName, this.NoPicSource);
                        objsector.Jxname = Convert.ToString(r[ResourceStrings2.GetResourceString(7432)]);
                        // Font size, family, bold flag and colour all come from the row. The bold
                        // column is read as a boolean that selects Bold or Normal.
                        objsector.FtSize = Convert.ToDouble(r[ResourceStrings2.GetResourceString(4333)]);
                        objsector.FtFamily = new FontFamily(Convert.ToString(r[ResourceStrings2.GetResourceString(4324)]));
                        objsector.FtWeight = Convert.ToBoolean(r[ResourceStrings2.GetResourceString(7352)]) ? FontWeights.Bold : FontWeights.Normal;
                        objsector.FtColor = errorLogger.ToSolidBrush(Convert.ToString(r[ResourceStrings2.GetResourceString(26312)]));
                        // Even indices get gradcircle1 and odd indices gradcircle2, which
                        // alternates all the way around once the count is even.
                        if (j % 2 == 0)
                        {
                            objsector.ringMarker.Arcfill = gradcircle1;
                        }
                        if (j % 2 == 1)
                        {
                            objsector.ringMarker.Arcfill = gradcircle2;
                        }
                        segmentCanvas.Children.Add(objsector);
                        Canvas.SetLeft(objsector, ringWidth);
                        Canvas.SetTop(objsector, ringWidth);
                        j++;
                    }
                }
                catch (Exception err)
                {
                    // A failure here is logged, and any sectors already added stay on the canvas.
                    errorLogger.LogException(err);
                }
            }
            /// <summary>
            /// Makes the control square at its smaller side and sizes the rings, images and text as
            /// fractions of that side. Example: a 400 by 500 control becomes 400 square. innerRing
            /// is then 180 wide at offset 110, and middleImage is 100 by 160 with top (400 - 160 *
            /// 0.68 * 2) / 2 = 91.2. The spin button is about 75.2 square and centred.
            /// </summary>
            public void LayoutWheel()
            {
                double faradius = this.Width > this.Height ? this.Height : this.Width;
                this.Width = faradius;
                this.Height = faradius;
                outerRing.Width = this.Width;
                outerRing.Height = this.Height;
                innerRing.Width = outerRing.Width * 0.45;
                innerRing.Height = outerRing.Height * 0.45;
                Canvas.SetLeft(innerRing, (this.Width - innerRing.Width) / 2);
                Canvas.SetTop(innerRing, (this.Height - innerRing.Height) / 2);
                middleImage.Width = outerRing.Width * 0.25;
                middleImage.Height = outerRing.Height * 0.4;
                Canvas.SetLeft(middleImage, (this.Width - middleImage.Width) / 2);
                Canvas.SetTop(middleImage, (this.Height - middleImage.Height * 0.68 * 2) / 2);
                spinButtonImage.Width = middleImage.Width * 0.7523809523809524;
                spinButtonImage.Height = spinButtonImage.Width;
                Canvas.SetLeft(spinButtonImage, (this.Width - spinButtonImage.Width) / 2);
                Canvas.SetTop(spinButtonImage, (this.Height - spinButtonImage.Height) / 2);
                resultText.FontFamily = this.FontFamily;
                resultText.FontSize = this.FontSize;
                resultText.FontWeight = this.FontWeight;
                resultText.Foreground = this.Foreground;
                // The result text is centred by measuring its rendered size with the font settings
                // copied just above.
                Size size = ActivationChecker.MeasureText(resultText.Text, resultText.FontSize, resultText.FontFamily.ToString());
                Canvas.SetLeft(resultText, (this.Width - size.Width) / 2);
                Canvas.SetTop(resultText, (this.Height - size.Height) / 2);
            }
            /// <summary>
            /// LayoutWheel must run first because it sets Width and outerRing, which DrawIcon reads
            /// for the sector size. The -= before each += keeps repeated calls from stacking
            /// handlers.
            /// </summary>
            public void SetUpWheel()
            {
                // When the state matches the resource string, a message is shown and the process
                // exits; the return after Environment.Exit is never reached.
                if (Convert.ToString(AppConfig.LicenseState) == ResourceStrings2.GetResourceString(17435))
                {
                    errorLogger.ShowMessageBox(ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(33209)));
                    Environment.Exit(0);
                    return;
                }
                LayoutWheel();
                DrawIcon();
                timer1.Interval = TimeSpan.FromMilliseconds(10);
                timer1.Tick -= new EventHandler(timer1_Tick);
                timer1.Tick += new EventHandler(timer1_Tick);
                // wheelRotate is the transform that timer1_Tick drives, and the 0.5, 0.5 origin
                // turns the canvas about its centre.
                segmentCanvas.RenderTransform = wheelRotate;
                segmentCanvas.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                spinButtonImage.MouseLeftButtonDown -= new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
                spinButtonImage.MouseLeftButtonDown += new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
            }
            /// <summary>
            /// On each 10 ms tick, advances the wheel by step degrees in phases: a speed-up over
            /// the first 50 ticks, a gradual slow-down after slowdownTick, then braking toward
            /// targetAngle.
            /// </summary>
            void timer1_Tick(object sender, EventArgs e)
            {
                if (!ispad)
                {
                    return;
                }
                // Keeps currentAngle within one turn; step never exceeds 11 degrees, so a single
                // subtraction is enough.
                if (currentAngle >= 360)
                {
                    currentAngle = currentAngle - 360;
                }
                // At the start of a spin, step begins at 1; adding 0.2 on ticks 0 through 49
                // brings it to 11 degrees per tick.
                if (tickCount == 0)
                {
                    step = 1;
                    braking = false;
                }
                if (tickCount < 50)
                {
                    step = step + 0.2m;
                }
                // After slowdownTick, step drops by 0.02 per tick down to 1, then to 0.3 (about 35
                // more ticks), and only then is braking considered.
                if (tickCount > slowdownTick)
                {
                    if (step > 1)
                    {
                        step = step - 0.02m;
                    }
                    else if (!braking)
                    {
                        if (step > 0.3m)
                        {
                            step = step - 0.02m;
                        }
                        else if (targetAngle > 60)
                        {
                            if (targetAngle - currentAngle <= 60)
                            {
                                braking = true;
                            }
                        }
                        else if (currentAngle >= 0 && currentAngle <= targetAngle ||
                            currentAngle <= 360 && currentAngle >= 300 + targetAngle)
                        {
                            braking = true;
                        }
                    }
                    else
                    {
                        // remaining is the forward distance to the target, wrapping through 360.
                        // For example, currentAngle 350 and target 10 give 10 + (360 - 350) = 20.
                        if (targetAngle >= currentAngle)
                        {
                            remaining = targetAngle - currentAngle;
                        }
                        else
                        {
                            remaining = targetAngle + (360 - currentAngle);
                        }
                        // Within brakeDistance, step shrinks by 0.01 per tick down to 0.1 while
                        // more than a third of brakeDistance remains. Integer division applies, so
                        // a brakeDistance of 20 gives 6.
                        if (remaining <= brakeDistance)
                        {
                            if (remaining > brakeDistance / 3)
                            {
                                if (step > 0.1m)
                                {
                                    step = step - 0.01m;
                                }
                            }
                            // Less than 0.1 degree away, the wheel snaps exactly onto targetAngle,
                            // the spin state is reset and SpinCompleted is raised. The
                            // milliseconds elapsed since begintime are then shown in a message
                            // box.
                            if (remaining < 0.1m)
                            {
                                wheelRotate.Angle = Convert.ToDouble(targetAngle);
                                ResetSpin();
                                SpinCompleted();
                                TimeSpan msec = DateTime.Now - this.begintime;
                                double a = msec.TotalMilliseconds;
                                MessageBox.Show(a.ToString());
                                return;
                            }
                        }
                    }
                }
                // The advance comes after the phase adjustments, so each tick moves by the updated
                // step.
                currentAngle = currentAngle + step;
                wheelRotate.Angle = Convert.ToDouble(currentAngle);
                tickCount++;
            }
            /// <summary>
            /// Returns the control to idle: stops timer1, clears the tick state and ispad, shows
            /// resultText, and re-attaches the click handler that was removed at click time. It
            /// leaves the wheel's transforms alone, so the last drawn angle stays on screen.
            /// </summary>
            public void ResetSpin()
            {
                step = 0;
                timer1.IsEnabled = false;
                timer1.Stop();
                braking = false;
                tickCount = 0;
                currentAngle = 0;
                resultText.Visibility = System.Windows.Visibility.Visible;
                ispad = false;
                spinButtonImage.Cursor = Cursors.Hand;
                spinButtonImage.MouseLeftButtonDown -= new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
                spinButtonImage.MouseLeftButtonDown += new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
            }
            /// <summary>
            /// Setup waits until the control is loaded, because LayoutWheel and DrawIcon need a
            /// sized visual tree and a host window.
            /// </summary>
            public void TryInitialize()
            {
                if (this.IsLoaded)
                {
                    SetUpWheel();
                }
            }
            /// <summary>
            /// While the control is idle and the pointer is over it, spins the button one turn per
            /// second, repeating forever. The transform is registered under a name only long enough
            /// for Begin to resolve the animation target.
            /// </summary>
            private void zhizhengcenterbg_MouseEnter(object sender, MouseEventArgs e)
            {
                if (ispad)
                {
                    return;
                }
                Window w = errorLogger.AsWindow(this);
                string rotateName = ResourceStrings2.GetResourceString(42837);
                w.RegisterName(rotateName, rt);
                DoubleAnimation da = new DoubleAnimation();
                Storyboard.SetTargetName(da, rotateName);
                sbr.Children.Add(da);
                da.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
                da.From = 0;
                da.To = 360;
                sbr.RepeatBehavior = RepeatBehavior.Forever;
                spinButtonImage.RenderTransform = rt;
                spinButtonImage.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                Storyboard.SetTargetProperty(da, new PropertyPath(RotateTransform.AngleProperty));
                sbr.Begin(w);
                w.UnregisterName(rotateName);
            }
            private void zhizhengcenterbg_MouseLeave(object sender, MouseEventArgs e)
            {
                // Detaching the transform stops the button from showing the hover rotation.
                spinButtonImage.RenderTransform = null;
            }
            /// <summary>
            /// Chooses where the wheel will stop and starts the spin. The first sector whose Jxname
            /// equals WinJxName supplies the arc; if none matches, an error is shown and loadFailed
            /// is set.
            /// </summary>
            public void PrepareSpin()
            {
                if (ispad)
                {
                    return;
                }
                startAngle = 0;
                endAngle = 0;
                currObj = null;
                string sectorName = ResourceStrings2.GetResourceString(43512);
                int h = 0;
                FrameworkElement ob;
                RadialItem objsect;
                while (h < segmentCanvas.Children.Count)
                {
                    ob = segmentCanvas.Children[h] as FrameworkElement;
                    if (ob.Name.StartsWith(sectorName))
                    {
                        objsect = segmentCanvas.Children[h] as RadialItem;
                        if (objsect.Jxname == this.WinJxName)
                        {
                            startAngle = Convert.ToDecimal(objsect.ringMarker.StartAngle);
                            endAngle = Convert.ToDecimal(objsect.ringMarker.EndAngle);
                            currObj = objsect;
                            break;
                        }
                    }
                    h++;
                }
                if (currObj == null)
                {
                    errorMessage = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8783));
                    errorLogger.ShowMessageBox(errorMessage);
                    this.loadFailed = true;
                    return;
                }
                // Picks a random point inside the arc to a millionth of a degree, with Random.Next
                // excluding the upper bound; 360 * 1000000 still fits in an int.
                decimal shengyu = Convert.ToDecimal(random.Next(Convert.ToInt32(startAngle * 1000000m),
                    Convert.ToInt32(endAngle * 1000000m)) / 1000000.0);
                // Keeps the point at least 0.1 degree inside both edges. For example, an arc from
                // 90 to 180 is clamped to 90.1 through 179.9.
                if (shengyu >= endAngle - 0.1m)
                {
                    shengyu = endAngle - 0.1m;
                }
                if (shengyu < startAngle + 0.1m)
                {
                    shengyu = startAngle + 0.1m;
                }
                // The wheel turns by 360 minus the point, so the point plus the turn makes a whole
                // circle. A point of 120 gives 240, and because the point is at least 0.1 the
                // result stays below 360.
                targetAngle = 360 - shengyu;
                if (targetAngle >= 360)
                {
                    targetAngle = targetAngle - 360;
                }
                // Whole turns are drawn from minRounds up to maxRounds minus one and added as
                // multiples of 360; for example, 240 with 5 turns becomes 2040. rounds is also
                // passed on as the spin length in seconds.
                decimal rounds = random.Next(Convert.ToInt32(minRounds), Convert.ToInt32(maxRounds));
                int targ = Convert.ToInt32(rounds) * 360;
                targetAngle = targetAngle + targ;
                wheelRotate.Angle = 0;
                // Each spin gets a new random slow-down tick and brake distance for the timer
                // path.
                this.slowdownTick = random.Next(100, 200);
                this.brakeDistance = random.Next(15, 30);
                // Removes the hover rotation, shows the arrow cursor and hides resultText until
                // ResetSpin.
                spinButtonImage.RenderTransform = null;
                spinButtonImage.Cursor = Cursors.Arrow;
                resultText.Visibility = System.Windows.Visibility.Collapsed;
                begintime = DateTime.Now;
                StartSpinAnimation(segmentCanvas, rounds);
            }
            /// <summary>
            /// Returns to idle and sets wheelRotate back to 0.
            /// </summary>
            public void ResetWheel()
            {
                ResetSpin();
                wheelRotate.Angle = 0;
            }
            /// <summary>
            /// Only detaches both handlers; SetUpWheel and ResetSpin attach them again.
            /// </summary>
            public void RebindHandlers()
            {
                timer1.Tick -= new EventHandler(timer1_Tick);
                spinButtonImage.MouseLeftButtonDown -= new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
            }
            /// <summary>
            /// A key whose name equals StartBtn, or Return or Space, acts as a click. The null
            /// arguments are harmless because the click handler does not read them.
            /// </summary>
            public void UserControl_KeyUp(object sender, KeyEventArgs e)
            {
                if (ispad)
                {
                    return;
                }
                if (Convert.ToString(e.Key) == this.StartBtn ||
                    (e.Key == Key.Return || e.Key == Key.Space))
                {
                    zhizhengcenterbg_MouseLeftButtonDown(null, null);
                }
            }
            /// <summary>
            /// Detaches itself so that repeated clicks do nothing until ResetSpin re-attaches it,
            /// then notifies the host.
            /// </summary>
            public void zhizhengcenterbg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                if (ispad)
                {
                    return;
                }
                spinButtonImage.MouseLeftButtonDown -= new MouseButtonEventHandler(zhizhengcenterbg_MouseLeftButtonDown);
                // startcj is raised only when a subscriber is attached.
                this.startcj?.Invoke();
            }

            #region 回调主界面方法
            /// <summary>
            /// Turns objSector from 0 to targetAngle with a fresh RotateTransform over targ
            /// seconds, where targ is the rounds count; 5 rounds last 5000 ms.
            /// </summary>
            public void StartSpinAnimation(FrameworkElement objSector, decimal targ)
            {
                try
                {
                    if (ispad == true)
                    {
                        return;
                    }
                    ispad = true;
                    Storyboard sboard = new Storyboard();
                    RotateTransform rt = new RotateTransform();
                    // Begin resolves the name when it starts, so the name is unregistered right
                    // after Begin.
                    string rotateName = ResourceStrings2.GetResourceString(43987);
                    RegisterName(rotateName, rt);
                    DoubleAnimation da = new DoubleAnimation();
                    Storyboard.SetTargetName(da, rotateName);
                    da.Duration = new Duration(TimeSpan.FromMilliseconds(Convert.ToInt32(targ * 1000m)));
                    da.From = 0;
                    // The turn ends exactly at targetAngle, inside the 0.1 degree edge margins.
                    da.To = (double)targetAngle;
                    // An acceleration of 0.2 plus a deceleration of 0.7 stays within WPF's limit
                    // of 1 for their sum, and the CircleEase out easing puts more of the motion
                    // early.
                    da.AccelerationRatio = 0.2;
                    da.DecelerationRatio = 0.7;
                    DoubleAnimation ese = da;
                    CircleEase ease = new CircleEase();
                    ease.EasingMode = EasingMode.EaseOut;
                    ese.EasingFunction = ease;
                    objSector.RenderTransform = rt;
                    objSector.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                    Storyboard.SetTargetProperty(da, new PropertyPath(RotateTransform.AngleProperty));
                    sboard.Children.Add(da);
                    // On completion the control returns to idle and SpinCompleted is raised; the
                    // default HoldEnd fill keeps the wheel at targetAngle.
                    sboard.Completed -= new EventHandler(sbr1_Completed);
                    sboard.Completed += new EventHandler(sbr1_Completed);
                    sboard.Begin(this);
                    UnregisterName(rotateName);
                }
                catch (Exception exe)
                {
                    // If anything fails, ispad is cleared so that the next spin can start.
                    errorLogger.LogException(exe);
                    ispad = false;
                }
            }
            #endregion
            /// <summary>
            /// Returns to idle and notifies the host that the spin has finished.
            /// </summary>
            private void sbr1_Completed(object sender, EventArgs e)
            {
                this.ResetSpin();
                SpinCompleted();
            }
    }
}
