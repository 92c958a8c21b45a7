namespace App {
    using Infragistics.Windows;
    using Infragistics.Windows.Editors;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Transitionals;
    using Transitionals.Controls;
    using Transitionals.Transitions;
    
    
    public partial class PulseTextControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        private System.Windows.Media.Brush currentBrush;
        
        public PulseTextControl() {
            PulseTextControlInitializer.Invoke(this);
        }
        
        private string text = "";
        
        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        
        private bool fadingIn = true;
        
        private int tickCount = 100;
        
        public string Text {
            get {
                return this.text;
            }
            set {
                this.text = value;
                TextBlockTextSetter.Apply(this.TextLabel, PulseTextReader.Invoke(this));
            }
        }
        
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            TimerIntervalSetter.Apply(this.timer, TimeSpanFromMilliseconds.Invoke(40));
            TimerTickRemover.Apply(this.timer, new System.EventHandler(this.timer_Tick));
            TimerTickAdder.Apply(this.timer, new System.EventHandler(this.timer_Tick));
            TimerStarter.Apply(this.timer);
        }
        
        public void BindElements() {
            FontFamilySetter.Apply(this.TextLabel, FontFamilyReader.Invoke(this));
            FontSizeSetter.Apply(this.TextLabel, FontSizeReader.Invoke(this));
            FontWeightSetter.Apply(this.TextLabel, FontWeightReader.Invoke(this));
            ForegroundSetter.Apply(this.TextLabel, ControlForegroundReader.Invoke(this));
            PulseSizeChangedCaller.Invoke(this, null, null);
        }

        private void timer_Tick(object sender, System.EventArgs e) {
            this.currentBrush = ControlForegroundReader.Invoke(this);
            if ((this.currentBrush == null)) {
                return;
            }
            this.tickCount++;
            try {
                if ((OpacityReader.Apply(this.currentBrush) <= 0.4)) {
                    this.fadingIn = true;
                }
                if ((OpacityReader.Apply(this.currentBrush) >= 1)) {
                    this.tickCount = 0;
                    this.fadingIn = false;
                }
                if (this.fadingIn) {
                    System.Windows.Media.Brush risingBrush = this.currentBrush;
                    BrushOpacitySetter.Apply(risingBrush, (OpacityReader.Apply(risingBrush) + 0.02));
                }
                else {
                    System.Windows.Media.Brush fallingBrush = this.currentBrush;
                    BrushOpacitySetter.Apply(fallingBrush, (OpacityReader.Apply(fallingBrush) - 0.02));
                }
            }
            catch {
            }
        }

        internal void UserControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
            WidthSetter.Apply(this.TextLabel, ActualWidthReader.Invoke(this));
            double height = 0;
            System.Windows.Thickness margin = new System.Windows.Thickness();
            System.Windows.Size size = this.MeasureText(TextBlockTextReader.Apply(this.TextLabel), FontSizeReader.Invoke(this), ValueConverter.Apply(FontFamilyReader.Invoke(this)));
            height = SizeHeightReader.Invoke(ref size);
            height = (height * 1.2);
            HeightSetter.Apply(this.TextLabel, height);
            ThicknessInitializer.Invoke(ref margin, 0, ((ActualHeightReader.Invoke(this) - height) 
                            / 2), 0, ((ActualHeightReader.Invoke(this) - height) 
                            / 2));
            MarginSetter.Apply(this.TextLabel, margin);
        }
        
        public System.Windows.Size MeasureText(string text, double fontSize, string fontFamily) {
            System.Windows.Media.FormattedText _ft = FormattedTextFactory.Invoke(text, CurrentCultureReader.Invoke(), System.Windows.FlowDirection.LeftToRight, TypefaceFactory.Invoke(ValueConverter.Apply(fontFamily)), fontSize, BlackBrushSource.Invoke());
            return new System.Windows.Size(FormattedTextWidthReader.Apply(_ft), FormattedTextHeightReader.Apply(_ft));
        }

        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e) {
            this.currentBrush = ControlForegroundReader.Invoke(this);
            if ((this.currentBrush == null)) {
                return;
            }
            TimerStopper.Apply(this.timer);
            BrushOpacitySetter.Apply(this.currentBrush, 1);
        }
        
        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            TimerStarter.Apply(this.timer);
        }
        
        public void HookTimer() {
            TimerTickRemover.Apply(this.timer, new System.EventHandler(this.timer_Tick));
        }
    }
}
