/*
 * Declares six enumerations and no behavior; each member's value is its zero-based position in the
 * list.
 */
namespace UpgradeHelpers.Elastic
{
	/// <summary>
	/// Inserting or reordering members changes the number every later member maps to, which breaks
	/// any stored or cast values.
	/// </summary>
	public enum VSControlStyle
	{
		Container,
		GroupBoxTop,
		GroupBoxBottom,
		Button,
		ToggleButton
	}

	public enum VSAutoSize
	{
		None,
		EvenHorizontal,
		UnevenHorizontal,
		EvenVertical,
		UnevenVertical,
		ElasticHorizontal,
		ElasticVertical,
		Proportional
	}

	public enum VSBevelDirection
	{
		Both,
		Horizontal,
		Vertical
	}

	public enum VSBevelChildren
	{
		All,
		NoGraphical,
		NoElastic,
		NoGraphicalElastic,
		OnlyGraphical,
		OnlyElastic,
		OnlyGraphicalElastic
	}

	public enum VSBevelStyle
	{
		None,
		Raised,
		RaisedOut,
		Inset,
		InsetOut,
		Fillet,
		Groove,
		Shadow,
		RaisedNew,
		InsetNew
	}

	/// <summary>
	/// Left is zero, so it is the default for an unassigned VSTagPosition.
	/// </summary>
	public enum VSTagPosition
	{
		Left,
		Above,
		Right,
		Below
	}
}
