namespace App
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class ArcControl : UserControl
    {
        // Fields
        private Brush arcfill;
        /// <summary>
        /// The defaults give a 30 degree slice, from 30 to 60 degrees.
        /// </summary>
        private double startAngle = 30.0;
        private double endAngle = 60.0;

        // Methods
        public ArcControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The geometry is built once, when the control loads, from ActualWidth and ActualHeight.
        /// Later resizes or angle changes do not rebuild it.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            this.ArcEllipse.Width = this.ActualWidth;
            this.ArcEllipse.Height = this.ActualHeight;
            this.ArcEllipse.Fill = this.Arcfill;

            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();

            pathFigure.IsClosed = true;
            // The offsets use half the width as the radius. For example, with width 100 and a
            // start angle of 30, num1 = 50*sin30 = 25 and num2 = 50*cos30 ≈ 43.3.
            double num1 = this.ActualWidth / 2.0 * Math.Sin(this.StartAngle * 3.1415926535897931 / 180.0);
            double num2 = this.ActualWidth / 2.0 * Math.Cos(this.StartAngle * 3.1415926535897931 / 180.0);
            // The y offset is subtracted because screen y grows downward, so angles increase
            // clockwise from the 12 o'clock direction.
            pathFigure.StartPoint = new Point(this.ActualWidth / 2.0 + num1, this.ActualHeight / 2.0 - num2);
            LineSegment segment1 = new LineSegment();
            // The outline goes from the start point to the centre and out to the end point, then
            // an arc closes the wedge.
            segment1.Point = new Point(this.ActualWidth / 2.0, this.ActualHeight / 2.0);
            pathFigure.Segments.Add(segment1);
            double num3 = this.ActualWidth / 2.0 * Math.Sin(this.EndAngle * 3.1415926535897931 / 180.0);
            double num4 = this.ActualWidth / 2.0 * Math.Cos(this.EndAngle * 3.1415926535897931 / 180.0);
            LineSegment segment2 = new LineSegment();
            segment2.Point = new Point(this.ActualWidth / 2.0 + num3, this.ActualHeight / 2.0 - num4);
            pathFigure.Segments.Add(segment2);
            ArcSegment segment3 = new ArcSegment();
            segment3.Point = new Point(this.ActualWidth / 2.0 + num1, this.ActualHeight / 2.0 - num2);
            segment3.SweepDirection = SweepDirection.Counterclockwise;
            // IsLargeArc is true only when the difference is over 180. A difference of exactly 180
            // counts as the small arc.
            if (this.EndAngle - this.StartAngle > 180.0)
            {
                segment3.IsLargeArc = true;
            }
            else
            {
                segment3.IsLargeArc = false;
            }
            segment3.Size = new System.Windows.Size(this.ActualWidth / 2.0, this.ActualHeight / 2.0);
            pathFigure.Segments.Add(segment3);
            pathGeometry.Figures.Add(pathFigure);
            // Clipping the filled ellipse to this figure leaves only the wedge visible.
            this.ArcEllipse.Clip = pathGeometry;
        }

        // Properties
        public Brush Arcfill
        {
            get
            {
                return this.arcfill;
            }
            set
            {
               this.arcfill = value;
            }
        }

        public double EndAngle
        {
            get
            {
                return this.endAngle;
            }
            set
            {
                this.endAngle = value;
            }
        }
        public double StartAngle
        {
            get
            {
                return this.startAngle;
            }
            set
            {
                this.startAngle = value;
            }
        }
    }







}
