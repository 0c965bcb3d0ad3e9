namespace Zenletia.KInfo.hGrammar
{
	/// <summary>
	/// Grammar literal the list bar table reads for its empty string atom; the tables beside it
	/// hold that atom as "".
	/// </summary>
	public class ZenleTiaString
	{
		public static string literal18 = "";
	}
}
