/*
 * Implements several rewrite rules as one closure type, with an integer id choosing which rule
 * runs when the closure is applied. Each rule pairs a matcher with a body. The matcher checks the
 * argument count and binds the arguments to catalog symbols in a new frame. The body runs in the
 * closure's environment extended by that frame, and looks up helpers such as the logging and stub
 * builders there. Rule 0 takes a descriptor and a property name and returns a rule-1 closure over
 * the extended environment, so rule 1 sees those bindings when it later receives the expression.
 * When no matcher fits, apply falls back according to the kind of expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
[Serializable]
public class NotUpgradedRuleClosure : ClosureAtom {
	/// <summary>
	/// Matches exactly three arguments, binding them in order to PmeNameKeyword, Expr and
	/// ResultStubless; for (a b c) that gives three bindings, while two or four arguments yield the
	/// empty stream, which apply treats as no match.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPmeNameArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame;
		{
			frame = PairFrame.nil;
			{
				if (exp.Length() == 3)
				{
					frame = frame.addBinding(new Binding(SymbolCatalog.PmeNameKeyword, (Flowable)exp.car));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolCatalog.ResultStubless, (Flowable)exp.car));
					exp = exp.cdr;
					return frame;
				}
			}
			return KStream.theEmptyStream;
		}
	}


	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogAndStubResult(Environment env, Globals globals)
	{
		// The logging call is forced to completion so its effects happen here even though its
		// result is dropped.
		env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmWasNotUpgraded).crossCons(Compound.nil), null, globals).forceAllSolutions();
		// Calls ResultStubless with no arguments, then passes Expr and that result as the two
		// arguments to StubAddMethod.
		return env.lookupVariable(SymbolCatalog.StubAddMethod).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.ResultStubless).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
	}


	/// <summary>
	/// Matches exactly two arguments, binding the first to PropertyName and the second to Exp.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame;
		{
			frame = PairFrame.nil;
			{
				if (exp.Length() == 2)
				{
					frame = frame.addBinding(new Binding(SymbolCatalog.PropertyName, (Flowable)exp.car));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolCatalog.Exp, (Flowable)exp.car));
					exp = exp.cdr;
					return frame;
				}
			}
			return KStream.theEmptyStream;
		}
	}


	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable StubPropertyAccess(Environment env, Globals globals)
	{
		// LogWasNotUpgradedFuncStubless is applied to the property name and must return something
		// callable, which is then applied to Exp; StubAddMethod receives Exp and that result.
		return env.lookupVariable(SymbolCatalog.StubAddMethod).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncStubless).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
	}


	/// <summary>
	/// Matches two arguments, binding the descriptor and property name that rule 1 later reads from
	/// its environment.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEwiArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame;
		{
			frame = PairFrame.nil;
			{
				if (exp.Length() == 2)
				{
					frame = frame.addBinding(new Binding(SymbolCatalog.EwiDescriptor, (Flowable)exp.car));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolCatalog.PropertyName, (Flowable)exp.car));
					exp = exp.cdr;
					return frame;
				}
			}
			return KStream.theEmptyStream;
		}
	}


	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateExpClosure(Environment env, Globals globals)
	{
		// The new rule-1 closure captures env, which already holds the descriptor and
		// property-name bindings from this match.
		return new NotUpgradedRuleClosure(1, env, globals);
	}


	/// <summary>
	/// Matches a non-empty list whose tail is nil, that is, exactly one argument, bound to Exp.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExp(Compound exp, Environment env, Globals globals)
	{
		Frame frame;
		{
			frame = PairFrame.nil;
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					frame = frame.addBinding(new Binding(SymbolCatalog.Exp, (Flowable)exp.car));
					return frame;
				}
			}
			return KStream.theEmptyStream;
		}
	}


	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogAndMapArrow(Environment env, Globals globals)
	{
		// EwiDescriptor and PropertyName come from the frame that rule 0 added to the captured
		// environment, not from this rule's own match.
		env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.EwiDescriptor).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		// ResArrow receives Exp and the result of calling WithoutMapArrow with no arguments.
		return env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
	}

	/// <summary>
	/// Chooses the rule apply runs: 0 captures arguments, 1 maps the expression, 2 stubs a property
	/// access, 3 logs and stubs a result.
	/// </summary>
	public int closureid = 0;
	public NotUpgradedRuleClosure(int cid, Environment env, Globals globals) : base(env)  {
		closureid = cid;
	}

	/// <summary>
	/// Runs the chosen rule's body in env adjoined with the head of the match result. An id outside
	/// 0 to 3 leaves frame null, which skips the fallback and returns null.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args,global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Globals globals) {
		Flowable resultado = null;
		Flowable frame = null;
		switch (closureid) {
		case 1: 
			frame = MatchSingleExp(args, env, globals);
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				resultado = LogAndMapArrow(env.adjoin((Frame) frame.getHead()), globals);
			}
			break;
		case 3: 
			frame = MatchPmeNameArgs(args, env, globals);
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				resultado = LogAndStubResult(env.adjoin((Frame) frame.getHead()), globals);
			}
			break;
		case 2: 
			frame = MatchPropertyArgs(args, env, globals);
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				resultado = StubPropertyAccess(env.adjoin((Frame) frame.getHead()), globals);
			}
			break;
		case 0: 
			frame = MatchEwiArgs(args, env, globals);
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				resultado = CreateExpClosure(env.adjoin((Frame) frame.getHead()), globals);
			}
			break;
		}
		// On no match, CallXOperator yields the empty stream, a symbol is returned unchanged, and
		// anything else raises OutOfTheLanguageException.
		if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp == SymbolCatalog.CallXOperator) {
				resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 else 			if (exp is SymbolAtom) {
				resultado = exp;
			}
			 else {
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return resultado;
	}


	/// <summary>
	/// Keeps the rule id but binds the copy to the given environment; globals is passed as null
	/// because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new NotUpgradedRuleClosure(closureid, env, null);
	}

}
}
