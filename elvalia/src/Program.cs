/// <summary>
/// Runs the Windows Forms message loop until the main form closes.
/// </summary>
internal class Program
{
	[System.STAThread]
	static void Main()
	{
		System.Windows.Forms.Application.Run(new elvalia.Form1());
	}
}
