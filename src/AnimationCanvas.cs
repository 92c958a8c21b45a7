/*
 * Plays a frame animation on a WPF canvas from an archive whose entries are images.
 * InitializeAnimation attaches the size and timer handlers, adds the single Image child, and
 * refills listImage through LoadFramesFromZip. It does not start the timer, so Restart is what
 * begins playback. Each timer tick runs on a pool thread and is marshalled to the UI thread, where
 * NextImage shows listImage[_playindex] and advances the index. listImage, _playindex and timer1
 * are shared by all of these paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Timers;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace App
{

    /// <summary>
    /// 动画播放控件
    /// </summary>
    class AnimationCanvas:Canvas
    {
        /// <summary>
        /// This is the index of the frame NextImage shows next. While frames exist it stays in
        /// 0..Count-1, and it is reset by InitializeAnimation, Restart and the wrap in NextImage.
        /// </summary>
        int _playindex=0;//当前播放位置
        string fileName = "";
        /// <summary>
        /// This value is used as the timer interval in milliseconds, so 100 gives about ten frame
        /// changes a second. It is copied into timer1 only in InitializeAnimation.
        /// </summary>
        int _rate = 100;
        bool _IsLoop = true;
        /// <summary>
        /// This is applied to image1 only when InitializeAnimation adds the image to an empty
        /// canvas.
        /// </summary>
        Stretch _stre=Stretch.Uniform;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler must not
        /// touch image1 directly.
        /// </summary>
        Timer timer1 = new Timer();
        /// <summary>
        /// Holds the decoded frames in the order their entries appear in the archive.
        /// </summary>
        List<BitmapImage> listImage = new List<BitmapImage>();
        Image image1 = new Image();

        /// <summary>
        /// 播放的文件名(目前是每帧为png图片集的压缩文件)
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// 动画帧率
        /// </summary>
        public int Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// 是否循环播放
        /// </summary>
        public bool IsLoop
        {
            get { return _IsLoop; }
            set { _IsLoop = value; }
        }
        /// <summary>
        /// 图片自适应
        /// </summary>
        public Stretch Stre
        {
            get { return _stre; }
            set { _stre = value; }
        }
        /// <summary>
        /// 显示动画
        /// </summary>
        public void InitializeAnimation()
        {
            try
            {
                // Removing the handler before adding it keeps exactly one subscription when
                // InitializeAnimation runs more than once. The same applies to the Elapsed handler
                // below.
                this.SizeChanged -= new SizeChangedEventHandler(DongHuaCanvas_SizeChanged);
                this.SizeChanged += new SizeChangedEventHandler(DongHuaCanvas_SizeChanged);

                timer1.Interval = _rate;
                timer1.Elapsed -= new ElapsedEventHandler(timer1_Elapsed);
                timer1.Elapsed += new ElapsedEventHandler(timer1_Elapsed);

                image1.Name = ResourceStrings2.GetResourceString(37809);

                // Stretch and position are set only on the call that adds the image.
                if (this.Children.Count == 0)
                {
                    image1.Stretch = _stre;
                    int UIindex = this.Children.Add(image1);

                    Canvas.SetLeft(image1, 0);
                    Canvas.SetTop(image1, 0);
                }


                // Previous frames are dropped, so a reload replaces the list instead of appending
                // to it.
                listImage.Clear();
                _playindex = 0;

                string password = ResourceStrings2.GetResourceString(37824);

                // Frames land in listImage. An empty name makes LoadFramesFromZip generate one.
                LoadFramesFromZip(this.FileName, "", password, true);
            }
            catch (Exception error)
            {
                // Any failure, such as an unreadable archive, is logged and swallowed. listImage
                // keeps whatever frames were added before the error.
                new ActivationChecker().LogException(error);
            }


            

        }

        /// <summary>
        /// 定时器
        /// </summary>
        private void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping before the synchronous Invoke and starting after it keeps ticks from
                // piling up when the UI thread is slow; each interval counts from the end of the
                // previous frame change. A non-looping animation that has just shown its last
                // frame (the index wrapped to zero) is not started again.
                timer1.Stop();//停止定时器

                // Invoke blocks this thread until NextImage has run, so the _playindex checked
                // next already reflects the new frame.
                Dispatcher.Invoke(DispatcherPriority.Normal, new FrameAdvancer(NextImage));

                if (IsLoop || _playindex != 0) timer1.Start();//开启定时器

            }
            catch
            {
            }


        }

        private void DongHuaCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Capping the image at the canvas size lets Stretch scale each frame within the
            // canvas.
            image1.MaxWidth = this.ActualWidth;
            image1.MaxHeight = this.ActualHeight;
        }



        /// <summary>
        /// 加载压缩包中的帧图片并保存在列表中
        /// </summary>
        /// <param name="_FilePath">压缩包路径</param>
        /// <param name="Name">名称</param>
        /// <param name="_Password">压缩包密码</param>
        /// <param name="_Analyze_result">是否直接加入到容器中</param>
        public void LoadFramesFromZip(string _FilePath, string Name, string _Password, bool _Analyze_result)
        {

            // An empty name becomes a new GUID string. The suffix is then appended only if it is
            // not already there.
            if (string.Compare(Name, "") == 0)
                Name = Guid.NewGuid().ToString();

            if (!Name.EndsWith(ResourceStrings2.GetResourceString(1906)))
                Name = Name + ResourceStrings2.GetResourceString(1906);

            // The archive file is turned into a stream with AppConfig.DesKey first, and that
            // stream is then read as a password-protected zip.
            Stream s = FileCipher.DecryptFileToStream(_FilePath, AppConfig.DesKey);
            s.Position = 0;
            ZipInputStream zipStream = new ZipInputStream(s);

            try
            {

                zipStream.Password = _Password;


                ZipEntry item;

                // Entries are read in sequence, so each entry's bytes must be consumed before the
                // next GetNextEntry call. A null result ends the archive.
                while ((item = zipStream.GetNextEntry()) != null)
                {

                    String imgName = "";

                    imgName = item.Name;

                    string directoryName = Path.GetDirectoryName(imgName);

                    // Only entries inside a folder are loaded. For example, "frames/001.png" gives
                    // "frames" and is read, while a root entry "001.png" gives "" and is skipped.
                    if (directoryName != "")
                    {

                        MemoryStream buffer = new MemoryStream();
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns 0 at the end of the current entry's data, and that ends
                            // the copy loop.
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                buffer.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        try
                        {

                            BitmapImage bi = new BitmapImage();


                            bi.BeginInit();
                            // The buffer is left open and rewound to its start after the copy
                            // loop.
                            buffer.Position = 0;
                            bi.StreamSource = buffer;

                            // Data that cannot be decoded throws here, and the empty catch skips
                            // that entry. The frame count can therefore be lower than the number
                            // of folder entries.
                            bi.EndInit();


                            listImage.Add(bi);
                        }
                        catch
                        {

                        }

                    }

                }

                zipStream.Close();

            }

            finally
            {
                if (zipStream != null)
                {
                    zipStream.Close();
                }
            }

        }

        /// <summary>
        /// 重新开始播放
        /// </summary>
        public void Restart()
        {

            // The sizes are copied here because SizeChanged may not have fired since the image was
            // added.
            image1.MaxWidth = this.ActualWidth;
            image1.MaxHeight = this.ActualHeight;

            // The first tick, one Interval after this, shows frame 0.
            _playindex = 0;
            timer1.Start();
        }

        /// <summary>
        /// 清空容器
        /// </summary>
        public void Resume()
        {
            // Detaches the size handler that InitializeAnimation attached.
            listImage.Clear();

            this.SizeChanged -= new SizeChangedEventHandler(DongHuaCanvas_SizeChanged);

            timer1.Stop();
            timer1.Dispose();
        }
        /// <summary>
        /// 时间到了的事件方法
        /// </summary>
        public void Stop()
        {
            // The frame list is kept, so Restart can play again from frame 0.
            image1.Source = null;

            timer1.Stop();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            NextImage();
        }


        /// <summary>
        /// 显示下一帧动画
        /// </summary>
        private void NextImage()
        {
            // With no frames nothing is shown, and a looping timer keeps ticking.
            if (listImage.Count == 0)
                return;

            image1.Source = listImage[_playindex];
            _playindex++;//转下一个图片


            // With 3 frames, the calls show frames 0, 1 and 2. After frame 2 the index becomes 3
            // and wraps to 0, so a looping animation shows frame 0 next.
            if (_playindex >= listImage.Count)
            {
                _playindex = 0;

                if (!IsLoop)//不循环
                {
                    // timer1_Elapsed does not start the timer again after this.
                    timer1.Stop();
                }
            }
        }
        /// <summary>
        /// Matches NextImage's signature so that it can be passed to Dispatcher.Invoke.
        /// </summary>
        private delegate void FrameAdvancer();
    }
}
