/*
 * Tests one expression against five types and merges the outcomes into a single stream of frames.
 * smatch starts from the empty frame, and MatchInterleaved runs the RInteger test and interleaves
 * it with a GenericPromise labelled 3. When call gets a label, it runs one test; for labels 3 down
 * to 1 it also interleaves that test with a promise for the next lower label. The chain checks
 * RInteger, then RString, RReal, RChar and finally RBool. Each passing test contributes the
 * incoming frame unchanged.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {

[System.SerializableAttribute()]
public class InterleavingMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{

	/// <summary>
	/// c1 holds the incoming frame for the promise's state array. That array is built as exp,
	/// frame, env, globals, the same order in which call casts state[0] to state[3], so changing
	/// one side alone breaks the casts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame c1 = cframe;
		Flowable f1 = null;
		f1 = RequireNumberFrame(exp,cframe,env,globals);
		// The remaining four tests are not called here but captured in a promise, so they are
		// reached only through call with label 3.
		return f1.interleave(new GenericPromise(this,3,new object[]{exp,c1,env,globals,}));
	}

	/// <summary>
	/// Last link of the chain (label 0): returns cframe when exp has type RBool, otherwise the
	/// empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!AMHelper.isType(ExpressionSymbols.RBool, exp, env, globals))
			return KStream.theEmptyStream;

		return cframe;
	}

	/// <summary>
	/// Label 1 test: passes cframe through only when exp has type RChar.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequirePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!AMHelper.isType(ExpressionSymbols.RChar, exp, env, globals))
			return KStream.theEmptyStream;

		return cframe;
	}

	/// <summary>
	/// Label 2 test: passes cframe through only when exp has type RReal.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!AMHelper.isType(ExpressionSymbols.RReal, exp, env, globals))
			return KStream.theEmptyStream;

		return cframe;
	}

	/// <summary>
	/// Label 3 test: passes cframe through only when exp has type RString.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireListFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!AMHelper.isType(ExpressionSymbols.RString, exp, env, globals))
			return KStream.theEmptyStream;

		return cframe;
	}

	/// <summary>
	/// Head of the chain, called directly by MatchInterleaved: passes cframe through only when exp
	/// has type RInteger.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNumberFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!AMHelper.isType(ExpressionSymbols.RInteger, exp, env, globals))
			return KStream.theEmptyStream;

		return cframe;
	}

	/// <summary>
	/// Runs the deferred step for a promise created by this matcher; arg is never read. Each case
	/// builds the next promise from the same four state values, so every test sees the same exp and
	/// frame. For example, label 3 runs the RString test and defers label 2, while label 0 runs the
	/// RBool test and ends the chain. A label outside 0 to 3 leaves result null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
		case 3:
		result = RequireListFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3],})); break;
		case 2:
		result = RequireSymbolFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3],})); break;
		case 1:
		result = RequirePairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3],})); break;
		case 0:
		result = RequireAtomFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
		}
		return result;
	}

	/// <summary>
	/// Fills the inherited fields and binds this instance to RLiteral in e, which is the type that
	/// TypeGuardMatcher and TypedEmptyMatcher test for.
	/// </summary>
	public InterleavingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = ExpressionSymbols.RLiteral;
		this.env.defineVariable(ExpressionSymbols.RLiteral, this);
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamReturn = null;
			// Starting from PairFrame.nil means every success carries no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			streamReturn = MatchInterleaved(exp, cframe, env, globals);
			return streamReturn;
	}

}
}
