namespace App {
    using Infragistics.Windows;
    using Infragistics.Windows.Editors;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Transitionals;
    using Transitionals.Controls;
    using Transitionals.Transitions;
    
    
    public partial class FadeTextControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        public FadeTextControl() {
            FadeTextControlInitializer.Invoke(this);
        }
        
        private string text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8888));
        
        public string Text {
            get {
                return this.text;
            }
            set {
                string value0 = StringReplacer.Apply(StringReplacer.Apply(StringReplacer.Apply(value, ResourceStrings2.GetResourceString(44087), ResourceStrings2.GetResourceString(44102)), ResourceStrings2.GetResourceString(44111), ResourceStrings2.GetResourceString(44126)), ResourceStrings2.GetResourceString(44135), ResourceStrings2.GetResourceString(44126));
                this.text = value0;
                TextBlockTextSetter.Apply(this.TextLabel, FadeTextReader.Invoke(this));
                this.BindElements();
            }
        }
        
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.Media.Animation.DoubleAnimation dAnimation = DoubleAnimationFactory.Invoke();
            AnimationFromSetter.Apply(dAnimation, new System.Nullable<double>(0.2));
            AnimationToSetter.Apply(dAnimation, new System.Nullable<double>(1));
            DurationSetter.Apply(dAnimation, DurationFactory.Invoke(TimeSpanFromMilliseconds.Invoke(1500)));
            AutoReverseSetter.Apply(dAnimation, true);
            RepeatSetter.Apply(dAnimation, RepeatForeverSource.Invoke());
            AnimationStarter.Apply(this.TextLabel, System.Windows.UIElement.OpacityProperty, dAnimation);
        }
        
        public void BindElements() {
            FontFamilySetter.Apply(this.TextLabel, FontFamilyReader.Invoke(this));
            FontSizeSetter.Apply(this.TextLabel, FontSizeReader.Invoke(this));
            FontWeightSetter.Apply(this.TextLabel, FontWeightReader.Invoke(this));
            ForegroundSetter.Apply(this.TextLabel, ControlForegroundReader.Invoke(this));
        }
    }
}
