/*
 * Couples a Cube with a 4x3 map of face views and an offscreen bitmap of the unfolded cube. The
 * middle row holds the left neighbour, the current face, the right neighbour and the face beyond
 * it; the up and down neighbours sit above and below the current face. The six remaining cells are
 * Void and carry turn arrows. A release within 4 pixels of the press is a click, which moves to a
 * face or turns the view; a longer drag turns a row or column of the pressed face. Frames and
 * arrows are drawn once, and after any change the caller must call draw to repaint the cells.
 */
using System;
using System.Drawing;
using Draw;

namespace HogeHogeCube
{
	/// <summary>
	/// CubeManager の概要の説明です。
	/// </summary>
	public class CubeManager
	{
		private Cube	m_cube;
		private Offscreen	m_offs;
		private ManagedBrush[] m_brush;
		private ManagedBrush m_brushBack = new ManagedBrush(Color.Gray);
		private ManagedPen m_penCellFrame = new ManagedPen(Color.Black);
		private ManagedPen m_penFaceFrame = new ManagedPen(Color.Black);
		private Point m_anchor;

		private static readonly int MapWidth = 4;
		private static readonly int MapHeight = 3;
		private static readonly int CellWidth = 16;
		/// <summary>
		/// Cells are square.
		/// </summary>
		private static readonly int CellHeight = CellWidth;

		public static readonly int FaceInterval = 2;

		public static readonly int MinSize = 2;
		public static readonly int MaxSize = 10;

		/// <summary>
		/// With the constants shown: 10*4*16 + 2*5 + 1 = 651 pixels.
		/// </summary>
		public static readonly int ScreenWidth = MaxSize * MapWidth * CellWidth + FaceInterval * (MapWidth + 1) + 1;
		/// <summary>
		/// 10*3*16 + 2*4 + 1 = 489 pixels.
		/// </summary>
		public static readonly int ScreenHeight = MaxSize * MapHeight * CellHeight + FaceInterval * (MapHeight + 1) + 1;

		/// <summary>
		/// The colour index is the cell value; Cube fills face i with i, so the six faces start
		/// white, red, green, blue, yellow and orange.
		/// </summary>
		private static readonly Color[] Colors = new Color[] {Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Orange};
		/// <summary>
		/// Indexed [column, row].
		/// </summary>
		private Face[,] m_faceMap = new Face[MapWidth, MapHeight];

		/// <summary>
		/// A release up to 4 pixels from the press (squared distance up to 16) counts as a click.
		/// </summary>
		private static readonly int ClickRadius = 4;
		private static readonly int ClickRadiusSquared = ClickRadius * ClickRadius;
		/// <summary>
		/// The image is loaded by this relative path, so it is looked up from the process's current
		/// directory.
		/// </summary>
		private static readonly string FileRotateL = "RotateL.bmp";
		
		public CubeManager(int size)
		{
			m_cube = new Cube(size);
			// The face map must exist before initOffscreen, because drawFrame tests every cell for
			// Void and draw reads every cell. The brushes must also exist before draw.
			initFaceMap();
			initBrush();
			initOffscreen();
		}

		private void initBrush()
		{
			m_brush = new ManagedBrush[Colors.Length];
			for (int i = 0; i < Colors.Length; i++) {
				m_brush[i] = new ManagedBrush(Colors[i]);
			}
		}

		public void initOffscreen()
		{
			// The bitmap starts filled with gray, which is the colour left showing in the gaps and
			// unused area.
			m_offs = new Offscreen(ScreenWidth, ScreenHeight, m_brushBack);
			drawRotate();
			drawFrame();
			draw();
		}

		/// <summary>
		/// The corners are Void faces carrying the direction their arrow turns the view; the two at
		/// the far right carry Up, which rotate(Direction) refuses.
		/// </summary>
		private void initFaceMap()
		{
			m_faceMap[0, 0] = new Face(null, Direction.Left);
			m_faceMap[0, 2] = new Face(null, Direction.Left);
			m_faceMap[2, 0] = new Face(null, Direction.Right);
			m_faceMap[2, 2] = new Face(null, Direction.Right);
			m_faceMap[3, 0] = new Face(null, Direction.Up);
			m_faceMap[3, 2] = new Face(null, Direction.Up);
			updateFaceMap();
		}

