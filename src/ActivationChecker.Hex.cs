/*
 * Formats a color by looking up a resource string for each of its red, green and blue bytes and
 * joining them with a format string.
 */
namespace App
{
	internal partial class ActivationChecker
	{
		public string ToHexString(global::System.Drawing.Color color)
		{
			// Indexed by byte value 0–255.
			global::System.String[] e = new global::System.String[256];
			for (int i = 0; i < e.Length; i++)
			{
				e[i] = global::App.ResourceStrings2.GetResourceString(HexResourceId(i));
			}
			return global::App.ThreeArgStringFormatter.Invoke(global::App.ResourceStrings2.GetResourceString(9638), e[global::App.ColorRedReader.Invoke(ref color)], e[global::App.ColorGreenReader.Invoke(ref color)], e[global::App.DrawingColorBlueReader.Invoke(ref color)]);
		}

		/// <summary>
		/// Stride-5 ids with exceptions, e.g. index 2 gives 8383, 112 gives 8918.
		/// </summary>
		private static int HexResourceId(int index)
		{
			if (index <= 80)
			{
				return 8373 + 5 * index;
			}
			if (index == 81)
			{
				return 7548;
			}
			if (index == 82)
			{
				return 7462;
			}
			if (index <= 110)
			{
				return 8778 + 5 * (index - 83);
			}
			if (index == 111)
			{
				return 8838;
			}
			return 8918 + 5 * (index - 112);
		}
	}
}
