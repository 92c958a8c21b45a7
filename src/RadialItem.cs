/*
 * Places an image and a caption label on one sector of a ring marker, at the middle angle between
 * the marker's StartAngle and EndAngle, and turns both to face outward along that angle. The
 * image, font and text properties are only stored in fields. They reach the child controls each
 * time the size changes, so values set later appear only after the next resize.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App
{
    public partial class RadialItem : UserControl
    {
        ImageSource ct = null;

        public RadialItem()
        {
            InitializeComponent();
        }

        public ImageSource Jppic
        {
            get { return ct; }
            set { ct = value; }
        }

        private double imgwidth = 50;

        public double ImageWidth
        {
            get { return imgwidth; }
            set { imgwidth = value; }
        }


        private double imgheight = 50;

        public double Imgheight
        {
            get { return imgheight; }
            set { imgheight = value; }
        }
        private double lbTextSize = 10;

        public double FtSize
        {
            get { return lbTextSize; }
            set { lbTextSize = value; }
        }
        /// <summary>
        /// Fraction of the ring radius at which the image is placed, so 0.9 keeps it just inside
        /// the rim.
        /// </summary>
        private double dwDeta = 0.9;

        private FontFamily lbTextName = null;

        public FontFamily FtFamily
        {
            get { return lbTextName; }
            set { lbTextName = value; }
        }
        private Brush fontColor = null;

        public Brush FtColor
        {
            get { return fontColor; }
            set { fontColor = value; }
        }
        private FontWeight lbTextStyle;

        public FontWeight FtWeight
        {
            get { return lbTextStyle; }
            set { lbTextStyle = value; }
        }
        string lbTxtStr = null;

        public string Jxname
        {
            get { return lbTxtStr; }
            set { lbTxtStr = value; }
        }

        bool isNotBegin = false;
        public bool CanClick
        {
            get { return isNotBegin; }
            set { isNotBegin = value; }
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Angles count clockwise from the top: x uses sine and y uses cosine, and y is subtracted
        /// from the centre. Only the marker's Height is used as the diameter. With StartAngle 0,
        /// EndAngle 90 and Height 200, the mid-angle is 45° and the radius is 100 × 0.9 = 90. The
        /// offsets are then about 63.6 each, so a 50-wide image sits at left 138.6 and top 36.4.
        /// </summary>
        private void setTagLocation()
        {
            ringMarker.Width = this.ActualWidth;
            ringMarker.Height = this.ActualHeight;
            // Half the sweep. StartAngle is added back below to get the absolute mid-angle.
            double rotateAngle = (ringMarker.EndAngle - ringMarker.StartAngle) / 2;
            itemImage.Source = Jppic;
            itemImage.Width = ImageWidth;
            itemImage.Height = Imgheight;
            double tagAngle = (rotateAngle + ringMarker.StartAngle) * Math.PI / 180;
            double tagxSpance = ringMarker.Height / 2 * dwDeta * Math.Sin(tagAngle);
            double tagySpance = ringMarker.Height / 2 * dwDeta * Math.Cos(tagAngle);
            Canvas.SetLeft(itemImage, tagxSpance + ringMarker.Height / 2 - itemImage.Width / 2);
            Canvas.SetTop(itemImage, ringMarker.Height / 2 - tagySpance);

            itemLabel.Text = Jxname;
            itemLabel.FontFamily = FtFamily;
            itemLabel.FontSize = FtSize;
            itemLabel.Foreground = FtColor;
            itemLabel.FontWeight = FtWeight;
            itemLabel.Width = itemImage.Width;
            itemLabel.Height = itemImage.Height * 2;
            // Moves the label toward the centre along the same angle by the image height plus 10,
            // so it sits inward of the image.
            double subposx = tagxSpance - (itemImage.Height + 10) * Math.Sin(tagAngle);
            double subposy = tagySpance - (itemImage.Height + 10) * Math.Cos(tagAngle);
            Canvas.SetLeft(itemLabel, subposx + ringMarker.Height / 2 - itemLabel.Width / 2);
            Canvas.SetTop(itemLabel, ringMarker.Height / 2 - subposy);
            // One shared rotation about each element's top-centre turns both the image and the
            // label to the sector's mid-angle.
            RotateTransform rt = new RotateTransform();
            rt.Angle = ringMarker.StartAngle + rotateAngle;
            itemImage.RenderTransformOrigin = new Point(0.5, 0);
            itemImage.RenderTransform = rt;

            itemLabel.RenderTransformOrigin = new Point(0.5, 0);
            itemLabel.RenderTransform = rt;

        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            setTagLocation();
        }
    }
}
