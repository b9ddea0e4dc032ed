namespace HogeHogeCube
{
	/// <summary>
	/// 回転方向定数（時計回り）。Number は方向の数
	/// </summary>
	public enum Direction
	{
		Up,
		Right,
		Down,
		Left,
		Number
	}
}
