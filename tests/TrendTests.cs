using System.Drawing;
using Meter;
using Xunit;

public class TrendTests
{
	[Fact]
	public void TrendPanelDrawsTheSamplesItIsGiven()
	{
		var wave = new eWave { Size = new Size(200, 100), VL = 0, VH = 100 };
		foreach (var v in new decimal[] { 10, 50, 90, 30 })
			wave.Value = v;
		using (var bmp = new Bitmap(200, 100))
		{
			wave.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 100));
			int yellow = 0;
			for (int x = 0; x < 200; x++)
				for (int y = 0; y < 100; y++)
					if (bmp.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb()) yellow++;
			Assert.True(yellow > 0);
		}
	}

	// A finer grid keeps more samples: 22 lines of 5 slots take 111, past the default 110.
	[Fact]
	public void TrendPanelWithMoreGridLinesTakesAFullSweep()
	{
		var wave = new eWave { Size = new Size(220, 100), VL = 0, VH = 100, VlineCount = 22 };
		for (int i = 0; i < 111 + 50; i++)
			wave.Value = 50;
		using (var bmp = new Bitmap(220, 100))
		{
			wave.DrawToBitmap(bmp, new Rectangle(0, 0, 220, 100));
			// The older run reaches slot 109, near the right edge, at mid height.
			Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(210, 50).ToArgb());
		}
	}
}
