/*
 * Runs one of four argument-pattern rules, chosen by closureid, and evaluates that rule's body.
 * Each rule first matches the argument list against a nested functor pattern, using a chain of
 * small matcher methods linked by flatmap, and so builds a stream of binding frames. It then
 * evaluates a body in the closure environment adjoined with a matched frame. Matchers return
 * theEmptyStream on failure and a frame or frame stream on success. The numbered labels given to
 * GenericInternalFunction send each continuation back into call. When no rule matches, the exp
 * passed to apply decides whether the result is empty, the symbol itself, or an
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Rules 0 to 3 and continuation labels 0 to 12 are all dispatched inside this class. A new
	/// rule therefore needs a matcher chain, a body method, a closureid case in apply and unused
	/// label numbers in call.
	/// </summary>
	[System.Serializable()]
	public  class ExpressionClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule 3 entry: args must hold exactly one element, so a list of zero or two elements
		/// gives theEmptyStream. Matching starts from PairFrame.nil, so the body sees only bindings
		/// made by this match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateExpression(exp.car,cframe,env,globals));}
else
{
// Wrong arity fails without throwing; apply then applies its no-match handling.
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Matches the AmpersandArray form, then label 11 adds ArrayType to each resulting frame.
		/// C# passes exp by value, so EvaluateFunctorArgs reassigning its own copy does not change
		/// the exp captured here. Label 11 therefore binds the whole form, not its argument tail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ret = null;
	ret=(EvaluateFunctorArgs(exp,cframe,env,globals));
	                                           // flatmap runs BindInput once per frame, so several
	                                           // matches yield several extended frames.
	                                           return ret.flatmap(new GenericInternalFunction(this,11, exp, env, globals));}
		
		/// <summary>
		/// Label 11 continuation: arg is a frame from the AmpersandArray match, already holding
		/// Rest. The result is that frame plus ArrayType bound to the full form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ArrayType,exp)));return(cframe);}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not the named functor. A non-null
		/// result is cast to Compound, and its cdr is taken as the functor's argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandArray))!=null))
{return(EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// iseg equals exp, so the segment starts at the first argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
return(BindSegment(exp,iseg,cframe,env,globals));}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom from exp to Compound.nil, which covers all remaining
		/// arguments without testing them. Zero arguments still match and give an empty segment.
		/// The extended frame is returned as the single-frame result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return (cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));}
		
		/// <summary>
		/// Rule 3 body: ArrayType is looked up in the adjoined environment and passed as a
		/// one-element list, built with crossCons onto nil, to ArrowRes. ArrowRes's result is
		/// wrapped the same way and passed to GetDefaultValue. Both apply calls receive a null exp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return(   env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));}
		
		/// <summary>
		/// Rule 2 entry uses the same one-element arity test. The element must be ArrayKeyword
		/// applied to a DimensionsKeyword form whose items are all EmptyRangeKeyword forms,
		/// followed by exactly one type.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateFunctorTail(exp.car,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Requires the ArrayKeyword functor; its arguments go on to EvaluateRest.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ArrayKeyword))!=null))
{return(EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// ArrayKeyword needs at least one argument, and the first must match the DimensionsKeyword
		/// pattern. Label 9 then receives exp.cdr, the arguments after the dimensions form, once
		/// for each matched frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateFunctorHead(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,9, exp.cdr, env, globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Label 9 continuation: exactly one argument must follow the dimensions form, and it is
		/// bound to BasicType. For example, (ArrayKeyword (DimensionsKeyword ...) T) binds
		/// BasicType to T, while no trailing item or two trailing items fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BasicType,exp.car))));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Requires DimensionsKeyword; EvaluateSegmentRest scans all of its arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DimensionsKeyword))!=null))
{return(EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Starts with iseg and exp both at the first dimension, so the Dimensions segment begins
		/// empty and grows as items pass.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
return(EvaluateSegmentLoop(exp,iseg,cframe,env,globals));}
		
		/// <summary>
		/// Binds Dimensions to a SegmentAtom in cframe before scanning. The bound atom is the same
		/// object that setEnd later moves, so the binding ends up covering every item consumed. The
		/// match succeeds only when the list is exhausted: one failing item fails it, and an empty
		/// list succeeds at once.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
	// leftFrame is the frame each item check runs in; it does not contain the Dimensions binding
	// that cframe gets next.
	var leftFrame = cframe;
	var seg = new SegmentAtom(iseg,exp);
	cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dimensions,seg)));
	// Example with two EmptyRangeKeyword items: the first pass consumes item one and moves the end
	// to the second cell. The second pass moves it to nil, and the loop exits with Dimensions
	// spanning both items.
	while ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	{
		aux = EvaluateItem(exp.car,leftFrame,env,globals);
		// A rejected item gives theEmptyStream, and FinishSegment is then called with exp still
		// non-nil, so the whole match fails.
		if((aux!=KStream.theEmptyStream)){
			exp = exp.cdr;
			// A single result frame is kept and the loop continues. Several frames pass the
			// remaining list to label 8, which reruns this method from each frame with a new
			// SegmentAtom starting at iseg.
			if(aux.isSingletonStream())
				leftFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead();
			else
				return aux.flatmap(new GenericInternalFunction(this, 8, exp, iseg, env, globals));
		} else
			return FinishSegment(exp,cframe,env,globals);
		// setEnd runs after exp has advanced, so the segment covers exactly the items consumed so
		// far.
		seg.setEnd(exp);
	}
	// Reached only with exp at nil, so FinishSegment returns cframe.
	return FinishSegment(exp,cframe,env,globals);

}

		/// <summary>
		/// Each dimension item must be an EmptyRangeKeyword form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return(EvaluateItemExpression(exp,cframe,env,globals));}
		
		/// <summary>
		/// Succeeds only at the end of the list; a non-nil exp means an item was rejected.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// The item must be the EmptyRangeKeyword functor; FinishEmptyTail then requires it to have
		/// no arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.EmptyRangeKeyword))!=null))
{return(FinishEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// (EmptyRangeKeyword) passes and (EmptyRangeKeyword 1) fails. On success the frame is
		/// returned unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Rule 2 body: applies NothingKeyword to an empty argument list with a null exp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return(   env.lookupVariable(SymbolAtoms.NothingKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));}
		
		/// <summary>
		/// Rule 1 entry uses the same one-element arity test. The element must be ArrayKeyword
		/// applied to a DimensionsKeyword form of one or more items, none an argument-less
		/// VbOptionalParamKeyword form, followed by exactly one type.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateFunctorPair(exp.car,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ArrayKeyword))!=null))
{return(EvaluateSecondPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Needs at least one ArrayKeyword argument. The first goes through the DimensionsKeyword
		/// check, and label 6 checks what follows it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateFunctorItem(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,6, exp.cdr, env, globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Label 6 follows the same rule as BindSingleValue: exactly one item after the dimensions,
		/// bound to BasicType.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPairValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BasicType,exp.car))));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Requires DimensionsKeyword; EvaluateListRest then requires at least one dimension.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DimensionsKeyword))!=null))
{return(EvaluateListRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Unlike rule 2, an empty dimensions list fails here. The first item is checked by
		/// CheckNotEmptyItem, and label 5 gets exp.cdr as the rest to scan and exp as the segment
		/// start. Example with dims (a b c): a is checked here, then the scan starts at (b c) with
		/// a segment from (a b c), and its end reaches nil after b and c pass.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(CheckNotEmptyItem(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,5, exp.cdr, exp, env, globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Same scan as EvaluateSegmentLoop, but each item is tested by CheckNotEmpty, and label 4
		/// resumes the scan when several frames come back.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
	var leftFrame = cframe;
	var seg = new SegmentAtom(iseg,exp);
	cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dimensions,seg)));
	while ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	{
		aux = CheckNotEmpty(exp.car,leftFrame,env,globals);
		if((aux!=KStream.theEmptyStream)){
			exp = exp.cdr;
			if(aux.isSingletonStream())
				leftFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead();
			else
				return aux.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
		} else
			return FinishListEmpty(exp,cframe,env,globals);
		seg.setEnd(exp);
	}
	return FinishListEmpty(exp,cframe,env,globals);

}
		
		/// <summary>
		/// A negated test: the item passes, with the frame unchanged, only when
		/// EvaluateOptionalItem fails. So x and (VbOptionalParamKeyword 1) pass, while
		/// (VbOptionalParamKeyword) is rejected.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((EvaluateOptionalItem(exp,cframe,env,globals)!=KStream.theEmptyStream)){return KStream.theEmptyStream;}return(cframe);}

		
		/// <summary>
		/// The same negated test as CheckNotEmpty, applied to the first dimension through the
		/// equivalent EvaluateOptionalSingle chain.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEmptyItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((EvaluateOptionalSingle(exp,cframe,env,globals)!=KStream.theEmptyStream)){return KStream.theEmptyStream;}return(cframe);}
		
		/// <summary>
		/// Succeeds only once every item has been consumed.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishListEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Matches a VbOptionalParamKeyword form; FinishOptional then requires it to have no
		/// arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.VbOptionalParamKeyword))!=null))
{return(FinishOptional(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// A success here is what CheckNotEmpty turns into a rejection.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Same check as EvaluateOptionalItem, used for the first dimension.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.VbOptionalParamKeyword))!=null))
{return(FinishOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Rule 1 body: crossCons builds an argument list of Globals.FALSE, the BasicType value and
		/// the Dimensions segment, in that order, and GetNewArrayExpression is applied to it. Each
		/// intermediate result is cast to Compound before the next crossCons.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingsCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return(   env.lookupVariable(SymbolAtoms.GetNewArrayExpression).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(SymbolAtoms.BasicType).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));}
		
		/// <summary>
		/// Rule 0 entry: one-element arity, then the element must be a ConstructorKeyword form with
		/// exactly one argument. For each match, label 0 binds RescueType and label 2 keeps the
		/// frame only if NegateResult approves it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return(EvaluateRawItem(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,2, env, globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Guard: looks up RescueType and passes the_sexecuting(OriginalType, that value) as a
		/// one-element list to NullQuery, reading only the head of the result. A head other than
		/// Globals.FALSE gives FALSE, which rejects; a FALSE head gives TRUE, which accepts.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable  aux = null;
	if ((env.lookupVariable(SymbolAtoms.NullQuery).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.OriginalType,env.lookupVariable(SymbolAtoms.RescueType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
	aux = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	else
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	// aux is assigned only on the non-FALSE path, so this return gives Globals.FALSE.
	return aux;

}

		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRawItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return(EvaluateAndApply(exp,cframe,env,globals));}
		
		/// <summary>
		/// exp is passed by value, so label 0 binds RescueType to the full ConstructorKeyword form
		/// even though EvaluateFunctorCall reassigns its own parameter.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndApply(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ret = null;
	ret=(EvaluateFunctorCall(exp,cframe,env,globals));
	                                           return ret.flatmap(new GenericInternalFunction(this,0, exp, env, globals));}
		
		/// <summary>
		/// Label 0: adds RescueType bound to the whole form, for example (ConstructorKeyword x).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RescueType,exp)));return(cframe);}

		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ConstructorKeyword))!=null))
{return(FinishSingleCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Exactly one argument: (ConstructorKeyword x) passes, while zero or two arguments fail.
		/// The argument itself is not bound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSingleCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return(cframe);}
else
{
return(KStream.theEmptyStream);}
}
		
		/// <summary>
		/// Rule 0 body: passes the same the_sexecuting(OriginalType, RescueType) value the guard
		/// tested, as a one-element list, to GetDefaultValue.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return(   env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.OriginalType,env.lookupVariable(SymbolAtoms.RescueType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));}
/// <summary>
/// Labels match the GenericInternalFunction instances created above, and state holds the values
/// given after each label, in order. For example, label 5 gets exp.cdr, exp, env and globals as
/// state[0] to state[3]. Labels 12, 10, 7 and 3 run rule bodies; 11, 9, 6 and 0 add bindings; 8, 5
/// and 4 resume segment scans; 2 and 1 apply the rule 0 guard.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
switch (label) {
	case 12: {
		// Body labels adjoin the closure's own env field with arg.getHead(); state[0] holds only
		// globals.
		Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
		ret = CrossProduct(addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		}
		break;
	// Binding labels get exp, env and globals in state, and arg is cast straight to a Frame.
	case 11: {
		{ ret = BindInput((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;}
		}
		break;
	case 10: {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
		ret = EvaluateEmptyCall(addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		}
		break;
	case 9: {
		{ ret = BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;}
		}
		break;
	// Label 8 resumes EvaluateSegmentLoop with state[0] as the remaining items and state[1] as the
	// segment start.
	case 8: {
		{ ret = EvaluateSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;}
		}
		break;
	case 7: {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
		ret = EvaluateBindingsCall(addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		}
		break;
	case 6: {
		{ ret = BindFirstPairValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;}
		}
		break;
	// Label 5 starts the rule 1 scan after the first dimension, and label 4 resumes it after a
	// multi-frame check; both call the same method.
	case 5: {
		{ ret = EvaluateSegmentStream((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;}
		}
		break;
	case 4: {
		{ ret = EvaluateSegmentStream((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;}
		}
		break;
	case 3: {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
		ret = ApplyExecutingCall(addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		}
		break;
	// Label 2 runs NegateResult in the state[0] env adjoined with frame arg. A non-FALSE verdict
	// returns arg directly from call, keeping the frame; FALSE drops it.
	case 2: {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  aux = null;
		aux = NegateResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
		if ((aux==KStream.theEmptyStream)){ ret = KStream.theEmptyStream;}
		else
		if (aux.isSingletonStream()){
		if ((aux!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){return arg;}else {
		ret = KStream.theEmptyStream;}
		}
		else{
			// A multi-element verdict is filtered element by element through label 1.
			ret = aux.flatmap(new GenericInternalFunction(this,1, arg));
		}
		}
		break;
	// Label 1 state holds the frame: a non-FALSE arg yields that frame, and FALSE yields
	// theEmptyStream.
	case 1: {
		if ((arg!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){ ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; break;}
		else
			return KStream.theEmptyStream;
		}
	case 0: {
		{ ret = BindExpressionValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;}
		}
	}
// ret stays null only for a label not listed in the switch.
return ret;
}

		/// <summary>
		/// Selects the rule apply runs: 0 is the ConstructorKeyword guard, 1 the ArrayKeyword form
		/// with checked dimensions, 2 the ArrayKeyword form with empty ranges, and 3 the
		/// AmpersandArray form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; env goes to the ClosureAtom base, which supplies the env field that
		/// apply and call use.
		/// </summary>
		public ExpressionClosure2( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp controls two things. When it is SymbolAtoms.Callxoperator, every matched frame is
		/// processed through flatmap, and a failed match gives theEmptyStream. Otherwise only the
		/// first frame (getHead) is used, and a failed match returns exp if it is a SymbolAtom or
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
			// cframe holds the matcher's result stream, not one frame. For a closureid outside 0
			// to 3 it stays null, which is not theEmptyStream, so apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			switch(closureid) {
			case 3: {
				cframe = EvaluateSingle(args,env,globals);
				if( cframe != KStream.theEmptyStream) {
				// Any exp other than SymbolAtoms.Callxoperator, including null, takes this
				// first-frame path.
				if( exp != SymbolAtoms.Callxoperator ){
					aux = CrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
				}
				else 
					aux = cframe.flatmap(new GenericInternalFunction(this,12, globals));
				}
				break;
			}
			case 2: {
				cframe = EvaluateFirstOfList(args,env,globals);
				if( cframe != KStream.theEmptyStream) {
				if( exp != SymbolAtoms.Callxoperator ){
					aux = EvaluateEmptyCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
				}
				else 
					aux = cframe.flatmap(new GenericInternalFunction(this,10, globals));
				}
				break;
			}
			case 1: {
				cframe = EvaluateFirstPair(args,env,globals);
				if( cframe != KStream.theEmptyStream) {
				if( exp != SymbolAtoms.Callxoperator ){
					aux = EvaluateBindingsCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
				}
				else 
					aux = cframe.flatmap(new GenericInternalFunction(this,7, globals));
				}
				break;
			}
			case 0: {
				cframe = EvaluateArgumentsPair(args,env,globals);
				if( cframe != KStream.theEmptyStream) {
				if( exp != SymbolAtoms.Callxoperator ){
					aux = ApplyExecutingCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
				}
				else 
					aux = cframe.flatmap(new GenericInternalFunction(this,3, globals));
				}
				break;
			}
			}
			// Failure handling is shared by all four rules. A null exp is not a SymbolAtom, so it
			// reaches the throw.
			if(cframe == KStream.theEmptyStream){
				if(exp == SymbolAtoms.Callxoperator){
					aux = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// A symbol exp is returned unchanged as the result.
					aux = exp;
				}
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return aux;
		}
		
		/// <summary>
		/// Keeps the rule selection with a new environment; globals is passed as null, and the
		/// constructor does not store it.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ExpressionClosure2(closureid,env,null);
		}
		
	}
}