		/// <summary>
		/// Only the six face cells are refreshed; the arrow corners never change. The far-right
		/// cell is the Right neighbour of the right face.
		/// </summary>
		public void updateFaceMap()
		{
			Face face = m_cube.Face;

			Face faceRight = face.getNext(Direction.Right);
			m_faceMap[1, 0] = face.getNext(Direction.Up);
			m_faceMap[0, 1] = face.getNext(Direction.Left);
			m_faceMap[1, 1] = face;
			m_faceMap[2, 1] = faceRight;
			m_faceMap[3, 1] = faceRight.getNext(Direction.Right);
			m_faceMap[1, 2] = face.getNext(Direction.Down);
		}

		public void shuffle()
		{
			m_cube.shuffle();
			updateFaceMap();
		}

		/// <summary>
		/// This returns false when the clicked view is already the current one, so the caller skips
		/// the redraw.
		/// </summary>
		private bool move(Face face)
		{
			if (face == m_cube.Face) {
				return false;
			}
			m_cube.move(face);
			updateFaceMap();
			return true;
		}

		/// <summary>
		/// Up is refused, and so is Number, which Dir returns for a non-void face. Left, Right and
		/// Down turn the current view.
		/// </summary>
		private bool rotate(Direction dir)
		{
			if (dir == Direction.Up || dir == Direction.Number) {
				return false;
			}
			m_cube.rotate(dir);
			updateFaceMap();
			return true;
		}

		/// <summary>
		/// The face map is not refreshed here, because its views still refer to the same FaceData
		/// objects and only cell values change.
		/// </summary>
		private bool rotate(Face face, int x, Direction dir)
		{
			if(dir == Direction.Number) {
				return false;
			}
			m_cube.rotate(face, x, dir);
			return true;
		}

		/// <summary>
		/// A negative horizontal movement turns Left, while zero or positive turns Right; for
		/// example, ptMove.X = -30 gives Left.
		/// </summary>
		private bool rotateLR(Face face, int x, int move)
		{
			return rotate(face, x, move < 0 ? Direction.Left : Direction.Right);
		}

		/// <summary>
		/// A negative vertical movement (an upward drag) turns Up, and any other value turns Down.
		/// </summary>
		private bool rotateUD(Face face, int x, int move)
		{
			return rotate(face, x, move < 0 ? Direction.Up : Direction.Down);
		}

		public void draw()
		{
			for (int x = 0; x < MapWidth; x++) {
				for (int y = 0; y < MapHeight; y++) {
					drawFace(m_faceMap[x, y], x, y);
				}
			}
		}

		private void drawFace(Face face, int xFace, int yFace)
		{
			if (face.Void) return;	//削除する部分だったら帰る

			// Map cell to pixel origin: for size 3 a face is 48 wide, so map column 2 starts at
			// 2*(48+2)+2 = 102.
			xFace = xFace * (FaceWidth + FaceInterval) + FaceInterval;
			yFace = yFace * (FaceHeight + FaceInterval) + FaceInterval;
			for (int xCell = 0; xCell < m_cube.Size; xCell++) {
				for (int yCell = 0; yCell < m_cube.Size; yCell++) {
					drawCell(xFace, yFace, xCell, yCell, face[xCell, yCell]);
				}
			}
		}

		private void drawCell(int xFace, int yFace, int xCell, int yCell, int color)
		{
			Graphics g = m_offs.Graphics;
			int x = xFace + xCell * CellWidth;
			int y = yFace + yCell * CellHeight;
			g.FillRectangle(m_brush[color], x, y, CellWidth, CellHeight);
			// DrawRectangle covers one pixel beyond the width and height, so neighbouring cells
			// share their outline pixels.
			g.DrawRectangle(m_penCellFrame, x, y, CellWidth, CellHeight);
		}

		private void drawRotate()
		{
			Bitmap bmpRotateL = new Bitmap(FileRotateL);
			drawRotate(bmpRotateL, 0, 0, Direction.Left);
			drawRotate(bmpRotateL, 0, 2, Direction.Left);
			drawRotate(bmpRotateL, 2, 0, Direction.Right);
			drawRotate(bmpRotateL, 2, 2, Direction.Right);
			bmpRotateL.Dispose();
		}

		private void drawRotate(Bitmap bmpRotateL, int x, int y, Direction dir)
		{
			// Centres the arrow image inside the map cell.
			x = x * (FaceWidth + FaceInterval) + FaceInterval + (FaceWidth - bmpRotateL.Width) / 2;
			y = y * (FaceHeight + FaceInterval) + FaceInterval + (FaceHeight - bmpRotateL.Height) / 2;
			if (dir == Direction.Left) {
				m_offs.Graphics.DrawImage(bmpRotateL, x, y);
			} else {
				// The negative width mirrors the image horizontally, so the Right arrows are the
				// Left image flipped and drawn from its right edge back.
				m_offs.Graphics.DrawImage(bmpRotateL,
					x + bmpRotateL.Width, y, -bmpRotateL.Width, bmpRotateL.Height);
			}
		}

