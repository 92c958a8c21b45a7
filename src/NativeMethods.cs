using System.Runtime.InteropServices;
using System.Media;
using System.Windows.Forms;

namespace App
{
	public class NativeMethods
	{
		#region 系统API函数声明



		/// <summary>
		/// CharSet.Auto passes the path as Unicode on NT systems; the output string must be
		/// preallocated to bufferSize.
		/// </summary>
		[DllImport("kernel32.dll",CharSet=CharSet.Auto)]
		public static extern int GetShortPathName(string longPath, string shortPath, int bufferSize);
		/// <summary>
		/// CharSet.Auto passes the strings as Unicode on NT systems; returnLength must not exceed the returnString length.
		/// </summary>
		[DllImport("winmm.dll",CharSet=CharSet.Auto)]
		public static extern int mciSendString(string command, string returnString, int returnLength, int callback);
		#endregion
	}
}
