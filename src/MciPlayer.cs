/*
 * Wraps the Windows multimedia control interface (winmm mciSendString) to open a media file, play
 * it, and read or change its length, position, volume, audio and repeat mode. OpenFile must run
 * first: it converts the path with GetShortPathName, picks a device type from the file extension
 * through ResolveDeviceType, and sends an open command. Later calls send command strings taken
 * from ResourceStrings2 and report success when MCI returns 0. The query methods share the padded
 * status buffer, which mciSendString fills and which is then trimmed and parsed into milliseconds,
 * text or a PathKind.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace App
{
class MciPlayer
{
    public DeviceKind Kind;
    public int Position;
    public string OpenedFile;
    public string Alias;
    public string Label;
    public int Channel;
    public int Balance;
    public PlaybackState State;
    /// <summary>
    /// Read by PlayFile and passed unchanged to SetVolume once the play command has succeeded.
    /// </summary>
    public int Volume;
    /// <summary>
    /// PlayFile passes each of the three PlayMode values straight to ApplyPlayMode; a value outside
    /// the enum makes PlayFile skip that call.
    /// </summary>
    public PlayMode RepeatMode;
    /// <summary>
    /// When true, PlayFile waits 800 ms after starting playback; when false, it waits 1200 ms.
    /// </summary>
    public bool UseShortWait;
    //windows多媒体控制后端
    [DllImport("winmm.dll", CharSet = CharSet.Auto)]
    static extern int mciSendString(string lpszCommand, string lpszReturnString, int cchReturn, int hWndForCallback);
    //获取设备
    [DllImport("winmm.dll", CharSet = CharSet.Auto)]
    static extern int mciGetDeviceID(string pszDevice);
    //获取短路径
    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    public static extern int GetShortPathName(string lpszPath, string lpszShortPath, int cchBuffer);
    //返回的文件路径
    [MarshalAs(UnmanagedType.ByValTStr,SizeConst = 260)] string shorPath = "";
    //返回的状态
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] string status = "";
    [MarshalAs(UnmanagedType.LPTStr)] string RetStr = "";

    /// <summary>
    /// Result of GetPathKind; the values start at 1, and File is also what GetPathKind returns when
    /// it hits an exception.
    /// </summary>
    public enum PathKind : byte
    {
        File = 1,
        Directory = 2,
        Unknown = 3
    }
    public enum PlaybackState : byte
    {
        Stopped = 1,
        Playing = 2,
        Paused = 3
    }
    public enum DeviceKind : byte
    {
        Sequencer = 1,
        Waveform = 2,
        Video = 3,
        Animation = 4
    }
    /// <summary>
    /// Selected through RepeatMode and mapped by ApplyPlayMode to one of three command suffixes.
    /// </summary>
    public enum PlayMode : byte
    {
        Single = 0,
        Repeat = 1,
        Loop = 2
    }

    /// <summary>
    /// Asks winmm for the ID of the device named by resource 52473; mciGetDeviceID returns 0 when
    /// no device with that name is open.
    /// </summary>
    public int GetDeviceId()
    {
        return mciGetDeviceID(ResourceStrings2.GetResourceString(52473));
    }
    //根据扩展名获取设备类型
    public string ResolveDeviceType(string longPath)
    {
        int i;
        string humpath = "";
        // Lowercasing and trimming make the extension lookup case-insensitive and ignore
        // surrounding spaces.
        longPath = longPath.ToLower().Trim();
        // Takes the last three characters, so "D:\CLIP.AVI " becomes "avi"; a path shorter than
        // three characters makes Substring throw.
        string sext = longPath.Substring(longPath.Length - 3);
        if (sext != null)
        {
            // The 18-entry extension table is built on the first call only and kept in the shared
            // LookupTable.Counts, so later calls from any instance just look keys up.
            if (LookupTable.Counts == null)
            {
                Dictionary<string, int> dict = new Dictionary<string, int>(18);
                dict.Add(ResourceStrings2.GetResourceString(52490), 0);
                dict.Add(ResourceStrings2.GetResourceString(52497), 1);
                dict.Add(ResourceStrings2.GetResourceString(52504), 2);
                dict.Add(ResourceStrings2.GetResourceString(52511), 3);
                dict.Add(ResourceStrings2.GetResourceString(52518), 4);
                dict.Add(ResourceStrings2.GetResourceString(52525), 5);
                dict.Add(ResourceStrings2.GetResourceString(52532), 6);
                dict.Add(ResourceStrings2.GetResourceString(52539), 7);
                dict.Add(ResourceStrings2.GetResourceString(52546), 8);
                dict.Add(ResourceStrings2.GetResourceString(52553), 9);
                dict.Add(ResourceStrings2.GetResourceString(52560), 10);
                dict.Add(ResourceStrings2.GetResourceString(52567), 11);
                dict.Add(ResourceStrings2.GetResourceString(52574), 12);
                dict.Add(ResourceStrings2.GetResourceString(52581), 13);
                dict.Add(ResourceStrings2.GetResourceString(52588), 14);
                dict.Add(ResourceStrings2.GetResourceString(52595), 15);
                dict.Add(ResourceStrings2.GetResourceString(52602), 16);
                dict.Add(ResourceStrings2.GetResourceString(52609), 17);
                LookupTable.Counts = dict;
            }
            if (LookupTable.Counts.TryGetValue(sext, out i))
            {
                // Indices 0–2 map to resource 52616, index 3 to 52635, indices 4–13 to 52654 and
                // indices 14–17 to 52675.
                switch (i)
                {
                    case 0: humpath = ResourceStrings2.GetResourceString(52616); break;
                    case 1: humpath = ResourceStrings2.GetResourceString(52616); break;
                    case 2: humpath = ResourceStrings2.GetResourceString(52616); break;
                    case 3: humpath = ResourceStrings2.GetResourceString(52635); break;
                    case 4: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 5: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 6: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 7: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 8: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 9: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 10: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 11: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 12: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 13: humpath = ResourceStrings2.GetResourceString(52654); break;
                    case 14: humpath = ResourceStrings2.GetResourceString(52675); break;
                    case 15: humpath = ResourceStrings2.GetResourceString(52675); break;
                    case 16: humpath = ResourceStrings2.GetResourceString(52675); break;
                    case 17: humpath = ResourceStrings2.GetResourceString(52675); break;
                    default: humpath = ResourceStrings2.GetResourceString(52692); break;
                }
                return humpath;
            }
        }
        // An extension that is not in the table falls back to resource 52692, one of the types
        // OpenFile gives a window clause.
        humpath = ResourceStrings2.GetResourceString(52692);
        return humpath;
    }
    /// <summary>
    /// Returns true only when the open command returns 0. On success the file name is recorded; on
    /// every other path the earlier state is left as it was.
    /// </summary>
    public bool OpenFile(string filePath, IntPtr PicHwnd)
    {
        bool success = false;
        bool isAvailable = CheckMciAvailable();
        //获取短路径名
        shorPath = "";
        // The buffer is padded to 260 characters so GetShortPathName has room to write into it.
        // A failed lookup (rc of 0) returns false before the buffer is read.
        shorPath = shorPath.PadRight(260, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        // The shortened path is what goes into the open command, so a long or spaced name never
        // appears in the MCI string.
        int rc = GetShortPathName(filePath, shorPath, shorPath.Length);
        if (rc == 0)
        {
            return false;
        }
        // ClearString trims the filled buffer and removes its last remaining character before the
        // path is used.
        shorPath = ClearString(shorPath);
        //获取设备类型
        string fileType = ResolveDeviceType(shorPath);
        // Files whose extension maps to resource 52675 (table indices 14–17) are refused before
        // any command is sent.
        if (fileType == ResourceStrings2.GetResourceString(52675))
        {
            return false;
        }

        //生成命令行
        string cmd = string.Format(ResourceStrings2.GetResourceString(52711), shorPath, fileType);
        // Types 52778, 52692 and 52654 (indices 4–13 or an unknown extension) get a display
        // clause: the given window handle when it is non-zero, or the fixed suffix from resource
        // 52844 when it is not.
        if (fileType == ResourceStrings2.GetResourceString(52778) || fileType == ResourceStrings2.GetResourceString(52692) || fileType == ResourceStrings2.GetResourceString(52654))
        {
            //设置窗口句柄
            if (PicHwnd != IntPtr.Zero)
            {
                cmd = cmd + string.Format(ResourceStrings2.GetResourceString(52795), PicHwnd);
            }
            //没有窗口句柄
            else
            {
                cmd = cmd + ResourceStrings2.GetResourceString(52844);
            }
        }
        RetStr = "";
        RetStr = RetStr.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        //尝试打开MCI
        int iRet = mciSendString(cmd, null, 0, 0);
        // A second fixed command is sent right after the open; its result does not affect the
        // return value.
        int iiRet = mciSendString(ResourceStrings2.GetResourceString(52881), null, 0, 0);
        //打开成功
        if (iRet == 0)
        {
            success = true;
            // Only the file name is kept, without its directory, so OpenedFile cannot be used to
            // reopen the file.
            OpenedFile = System.IO.Path.GetFileName(filePath);
        }
        return success;
    }
    //播放刚打开的文件
    public bool PlayFile()
    {
        bool isSuccess = false;
        // The follow-up steps run only when this play command returns 0. Their own results are
        // ignored, so the return value reflects the play command alone.
        int value = mciSendString(ResourceStrings2.GetResourceString(52956), null, 0, 0);
        if (value == 0)
        {
            isSuccess = true;
            //设置音量
            SetVolume(Volume);
            if (UseShortWait)
            {
                // For example, with UseShortWait set, 800 is formatted into the resource 53046
                // command and sent before the repeat mode is applied.
                WaitMilliseconds(800);
            }
            else
            {
                WaitMilliseconds(1200);
            }
            //循环方式
            switch (RepeatMode)
            {
                // Each case forwards the same value. The switch only guards against undefined enum
                // values, which leave the current mode untouched.
                case PlayMode.Single:
                    ApplyPlayMode(PlayMode.Single);
                    break;
                case PlayMode.Repeat:
                    ApplyPlayMode(PlayMode.Repeat);
                    break;
                case PlayMode.Loop:
                    ApplyPlayMode(PlayMode.Loop);
                    break;
            }
        }
        return isSuccess;
    }
    //设置音量
    public bool SetVolume(int volume)
    {
        bool isSuccess = false;
        // The volume is formatted into the command without any range check, so MCI's return code
        // alone decides success.
        string cmd = string.Format(ResourceStrings2.GetResourceString(52983), volume);
        int iRet = mciSendString(cmd, null, 0, 0);
        if (iRet == 0)
        {
            isSuccess = true;
        }
        return isSuccess;
    }
    public bool WaitMilliseconds(int milliseconds)
    {
        bool isSuccess = false;
        // The delay is passed to MCI as a command rather than slept on the calling thread, so the
        // time is spent inside mciSendString.
        string cmd = string.Format(ResourceStrings2.GetResourceString(53046), milliseconds);
        int iRet = mciSendString(cmd, null, 0, 0);
        if (iRet == 0)
        {
            isSuccess = true;
        }
        return isSuccess;
    }
    public bool ApplyPlayMode(PlayMode mode)
    {
        bool isSuccess = false;
        string cmd = "";
        switch (mode)
        {
            case PlayMode.Repeat:
                cmd = ResourceStrings2.GetResourceString(4378); break;
            case PlayMode.Loop:
                cmd = ResourceStrings2.GetResourceString(4387); break;
            case PlayMode.Single:
                cmd = ResourceStrings2.GetResourceString(53097); break;
            default:
                break;
        }
        // The resource 53110 prefix is joined to the mode suffix; an undefined mode leaves cmd
        // empty, so the prefix is sent alone.
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53110) + cmd, null, 0, 0);
        if (iRet == 0)
        {
            isSuccess = true;
        }
        return isSuccess;
    }
    //声音开关
    public bool SetAudio(bool enable)
    {
        bool isSuccess = false;
        string cmd;
        if (enable)
        {
            cmd = ResourceStrings2.GetResourceString(53169);
        }
        else
        {
            cmd = ResourceStrings2.GetResourceString(53176);
        }
        // The same prefix-plus-suffix pattern as ApplyPlayMode, with resource 53169 chosen for
        // enable and 53176 for disable.
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53181) + cmd, null, 0, 0);
        if (iRet == 0)
        {
            isSuccess = true;
        }
        return isSuccess;
    }
    /// <summary>
    /// Sends the fixed resource 53218 command and treats an MCI return code of 0 as available.
    /// </summary>
    public bool CheckMciAvailable()
    {
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53218), null, 0, 0);
        if (iRet == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Like CheckMciAvailable, but with the resource 53247 command; any non-zero MCI code means not
    /// ready.
    /// </summary>
    public bool IsDeviceReady()
    {
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53247),null,0,0);
        if (iRet == 0)
        {
            return true;
        }
        return false;
    }
    //获取播放器当前状态
    public PathKind GetPathKind()
    {
        PathKind mStatus = PathKind.File;
        try
        {
            status = "";
            status = status.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
            // MCI writes its reply into the 128-character status buffer. The return code in a is
            // not checked, so the result depends on the buffer content alone.
            int a = mciSendString(ResourceStrings2.GetResourceString(53276), status, status.Length, 0);
            status = status.Trim();
            // Compares the first 7 and the first 2 characters of the reply with resource strings.
            // A reply shorter than 7 characters makes Substring throw, and the catch below then
            // leaves the result as File.
            if ((status.Substring(0, 7) == ResourceStrings2.GetResourceString(53317)) || (status.Substring(0, 2) == ResourceStrings2.GetResourceString(40251)))
            {
                mStatus = PathKind.Directory;
            }
            else if (status.Substring(0, 7) == ResourceStrings2.GetResourceString(53332) || status.Substring(0, 2) == ResourceStrings2.GetResourceString(40256))
            {
                mStatus = PathKind.File;
            }
            else
            {
                mStatus = PathKind.Unknown;
            }
        }
        catch { }
        // Any exception in the block above is swallowed, so callers always get a PathKind and
        // never an error.
        return mStatus;
    }
    //获取播放长度 单位ms
    public int GetDuration()
    {
        status = "";
        status = status.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        // An empty reply yields 0. A non-numeric reply makes Convert.ToInt32 throw, and nothing
        // here catches it.
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53347), status, status.Length, 0);
        status = status.Trim();
        if (status == "")
            return 0;
        return Convert.ToInt32(status);
    }
    //总长度
    public string GetDurationText()
    {
        status = "";
        status = status.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53347), status, status.Length, 0);
        status = status.Trim();
        // An empty reply returns the placeholder text from resource 53396 instead of a formatted
        // time.
        if (status == "")
            return ResourceStrings2.GetResourceString(53396);
        // Milliseconds are cut down to whole seconds and then split up. For example, 3,725,400 ms
        // gives 3725 s, hour 1, minute (3725 − 3600) / 60 = 2 and seconds 3725 − 3720 = 5,
        // formatted by resource 53413.
        int total = Convert.ToInt32(status) / 1000;
        int hour = total / 3600;
        int mintue = (total - hour * 3600) / 60;
        total = total - (hour * 3600 + mintue * 60);
        return string.Format(ResourceStrings2.GetResourceString(53413), hour, mintue, total);
    }
    /// <summary>
    /// Reads the reply to the resource 53454 command the same way GetDuration reads its own; an
    /// empty reply returns 0.
    /// </summary>
    public int GetPosition()
    {
        status = "";
        status = status.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53454), status, status.Length, 0);
        status = status.Trim();
        if (status == "")
            return 0;
        return Convert.ToInt32(status);
    }
    //播放时间
    public string GetPositionText()
    {
        status = "";
        status = status.PadRight(128, Convert.ToChar(ResourceStrings2.GetResourceString(1509)));
        int iRet = mciSendString(ResourceStrings2.GetResourceString(53454), status, status.Length, 0);
        status = status.Trim();
        if (status == "")
            return ResourceStrings2.GetResourceString(53396);
        //ms转时分秒
        int total = Convert.ToInt32(status) / 1000;
        // The same split as GetDurationText. For example, 59,999 ms becomes 59 s, giving hour 0,
        // minute 0 and seconds 59, with the extra 999 ms dropped.
        int hour = total / 3600;
        int mintue = (total - hour * 3600) / 60;
        total = total - (hour * 3600 + mintue * 60);
        return string.Format(ResourceStrings2.GetResourceString(53413), hour, mintue, total);
    }
    //调整音频播放位置
    public bool SeekTo(int t)
    {
        // t is formatted into the command as given, with no bounds check; the result is true only
        // when MCI returns 0.
        string cmd = string.Format(ResourceStrings2.GetResourceString(53499), t);
        int iRet = mciSendString(cmd, null, 0, 0);
        if (iRet == 0)
        {
            return true;
        }
        return false;
    }
    //清除字符串
    string ClearString(string str)
    {
        // Only an empty string is returned as-is.
        if (str.Length < 1)
        {
            return "";
        }
        str = str.Trim();
        // Removes the final character left after trimming. The input must therefore hold at least
        // one non-whitespace character, or Substring gets a length of −1 and throws.
        str = str.Substring(0, str.Length - 1);
        return str;
    }
}
}
