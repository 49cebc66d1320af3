internal class AppFunctionClassThing
{
	[System.STAThread]
	static void Main()
	{
		MyAppMainFunction();
	}

	public static void MyAppMainFunction()
	{
		// Run blocks, pumping window messages until this form closes.
		System.Windows.Forms.Application.Run(new elvalia.Form1());
	}
}
