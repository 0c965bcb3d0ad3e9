/*
 * Holds shared static string atoms and a list slot for interpreter code;
 * ExpressionFormsModule.DefineVariables binds EmptyString as an indentation value. Every field is
 * public, static and non-readonly, so any code can reassign them.
 */
namespace Zenletia.VBUpgrade.Interpreter
{

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Object = System.Object;
using Zenletia.Kablok.Runtime.utils;
[System.Serializable]
public partial class ListCache {

	public static StringAtom DbNullEqualsName = new StringAtom("System.DBNull.Value.Equals");
	public static StringAtom SpcName = new StringAtom("Spc");
	public static StringAtom TabName = new StringAtom("Tab");

	public static StringAtom EmptyString = new StringAtom("");

	/// <summary>
	/// Starts as null, so readers must check it before use.
	/// </summary>
	public static Compound CachedList=null;

}

}
