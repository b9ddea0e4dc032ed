/*
 * Wraps a solid brush or a pen with a reference count that starts at 1 and is changed only by
 * Retain and Release, each returning the new count. Implicit conversions let either wrapper be
 * passed straight to Graphics calls, and a null wrapper converts to a null Brush or Pen.
 */
using System.Drawing;

namespace Draw
{
	abstract public class ManagedResource
	{
		private int m_nRef;

		public ManagedResource()
		{
			m_nRef = 1;
		}

		public int Retain()
		{
			return ++m_nRef;
		}

		public int Release()
		{
			return --m_nRef;
		}
	}

	public class ManagedBrush : ManagedResource
	{
		private SolidBrush m_brush;

		public ManagedBrush(SolidBrush brush)
		{
			m_brush = brush;
		}

		public ManagedBrush(Color color)
			: this(new SolidBrush(color))
		{}

		public static implicit operator Brush(ManagedBrush brush)
		{
			return brush == null ? null : brush.m_brush;
		}

		public SolidBrush Brush {
			get {return m_brush;}
		}

		public Color Color {
			get {return m_brush.Color;}
		}
	}

	public class ManagedPen : ManagedResource
	{
		private Pen m_pen;

		public ManagedPen(Pen pen)
		{
			m_pen = pen;
		}

		public ManagedPen(Color color)
			: this(new Pen(color))
		{}

		public static implicit operator Pen(ManagedPen pen)
		{
			return pen == null ? null : pen.m_pen;
		}

		public Pen Pen {
			get {return m_pen;}
		}

		public Color Color {
			get {return m_pen.Color;}
		}
	}
}
