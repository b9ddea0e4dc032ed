/*
 * An integer kept inside a closed range by wrapping: a value past either end comes back in from
 * the other end. The range is given either as a size counted from 0 or as two bounds in either
 * order, and the size must be positive.
 */
namespace HogeHogeCube
{
	/// <summary>
	/// 範囲内で循環する整数型
	/// </summary>
	public class CyclicInt
	{
		private int m_n;
		private int m_min;
		private int m_max;
		private int m_size;

		public CyclicInt(int boundary1, int boundary2, int n)
		{
			if (boundary1 < boundary2) {
				m_min = boundary1;
				m_max = boundary2;
			} else {
				m_min = boundary2;
				m_max = boundary1;
			}
			m_size = m_max - m_min + 1;
			m_n = n;
			adjust();
		}

		public CyclicInt(int size, int n)
		{
			m_min = 0;
			m_max = size - 1;
			m_size = size;
			m_n = n;
			adjust();
		}

		private void adjust()
		{
			if (m_n < m_min) {
				// Whole multiples of the size are added in one step. With range 0..5 and n = -1,
				// ((0+1-1)/6+1)*6 = 6 gives 5; with n = 13, the branch below subtracts
				// ((13-5-1)/6+1)*6 = 12, giving 1.
				m_n += ((m_min - m_n - 1) / m_size + 1) * m_size;
			} else if (m_max < m_n) {
				m_n -= ((m_n - m_max - 1) / m_size + 1) * m_size;
			}
		}

		public static CyclicInt operator + (CyclicInt n1, int n2)
		{
			CyclicInt result = (CyclicInt)n1.MemberwiseClone();
			result.m_n = result.m_n + n2;
			result.adjust();
			return result;
		}

		public static CyclicInt operator + (int n1, CyclicInt n2)
		{
			return n2 + n1;
		}

		public static CyclicInt operator - (CyclicInt n1, int n2)
		{
			CyclicInt result = (CyclicInt)n1.MemberwiseClone();
			result.m_n = result.m_n - n2;
			result.adjust();
			return result;
		}

		public static CyclicInt operator - (int n1, CyclicInt n2)
		{
			CyclicInt result = (CyclicInt)n2.MemberwiseClone();
			result.m_n = n1 - result.m_n;
			result.adjust();
			return result;
		}

		/// <summary>
		/// Unlike + and -, which clone, ++ and -- change the operand itself and return it, so every
		/// holder of that reference sees the new value.
		/// </summary>
		public static CyclicInt operator ++ (CyclicInt n)
		{
			if (n.m_n == n.m_max) {
				n.m_n = n.m_min;
			} else {
				n.m_n++;
			}
			return n;
		}

		public static CyclicInt operator -- (CyclicInt n)
		{
			if (n.m_n == n.m_min) {
				n.m_n = n.m_max;
			} else {
				n.m_n--;
			}
			return n;
		}

		public static implicit operator int (CyclicInt n)
		{
			return n.m_n;
		}

		public int Value {
			get {return m_n;}
			set {
				m_n = value;
				adjust();
			}
		}

		public int Min {
			get {return m_min;}
		}

		public int Max {
			get {return m_max;}
		}
	}
}
