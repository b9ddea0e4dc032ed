/*
 * Checks that resizing an Offscreen keeps existing pixels in place: shrinking keeps the red left
 * half, and growing fills the new area with the blue brush.
 */
using System.Drawing;
using Draw;
using Xunit;

public class OffscreenTests
{
	[Fact]
	public void ChangeSizeKeepsTheTopLeftOfThePictureUnscaled()
	{
		Offscreen offs = new Offscreen(100, 100, Brushes.Blue);
		offs.Graphics.FillRectangle(Brushes.Red, 0, 0, 50, 100);
		offs.changeSize(50, 100);
		Assert.Equal(Color.Red.ToArgb(), offs.Buffer.GetPixel(40, 50).ToArgb());
		offs.changeSize(new Size(120, 120));
		Assert.Equal(Color.Red.ToArgb(), offs.Buffer.GetPixel(40, 50).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), offs.Buffer.GetPixel(80, 50).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), offs.Buffer.GetPixel(40, 110).ToArgb());
	}
}
