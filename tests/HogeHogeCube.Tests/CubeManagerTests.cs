/*
 * Drives CubeManager with the same mouse calls and draw as the form, and reads stickers back from
 * its Buffer. cell samples a sticker's centre, each sticker of a 3x3 face being 16 pixels wide:
 * sticker (1, 1) of map cell (2, 1) is read at (126, 76). drag returns onMouseUp's result and
 * redraws only when it is true.
 */
using System.Drawing;
using HogeHogeCube;
using Xunit;

/// <summary>
/// Drives CubeManager as the form does, on a 3x3 cube: faces are 48 pixels with 2-pixel gaps, so
/// the face at map cell (x, y) starts at (x * 50 + 2, y * 50 + 2).
/// </summary>
public class CubeManagerTests
{
	private static Color cell(CubeManager cube, int xMap, int yMap, int xCell, int yCell)
	{
		return cube.Buffer.GetPixel(xMap * 50 + 10 + xCell * 16, yMap * 50 + 10 + yCell * 16);
	}

	private static bool drag(CubeManager cube, int x1, int y1, int x2, int y2)
	{
		cube.onMouseDown(x1, y1);
		if (!cube.onMouseUp(x2, y2)) {
			return false;
		}
		cube.draw();
		return true;
	}

	private static bool click(CubeManager cube, int x, int y)
	{
		return drag(cube, x, y, x, y);
	}

	[Fact]
	public void NewGameDrawsTheCrossAndTheArrows()
	{
		CubeManager cube = new CubeManager(3);
		Assert.Equal(Color.White.ToArgb(), cell(cube, 1, 1, 1, 1).ToArgb());
		Assert.Equal(Color.Orange.ToArgb(), cell(cube, 1, 0, 1, 1).ToArgb());
		Assert.Equal(Color.Yellow.ToArgb(), cell(cube, 0, 1, 1, 1).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), cell(cube, 2, 1, 1, 1).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), cell(cube, 3, 1, 1, 1).ToArgb());
		Assert.Equal(Color.Green.ToArgb(), cell(cube, 1, 2, 1, 1).ToArgb());
		Assert.NotEqual(Color.Gray.ToArgb(), cell(cube, 0, 0, 1, 1).ToArgb());
		Assert.Equal(Color.Gray.ToArgb(), cell(cube, 3, 0, 1, 1).ToArgb());
	}

	[Fact]
	public void ClickOnAFaceBringsItToTheCentre()
	{
		CubeManager cube = new CubeManager(3);
		Assert.False(click(cube, 60, 60));	// the centre face
		Assert.False(click(cube, 100, 60));	// the gap between two faces
		Assert.False(click(cube, 160, 10));	// an empty corner
		// (110, 60) lies in map cell (2, 1), the right face, which then moves to the centre.
		Assert.True(click(cube, 110, 60));
		Assert.Equal(Color.Red.ToArgb(), cell(cube, 1, 1, 1, 1).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 0, 1, 1, 1).ToArgb());
	}

	[Fact]
	public void ClickOnACornerArrowTurnsTheView()
	{
		CubeManager cube = new CubeManager(3);
		// (10, 10) lies in the corner cell (0, 0), which holds an arrow.
		Assert.True(click(cube, 10, 10));
		Assert.Equal(Color.Red.ToArgb(), cell(cube, 1, 0, 1, 1).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 1, 1, 1, 1).ToArgb());
		// (110, 110) is the corner cell (2, 2); this arrow brings orange back to the top.
		Assert.True(click(cube, 110, 110));
		Assert.Equal(Color.Orange.ToArgb(), cell(cube, 1, 0, 1, 1).ToArgb());
	}

	[Fact]
	public void DragAcrossAFaceTurnsARowOrAColumn()
	{
		CubeManager cube = new CubeManager(3);
		// A click and a 4-pixel move are both too short to count as a drag.
		Assert.False(click(cube, 60, 60) || drag(cube, 60, 60, 64, 60));
		// (60, 60) is sticker (0, 0) of the centre face; a 30-pixel move right turns the top row,
		// bringing yellow in from the left.
		Assert.True(drag(cube, 60, 60, 90, 64));
		Assert.Equal(Color.Yellow.ToArgb(), cell(cube, 1, 1, 0, 0).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 2, 1, 0, 0).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 1, 1, 0, 1).ToArgb());
		// (92, 90) is sticker (2, 2) of the centre face; dragging upward turns the right column,
		// so green rises from below.
		Assert.True(drag(cube, 92, 90, 90, 60));
		Assert.Equal(Color.Green.ToArgb(), cell(cube, 1, 1, 2, 2).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 1, 0, 2, 2).ToArgb());
		Assert.Equal(Color.White.ToArgb(), cell(cube, 1, 1, 1, 2).ToArgb());
	}
}
