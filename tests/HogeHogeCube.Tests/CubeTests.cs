using System;
using System.Linq;
using HogeHogeCube;
using Xunit;

public class CubeTests
{
	/// <summary>
	/// The six faces as the cross shows them: centre, up, right, down, left and back.
	/// </summary>
	private static Face[] faces(Cube cube)
	{
		Face face = cube.Face;
		Face right = face.getNext(Direction.Right);
		return new Face[] {face, face.getNext(Direction.Up), right,
			face.getNext(Direction.Down), face.getNext(Direction.Left), right.getNext(Direction.Right)};
	}

	private static string stickers(Cube cube)
	{
		int n = cube.Size;
		return string.Concat(faces(cube).SelectMany(f =>
			Enumerable.Range(0, n * n).Select(i => f[i % n, i / n].ToString())));
	}

	/// <summary>
	/// Each corner piece as the sorted colours of its three stickers, read where the faces of
	/// the cross meet; the list is sorted so a piece may move but not fall apart.
	/// </summary>
	private static string corners(Cube cube)
	{
		Face[] f = faces(cube);
		int n = cube.Size - 1;
		int[,] at = {
			{0, 0, 0, 1, 0, n, 4, n, 0}, {0, n, 0, 1, n, n, 2, 0, 0},
			{0, 0, n, 3, 0, 0, 4, n, n}, {0, n, n, 3, n, 0, 2, 0, n},
			{5, 0, 0, 1, n, 0, 2, n, 0}, {5, n, 0, 1, 0, 0, 4, 0, 0},
			{5, 0, n, 3, n, n, 2, n, n}, {5, n, n, 3, 0, n, 4, 0, n}};
		return string.Join(" ", Enumerable.Range(0, 8).Select(c => string.Concat(
			Enumerable.Range(0, 3).Select(s => f[at[c, s * 3]][at[c, s * 3 + 1], at[c, s * 3 + 2]]).OrderBy(k => k)))
			.OrderBy(k => k));
	}

	[Fact]
	public void NewCubeShowsEachColourOnExactlyOneFace()
	{
		Cube cube = new Cube(3);
		int[] colours = faces(cube).Select(f => f[0, 0]).ToArray();
		Assert.Equal(new int[] {0, 1, 2, 3, 4, 5}, colours.OrderBy(c => c));
		Assert.Equal(string.Concat(colours.Select(c => new string((char)('0' + c), 9))), stickers(cube));
	}

	[Fact]
	public void TurnIsUndoneByTheOppositeTurnOrByFourTurns()
	{
		Cube cube = new Cube(4);
		for (int i = 0; i < 20; i++) {
			cube.shuffle();
		}
		string before = stickers(cube);
		for (int dir = 0; dir < 4; dir++) {
			for (int x = 0; x < cube.Size; x++) {
				cube.rotate(x, (Direction)dir);
				Assert.NotEqual(before, stickers(cube));
				cube.rotate(x, (Direction)((dir + 2) % 4));
				Assert.Equal(before, stickers(cube));
				for (int i = 0; i < 4; i++) {
					cube.rotate(x, (Direction)dir);
				}
				Assert.Equal(before, stickers(cube));
			}
		}
	}

	[Fact]
	public void RandomTurnsInEveryViewKeepCornerPiecesTogether()
	{
		Random random = new Random(1);
		for (int size = 2; size <= 5; size++) {
			Cube cube = new Cube(size);
			string solved = corners(cube);
			for (int i = 0; i < 300; i++) {
				Face face = faces(cube)[random.Next(6)];
				face.rotate((Direction)random.Next(4));
				cube.rotate(face, random.Next(size), (Direction)random.Next(4));
				Assert.Equal(solved, corners(cube));
			}
		}
	}
}
