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
            InstanceHolder0252.Invoke(this);
        }
        
        private string text = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(8888));
        
        public string Text {
            get {
                return this.text;
            }
            set {
                string value0 = InstanceHolder0844.Apply(InstanceHolder0844.Apply(InstanceHolder0844.Apply(value, ResourceStrings2.GetResourceString(44087), ResourceStrings2.GetResourceString(44102)), ResourceStrings2.GetResourceString(44111), ResourceStrings2.GetResourceString(44126)), ResourceStrings2.GetResourceString(44135), ResourceStrings2.GetResourceString(44126));
                this.text = value0;
                ItemHolder014.Apply(this.TextLabel, SelfHolder068.Invoke(this));
                this.BindElements();
            }
        }
        
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            System.Windows.Media.Animation.DoubleAnimation dAnimation = InstanceHolder099.Invoke();
            InstanceHolder0263.Apply(dAnimation, new System.Nullable<double>(0.2));
            InstanceHolder102.Apply(dAnimation, new System.Nullable<double>(1));
            HashBank.Apply(dAnimation, InstanceHolder0344.Invoke(InstanceHolder0424.Invoke(1500)));
            TreeNodeSet.Apply(dAnimation, true);
            RepeatSetter.Apply(dAnimation, RepeatForeverSource.Invoke());
            SlotHolder074.Apply(this.TextLabel, System.Windows.UIElement.OpacityProperty, dAnimation);
        }
        
        public void BindElements() {
            FontFamilySetter.Apply(this.TextLabel, InstanceHolder0664.Invoke(this));
            FontSizeSetter.Apply(this.TextLabel, ObserverList.Invoke(this));
            LabelStyleSetter.Apply(this.TextLabel, TickerFeed.Invoke(this));
            InstanceHolder12.Apply(this.TextLabel, ControlStyleReader.Invoke(this));
        }
    }
}