		private void drawFrame()
		{
			for (int x = 0; x < MapWidth; x++) {
				int xFace = x * (FaceWidth + FaceInterval) + FaceInterval;
				for (int y = 0; y < MapHeight; y++) {
					if (!m_faceMap[x, y].Void) {
						int yFace = y * (FaceHeight + FaceInterval) + FaceInterval;
						// Draws FaceInterval nested outlines, each one pixel further out, which
						// fill the gap around the face; an interval of 2 draws them at offsets 1
						// and 2.
						for (int i = 1; i <= FaceInterval; i++) {
							m_offs.Graphics.DrawRectangle(m_penFaceFrame,
								xFace - i, yFace - i, FaceWidth + i * 2, FaceHeight + i * 2);
						}
					}
				}
			}
		}

		public void onMouseDown(int x, int y)
		{
			m_anchor = new Point(x, y);
		}

		public bool onMouseUp(int x, int y)
		{
			Point ptUp = new Point(x, y);
			// Movement from the anchor to the release point.
			Point ptMove = ptUp - (Size)m_anchor;
			int rLength2 = ptMove.X * ptMove.X + ptMove.Y * ptMove.Y;
			if (rLength2 <= ClickRadiusSquared) {
				return onClick(m_anchor);
			} else {
				return onDrag(m_anchor, ptUp, ptMove);
			}
		}

		private bool onClick(Point pt)
		{
			CubePoint point = clientToFaceMap(pt);
			if (point == null) {
				return false;
			}
			Face face = m_faceMap[point.Map.X, point.Map.Y];
			if (face.Void) {
				return rotate(face.Dir);
			}
			return move(face);
		}

		private bool onDrag(Point begin, Point end, Point ptMove)
		{
			CubePoint point = clientToFaceMap(begin);
			if (point == null) {
				return false;
			}
			Face face = m_faceMap[point.Map.X, point.Map.Y];
			if (face.Void) {
				return false;
			}
			// A drag that is at least as wide as it is tall turns the row of the pressed cell;
			// otherwise it turns the cell's column.
			if (Math.Abs(ptMove.X) >= Math.Abs(ptMove.Y)) {
				return rotateLR(face, point.Face.Y, ptMove.X);
			}
			return rotateUD(face, point.Face.X, ptMove.Y);
		}

		private CubePoint clientToFaceMap(Point pt)
		{
			int wFace = FaceWidth + FaceInterval;
			int hFace = FaceHeight + FaceInterval;
			int x = pt.X - FaceInterval;
			int y = pt.Y - FaceInterval;
			// Integer division truncates toward zero, so x = -1 would give column 0; that is why x
			// and y are also tested for being negative.
			int xFaceMap = x / wFace;
			int yFaceMap = y / hFace;
			if (x < 0 || MapWidth <= xFaceMap
				|| y < 0 || MapHeight <= yFaceMap) {
				return null;
			}
			// Example for size 3 (wFace 50): pt.X = 105 gives x = 103, map column 2, and 103 % 50
			// = 3, so cell 0. pt.X = 100 gives remainder 48, which falls in the gap, and 48 / 16 =
			// 3 is at least the size, so the result is null.
			int xFace = x % wFace / CellWidth;
			int yFace = y % hFace / CellHeight;
			if (xFace >= m_cube.Size || yFace >= m_cube.Size) {
				//考えられる状況としては、負の座標が余りに含まれる場合のみ
				return null;
			}
			return new CubePoint(xFaceMap, yFaceMap, xFace, yFace);
		}

		public Bitmap Buffer {
			get {return m_offs.Buffer;}
		}

		public int FaceWidth {
			// Face size in pixels is the size times 16, for example 160 for size 10.
			get {return m_cube.Size * CellWidth;}
		}

		public int FaceHeight {
			get {return m_cube.Size * CellHeight;}
		}

		public Size FaceSize {
			get {return new Size(FaceWidth, FaceHeight);}
		}
	}

	/// <summary>
	/// Map is the cell in the 4x3 face map, and Face is the cell within that face in view
	/// coordinates.
	/// </summary>
	class CubePoint
	{
		public Point Map;
		public Point Face;

		public CubePoint(Point map, Point face)
		{
			Map = map;
			Face = face;
		}

		public CubePoint(int xMap, int yMap, int xFace, int yFace)
			: this(new Point(xMap, yMap), new Point(xFace, yFace))
		{}
	}
}
