/*
 * Drives one MCI device, opened under the alias "album", by sending command strings through
 * NativeMethods.mciSendString. Setting FilePath opens the file and sets its volume, so it has to
 * come before the other calls. Open plays the file, seeking to the start unless the path ends in
 * ".mid". TryOpen stops it, Close pauses and then closes the alias, and Pause resumes it. Length
 * and Position read status text as milliseconds and turn it into whole seconds.
 */
using System;
using System.Windows.Forms;
using App;

namespace App
{
	/// <summary>
	/// Wraps Windows MCI commands for background music.
	/// </summary>
	public class MediaPlayer2
	{
		#region 音乐播放
		
		int mciResult = 0;
		private System.Media.SoundPlayer soundPlayer;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=260)]
		string  shortPath = "";
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=128)]
		string  statusBuffer = "";
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
		string  returnBuffer = "";
		
		public struct PlayerState
		{
			public bool IsOpen ;
			public int Start ;
			public int Seconds ;
			public int Offset ;
			public int Handle;
			public string Path ;
			public PlayerStatus Status ;
		};
		public PlayerState state = new PlayerState();
		public string FilePath
		{
			get
			{
				return state.Path;
			}
			set
			{
				try
				{
					returnBuffer = "";
					// The padding character is a backslash, since the verbatim @"\0" starts with
					// '\'. Later calls that pass returnBuffer.Length give MCI this
					// 12,700,000-character length.
					returnBuffer = returnBuffer.PadLeft(12700000, Convert.ToChar(@"\0".Substring(0, 1)));
					shortPath = shortPath.PadLeft(260, Convert.ToChar(@"\0".Substring(0, 1)));;
					state.Path = value;
					mciResult = NativeMethods.GetShortPathName(state.Path,shortPath,shortPath.Length);
					shortPath =TrimShortPath(shortPath);
					// The short path is quoted so that MCI reads it as one argument, and every
					// other command addresses the device by the alias "album".
					shortPath="open "+ '"' + shortPath + '"' + " alias album";
					mciResult = NativeMethods.mciSendString(shortPath,returnBuffer,returnBuffer.Length,0);
					mciResult = NativeMethods.mciSendString("set album volume to 100", returnBuffer,returnBuffer.Length,0);
					state.Status = MediaPlayer2.PlayerStatus.Playing;
				}
				catch
				{
					MessageBox.Show("文件路径不存在");
				}
			}
		}
		public void Open()
		{
			try
			{
				// A null FilePath throws here, and the empty catch below swallows the exception.
				if(FilePath.Length<4)
				{
					return;
				}
				// The comparison is case-sensitive, so ".MID" takes the else branch.
				if(".mid".Equals(FilePath.Substring(FilePath.Length-4,4)))
				{
					mciResult = NativeMethods.mciSendString("play album",returnBuffer,returnBuffer.Length,0);
				}
				else
				{
					returnBuffer = "";
					// 127 NUL characters, while 128 is passed as the size for the seek command.
					returnBuffer = returnBuffer.PadLeft(127, Convert.ToChar(@"\0".Substring(0, 1)));
					mciResult = NativeMethods.mciSendString("seek album to start",returnBuffer,128,0);
					int ret= NativeMethods.mciSendString("play album",returnBuffer,returnBuffer.Length,0);
					state.Status = MediaPlayer2.PlayerStatus.Stopped;
				}
			}
			catch
			{
				
			}
		}
		public void TryOpen()
		{
			if(FilePath==null||FilePath.Length<4)
			{
				return;
			}
			if(".mid".Equals(FilePath.Substring(FilePath.Length-4,4)))
			{
				mciResult = NativeMethods.mciSendString("stop album",returnBuffer,returnBuffer.Length,0);
			}
			else
			{
				returnBuffer = "";
				returnBuffer = returnBuffer.PadLeft(127, Convert.ToChar(@"\0".Substring(0, 1)));
				// Open does not reopen the alias, so FilePath has to be set again before playing.
				mciResult = NativeMethods.mciSendString("close album",returnBuffer,128,0);
				int ret= NativeMethods.mciSendString("stop album",returnBuffer,returnBuffer.Length,0);
				state.Status = MediaPlayer2.PlayerStatus.Stopped;
			}
		}
		public void Close()
		{ //暂停播放
			if(soundPlayer!=null)
			{
				soundPlayer.Stop();
			}
			returnBuffer = "";
			returnBuffer = returnBuffer.PadLeft(128, Convert.ToChar(@"\0".Substring(0, 1)));
			// This closes the alias as well, so a later Open needs FilePath to be set first.
			mciResult = NativeMethods.mciSendString("pause album",returnBuffer,128,0);
			mciResult = NativeMethods.mciSendString("close album",returnBuffer,128,0);
			state.Status = MediaPlayer2.PlayerStatus.Playing;
		}
		public void Pause()
		{//重新播放
			returnBuffer = "";
			returnBuffer = returnBuffer.PadLeft(128, Convert.ToChar(@"\0".Substring(0, 1)));
			mciResult = NativeMethods.mciSendString("resume album",returnBuffer,returnBuffer.Length,0);
			state.Status = MediaPlayer2.PlayerStatus.Paused;
		}

		/// <summary>
		/// Trims whitespace and then drops one more trailing character, so " abc " becomes "ab". A
		/// string of only whitespace trims to "", and Substring(0, -1) then throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		string TrimShortPath(string path)
		{//获取系统绝对路径短名
			if(path.Length<1)
				return "";
			path= path.Trim();
			path= path.Substring(0,path.Length-1);
			return path;
		}
		public int Length
		{
			get
			{
				statusBuffer= "";
				statusBuffer = statusBuffer.PadLeft(128, Convert.ToChar(@"\0".Substring(0, 1)));
				mciResult= NativeMethods.mciSendString("status album length",statusBuffer,statusBuffer.Length,0);
				statusBuffer = statusBuffer.Trim();
				if(statusBuffer=="")
				{
					return 0;
				}
				else
				{
					// The value is truncated to whole seconds, so "215678" gives 215.
					return (int)(Convert.ToDouble(statusBuffer)/1000);
				}
			}
		}
		public int Position ///当前
		{
			get
			{
				statusBuffer= "";
				statusBuffer = statusBuffer.PadLeft(128, Convert.ToChar(@"\0".Substring(0, 1)));
				int ret= NativeMethods.mciSendString("status album position",statusBuffer,statusBuffer.Length,0);
				state.Seconds = (int)(Convert.ToDouble(statusBuffer)/1000);
				return state.Seconds ;
			}
		}
		
		public enum PlayerStatus
		{
			Stopped = 1,
			Paused = 2,
			Playing = 3,
		}
		#endregion
	}
}
