/*
 * A view of one FaceData under one of four orientations. The indexer maps view coordinates to
 * stored cells through the orientation, and getNext finds the neighbouring view. A Void face has
 * no data and carries only a direction, which the map uses for arrow cells. Because += replaces
 * m_dir with a fresh CyclicInt, turning a copied Face leaves the original alone.
 */
using System;

namespace HogeHogeCube
{
	/// <summary>
	/// Face の概要の説明です。
	/// </summary>
	public struct Face
	{
		private FaceData m_face;
		private CyclicInt m_dir;

		public Face(FaceData face, Direction dir)
		{
			m_face = face;
			m_dir = new CyclicInt((int)Direction.Number, (int)dir);
		}

		public Face getNext(Direction dir)
		{
			// The view direction is first converted to the data's own direction by adding the
			// orientation modulo 4. The stored neighbour found there is a struct copy, and its
			// orientation is then shifted by the same amount, so the array entry itself is not
			// changed.
			Face face = m_face.getNext((Direction)(m_dir + (int)dir).Value);
			face.m_dir += m_dir.Value;
			return face;
		}

		public void rotate(Direction dir)
		{
			// Subtracts while rotateTo adds, so the two turn the view in opposite senses.
			m_dir -= (int)dir;
		}

		public void rotateTo(Direction dir)
		{
			m_dir += (int)dir;
		}

		public void rotateData(Direction dir)
		{
			m_face.rotateData(dir);
		}

		//必ず左上が原点となる座標系で、x,yを指定する
		public int this[int x, int y] {
			get {return m_face[(Direction)m_dir.Value, x, y];}
			set {m_face[(Direction)m_dir.Value, x, y] = value;}
		}

		public static bool operator == (Face face1, Face face2)
		{
			return face1.m_face == face2.m_face && (object)face1.m_dir == (object)face2.m_dir;
		}

		public static bool operator != (Face face1, Face face2)
		{
			return !(face1 == face2);
		}

		//以下はVB.NetでCtype(empty, Face)できない対策
		public override bool Equals(object o)
		{
			return o is Face && this == (Face)o;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public bool Void {
			get {return m_face == null;}
		}

		/// <summary>
		/// voidでない場合は Direction.Number を返す
		/// return Direction.Number if Face is not void
		/// </summary>
		public Direction Dir {
			get {
				if (!Void) {
					return Direction.Number;
				} else {
					return (Direction)m_dir.Value;
				}
			}
		}
	}
}
