namespace App;
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using System.Web;
using System.Media;
using System.Data;
using System.Xaml;
using Shapes = System.Windows.Shapes;


public partial class SplashWindow : Window, System.Windows.Markup.IComponentConnector
{

    private ImageSource pictureSource;
    
    private DateTime startTime;
    
    private bool isShown;
    
    private string welText = "";
    
    private string jxNameText = "";
    
    private string nameKanaText = "";

    public SplashWindow()
    {
        InitializeComponent();
    }

    public ImageSource Jppic
    {
        get
        {
            return pictureSource;
        }
        set
        {
            pictureSource = value;
        }
    }

    public string Weltxt
    {
        get
        {
            return welText;
        }
        set
        {
            welText = value;
        }
    }

    public string Jxnametxt
    {
        get
        {
            return jxNameText;
        }
        set
        {
            jxNameText = value;
        }
    }

    public string NameKanaText
    {
        get
        {
            return nameKanaText;
        }
        set
        {
            nameKanaText = value;
        }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
    }

    public void BeginPlayback()
    {
        ImageSourceSetter.Invoke(PhotoImage, PictureReader.Call(this));
        VisibilitySetter.Invoke(PhotoImage, System.Windows.Visibility.Visible);
        TextBlockTextSetter.Invoke(PrimaryText, TitleTextReader.Call(this));
        TextBlockTextSetter.Invoke(SecondaryText, FourStringConcatenator.Call(LeadTextReader.Call(this), ResourceStrings2.GetResourceString(2157), NameKanaTextReader.Call(this), ResourceStrings2.GetResourceString(1474)));
        PhotoHost.Restart();
        startTime = CurrentTimeReader.Call();
        isShown = true;
    }

