/*
 * Implements four pattern-matching rule closures, chosen by closureid, each of which matches an
 * argument list into a binding frame and then runs a body in the closure's environment extended
 * with that frame. apply runs the matcher for the chosen closure. Some matchers stop part-way and
 * continue through GenericInternalFunction continuations, which re-enter this object via call with
 * a numeric label and a saved state array. Bodies look up helper functions in the extended
 * environment, build argument lists with crossCons and crossAppend, and either return the helper's
 * result or a temporary variable name they defined.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
[Serializable]
public class QueryClosure4:ClosureAtom {
/// <summary>
/// Only cid and env are kept; getcopy relies on closureid alone to rebuild an equivalent closure
/// over another environment.
/// </summary>
public QueryClosure4(int cid, Environment env, Globals globals) :
base(env) {
this.closureid = cid;
}
	
/// <summary>
/// Matcher for closure 3: the first argument is bound to SuggestedName, the second must be a
/// one-operand DeclLambdaArrow call, and each resulting frame is passed to label 3
/// (BindOneThenSegments) with the remaining arguments.
/// </summary>
public Flowable MatchOneThenRest(Compound exp, Environment env, Globals globals) {
Frame vframe = PairFrame.nil;
		if (exp != Compound.nil) {
			vframe = vframe.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable) exp.car));	exp = ((Compound)(exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			return MatchFunctorCall(exp.car,vframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
		} else {
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// The first remaining argument must satisfy isType for VbType and is bound under that key;
/// everything after it goes to MatchSegments as the segment start.
/// </summary>
public Flowable BindOneThenSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp != Compound.nil) {
		if (AMHelper.isType(SymbolAtoms.VbType,exp.car,env,globals)) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.VbType, exp.car));
		} else {
			return KStream.theEmptyStream;
		}
		exp = ((Compound) exp.cdr);
	} else {
		return KStream.theEmptyStream;
	}
	return MatchSegments(exp,exp,cframe,env,globals);
}

/// <summary>
/// Binds InitQuery to a SegmentAtom that starts at iseg and whose end is moved forward as elements
/// are accepted, so the frame ends up holding every remaining element. For example, with (a b) and
/// neither of RType, the end moves to (b), then to nil, and cframe is returned; if b is of RType,
/// MatchEnd gets (b) and the match fails.
/// </summary>
public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
	Flowable nframe = null;
	Frame bframe = cframe;
	SegmentAtom item = new SegmentAtom(iseg, exp);
	// The binding is added before the loop, so the later setEnd calls mutate the atom already
	// stored in the returned frame.
	cframe = cframe.addBinding(new Binding(SymbolAtoms.InitQuery,item));
	while ( exp != Compound.nil ) {
		if ((nframe = TryMatchElement(exp.car,bframe,env,globals)) != KStream.theEmptyStream) {
			exp = ((Compound) exp.cdr);
			// A single resulting frame lets the loop continue inline; otherwise label 2 resumes
			// MatchSegments for each frame with the advanced list.
			if (nframe.isSingletonStream()) {
			 	bframe=(Frame) nframe.getHead();
			} else {
				return nframe.flatmap(new  GenericInternalFunction(this,2,exp, iseg, env, globals));
			}
		} else {
			return MatchEnd(exp,cframe,env,globals);
		}
		// Runs only after an element was accepted, so the segment end always points just past the
		// last accepted element.
		item.setEnd(exp);
	}
	return MatchEnd(exp,cframe,env,globals);
}

/// <summary>
/// The sense is inverted: an element is accepted, and the frame returned, only when
/// MatchTypedElement rejects it, meaning the element is not of RType.
/// </summary>
public Flowable TryMatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (MatchTypedElement(exp,cframe,env,globals) != KStream.theEmptyStream) {
		return KStream.theEmptyStream;
	}
	return cframe;
}

/// <summary>
/// A segment match succeeds only when the list is fully consumed; stopping early on a rejected
/// element yields the empty stream.
/// </summary>
public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp == Compound.nil) {
		return cframe;
	}
	return KStream.theEmptyStream;
}

public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (AMHelper.isType(SymbolAtoms.RType,exp,env,globals) == false ) {
		return KStream.theEmptyStream;
	}
	return cframe;
}

/// <summary>
/// wfeFunctorCheckExpression returns null unless exp is a DeclLambdaArrow call; its operand list
/// (cdr) must then hold exactly one element.
/// </summary>
public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DeclLambdaArrow))!= null) {
		return MatchSingleElement(((Compound)exp).cdr,cframe,env,globals);
	} else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp == Compound.nil || exp.cdr != Compound.nil) {
		return KStream.theEmptyStream;
	}
	// The single operand is bound to AddDeclLambda for use by the rule body.
	cframe = cframe.addBinding(new Binding(SymbolAtoms.AddDeclLambda,exp.car));
	return cframe;
}

/// <summary>
/// Calls the GetNewVarDecl value with the list (SuggestedName, DeclLambdaArrow applied to
/// (AddDeclLambda), VbType, ArrowRes applied to (VbType)), followed by the InitQuery segment
/// spliced in element by element with crossAppend.
/// </summary>
public Flowable BuildRuleExpression(Environment env, Globals globals) {
	return (env.lookupVariable(SymbolAtoms.GetNewVarDecl).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.DeclLambdaArrow).apply(((Compound)(env.lookupVariable(SymbolAtoms.AddDeclLambda).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.VbType).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.ArrowRes).apply(((Compound)(env.lookupVariable(SymbolAtoms.VbType).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.InitQuery).crossAppend(((Flowable)Compound.nil)))))))))))))))),null,globals));
}

/// <summary>
/// Matcher for closure 2: same first two steps as MatchOneThenRest, but the continuation is label 0
/// (MatchTwoOperands).
/// </summary>
public Flowable MatchPairThenRest(Compound exp, Environment env, Globals globals) {
Frame vframe = PairFrame.nil;
		if (exp != Compound.nil) {
			vframe = vframe.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable) exp.car));	exp = ((Compound)(exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
			return MatchFunctorOperands(exp.car,vframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
		} else {
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Requires a VbType element and then an RType element, binding each under its own key, and hands
/// whatever follows to MakeSegmentBinding.
/// </summary>
public Flowable MatchTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp != Compound.nil) {
		if (AMHelper.isType(SymbolAtoms.VbType,exp.car,env,globals)) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.VbType, exp.car));
		} else {
			return KStream.theEmptyStream;
		}
		exp = ((Compound) exp.cdr);
	} else {
		return KStream.theEmptyStream;
	}
	if (exp != Compound.nil) {
		if (AMHelper.isType(SymbolAtoms.RType,exp.car,env,globals)) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RType, exp.car));
		} else {
			return KStream.theEmptyStream;
		}
		exp = ((Compound) exp.cdr);
	} else {
		return KStream.theEmptyStream;
	}
	return MakeSegmentBinding(exp,exp,cframe,env,globals);
}

public Flowable MakeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
	// Binds InitOpt to the whole remaining tail at once (segment from exp to nil), with no
	// per-element check; iseg is not consulted.
	return (cframe = cframe.addBinding(new Binding(SymbolAtoms.InitOpt,new SegmentAtom(exp, ((Compound)Compound.nil)))));
}

public Flowable MatchFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DeclLambdaArrow))!= null) {
		return MatchSingleOperand(((Compound)exp).cdr,cframe,env,globals);
	} else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp == Compound.nil || exp.cdr != Compound.nil) {
		return KStream.theEmptyStream;
	}
	cframe = cframe.addBinding(new Binding(SymbolAtoms.AddDeclLambda,exp.car));
	return cframe;
}

/// <summary>
/// Defines TmpVariableName first, from GetNewVarName applied to (SuggestedName, VbType); the next
/// statement reads it, so this order is required.
/// </summary>
public Flowable ExecuteRuleBody(Environment env, Globals globals) {
	((Sexp) env.defineVariable(SymbolAtoms.TmpVariableName,((Flowable)(env.lookupVariable(SymbolAtoms.GetNewVarName).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.VbType).crossCons(((Flowable)Compound.nil))))))),null,globals))))).forceAllSolutions();
		// Calls AddDeclLambda with one DefListKeyword form that wraps an empty Segment and a
		// Segment holding DefKeyword applied to (TmpVariableName, RType, InitOpt elements...);
		// forceAllSolutions makes these side effects happen before the name is returned.
		env.lookupVariable(SymbolAtoms.AddDeclLambda).apply(((Compound)(env.lookupVariable(SymbolAtoms.DefListKeyword).apply(((Compound)(env.lookupVariable(SymbolAtoms.Segment).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.Segment).apply(((Compound)(env.lookupVariable(SymbolAtoms.DefKeyword).apply(((Compound)(env.lookupVariable(SymbolAtoms.TmpVariableName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.RType).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.InitOpt).crossAppend(((Flowable)Compound.nil)))))))))),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)Compound.nil))))))),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals).forceAllSolutions();
		return env.lookupVariable(SymbolAtoms.TmpVariableName);
	}

/// <summary>
/// Matcher for closure 1: succeeds only for exactly one argument, bound to SuggestedName.
/// </summary>
public Flowable MatchSingleSymbol(Compound exp, Environment env, Globals globals) {
Frame vframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			vframe = vframe.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable) exp.car));
			return vframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Returns GetNewVarName applied to (SuggestedName, result of calling AmpersandVariant with no
/// arguments).
/// </summary>
public Flowable ReduceToFirst(Environment env, Globals globals) {
	return (env.lookupVariable(SymbolAtoms.GetNewVarName).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.AmpersandVariant).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)Compound.nil))))))),null,globals));
}

/// <summary>
/// Matcher for closure 0: succeeds only for exactly two arguments, bound to SuggestedName and Type
/// in that order.
/// </summary>
public Flowable MatchPairOfTwo(Compound exp, Environment env, Globals globals) {
Frame vframe = PairFrame.nil;
		if (exp.Length() == 2) {
			vframe = vframe.addBinding(new Binding(SymbolAtoms.SuggestedName,(Flowable) exp.car));
			exp = ((Compound)(exp.cdr));
			vframe = vframe.addBinding(new Binding(SymbolAtoms.Type,(Flowable) exp.car));
			exp = ((Compound)(exp.cdr));
			return vframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// When InhibitSecondaryEffects is not FALSE, SuggestedName is first overwritten with
/// InhibitedMarker prepended by StringAppend; when it is FALSE the TRUE branch is evaluated and
/// discarded.
/// </summary>
public Flowable EvaluateConditional(Environment env, Globals globals) {
	((Flowable) ((env.lookupVariable(SymbolAtoms.InhibitSecondaryEffects).getHead() == Globals.FALSE)? (Flowable)Globals.TRUE: (Flowable)env.setVariable(SymbolAtoms.SuggestedName,((Flowable)(env.lookupVariable(SymbolAtoms.StringAppend).apply(((Compound)(((Sexp)KnownNameAtoms.InhibitedMarker).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)Compound.nil))))))),null,globals)))))).forceAllSolutions();
		// isFree is TRUE only when the complete name found via the SymbolTable for
		// AmpersandId(SuggestedName) equals MinusOneValue and
		// IsKeywordInConflictInContext(SuggestedName) is FALSE; any other outcome gives FALSE.
		Flowable isFree = ((env.lookupVariable(SymbolAtoms.EqualQuery).apply(((Compound)(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((Compound)(env.lookupVariable(SymbolAtoms.AmpersandId).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)(((Sexp)KnownNameAtoms.MinusOneValue).crossCons(((Flowable)Compound.nil))))))),null,globals).getHead() != Globals.FALSE)? ((env.lookupVariable(SymbolAtoms.IsKeywordInConflictInContext).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)Compound.nil)))),null,globals).getHead() != Globals.FALSE)? (Flowable)Globals.FALSE: (Flowable)Globals.TRUE): (Flowable)Globals.FALSE);
		((Sexp) env.defineVariable(SymbolAtoms.TmpVariableName,((Flowable)((isFree.getHead() == Globals.FALSE)? env.lookupVariable(SymbolAtoms.GetNewVarName2).apply(((Compound)(env.lookupVariable(SymbolAtoms.SuggestedName).crossCons(((Flowable)Compound.nil)))),null,globals): env.lookupVariable(SymbolAtoms.SuggestedName))))).forceAllSolutions();
		// After TmpVariableName is chosen (SuggestedName if free, otherwise GetNewVarName2's
		// result), the SymbolTable is notified of the pair (TmpVariableName, Type).
		MUtils.the_sexecuting(SymbolAtoms.NotifyDeclaredVar,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((Compound)(env.lookupVariable(SymbolAtoms.TmpVariableName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.Type).crossCons(((Flowable)Compound.nil))))))),null,globals).forceAllSolutions();
		return env.lookupVariable(SymbolAtoms.TmpVariableName);
	}
/// <summary>
/// Continuation entry point for GenericInternalFunction. Each label's state layout must match the
/// arguments given when it was built: label 2 holds (rest, iseg, env, globals), labels 3 and 0 hold
/// (rest, env, globals), and labels 4 and 1 hold only globals and run a body over the frame's head.
/// </summary>
override
public Flowable call(int label, object[] state, Sexp arg) {
Flowable r=null;
	switch(label){
	case 4:
		InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
		r=(BuildRuleExpression(InternalFunction.addjoinresult,((Globals)state[0])));
		break;
	case 3:
		r=(BindOneThenSegments(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])));
		break;
	case 2:
		r=(MatchSegments(((Compound)state[0]),((Compound)state[1]),((Frame)arg),((Environment)state[2]),((Globals)state[3])));
		break;
	case 1:
		InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
		r=(ExecuteRuleBody(InternalFunction.addjoinresult,((Globals)state[0])));
		break;
	case 0:
		r=(MatchTwoOperands(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])));
		break;
	}
	return r;
}
/// <summary>
/// Selects the matcher and body that apply runs; getcopy carries it to the copy.
/// </summary>
public int closureid=0;
override
public Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable re = null;
	Flowable vframe = null;

	switch(closureid) {
	case 3:
		vframe = MatchOneThenRest(args, env, globals);
		if (vframe != KStream.theEmptyStream) {
		// Without Callxoperator, only the head frame of the match is used; with it, the body runs
		// for every matched frame via label 4.
		if (exp != SymbolAtoms.Callxoperator) {
			re = BuildRuleExpression(env.adjoin(((Frame)vframe.getHead())),globals);
		}else{
			re = vframe.flatmap(new GenericInternalFunction(this,4, globals));
		}
		}
		break;
	case 2:
		vframe = MatchPairThenRest(args, env, globals);
		if (vframe != KStream.theEmptyStream) {
		if (exp != SymbolAtoms.Callxoperator) {
			re = ExecuteRuleBody(env.adjoin(((Frame)vframe.getHead())),globals);
		}else{
			re = vframe.flatmap(new GenericInternalFunction(this,1, globals));
		}
		}
		break;
	case 1:
		vframe = MatchSingleSymbol(args, env, globals);
		if (vframe != KStream.theEmptyStream) {
			re = ReduceToFirst(env.adjoin(((Frame)vframe.getHead())),globals);
		}
		break;
	case 0:
		vframe = MatchPairOfTwo(args, env, globals);
		if (vframe != KStream.theEmptyStream) {
			re = EvaluateConditional(env.adjoin(((Frame)vframe.getHead())),globals);
		}
		break;
	}
	// On a failed match, Callxoperator callers get the empty stream, a SymbolAtom exp is returned
	// unchanged, and any other exp raises OutOfTheLanguageException.
	if(vframe == KStream.theEmptyStream) {
		if(exp == SymbolAtoms.Callxoperator) {
			re = KStream.theEmptyStream;
		} else {
			if( exp is SymbolAtom){
			        re=exp;
			}else{

				throw new OutOfTheLanguageException(exp);
			}
		}
	}	
	return re;
    }

/// <summary>
/// The copy keeps closureid but is built with null globals, since the constructor does not store
/// globals.
/// </summary>
override
public ClosureAtom getcopy(Environment env){
return (ClosureAtom)
new QueryClosure4(closureid,env, null);
}

}
}
