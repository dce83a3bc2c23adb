namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// 例外が発生した場面
	/// </summary>
	public enum ExceptionSituation
	{
		Save,
	}
}
