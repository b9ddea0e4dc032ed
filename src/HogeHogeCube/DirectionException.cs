/*
 * Exception raised for an unhandled Direction, naming that value in its message.
 */
using System;

namespace HogeHogeCube
{
	/// <summary>
	/// 回転方向定数に不適切な値が代入された場合の例外
	/// </summary>
	public class DirectionException : Exception
	{
		public DirectionException(Direction dir)
			: base("異常な方向です: " + dir.ToString())
		{}
	}
}
