/*
 * A square grid of colour values for one face, together with its four neighbour views. The indexer
 * takes a viewing direction and maps view coordinates through getInnerIndex, and rotateData
 * replaces the grid with a turned copy.
 */
namespace HogeHogeCube
{
	internal struct Index2
	{
		public int X;
		public int Y;

		public Index2(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	/// <summary>
	/// FaceData の概要の説明です。
	/// </summary>
	public class FaceData
	{
		private int[,] m_data;
		private Face[] m_next;
		private int m_size;

		public FaceData(int size)
		{
			m_size = size;
			m_data = new int[size, size];
		}

		public FaceData(int size, int n) : this(size)
		{
			fill(n);
		}

		public void fill(int n)
		{
			for (int i = 0; i < m_size; i++) {
				for (int j = 0; j < m_size; j++) {
					m_data[i, j] = n;
				}
			}
		}

		/// <summary>
		/// Each case builds a new array. For Right with size 3, the value at [0,0] moves to [2,0].
		/// Up, or any value without a case, leaves the grid unchanged.
		/// </summary>
		public void rotateData(Direction dir)
		{
			int[,] data;
			switch (dir) {
				case Direction.Right:
					data = new int[m_size, m_size];
					for (int y = 0; y < m_size; y++) {
						for (int x = 0; x < m_size; x++) {
							data[m_size - x - 1, y] = m_data[y, x];
						}
					}
					m_data = data;
					break;
				case Direction.Down:
					data = new int[m_size, m_size];
					for (int y = 0; y < m_size; y++) {
						for (int x = 0; x < m_size; x++) {
							data[m_size - y - 1, m_size - x - 1] = m_data[y, x];
						}
					}
					m_data = data;
					break;
				case Direction.Left:
					data = new int[m_size, m_size];
					for (int y = 0; y < m_size; y++) {
						for (int x = 0; x < m_size; x++) {
							data[x, m_size - y - 1] = m_data[y, x];
						}
					}
					m_data = data;
					break;
			}
		}

		/// <summary>
		/// 指定した方向に存在する隣接要素を返す
		/// </summary>
		public Face getNext(Direction dir)
		{
			return m_next[(int)dir];
		}

		public void setNext(Face[] next)
		{
			m_next = next;
		}

		/// <summary>
		/// 指定した方向から見た位置を使って要素を返す
		/// </summary>
		public int this[Direction dir, int x, int y] {
			get {
				Index2 in2 = getInnerIndex(dir, x, y);
				return m_data[in2.X, in2.Y];
			}
			set {
				Index2 in2 = getInnerIndex(dir, x, y);
				m_data[in2.X, in2.Y] = value;
			}
		}

		private Index2 getInnerIndex(Direction dir, int x, int y)
		{
			switch (dir) {
				case Direction.Up:		return new Index2(x, y);
				// Example for size 3: view (0,0) seen from Right is stored cell [2,0].
				case Direction.Right:	return new Index2(m_size - y - 1, x);
				case Direction.Down:	return new Index2(m_size - x - 1, m_size - y - 1);
				case Direction.Left:	return new Index2(y, m_size - x - 1);
			}
			// Reached for any value other than the four handled directions, Number for example.
			throw new DirectionException(dir);
		}
	}
}
