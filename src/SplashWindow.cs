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
        InstanceHolder0112.Invoke(PhotoImage, PictureReader.Call(this));
        DualHolder15.Invoke(PhotoImage, System.Windows.Visibility.Visible);
        ItemHolder014.Invoke(PrimaryText, TitleTextReader.Call(this));
        ItemHolder014.Invoke(SecondaryText, InstanceHolder0184.Call(LeadTextReader.Call(this), ResourceStrings2.GetResourceString(2157), ItemHolder025.Call(this), ResourceStrings2.GetResourceString(1474)));
        PhotoHost.Restart();
        startTime = InstanceHolder1332.Call();
        isShown = true;
    }

    public void LoadPageData()
    {
        DualHolder15.Invoke(PhotoHost, System.Windows.Visibility.Visible);
        InstanceHolder0654.Invoke(PhotoHost, StringFormatter2.Call(AppConfig.BasePath, ResourceStrings2.GetResourceString(2160)));
        InstanceHolder082.Invoke(PhotoHost, System.Windows.Media.Stretch.Fill);
        PhotoHost.InitializeAnimation();
        string sql = ResourceStrings2.GetResourceString(2189);
        DataSet ds = new SqliteHelper().QueryDataSet(sql);
        DataRow row = CatalogIndex.Invoke(InstanceHolder94.Invoke(SlotHolder023.Invoke(ItemHolder041.Invoke(ds), 0)), 0);
        FontWeight weight =
            InstanceHolder1253.Call(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2236)))
            ? BoldWeightValue.Call()
            : NormalWeightValue.Call();
        SlotHolder054.Invoke(PrimaryText, Control.FontFamilyProperty, CurrentHolder16.Call(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2255)))));
        SlotHolder054.Invoke(PrimaryText, Control.FontSizeProperty, (Object)SelfHolder040.Call(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2270)))));
        SlotHolder054.Invoke(PrimaryText, Control.ForegroundProperty, ParseBrush(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2293)))));
        SlotHolder054.Invoke(PrimaryText, Control.FontWeightProperty, (Object)weight);
        if (InstanceHolder1253.Call(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2318))))
        {
            weight = BoldWeightValue.Call();
        }
        else
        {
            weight = NormalWeightValue.Call();
        }
        SlotHolder054.Invoke(SecondaryText, Control.FontFamilyProperty, CurrentHolder16.Call(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2337)))));
        SlotHolder054.Invoke(SecondaryText, Control.FontSizeProperty, (Object)SelfHolder040.Call(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2352)))));
        SlotHolder054.Invoke(SecondaryText, Control.ForegroundProperty, ParseBrush(ValueConverter.Invoke(StreamReader2.Invoke(row, ResourceStrings2.GetResourceString(2375)))));
        SlotHolder054.Invoke(SecondaryText, Control.FontWeightProperty, (Object)weight);
        Window ownerWindow = Indexer.Call(this);
        InstanceHolder141.Invoke(MainViewbox, ActualWidthReader.Invoke(ownerWindow) * 0.8);
        SelfHolder033.Invoke(MainViewbox, InstanceHolder1002.Invoke(ownerWindow) * 0.8);
        InstanceHolder141.Invoke(PhotoHost, MainViewbox.Width * 1.6);
        SelfHolder033.Invoke(PhotoHost, MainViewbox.Height * 1.6);
        CanvasLeftSetter.Call(PhotoHost, (OuterCanvas.Width - PhotoHost.Width * 0.96) / 2);
        ColumnOffsetSetter.Call(PhotoHost, (OuterCanvas.Height - PhotoHost.Height) / 2);
        DropShadowEffect shadow = ShadowEffectFactory.Call();
        InstanceHolder143.Invoke(shadow, 2d);
        ShadowValueSetter.Invoke(shadow, 1d);
        SelfHolder051.Invoke(shadow, 0d);
        SelfHolder096.Invoke(shadow, 0d);
        DropShadowEffect textShadow = shadow;
        SelfHolder075.Invoke(PrimaryText, textShadow);
        SelfHolder075.Invoke(SecondaryText, textShadow);
    }
    
    public SolidColorBrush ParseBrush(string colorText)//颜色文本转换为颜色画刷
    {
        try
        {
            return (SolidColorBrush) InstanceHolder0433.Call((Color)ColorConverter.Call(colorText));
        }
        catch
        {
            return (SolidColorBrush) InstanceHolder0433.Call(DefaultColorProvider.Call());
        }
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        PhotoHost.Stop();
    }

    private void Window_KeyUp(object sender, KeyEventArgs e)
    {
        if (LedgerBook.Invoke(e) == System.Windows.Input.Key.Escape || LedgerBook.Invoke(e) == System.Windows.Input.Key.Return || LedgerBook.Invoke(e) == System.Windows.Input.Key.Space)
        {
            DateTime now = InstanceHolder1332.Call();
            TimeSpan elapsed = TimeDifference.Call(now, startTime);
            if (TimeSpanSeconds.Call(ref elapsed) > 300d)
            {
                ResetScreen();
            }
        }
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
        if (LedgerBook.Invoke(e) == System.Windows.Input.Key.Escape || LedgerBook.Invoke(e) == System.Windows.Input.Key.Return || LedgerBook.Invoke(e) == System.Windows.Input.Key.Space)
        {
            DateTime now = InstanceHolder1332.Call();
            TimeSpan elapsed = TimeDifference.Call(now, startTime);
            if (TimeSpanSeconds.Call(ref elapsed) > 300d)
            {
                ResetScreen();
            }
        }
    }

    private void Window_MouseDown(object sender, MouseButtonEventArgs e)
    {
        DateTime now = InstanceHolder1332.Call();
        TimeSpan elapsed = TimeDifference.Call(now, startTime);
        if (TimeSpanSeconds.Call(ref elapsed) > 300d)
        {
            ResetScreen();
        }
    }
    
    public void ResetScreen()
    {
        ItemHolder014.Invoke(PrimaryText, "");
        ItemHolder014.Invoke(SecondaryText, "");
        DualHolder15.Invoke(PhotoImage, System.Windows.Visibility.Hidden);
        InstanceHolder0112.Invoke(PhotoImage, null);
        SlotHolder123.Invoke(PhotoImage);
        InstanceHolder0373.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
        SelfHolder059.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
    }
    
    private void Chou2BigWindow_LayoutUpdated(object sender, System.EventArgs e)
    {
        InstanceHolder0373.Call(this, new System.EventHandler(Chou2BigWindow_LayoutUpdated));
        InstanceHolder083.Call(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    internal System.Delegate CreateEventDelegate(System.Type delegateType, string handler) {
        return CurrentHolder127.Call(delegateType, this, handler);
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
            byte[] nameBytes = InstanceHolder1352.Call(s);
            s = ItemHolder029.Invoke(InstanceHolder0394.Call(), nameBytes, 0, nameBytes.Length);
            Stream stream = FilterChain.Invoke(AssemblyProvider.Call(), s);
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
        string s = ItemHolder029.Invoke(TextEncodingProvider.Call(), ResourceBytes, offset, length);
        return SlotHolder070.Call(s);
    }
}
