/*
 * Matchers for VB upgrade patterns over s-expressions, each returning a Flowable stream of binding
 * frames, where the empty stream means no match and a bare frame stands for a single match.
 * SegmentPattern splits a list into a Title head and a Wait segment holding the rest.
 * ExpressionPattern accepts a list whose first element is one of four keyword symbols and binds
 * Rest to the remaining elements. TypeSpecPattern and TypeCheckPattern only run a type test on the
 * whole expression. Each constructor also registers its new instance in the given environment
 * under a type symbol.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
/// <summary>
/// Matcher that binds the first element of a list to Title and the remaining elements, as one
/// segment, to Wait.
/// </summary>
[Serializable]
public class SegmentPattern : TypeConstructor {
	public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor,new SegmentPattern(env, globals));
	}

	/// <summary>
	/// Installs three NestedAppendClosure methods, labelled 0 to 2, only when IsInitialized reports
	/// false, so later runs keep the existing definitions.
	/// </summary>
	public override void execbody(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(VbSymbols.GetStr, new NestedAppendClosure(0, env, globals));
			env.defineMethod(VbSymbols.Lprint, new NestedAppendClosure(1, env, globals));
			env.defineMethod(VbSymbols.ToRes, new NestedAppendClosure(2, env, globals));
		}
	}
	public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// An empty list cannot supply a Title, so it yields the empty stream, meaning no match.
		// For (a b c), Title is bound to a and Wait to the segment (b c).
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(VbSymbols.Title,exp.car));
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		return AddSegmentBinding(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// The returned frame serves as a one-result stream; the segment wraps the whole remaining
	/// list, ending at nil.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	return cframe = cframe.addBinding(new Binding(VbSymbols.Wait,new SegmentAtom(exp,Compound.nil))); }
	/// <summary>
	/// Registers itself under VbPredefinedStatement in e, so constructing an instance changes that
	/// environment.
	/// </summary>
	public SegmentPattern(Environment e,Globals g) : base(VbSymbols.AmpAppActivate) { env = e; globals = g; type = VbSymbols.VbPredefinedStatement; e.defineVariable(VbSymbols.VbPredefinedStatement,this);}
}

/// <summary>
/// Matches any expression that passes the VbCommentStatement type test, producing a frame with no
/// bindings.
/// </summary>
[Serializable]
public class TypeSpecPattern : Property {
	public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if (!AMHelper.isType(VbSymbols.VbCommentStatement,exp,env,globals))
			return KStream.theEmptyStream;
		else {
			result = cframe;
			return result;
		}
	}
	public TypeSpecPattern(Environment e,Globals g) { env = e; globals = g; type = VbSymbols.VbPredefinedStatement; env.defineVariable(VbSymbols.VbPredefinedStatement,this);}
}

/// <summary>
/// Matches a list whose head is one of four keyword symbols and binds Rest to the rest of the list.
/// </summary>
[Serializable]
public class ExpressionPattern : Property {
	public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// A null result from wfeCheckExpression rejects the expression, giving no match.
		exp = WfeHelper.wfeCheckExpression(exp);

		if (exp != null) {
			return ParseSequence((Compound)exp,cframe,env,globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ParseSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp != Compound.nil) {
			// Each frame produced for the head is passed to call with label 3, which binds Rest to
			// the tail; state carries the tail, env and globals. Example: (ColonDot x y) yields a
			// frame with Rest bound to (x y).
			return MatchFirst(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ParseList(Compound exp,Frame cframe,Environment env,Globals globals) {	return AddSegmentBinding(exp,exp,cframe,env,globals); }
	public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {	return cframe = cframe.addBinding(new Binding(VbSymbols.Rest,new SegmentAtom(exp,Compound.nil))); }
	public Flowable MatchFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {
		Frame f3 = cframe;
		Flowable f1 = null;

		f1 = MatchSegmentKeyword(exp,cframe,env,globals);
		// Tries the keywords in the order ColonId, ColonDot, ColonDotWith, ColonValinarray by
		// chaining promises labelled 2, 1 and 0, so the later tests run lazily through interleave;
		// each success passes cframe on unchanged.
		return f1.interleave(new GenericPromise(this, 2, new object[] { exp, f3, env, globals }));
	}
	public Flowable MatchTailKeyword(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// Accepts the symbol itself or a typed expression wrapping it; the frame comes back with
		// no new bindings.
		if ((!(exp.equalp(VbSymbols.ColonValinarray))) && (!(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbols.ColonValinarray)))) {
			return KStream.theEmptyStream;
		}
		else
			return cframe;
	}
	public Flowable MatchHeadKeyword(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((!(exp.equalp(VbSymbols.ColonDotWith))) && (!(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbols.ColonDotWith)))) {
			return KStream.theEmptyStream;
		}
		else
			return cframe;
	}
	public Flowable MatchRestKeyword(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((!(exp.equalp(VbSymbols.ColonDot))) && (!(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbols.ColonDot)))) {
			return KStream.theEmptyStream;
		}
		else
			return cframe;
	}
	public Flowable MatchSegmentKeyword(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((!(exp.equalp(VbSymbols.ColonId))) && (!(exp.typedExpressionp() && exp.getExpression().equalp(VbSymbols.ColonId)))) {
			return KStream.theEmptyStream;
		}
		else
			return cframe;
	}
/// <summary>
/// Continuation dispatcher for the promises and the flatmap step: label 3 receives the current
/// frame as arg, while labels 2 to 0 read expression, frame, env and globals from state in that
/// order. Any other label returns null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable f1 = null;
		switch (label) {
		case 3:
			f1 = ParseList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 2:
			f1 = MatchRestKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			break;
		case 1:
			f1 = MatchHeadKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
			break;
		case 0:
			f1 = MatchTailKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}
		return f1;
}
/// <summary>
/// Registers itself under ResBackAssignableParamByref in e.
/// </summary>
public ExpressionPattern(Environment e,Globals g) { env = e; globals = g; type = VbSymbols.ResBackAssignableParamByref; env.defineVariable(VbSymbols.ResBackAssignableParamByref,this);}
	public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// Starts from the empty frame, so every binding in the results comes from this match.
		result = MatchExpression(exp,cframe,env,globals);
		return result;
	}
}

/// <summary>
/// Matches expressions passing the VbPrintItem type test, with no bindings; the instance registers
/// under VbExpression.
/// </summary>
[Serializable]
public class TypeCheckPattern : Property {
	public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if (!AMHelper.isType(VbSymbols.VbPrintItem,exp,env,globals))
			return KStream.theEmptyStream;
		else {
			result = cframe;
			return result;
		}
	}
	public TypeCheckPattern(Environment e,Globals g) { env = e; globals = g; type = VbSymbols.VbExpression; env.defineVariable(VbSymbols.VbExpression,this);}
}
}
