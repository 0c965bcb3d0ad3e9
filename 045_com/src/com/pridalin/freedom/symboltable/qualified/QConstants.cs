/*
 * Empty marker interface; the kind constants live in QConstants_Fields.
 */
namespace com.pridalin.freedom.symboltable.qualified
{
	public interface QConstants
	{
	}
}
