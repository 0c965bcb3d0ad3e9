/*
 * Two type constructors recognise two-element statements of the form (condition, statement), and
 * each installs three methods named GetStr, Lprint and ToRes into the statement's environment. The
 * methods are closures that pick their behaviour from a numeric id. PairConstructor matches any
 * pair and installs RuleClosure7, whose ToRes builds a WhileOperator call. CheckedPairConstructor
 * also requires that the first element has type VbDoCondition, and it installs SegmentClosure,
 * whose ToRes translates both parts and then searches the translated condition for its last
 * element. When that search finds one, SegmentClosure emits a sequence that starts with the
 * preceding elements.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[Serializable]
public class SegmentClosure : ClosureAtom {

	/// <summary>
	/// Chooses the behaviour in apply: 0 runs Succeed, 1 runs Fail and 2 runs Start. With any other
	/// id, apply returns null.
	/// </summary>
	public int closureid=0;

	public SegmentClosure(int cid, Environment env, Globals globals)
		: base(env) {
		closureid = cid;


	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable arglist = null;
		var l004 = false;
		// Each branch runs its method only for an empty argument list, in the closure's
		// environment extended with an empty frame. With arguments, arglist becomes the empty
		// stream, which routes control to the fallback below.
		if((closureid == 2)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Start(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}else if((closureid == 1)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Fail(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}else if((closureid == 0)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Succeed(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}
		// The fallback turns a CallXOperator expression into no solutions and returns any other
		// symbol as it is. It throws OutOfTheLanguageException for a non-symbol expression.
		l004=(!object.ReferenceEquals(arglist, KStream.theEmptyStream));
		if(!l004) {
			l004=(!object.ReferenceEquals(exp, VbSymbolAtoms.CallXOperator));
			if(!l004) {
				result=KStream.theEmptyStream;
			}
			else {
				l004=(!(exp is SymbolAtom));
				if(!l004) {
					result=exp;
				}
				else { 
					throw new OutOfTheLanguageException(exp);
				}
			} 
		}
		return result;
	}

	/// <summary>
	/// Passes null globals, which the constructor ignores. Only the id and the new environment
	/// carry over to the copy.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new SegmentClosure(closureid, env, null);
	}

	/// <summary>
	/// Both translations are forced to all solutions before Solve runs, so that Solve can read
	/// PartialResult through getHead.
	/// </summary>
	public Flowable Start(Environment env, Globals globals) {
		((Sexp)env.defineVariable(VbSymbolAtoms.PartialResult, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(VbSymbolAtoms.TranslatedStatement, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		return Solve(env, globals);
	}

	/// <summary>
	/// Only the first translated solution of the condition is examined.
	/// </summary>
	public Flowable Solve(Environment env, Globals globals) {
		Sexp temp4_d = env.lookupVariable(VbSymbolAtoms.PartialResult).getHead();
		Flowable newsolution = null;
		Frame cframe = PairFrame.nil;
		// When the condition is a segment with a last element, that element becomes the DoOperator
		// condition, and Messages (the leading part) is prepended by SeqOperator. Otherwise the
		// whole PartialResult is used as the condition.
		if(!object.ReferenceEquals((newsolution=TrySegment(temp4_d, cframe, env, globals)), 
				KStream.theEmptyStream)) {
			env=env.adjoin(((PairFrame)newsolution).getHead());
			return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(VbSymbolAtoms.TranslatedStatement).crossCons(env.lookupVariable(VbSymbolAtoms.VbDoConditionStatement).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		} else {
			newsolution=PairFrame.nil;
			env=env.adjoin(((PairFrame)newsolution).getHead());
			return env.lookupVariable(VbSymbolAtoms.DoOperator).apply(env.lookupVariable(VbSymbolAtoms.TranslatedStatement).crossCons(env.lookupVariable(VbSymbolAtoms.PartialResult).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals);
		} 
	}

	/// <summary>
	/// A non-segment value yields no solutions, so Solve takes its fallback branch.
	/// </summary>
	public Flowable TrySegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		bool l004 = (exp is SegmentAtom);
		if(l004) {
			return ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ExpandFrom(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Walks the list until exactly one cell remains. For (a b c), BindLast fails on (a b c) and on
	/// (b c), then binds VbDoConditionStatement to c. At that point Messages holds a segment
	/// starting at iseg whose end was moved to (c).
	/// </summary>
	public Flowable ExpandFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Keeps the caller's frame so that a resumed search starts without this call's Messages
		// binding.
		Frame tcframe = cframe;
		Flowable newsolution = null;
		// The binding holds this same segment object, so each later setEnd call also changes what
		// Messages sees.
		SegmentAtom temp6 = new SegmentAtom(iseg, exp);
		cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Messages, temp6));
		while((!object.ReferenceEquals(exp, Compound.nil))) {
			bool l004=(!object.ReferenceEquals((newsolution=BindLast(exp, cframe, env, globals)), 
					KStream.theEmptyStream));
			if(l004) {
				var temp7 = newsolution;
				var self = this;
				// Returns the first match at once and defers the rest of the walk. call label 0
				// resumes it from the next cell with the saved arguments.
				return temp7.interleave(new GenericPromise(self, 0, new object[] { exp, iseg, tcframe, env, globals}));
			}
			exp=exp.cdr;temp6.setEnd(exp);
		}
		// Reached only when exp is nil, which makes BindLast return no solutions.
		return BindLast(exp, cframe, env, globals);
	}

	public Flowable BindLast(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Succeeds only for a one-cell list: it binds VbDoConditionStatement to that cell's car.
		// Nil or a longer list yields the empty stream.
		var l004 = object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil);
		if(!l004) {
			cframe=cframe.addBinding(new Binding(VbSymbolAtoms.VbDoConditionStatement, exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable Fail(Environment env, Globals globals) {
		return VisualBasicTokens.DoAtom;
	}

	public Flowable Succeed(Environment env, Globals globals) {
		return VisualBasicTokens.BlankPlaceholderAtom;
	}

	/// <summary>
	/// Label 0 resumes ExpandFrom after the cell held in state[0]. Any other label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable retorno = null;
		switch(label) {
		case 0: {
			retorno = ExpandFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		}
		break;
		}
		return retorno;
	}
}

/// <summary>
/// Uses the same id dispatch as SegmentClosure, but id 2 runs Expand instead of Start.
/// </summary>
[Serializable]
public class RuleClosure7 : ClosureAtom {

	public int closureid=0;

	public RuleClosure7(int cid, Environment env, Globals globals)
		: base(env) {
		closureid = cid;


	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable arglist = null;
		var l004 = false;
		if((closureid == 2)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Expand(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}
		else if((closureid == 1)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Fail(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}
		else if((closureid == 0)) {
			l004=(!object.ReferenceEquals(args, Compound.nil));
			if(!l004) {
				arglist=PairFrame.nil;
				result=Succeed(env.adjoin(((PairFrame)arglist).getHead()), globals);
			}
			else {
				arglist=KStream.theEmptyStream;
			}
		}
		l004=(!object.ReferenceEquals(arglist, KStream.theEmptyStream));
		if(!l004) {
			l004=(!object.ReferenceEquals(exp, VbSymbolAtoms.CallXOperator));
			if(!l004) {
				result=KStream.theEmptyStream;
			}
			else {
				l004=(!(exp is SymbolAtom));
				if(!l004) {
					result=exp;
				}
				else { 
					throw new OutOfTheLanguageException(exp);
				}
			} 
		}
		return result;
	}

	public override ClosureAtom getcopy(Environment env) {
		return new RuleClosure7(closureid, env, null);
	}

	/// <summary>
	/// Builds a WhileOperator call on two parts. The first is the condition coerced with ForceType
	/// to the BooleanMarker result. The second is the ToResArrow translation of the statement.
	/// </summary>
	public Flowable Expand(Environment env, Globals globals) {
		return env.lookupVariable(VbSymbolAtoms.WhileOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.BooleanMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
	}

	public Flowable Fail(Environment env, Globals globals) {
		return VisualBasicTokens.DoAtom;
	}

	public Flowable Succeed(Environment env, Globals globals) {
		return VisualBasicTokens.BlankPlaceholderAtom;
	}
}

[Serializable]
public class PairConstructor : TypeConstructor {

	public static Flowable DefineFunctor(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, new PairConstructor(env,globals));
	}

	/// <summary>
	/// Any two-element compound matches, binding the first element to ConditionSymbol and the
	/// second to StatementName. Every other length gives no solutions.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame nframe = PairFrame.nil;
		if((exp.Length() == 2)) {
			nframe=nframe.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol, exp.car));
			exp=exp.cdr;
			nframe=nframe.addBinding(new Binding(VbSymbolAtoms.StatementName, exp.car));
			exp=exp.cdr;
			return nframe;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Registers the constructor under PredefinedStatement in the given environment as a side
	/// effect of construction.
	/// </summary>
	public PairConstructor
	(Environment e,Globals g) : base(VbSymbolAtoms.WhileMarker) {
		env=e;
		globals=g;
		type=VbSymbolAtoms.PredefinedStatement;
		e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
	}

	/// <summary>
	/// The IsInitialized check keeps repeated runs from redefining the three methods. GetStr
	/// returns BlankPlaceholderAtom, Lprint returns DoAtom, and ToRes expands the statement.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if(!env.IsInitialized()){
			env.defineMethod(VbSymbolAtoms.GetStr, new RuleClosure7(0, env, globals));
			env.defineMethod(VbSymbolAtoms.Lprint, new RuleClosure7(1, env, globals));
			env.defineMethod(VbSymbolAtoms.ToRes, new RuleClosure7(2, env, globals));
		}
	}
}

[Serializable]
public class CheckedPairConstructor : TypeConstructor {

	public static Flowable DefineCheckedFunctor(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, new CheckedPairConstructor(env,globals));
	}

	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame nframe = PairFrame.nil;
		// Matches like PairConstructor.match, except that the first element must also pass the
		// VbDoCondition type check.
		var l004=!(exp.Length() == 2);
		if(!l004) {
			l004=(!AMHelper.isType(VbSymbolAtoms.VbDoCondition, exp.car, env, globals));
			if(!l004) {
				nframe=nframe.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol, exp.car));
			}
			else {
				return KStream.theEmptyStream;
			}
			exp=exp.cdr;
			nframe=nframe.addBinding(new Binding(VbSymbolAtoms.StatementName, exp.car));
			exp=exp.cdr;
			return nframe;
		}
		return KStream.theEmptyStream;
	}

	public CheckedPairConstructor
	(Environment e,Globals g) : base(VbSymbolAtoms.DoMarker) {
		env=e;
		globals=g;
		type=VbSymbolAtoms.PredefinedStatement;
		e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
	}

	/// <summary>
	/// Installs the SegmentClosure variants under the same three method names, so ToRes takes the
	/// segment-search path.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if(!env.IsInitialized()){
			env.defineMethod(VbSymbolAtoms.GetStr, new SegmentClosure(0, env, globals));
			env.defineMethod(VbSymbolAtoms.Lprint, new SegmentClosure(1, env, globals));
			env.defineMethod(VbSymbolAtoms.ToRes, new SegmentClosure(2, env, globals));
		}
	}
}
}