    public void LoadPageData()
    {
        VisibilitySetter.Invoke(PhotoHost, System.Windows.Visibility.Visible);
        AnimationCanvasFileNameSetter.Invoke(PhotoHost, StringConcatenator.Call(AppConfig.BasePath, ResourceStrings2.GetResourceString(2160)));
        AnimationCanvasStretchSetter.Invoke(PhotoHost, System.Windows.Media.Stretch.Fill);
        PhotoHost.InitializeAnimation();
        string sql = ResourceStrings2.GetResourceString(2189);
        DataSet ds = new SqliteHelper().QueryDataSet(sql);
        DataRow row = DataRowAtIndexReader.Invoke(TableRowsReader.Invoke(TableByIndexReader.Invoke(DataSetTablesReader.Invoke(ds), 0)), 0);
        FontWeight weight =
            ToBooleanConverter.Call(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2236)))
            ? BoldWeightValue.Call()
            : NormalWeightValue.Call();
        DependencyValueSetter.Invoke(PrimaryText, Control.FontFamilyProperty, FontFamilyFactory.Call(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2255)))));
        DependencyValueSetter.Invoke(PrimaryText, Control.FontSizeProperty, (Object)StringToDoubleConverter.Call(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2270)))));
        DependencyValueSetter.Invoke(PrimaryText, Control.ForegroundProperty, ParseBrush(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2293)))));
        DependencyValueSetter.Invoke(PrimaryText, Control.FontWeightProperty, (Object)weight);
        if (ToBooleanConverter.Call(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2318))))
        {
            weight = BoldWeightValue.Call();
        }
        else
        {
            weight = NormalWeightValue.Call();
        }
        DependencyValueSetter.Invoke(SecondaryText, Control.FontFamilyProperty, FontFamilyFactory.Call(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2337)))));
        DependencyValueSetter.Invoke(SecondaryText, Control.FontSizeProperty, (Object)StringToDoubleConverter.Call(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2352)))));
        DependencyValueSetter.Invoke(SecondaryText, Control.ForegroundProperty, ParseBrush(ValueConverter.Invoke(RowValueReader.Invoke(row, ResourceStrings2.GetResourceString(2375)))));
        DependencyValueSetter.Invoke(SecondaryText, Control.FontWeightProperty, (Object)weight);
        Window ownerWindow = WindowOwnerReader.Call(this);
        WidthSetter.Invoke(MainViewbox, ActualWidthReader.Invoke(ownerWindow) * 0.8);
        HeightSetter.Invoke(MainViewbox, ActualHeightReader.Invoke(ownerWindow) * 0.8);
        WidthSetter.Invoke(PhotoHost, MainViewbox.Width * 1.6);
        HeightSetter.Invoke(PhotoHost, MainViewbox.Height * 1.6);
        CanvasLeftSetter.Call(PhotoHost, (OuterCanvas.Width - PhotoHost.Width * 0.96) / 2);
        CanvasTopSetter.Call(PhotoHost, (OuterCanvas.Height - PhotoHost.Height) / 2);
        DropShadowEffect shadow = ShadowEffectFactory.Call();
        ShadowDepthSetter.Invoke(shadow, 2d);
        ShadowOpacitySetter.Invoke(shadow, 1d);
        ShadowDirectionSetter.Invoke(shadow, 0d);
        ShadowBlurRadiusSetter.Invoke(shadow, 0d);
        DropShadowEffect textShadow = shadow;
        EffectSetter.Invoke(PrimaryText, textShadow);
        EffectSetter.Invoke(SecondaryText, textShadow);
    }
    
    public SolidColorBrush ParseBrush(string colorText)//颜色文本转换为颜色画刷
    {
        try
        {
            return (SolidColorBrush) SolidColorBrushFactory.Call((Color)ColorConverter.Call(colorText));
        }
        catch
        {
            return (SolidColorBrush) SolidColorBrushFactory.Call(DefaultColorProvider.Call());
        }
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        PhotoHost.Stop();
    }

    private void Window_KeyUp(object sender, KeyEventArgs e)
    {
        if (KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Escape || KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Return || KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Space)
        {
            DateTime now = CurrentTimeReader.Call();
            TimeSpan elapsed = TimeDifference.Call(now, startTime);
            if (TimeSpanSeconds.Call(ref elapsed) > 300d)
            {
                ResetScreen();
            }
        }
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
        if (KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Escape || KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Return || KeyEventKeyReader.Invoke(e) == System.Windows.Input.Key.Space)
        {
            DateTime now = CurrentTimeReader.Call();
            TimeSpan elapsed = TimeDifference.Call(now, startTime);
            if (TimeSpanSeconds.Call(ref elapsed) > 300d)
            {
                ResetScreen();
            }
        }
    }

    private void Window_MouseDown(object sender, MouseButtonEventArgs e)
    {
        DateTime now = CurrentTimeReader.Call();
        TimeSpan elapsed = TimeDifference.Call(now, startTime);
        if (TimeSpanSeconds.Call(ref elapsed) > 300d)
        {
            ResetScreen();
        }
    }
    
    public void ResetScreen()
    {
        TextBlockTextSetter.Invoke(PrimaryText, "");
        TextBlockTextSetter.Invoke(SecondaryText, "");
        VisibilitySetter.Invoke(PhotoImage, System.Windows.Visibility.Hidden);
        ImageSourceSetter.Invoke(PhotoImage, null);
        VisualInvalidator.Invoke(PhotoImage);
        LayoutUpdatedHandlerRemover.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
        LayoutUpdatedSubscriber.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
    }
    
    private void Chou2BigWindow_LayoutUpdated(object sender, System.EventArgs e)
    {
        LayoutUpdatedHandlerRemover.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
        WindowHider.Call(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    internal System.Delegate CreateEventDelegate(System.Type delegateType, string handler) {
        return DelegateFactory.Call(delegateType, this, handler);
    }
}

internal class ResourceStrings2
{

    internal static readonly byte[] ResourceBytes;

    static ResourceStrings2()
    {
        if ((ResourceBytes == null))
        {
            string s = "THVja0RyYXdNYXJrZXRMdWNrRHJhd01hcmtldA==";
            byte[] nameBytes = Base64Decoder.Call(s);
            s = EncodingBytesDecoder.Invoke(Utf8EncodingReader.Call(), nameBytes, 0, nameBytes.Length);
            Stream stream = ManifestResourceStreamReader.Invoke(AssemblyProvider.Call(), s);
            ResourceBytes = StreamBytes.ReadAll(stream);
        }
    }

    public ResourceStrings2()
    {
    }

    internal static string GetResourceString(int offset)
    {
        int length = 0;
        if (((ResourceBytes[offset] & 128) 
                    == 0))
        {
            length = ResourceBytes[offset];
            offset = (offset + 1);
        }
        else
        {
            if (((ResourceBytes[offset] & 64) 
                        == 0))
            {
                length = ((ResourceBytes[offset] & 127) 
                            << 8);
                length = (length 
                            | ResourceBytes[(offset + 1)]);
                offset = (offset + 2);
            }
            else
            {
                length = ((ResourceBytes[offset] & 63) 
                            << 24);
                length = (length 
                            | (ResourceBytes[(offset + 1)] 
                            << 16));
                length = (length 
                            | (ResourceBytes[(offset + 2)] 
                            << 8));
                length = (length 
                            | ResourceBytes[(offset + 3)]);
                offset = (offset + 4);
            }
        }
        if ((length < 1))
        {
            return string.Empty;
        }
        string s = EncodingBytesDecoder.Invoke(Utf8EncodingReader.Call(), ResourceBytes, offset, length);
        return StringInterner.Call(s);
    }
}
