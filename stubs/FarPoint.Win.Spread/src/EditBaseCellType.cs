// Stand-in for FarPoint Spread's editable cell-type base class (a stand-in, not the vendor's code).
namespace FarPoint.Win.Spread.CellType
{
	public class EditBaseCellType
	{
		public EditBaseCellType()
		{
		}
	}
}
