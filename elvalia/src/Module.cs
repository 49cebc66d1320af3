namespace elvalia
{
	/// <summary>
	/// State shared by the main window's parts: line, playback, record and panel flags.
	/// </summary>
	internal class Module
	{
		public static bool bline;
		public static bool bplay;
		public static bool bplaying;
		public static bool brec;
		public static bool bchange;
		public static int rstat;
		public static int irecsum;
		public static int iplayrecno;
		public static int pnlvisible;
		public static int xwidth;
		public static int yheight;
	}
}
