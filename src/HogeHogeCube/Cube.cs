/*
 * Holds six FaceData grids linked into a cube, plus the Face view that is currently shown in
 * front. init fills face i with colour i and links every face to its four neighbours. rotate(Face,
 * x, dir) passes one strip of cells through four faces and, when the strip lies on an edge, also
 * turns the side face's grid. shuffle makes one such turn at random, and the other rotate
 * overloads act on the current view.
 */
using System;

namespace HogeHogeCube
{
	/// <summary>
	/// Cube の概要の説明です。
	/// </summary>
	public class Cube
	{
		private static System.Random random = new Random();

		private static readonly int Faces = 6;
		/// <summary>
		/// Number of faces a strip passes through before it returns to its starting face.
		/// </summary>
		private static readonly int Circuit = 4;
		/// <summary>
		/// Each row is indexed by the neighbour slot r, and each column by the parity of the face
		/// index; the value is an offset added to the face index modulo 6.
		/// </summary>
		private static readonly int[,] IncFace = new int[,] {
			{-1, -2}, {1, 2}, {2, 1}, {-2, -1}};
		private static readonly int[,] IncDirection = new int[,] {
			{0, -1}, {0, 1}, {-1, 0}, {1, 0}};

		private FaceData[] m_faces;
		private int m_size;
		private Face m_face;

		public Cube(int size)
		{
			init(size);
		}

		/// <summary>
		/// Face i is filled with colour i; its neighbour in direction r is face i + IncFace[r, i % 2]
		/// seen with direction IncDirection[r, i % 2], both wrapped round.
		/// </summary>
		private void init(int size)
		{
			m_size = size;
			m_faces = new FaceData[Faces];
			for (int i = 0; i < Faces; i++) {
				m_faces[i] = new FaceData(size, i);
			}
			for (int i = 0; i < Faces; i++) {
				Face[] next = new Face[(int)Direction.Number];
				for (int r = 0; r < next.Length; r++) {
					// Example: for face 0 with r = 0, 0 + (-1) wraps to 5 and the direction
					// CyclicInt(4, 0) stays 0. For face 1 with r = 0, 1 + (-2) wraps to 5 and the
					// direction -1 wraps to 3.
					CyclicInt face = new CyclicInt(Faces, i) + IncFace[r, i % 2];
					CyclicInt dir = new CyclicInt(next.Length, IncDirection[r, i % 2]);
					next[r] = new Face(m_faces[face], (Direction)dir.Value);
				}
				m_faces[i].setNext(next);
			}
			// The game starts by showing face 0 unturned.
			m_face = new Face(m_faces[0], Direction.Up);
		}

		public void shuffle()
		{
			int i = random.Next(Faces);
			Direction dir = (Direction)random.Next((int)Direction.Number);
			int x = random.Next(m_size);
			Face face = new Face(m_faces[i], dir);
			// Every random turn is made as Right on a randomly oriented view of a random face, so
			// the random orientation supplies the other turn directions.
			rotate(face, x, Direction.Right);
		}

		public void move(Face face)
		{
			m_face = face;
		}

		public void rotate(Direction dir)
		{
			m_face.rotate(dir);
		}

		public void rotate(int x, Direction dir)
		{
			rotate(m_face, x, dir);
		}

		public void rotate(Face face, int x, Direction dir)
		{
			// face is a struct copy, and rotateTo gives it a new CyclicInt through operator +, so
			// the caller's Face and m_face keep their orientation.
			face.rotateTo(dir);
			//面の回転に対してデータの配列が回転させたままなので
			//(Up/Rightに対して縦、Down/Leftに対して横に回転させてるから)
			//x = m_size - 1 - x する。
			if (dir == Direction.Down || dir == Direction.Left) {
				// Example: for size 3, strip 0 turned Down becomes strip 2 in the turned view.
				x = m_size - 1 - x;
			}

			// The first face's strip is overwritten first, so it is saved here and written into
			// the fourth face after the loop.
			int[] data = new int[m_size];
			for (int i = 0; i < m_size; i++) {
				data[i] = face[x, i];
			}

			// Each of the three steps pulls the strip from the Down neighbour into the current
			// face and then moves on. After the loop, face is the fourth face of the ring.
			for (int i = 0; i < Circuit - 1; i++) {
				Face next = face.getNext(Direction.Down);
				for (int j = 0; j < m_size; j++) {
					face[x, j] = next[x, j];
				}
				face = next;
			}
			for (int j = 0; j < m_size; j++) {
				face[x, j] = data[j];
			}
			// Only the two edge strips carry a side face along; a middle strip (0 < x < size-1)
			// turns no grid.
			if (x == 0) {
				Face faceLeft = face.getNext(Direction.Left);
				faceLeft.rotateData(Direction.Left);
			} else if (x == m_size - 1) {
				Face faceRight = face.getNext(Direction.Right);
				faceRight.rotateData(Direction.Right);
			}
		}

		public int Size {
			get {return m_size;}
		}

		public Face Face {
			get {return m_face;}
		}
	}
}
