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
            SelfHolder079.Invoke(this);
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
                ItemHolder014.Apply(this.TextLabel, InstanceHolder1243.Invoke(this));
            }
        }
        
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            InstanceHolder0272.Apply(this.timer, InstanceHolder0424.Invoke(40));
            TimerTickHook.Apply(this.timer, new System.EventHandler(this.timer_Tick));
            TimerTickHook2.Apply(this.timer, new System.EventHandler(this.timer_Tick));
            InstanceHolder1132.Apply(this.timer);
        }
        
        public void BindElements() {
            FontFamilySetter.Apply(this.TextLabel, InstanceHolder0664.Invoke(this));
            FontSizeSetter.Apply(this.TextLabel, ObserverList.Invoke(this));
            LabelStyleSetter.Apply(this.TextLabel, TickerFeed.Invoke(this));
            InstanceHolder12.Apply(this.TextLabel, ControlStyleReader.Invoke(this));
            ItemHolder102.Invoke(this, null, null);
        }

        private void timer_Tick(object sender, System.EventArgs e) {
            this.currentBrush = InstanceHolder0113.Invoke(this);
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
                    ItemHolder056.Apply(risingBrush, (OpacityReader.Apply(risingBrush) + 0.02));
                }
                else {
                    System.Windows.Media.Brush fallingBrush = this.currentBrush;
                    ItemHolder056.Apply(fallingBrush, (OpacityReader.Apply(fallingBrush) - 0.02));
                }
            }
            catch {
            }
        }

        internal void UserControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
            InstanceHolder141.Apply(this.TextLabel, InstanceHolder142.Invoke(this));
            double height = 0;
            System.Windows.Thickness margin = new System.Windows.Thickness();
            System.Windows.Size size = this.MeasureText(SelfHolder080.Apply(this.TextLabel), ObserverList.Invoke(this), ValueConverter.Apply(InstanceHolder0664.Invoke(this)));
            height = SizeWidthGetter.Invoke(ref size);
            height = (height * 1.2);
            SelfHolder033.Apply(this.TextLabel, height);
            InstanceHolder0244.Invoke(ref margin, 0, ((WindowHeightReader.Invoke(this) - height) 
                            / 2), 0, ((WindowHeightReader.Invoke(this) - height) 
                            / 2));
            MarginHelper.Apply(this.TextLabel, margin);
        }
        
        public System.Windows.Size MeasureText(string text, double fontSize, string fontFamily) {
            System.Windows.Media.FormattedText _ft = InstanceHolder1063.Invoke(text, SelfHolder042.Invoke(), System.Windows.FlowDirection.LeftToRight, ItemHolder024.Invoke(ValueConverter.Apply(fontFamily)), fontSize, InstanceHolder1054.Invoke());
            return new System.Windows.Size(ItemHolder017.Apply(_ft), Provider.Apply(_ft));
        }

        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e) {
            this.currentBrush = InstanceHolder0113.Invoke(this);
            if ((this.currentBrush == null)) {
                return;
            }
            InstanceHolder094.Apply(this.timer);
            ItemHolder056.Apply(this.currentBrush, 1);
        }
        
        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            InstanceHolder1132.Apply(this.timer);
        }
        
        public void HookTimer() {
            TimerTickHook.Apply(this.timer, new System.EventHandler(this.timer_Tick));
        }
    }
}
