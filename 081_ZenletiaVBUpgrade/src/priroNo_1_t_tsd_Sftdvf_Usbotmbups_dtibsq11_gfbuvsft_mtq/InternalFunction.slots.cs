// The table the rules here read as InternalFunction, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class InternalFunction
	{
		public static global::Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = null;
	}
}
