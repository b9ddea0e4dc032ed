using System;
using System.Drawing;

namespace Draw
{
	/// <summary>
	/// Offscreen の概要の説明です。
	/// </summary>
	public class Offscreen
	{
		private Bitmap m_buffer;
		private Graphics m_gBuffer;
		private Brush m_brushBack;

		public Offscreen(int width, int height, Brush brushBack)
		{
			m_buffer = new Bitmap(width, height);
			m_gBuffer = Graphics.FromImage(m_buffer);
			m_brushBack = brushBack;
			fill();
		}

		public void fill()
		{
			if (m_brushBack != null) {
				m_gBuffer.FillRectangle(m_brushBack, 0, 0, m_buffer.Width, m_buffer.Height);
			}
		}

		/// <summary>
		/// Keeps the overlapping top-left area of the old picture; when the size is the same
		/// nothing is done.
		/// </summary>
		public void changeSize(int widthNew, int heightNew)
		{
			if (widthNew == Width && heightNew == Height) return;
			Offscreen offsNew = new Offscreen(widthNew, heightNew, m_brushBack);
			int wCopy = Math.Min(Width, widthNew);
			int hCopy = Math.Min(Height, heightNew);	//新バッファとdrawImage()すると、新バッファのサイズに伸縮してしまう
			// Only the top-left wCopy x hCopy area of the old picture is copied, pixel for pixel;
			// a destination size alone would scale the whole old picture into it.
			offsNew.Graphics.DrawImage(m_buffer, 0, 0, new Rectangle(0, 0, wCopy, hCopy), GraphicsUnit.Pixel);
			m_gBuffer.Dispose();
			m_buffer.Dispose();
			m_buffer		= offsNew.m_buffer;
			m_gBuffer		= offsNew.m_gBuffer;
		}

		public void changeSize(Size sizeNew)
		{
			changeSize(sizeNew.Width, sizeNew.Height);
		}

		public Bitmap Buffer {
			get {return m_buffer;}
		}

		public Size Size {
			get {return new Size(Width, Height);}
		}
		public int Width {
			get {return m_buffer.Width;}
		}

		public int Height {
			get {return m_buffer.Height;}
		}

		public Graphics Graphics {
			get {return m_gBuffer;}
		}
	}
}
