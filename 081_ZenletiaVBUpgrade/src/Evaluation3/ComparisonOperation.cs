/*
 * Runs one of four rule bodies picked by closureid when the closure is applied: a one-argument
 * rule returning nil, a one-argument rule that resolves a type for its argument, and two
 * zero-argument rules that query a function reference. Matchers return a Frame of bindings or
 * KStream.theEmptyStream; a chosen branch adjoins the first frame to the environment and applies
 * functions looked up there or run against the symbol table. Stream continuations are
 * GenericInternalFunction or GenericPromise objects tagged with an integer label that call() maps
 * back to a method, so labels and switch cases must agree.
 */
using System;
using Zenletia.Kablok.Runtime;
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
namespace Zenletia.VBUpgrade.Evaluation3
{
/// <summary>
/// A closure atom whose behavior is fixed by closureid and whose lookups go through the Environment
/// handed to the base constructor; getcopy rebuilds it with the same id over another environment.
/// </summary>
[Serializable]
	public class ComparisonOperation:ClosureAtom
	{
/// <summary>
/// Selects the rule body in apply: 0 evaluates the function-reference property test, 1 gets the
/// type of FunctionRef, 2 resolves a type for a single argument, 3 accepts a single argument and
/// returns nil. Other values match no case.
/// </summary>
public int closureid=0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public ComparisonOperation(int	cid,Environment	env,Globals	globals	)
:base(	env)	{
			closureid=	cid;}
		/// <summary>
		/// Succeeds with an empty frame only when args holds exactly one element. An empty list or
		/// two or more elements gives the empty stream, and apply() then skips ReturnNil.
		/// </summary>
		public Flowable CheckSingleArgument(	Compound	exp,	Environment	env,	Globals	globals	)
		{	Frame a=	PairFrame.nil;if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	a;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Body of rule 3: the single argument is only checked for arity, and the result is always
		/// the empty compound.
		/// </summary>
		public Flowable ReturnNil(	Environment	env,	Globals	globals	)
		{	return	Compound.nil;}
		/// <summary>
		/// Same arity test as CheckSingleArgument, but the frame also binds Functor to the lone
		/// argument so StoreResult and EvaluateClauses can look it up. For args (X) the frame holds
		/// Functor=X; for () or (X Y) the empty stream is returned.
		/// </summary>
		public Flowable BindFirstArgument(	Compound	exp,	Environment	env,	Globals	globals	)
		{	Frame a=	PairFrame.nil;if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{a=	a.addBinding(new	Binding	(WellKnownSymbols.Functor,(Flowable)exp.car	));	return	a;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Body of rule 2. The result of EvaluateClauses is stored in TypeSymbol and all of its
		/// solutions are forced before the variable is read back, so the caller gets a settled
		/// value rather than a pending stream.
		/// </summary>
		public Flowable StoreResult(	Environment	env,	Globals	globals	)
		{	env.setVariable(WellKnownSymbols.TypeSymbol, EvaluateClauses(env, globals)).forceAllSolutions();return	env.lookupVariable(WellKnownSymbols.TypeSymbol);}
		/// <summary>
		/// Classifies the functor type of Functor, obtained by applying GetFunctorType to it,
		/// against six shapes tried in order. The first shape that yields a frame wins: its head
		/// frame is adjoined to env and that branch computes the result.
		/// </summary>
		public Flowable EvaluateClauses(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.GetFunctorType).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Flowable)Compound.nil),null,globals	).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	// Shape 1: an expression accepted by wfeCheckExpression whose head is AmpArray or
	// AmpArrayInconsistentDimensions, followed by at least one element. The frame binds InnerType
	// to that element, Idxs to the rest and OuterType to the whole type; the branch returns
	// InnerType when IsEmptySegment reports Exps non-empty (FALSE) and the whole OuterType when
	// Exps is empty.
	bool d=! ( (b=	EvaluateNegation(a,c,env,globals)) == (KStream.theEmptyStream));
	if(d)
	{env=env.adjoin((Frame)b.getHead()	);return ((env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Flowable)Compound.nil),null,globals	).getHead()==Globals.FALSE)?env.lookupVariable(WellKnownSymbols.InnerType):env.lookupVariable(WellKnownSymbols.OuterType));}
else
	{d=! ( (b=	InterleaveBody(a,c,env,globals)) == (KStream.theEmptyStream));
		// Shape 2: AmpFunType whose first argument becomes InnerType and whose single remaining
		// argument becomes Params, kept only when CheckNotFalse passes; the frame also binds
		// FunctorType. The branch continues with EvaluateSequence.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	EvaluateSequence(env,globals);}
else
	{d=! ( (b=	MatchArrowFunctor(a,c,env,globals)) == (KStream.theEmptyStream));
		// Shape 3: AmpType with exactly two arguments, the first equal to ControlArrayAtName; the
		// second becomes InnerType and is returned.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.InnerType);}
else
	{d=! ( (b=	MatchConditionFunctor(a,c,env,globals)) == (KStream.theEmptyStream));
		// Shape 4 is tried before shape 5 because both accept AmpParamArray: here the sole
		// argument must itself be an AmpArray form with at least one element, whose first element
		// is returned as InnerType.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.InnerType);}
else
	{d=! ( (b=	MatchAlternativeFunctor(a,c,env,globals)) == (KStream.theEmptyStream));
		// Shape 5 takes any other AmpParamArray form, binding all its arguments as the Other
		// segment, and returns the result of applying AmpVariant to no arguments.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.AmpVariant).apply((Compound)Compound.nil,null,globals	);}
else
	{d=! ( (b=	InterleaveAlternatives(a,c,env,globals)) == (KStream.theEmptyStream));
		// Shape 6: InnerType is the first argument of a two-argument AmpFunType whose second
		// argument is an empty segment, or, through BindHead in the interleaved promise, the whole
		// type; BindHead returns a frame for any type. The branch continues with
		// EvaluateDefinition.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	EvaluateDefinition(env,globals);}
else
	{throw	new	OutOfTheLanguageException	((Flowable)VbNameTable.MatchCaseName	);	}}}}}}}
		/// <summary>
		/// Asks GetDefaultPropForCall, given InnerType, Functor and HasParams, for a
		/// default-property expression. An empty compound means there is none and InnerType is
		/// returned unchanged; any other value is bound to Exp and its type is computed by
		/// EvaluateAssignment.
		/// </summary>
		public Flowable EvaluateDefinition(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.GetDefaultPropForCall).apply(env.lookupVariable(WellKnownSymbols.InnerType).crossCons(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.HasParams).crossCons((Flowable)Compound.nil))),null,globals	).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	bool d=! ( (b=	CheckEmptyExpression(a,PairFrame.nil,env,globals)) == (KStream.theEmptyStream));
	if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.InnerType);}
else
	{d=! ( (b=	BindExpression(a,PairFrame.nil,env,globals)) == (KStream.theEmptyStream));
		// BindExpression returns a frame for any value, so once the empty case is ruled out this
		// branch is taken and the exception below is not reached.
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	EvaluateAssignment(env,globals);}
else
	{throw	new	OutOfTheLanguageException	((Flowable)VbNameTable.MatchCaseName	);	}}
}
		/// <summary>
		/// Computes the type of Exp into Ret, choosing between the environment's GetType variable
		/// and the symbol table's GetType run through MUtils.the_sexecuting. All solutions of the
		/// define are forced before Ret is read back.
		/// </summary>
		public Flowable EvaluateAssignment(	Environment	env,	Globals	globals	)
		{	Flowable a=null;
		// d is TRUE when IsEqual reports that Exp and Functor differ: IsEqual returning FALSE
		// selects TRUE here. The variable a only mirrors the chosen value.
		Flowable d=	((env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.Exp).crossCons(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Flowable)Compound.nil)),null,globals	).getHead()!=Globals.FALSE)?(a=Globals.FALSE):(a=	Globals.TRUE));
		// e is TRUE only when d is TRUE and InhibitDefaultPropertyExpansion is FALSE. If Exp
		// equals Functor or expansion is inhibited, the symbol-table GetType is used; otherwise
		// the environment's GetType is applied to Exp.
		Flowable e=	((d.getHead()!=Globals.FALSE)?((env.lookupVariable(WellKnownSymbols.InhibitDefaultPropertyExpansion).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE):Globals.FALSE);
	((Sexp)env.defineVariable(WellKnownSymbols.Ret,(e.getHead()==Globals.FALSE)?MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Exp).crossCons((Flowable)Compound.nil),null,globals):(env.lookupVariable(WellKnownSymbols.GetType).apply(env.lookupVariable(WellKnownSymbols.Exp).crossCons((Flowable)Compound.nil),null,globals))	)	).forceAllSolutions();return	env.lookupVariable(WellKnownSymbols.Ret);}
		/// <summary>
		/// Binds Exp to the expression unconditionally; used as the fallback after
		/// CheckEmptyExpression.
		/// </summary>
		public Flowable BindExpression(	Sexp	expr,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Exp,(Flowable)expr	));	return	cframe;}
		/// <summary>
		/// Succeeds, leaving the frame unchanged, only when expr is the empty compound.
		/// </summary>
		public Flowable CheckEmptyExpression(	Sexp	expr,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (expr==Compound.nil)	)
		{return	KStream.theEmptyStream;}
return	cframe;
}
		/// <summary>
		/// Combines two ways of setting InnerType: MatchFunctor's pattern match and, through a
		/// GenericPromise with label 22, BindHead on the whole expression. The promise state holds
		/// exp, the incoming frame, env and globals in that order, which is how call() case 22
		/// unpacks it.
		/// </summary>
		public Flowable InterleaveAlternatives(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	MatchFunctor(exp,cframe,env,	globals	);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=22	;
	object[]	c=new	object[4	];
	c[0]=	exp;c[1]=	a;c[2]=	env;c[3]=	globals;
	return	d.interleave(	new	GenericPromise(	e,	f,	c));	}
		/// <summary>
		/// Binds InnerType to the whole expression; reached through the label-22 promise from
		/// InterleaveAlternatives.
		/// </summary>
		public Flowable BindHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Accepts an AmpFunType form and matches its argument list with MatchPairArguments; any
		/// other form gives the empty stream.
		/// </summary>
		public Flowable MatchFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpFunType	))	==null) )
		{return	MatchPairArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Needs exactly two arguments: the first is bound to InnerType and the second must be an
		/// empty SegmentAtom. For (T &lt;empty segment&gt;) the frame holds InnerType=T; a segment
		/// with items, a non-segment, or any other length gives the empty stream.
		/// </summary>
		public Flowable MatchPairArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a=! (exp.Length()==2	);
	if(	!a	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp.car));	exp=	exp.cdr;
	// The segment test runs after InnerType is added, but a failure returns the empty stream, so
	// the extended frame is discarded.
	a=exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
	if(! a	)
	{
	return	KStream.theEmptyStream;}
exp=	exp.cdr;	return	cframe;
}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts any AmpParamArray form regardless of argument count; EvaluateClauses reaches it
		/// only after MatchConditionFunctor has rejected the more specific shape.
		/// </summary>
		public Flowable MatchAlternativeFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpParamArray	))	==null) )
		{return	MatchAlternativeArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		public Flowable MatchAlternativeArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	BindSegment(exp,exp,cframe,env,	globals);	}
		/// <summary>
		/// Binds Other to a SegmentAtom spanning all the arguments, so even an empty argument list
		/// yields a frame.
		/// </summary>
		public Flowable BindSegment(	Compound	exp,	Compound	iseg,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Other,(Flowable)new	SegmentAtom	(exp,(Compound)Compound.nil	)));	}
		/// <summary>
		/// Accepts an AmpParamArray form and requires its argument list to be a single element,
		/// which goes on to MatchConditionExpression.
		/// </summary>
		public Flowable MatchConditionFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpParamArray	))	==null) )
		{return	MatchConditionArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The condition !(exp==nil || !(exp.cdr==nil)), used here and in the other matchers, is
		/// true only for a one-element list: (A) passes, () and (A B) fail.
		/// </summary>
		public Flowable MatchConditionArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchConditionExpression(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The lone argument must be an AmpArray form; its arguments go to MatchRestArguments.
		/// </summary>
		public Flowable MatchConditionExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpArray	))	==null) )
		{return	MatchRestArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Requires at least one element: the first becomes InnerType and the remaining elements,
		/// possibly none, are bound as the SSymbol segment. For (T 1 2), InnerType=T and SSymbol
		/// spans (1 2); for () the match fails.
		/// </summary>
		public Flowable MatchRestArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
return	BindRestSegment(exp,exp,cframe,env,	globals);	}
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom ending at the empty compound.
		/// </summary>
		public Flowable BindRestSegment(	Compound	exp,	Compound	iseg,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.SSymbol,(Flowable)new	SegmentAtom	(exp,(Compound)Compound.nil	)));	}
		/// <summary>
		/// Accepts an AmpType form and matches its arguments with MatchArrowArguments.
		/// </summary>
		public Flowable MatchArrowFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpType	))	==null) )
		{return	MatchArrowArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Needs exactly two arguments with the first equal to ControlArrayAtName; only the second
		/// is bound, as InnerType. Any other first element or length gives the empty stream.
		/// </summary>
		public Flowable MatchArrowArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a=! (exp.Length()==2	);
	if(	!a	)
	{a=	exp.car.equalp((Sexp)VbNameTable.ControlArrayAtName	);
	if(! a	)
	{
	return	KStream.theEmptyStream;}
exp=exp.cdr;	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp.car));;	exp=	exp.cdr;	return	cframe;
}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Inspects the Functor value itself, not the functor type used by EvaluateClauses, and
		/// picks one of three results: EvaluateConditional, EvaluateBody, or the InnerType already
		/// bound by shape 2 of EvaluateClauses.
		/// </summary>
		public Flowable EvaluateSequence(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.Functor).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	// InterleaveSetup matches (AmpDot (AmpDot X (AmpId ControlsName)) (AmpId ItemName)), binding
	// XSymbol, or (AmpDot (AmpId ControlsName) (AmpId ItemName)) with no bindings; either leads to
	// EvaluateConditional.
	bool d=! ( (b=	InterleaveSetup(a,c,env,globals)) == (KStream.theEmptyStream));
	if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	EvaluateConditional(env,globals);}
else
	{d=! ( (b=	ResolveBindings(a,c,env,globals).flatmap(new	GenericInternalFunction(	this,	21,	new object[] {	env, globals }))) == (KStream.theEmptyStream));
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	EvaluateBody(env,globals);}
else
	{b=	PairFrame.nil;	env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.InnerType);}}
}
		/// <summary>
		/// Reduces the dotted CollectionType with ReduceTypeDots into TheType, forcing all its
		/// solutions, then runs InnerCollectionType against TheType through MUtils.the_sexecuting
		/// and returns that result.
		/// </summary>
		public Flowable EvaluateBody(	Environment	env,	Globals	globals	)
		{	((Sexp)env.defineVariable(WellKnownSymbols.TheType,env.lookupVariable(WellKnownSymbols.ReduceTypeDots).apply(env.lookupVariable(WellKnownSymbols.CollectionType).crossCons((Flowable)Compound.nil),null,globals	))).forceAllSolutions();return	MUtils.the_sexecuting(WellKnownSymbols.InnerCollectionType, env.lookupVariable(WellKnownSymbols.TheType));}
		/// <summary>
		/// Predicate for label 21: applies IsEqual to the symbol table's complete name of
		/// CollectionType and VbaCollectionName. The result may be a single value or a stream of
		/// several, which call() handles.
		/// </summary>
		public Flowable BuildApplication(	Environment	env,	Globals	globals	)
		{	return	env.lookupVariable(WellKnownSymbols.IsEqual).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.CollectionType).crossCons((Flowable)Compound.nil),null,globals	).crossCons(((Sexp)VbNameTable.VbaCollectionName).crossCons((Flowable)Compound.nil)),null,globals);}
		public Flowable ResolveBindings(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	FlatmapBindings(exp,cframe,env,	globals	);	}
		/// <summary>
		/// Matches (AmpDot Col (AmpId ItemName)) and, for each matching frame, continues with label
		/// 19, which computes the type of Col and adds it to the frame. state holds exp, env and
		/// globals in the order call() case 19 reads them.
		/// </summary>
		public Flowable FlatmapBindings(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Flowable a=null;
		a=	MatchTailFunctor(exp,cframe,env,	globals	);
		Flowable c=	a;
	ComparisonOperation	d=this	;
	int	e=19	;
	object[]	b=new	object[3	];
	b[0]=	exp;b[1]=	env;b[2]=	globals;
	return	c.flatmap(	new	GenericInternalFunction(	d,	e,	b));	}
		public Flowable ApplyBindings(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	ApplyFrameBindings(cframe,env,	globals	);	}
		/// <summary>
		/// Looks up the symbol-table type of Col in env extended by cframe and, through label 18,
		/// binds each resulting type as CollectionType. It is the original cframe, not the adjoined
		/// env, that label 18 extends.
		/// </summary>
		public Flowable ApplyFrameBindings(	Frame	cframe,	Environment	env,	Globals	globals	)
		{	env=	env.adjoin(cframe);
		Flowable b=	MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Col).crossCons((Flowable)Compound.nil),null,globals);
	ComparisonOperation	c=this	;
	int	d=18	;
	object[]	a=new	object[3	];
	a[0]=	cframe;a[1]=	env;a[2]=	globals;
	return	b.flatmap(	new	GenericInternalFunction(	c,	d,	a));	}
		/// <summary>
		/// Adds CollectionType to the frame saved by ApplyFrameBindings.
		/// </summary>
		public Flowable BindTail(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.CollectionType,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Accepts an AmpDot form; its arguments go to MatchTailArguments.
		/// </summary>
		public Flowable MatchTailFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	MatchTailArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Binds the first argument to Col and requires exactly one further argument, which must be
		/// (AmpId ItemName). For (C (AmpId ItemName)) the frame holds Col=C; with no arguments or
		/// with three arguments the match fails.
		/// </summary>
		public Flowable MatchTailArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a= (exp==Compound.nil)	;
	if(	!a	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Col,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchTailExpression(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to CheckTailElse.
		/// </summary>
		public Flowable MatchTailExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	CheckTailElse(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ItemName; the three-part condition fails on
		/// an empty list, a longer list or a different symbol.
		/// </summary>
		public Flowable CheckTailElse(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ItemName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Defines FormName from AmpMe, lets EvaluateSetup refine it, then checks through the
		/// symbol table whether FormName combined with (AmpId ControlsName) has a type with a
		/// complete name.
		/// </summary>
		public Flowable EvaluateConditional(	Environment	env,	Globals	globals	)
		{	((Sexp)env.defineVariable(WellKnownSymbols.FormName,env.lookupVariable(WellKnownSymbols.AmpMe).apply((Compound)Compound.nil,null,globals	))).forceAllSolutions();
	// FormName is defined just above because EvaluateSetup only sets it; forcing the result makes
	// that assignment happen before FormName is read below.
	EvaluateSetup(env,globals).forceAllSolutions();
	Flowable a=	MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName));
	Flowable b=	MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName));
	Flowable c=	env.lookupVariable(WellKnownSymbols.AmpDot);
	Flowable d=	env.lookupVariable(WellKnownSymbols.FormName);
	Flowable e=	env.lookupVariable(WellKnownSymbols.AmpId);
	Compound f;
	// The one-element compound (ControlsName) is built on first use and cached in
	// VbNameTable.PlaceholderCompound15; later calls reuse the same instance as the argument list
	// for AmpId.
	if(VbNameTable.PlaceholderCompound15!=null)	f=	VbNameTable.PlaceholderCompound15;
else
	{f=	new	Compound((Sexp)VbNameTable.ControlsName,(Compound)Compound.nil);	VbNameTable.PlaceholderCompound15=	f;}
	// Builds GetCompleteName(GetType(AmpDot(FormName, AmpId(ControlsName)))) from the inside out
	// with the symbol table's functions. A FALSE head means no complete name and InnerType is
	// returned; anything else goes on to EvaluateConsequent.
	return ((a.apply(b.apply(c.apply(d.crossCons(e.apply(f,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).getHead()==Globals.FALSE)?env.lookupVariable(WellKnownSymbols.InnerType):EvaluateConsequent(env,globals));}
		/// <summary>
		/// Wraps the string from EvaluateTestClause with AmpId as TheId, then asks the symbol table
		/// for the type of AmpDot(FormName, TheId) and stores it as TypeExpr. Each define is forced
		/// before the next reads it, and EvaluateAlternative post-processes TypeExpr.
		/// </summary>
		public Flowable EvaluateConsequent(	Environment	env,	Globals	globals	)
		{	((Sexp)env.defineVariable(WellKnownSymbols.TheId,env.lookupVariable(WellKnownSymbols.AmpId).apply(EvaluateTestClause(env,globals).crossCons((Flowable)Compound.nil),null,globals	))).forceAllSolutions();((Sexp)env.defineVariable(WellKnownSymbols.TypeExpr,MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.FormName).crossCons(env.lookupVariable(WellKnownSymbols.TheId).crossCons((Flowable)Compound.nil)),null,globals	).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();return	EvaluateAlternative(env,globals);}
		/// <summary>
		/// If TypeExpr is AmpUnresolvedType with no arguments, the result of applying AmpType to
		/// (ControlName) is returned; any other TypeExpr, including an AmpUnresolvedType with
		/// arguments, is returned as is.
		/// </summary>
		public Flowable EvaluateAlternative(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.TypeExpr).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	if(! ( (b=	MatchElseClause(a,c,env,globals)) == (KStream.theEmptyStream)))
	{env=env.adjoin((Frame)b.getHead()	);
	Flowable f=	env.lookupVariable(WellKnownSymbols.AmpType);
	Compound g;
	// Same one-time caching as in EvaluateConditional, here for (ControlName) in
	// PlaceholderCompound16.
	if(VbNameTable.PlaceholderCompound16!=null)	g=	VbNameTable.PlaceholderCompound16;
else
	{g=	new	Compound((Sexp)VbNameTable.ControlName,(Compound)Compound.nil);	VbNameTable.PlaceholderCompound16=	g;}
	return	f.apply(g,null,globals);}
b=	PairFrame.nil;	env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.TypeExpr);
}
		/// <summary>
		/// Accepts an AmpUnresolvedType form; its argument list goes to CheckElseArguments.
		/// </summary>
		public Flowable MatchElseClause(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpUnresolvedType	))	==null) )
		{return	CheckElseArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only when the AmpUnresolvedType form has no arguments.
		/// </summary>
		public Flowable CheckElseArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(exp==Compound.nil)
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Takes the first element of the Exps segment and extracts a string from it. (AmpParen S)
		/// with one argument yields S when IsString accepts S; another value yields itself when
		/// IsString accepts it; anything else gives VbNameTable.EmptyString.
		/// </summary>
		public Flowable EvaluateTestClause(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.SegmentFirst).apply(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Flowable)Compound.nil),null,globals	).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	// The parenthesized form is tried first, so for (AmpParen S) the inner S is tested rather than
	// the whole form.
	bool d=! ( (b=	MatchSelectFunctor(a,c,env,globals)) == (KStream.theEmptyStream));
	if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.Str);}
else
	{d=! ( (b=	ResolveMatchResult(BindMatchExpression(a,c,env,globals),env,globals)) == (KStream.theEmptyStream));
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.lookupVariable(WellKnownSymbols.Str);}
else
	{b=	PairFrame.nil;	return	VbNameTable.EmptyString;}}
}
		/// <summary>
		/// Filters a match result by IsString evaluated in env extended by the matched frame. An
		/// empty match or empty predicate stream gives the empty stream; a single FALSE rejects the
		/// frame and any other single value keeps it; several solutions are each checked through
		/// label 17, which returns the frame for every non-FALSE one.
		/// </summary>
		public Flowable ResolveMatchResult(	Flowable	matchresult,	Environment	env,	Globals	globals	)
		{	Flowable a;
	bool b=! (matchresult==KStream.theEmptyStream);
	if(	!b	)
	{return	KStream.theEmptyStream;}
a=null;	a=	ApplyMatchPredicate(env.adjoin((Frame)(	matchresult)),	globals	);
	b=	!( a==KStream.theEmptyStream	);
	if(	!b	)
	{a=	KStream.theEmptyStream;}
else
	{b=	!(a.isSingletonStream());
		if(	!b	)
	{b=	(a==Globals.FALSE);
		if(	!b	)
	{a=	matchresult;}
else
	{a=	KStream.theEmptyStream;}
}
else
	{Flowable	d=	a;
	// state holds only the frame, which call() case 17 returns for each accepted solution.
	ComparisonOperation	e=this	;
	int	f=17	;
	object[]	c=new	object[1	];
	c[0]=	matchresult;
	a=	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));}
}
	return	a;
}
		/// <summary>
		/// Tests IsString on Str from the frame adjoined by ResolveMatchResult.
		/// </summary>
		public Flowable ApplyMatchPredicate(	Environment	env,	Globals	globals	)
		{	return	env.lookupVariable(WellKnownSymbols.IsString).apply(env.lookupVariable(WellKnownSymbols.Str).crossCons((Flowable)Compound.nil),null,globals	);}
		/// <summary>
		/// Binds Str to the candidate unchecked; the check happens in ResolveMatchResult.
		/// </summary>
		public Flowable BindMatchExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Str,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Accepts an AmpParen form; its arguments must form a one-element list.
		/// </summary>
		public Flowable MatchSelectFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpParen	))	==null) )
		{return	MatchSelectArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The sole argument is bound to Str and kept only when IsString accepts it.
		/// </summary>
		public Flowable MatchSelectArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	ResolveSelectResult(BindSelectExpression(exp.car,cframe,env,	globals	),env,	globals);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Same filtering as ResolveMatchResult but with continuation label 16, used on the
		/// AmpParen path.
		/// </summary>
		public Flowable ResolveSelectResult(	Flowable	matchresult,	Environment	env,	Globals	globals	)
		{	Flowable a;
	bool b=! (matchresult==KStream.theEmptyStream);
	if(	!b	)
	{return	KStream.theEmptyStream;}
a=null;	a=	ApplySelectPredicate(env.adjoin((Frame)(	matchresult)),	globals	);
	b=	!( a==KStream.theEmptyStream	);
	if(	!b	)
	{a=	KStream.theEmptyStream;}
else
	{b=	!(a.isSingletonStream());
		if(	!b	)
	{b=	(a==Globals.FALSE);
		if(	!b	)
	{a=	matchresult;}
else
	{a=	KStream.theEmptyStream;}
}
else
	{Flowable	d=	a;
	ComparisonOperation	e=this	;
	int	f=16	;
	object[]	c=new	object[1	];
	c[0]=	matchresult;
	a=	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));}
}
	return	a;
}
		/// <summary>
		/// Same IsString test as ApplyMatchPredicate.
		/// </summary>
		public Flowable ApplySelectPredicate(	Environment	env,	Globals	globals	)
		{	return	env.lookupVariable(WellKnownSymbols.IsString).apply(env.lookupVariable(WellKnownSymbols.Str).crossCons((Flowable)Compound.nil),null,globals	);}
		/// <summary>
		/// Binds Str for the AmpParen path.
		/// </summary>
		public Flowable BindSelectExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Str,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Sets FormName for EvaluateConditional: when Functor is (AmpDot (AmpDot X (AmpId
		/// ControlsName)) (AmpId ItemName)), FormName becomes X; for any other Functor it is set
		/// again from AmpMe. The caller defines FormName first; this method only sets it.
		/// </summary>
		public Flowable EvaluateSetup(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.Functor).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	// MatchSetupFunctor binds XSymbol to X during the match, and this branch copies that binding
	// into FormName.
	bool d=! ( (b=	MatchSetupFunctor(a,c,env,globals)) == (KStream.theEmptyStream));
	if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.setVariable(WellKnownSymbols.FormName,env.lookupVariable(WellKnownSymbols.XSymbol));}
else
	{d=! ( (b=	BindDefaultExpression(a,PairFrame.nil,env,globals)) == (KStream.theEmptyStream));
		if(d)
	{env=env.adjoin((Frame)b.getHead()	);return	env.setVariable(WellKnownSymbols.FormName,env.lookupVariable(WellKnownSymbols.AmpMe).apply((Compound)Compound.nil,null,globals));}
else
	{throw	new	OutOfTheLanguageException	((Flowable)VbNameTable.MatchCaseName	);	}}
}
		/// <summary>
		/// Unconditional binding used as the default branch of EvaluateSetup.
		/// </summary>
		public Flowable BindDefaultExpression(	Sexp	expr,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Else,(Flowable)expr	));	return	cframe;}
		/// <summary>
		/// Outer AmpDot of the setup shape; its arguments go to MatchSetupArguments.
		/// </summary>
		public Flowable MatchSetupFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	MatchSetupArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Matches the first argument with MatchSetupHead and, for each frame it yields, checks the
		/// remaining arguments through label 15 (CheckSetupArguments). state carries exp.cdr, env
		/// and globals for call().
		/// </summary>
		public Flowable MatchSetupArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{Flowable	c=	MatchSetupHead(exp.car,cframe,env,	globals	);
	ComparisonOperation	d=this	;
	int	e=15	;
	object[]	b=new	object[3	];
	b[0]=	exp.cdr;b[1]=	env;b[2]=	globals;
	return	c.flatmap(	new	GenericInternalFunction(	d,	e,	b));	}

	else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The remaining arguments must be exactly one (AmpId ItemName) form.
		/// </summary>
		public Flowable CheckSetupArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchSetupExpression(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to CheckSetupKeyword.
		/// </summary>
		public Flowable MatchSetupExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	CheckSetupKeyword(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ItemName.
		/// </summary>
		public Flowable CheckSetupKeyword(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ItemName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Inner AmpDot of the setup shape; its arguments go to MatchSetupPair.
		/// </summary>
		public Flowable MatchSetupHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	MatchSetupPair(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Binds XSymbol to the first argument and requires exactly one more, which must be (AmpId
		/// ControlsName). For (F (AmpId ControlsName)) the frame holds XSymbol=F.
		/// </summary>
		public Flowable MatchSetupPair(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a= (exp==Compound.nil)	;
	if(	!a	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.XSymbol,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchSetupTail(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to CheckSetupEnd.
		/// </summary>
		public Flowable MatchSetupTail(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	CheckSetupEnd(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ControlsName.
		/// </summary>
		public Flowable CheckSetupEnd(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ControlsName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Tries two shapes of the Functor and merges their frames: MatchBodyHead for (AmpDot
		/// (AmpDot X (AmpId ControlsName)) (AmpId ItemName)) and, through a GenericPromise with
		/// label 14, ResolveSetup for (AmpDot (AmpId ControlsName) (AmpId ItemName)). The promise
		/// state holds exp, the incoming frame, env and globals.
		/// </summary>
		public Flowable InterleaveSetup(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	MatchBodyHead(exp,cframe,env,	globals);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=14	;
	object[]	c=new	object[4	];
	c[0]=	exp;c[1]=	a;c[2]=	env;c[3]=	globals;
	return	d.interleave(	new	GenericPromise(	e,	f,	c));	}
		/// <summary>
		/// Promise target for label 14; matches the second shape starting from the frame saved by
		/// InterleaveSetup.
		/// </summary>
		public Flowable ResolveSetup(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	MatchBodyFunctor(exp,cframe,env,	globals	);	}
		/// <summary>
		/// Outer AmpDot of the second shape; its arguments go to MatchBodyArguments.
		/// </summary>
		public Flowable MatchBodyFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	MatchBodyArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The first argument must be (AmpId ControlsName); the rest is checked for each resulting
		/// frame through label 13 (CheckBodyArguments).
		/// </summary>
		public Flowable MatchBodyArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{Flowable	c=	MatchBodyControlsExpression(exp.car,cframe,env,	globals	);
	ComparisonOperation	d=this	;
	int	e=13	;
	object[]	b=new	object[3	];
	b[0]=	exp.cdr;b[1]=	env;b[2]=	globals;
	return	c.flatmap(	new	GenericInternalFunction(	d,	e,	b));	}

	else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Exactly one remaining argument, which must be (AmpId ItemName).
		/// </summary>
		public Flowable CheckBodyArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchBodyItemExpression(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to CheckBodyEnd.
		/// </summary>
		public Flowable MatchBodyItemExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	CheckBodyEnd(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ItemName.
		/// </summary>
		public Flowable CheckBodyEnd(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ItemName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to CheckBodyControlsEnd.
		/// </summary>
		public Flowable MatchBodyControlsExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	CheckBodyControlsEnd(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ControlsName.
		/// </summary>
		public Flowable CheckBodyControlsEnd(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ControlsName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Outer AmpDot of the first shape; its arguments go to ParseGuardTail.
		/// </summary>
		public Flowable MatchBodyHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	ParseGuardTail(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The first argument must be an inner AmpDot form matched by EvaluateGuardHead; each
		/// resulting frame then has its remaining arguments checked through label 12
		/// (MatchBodyTail).
		/// </summary>
		public Flowable ParseGuardTail(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{Flowable	c=	EvaluateGuardHead(exp.car,cframe,env,	globals	);
	ComparisonOperation	d=this	;
	int	e=12	;
	object[]	b=new	object[3	];
	b[0]=	exp.cdr;b[1]=	env;b[2]=	globals;
	return	c.flatmap(	new	GenericInternalFunction(	d,	e,	b));	}

	else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Exactly one remaining argument, which must be (AmpId ItemName) as checked by
		/// CheckGuardHead.
		/// </summary>
		public Flowable MatchBodyTail(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	CheckGuardHead(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to ValidateGuardTail.
		/// </summary>
		public Flowable CheckGuardHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	ValidateGuardTail(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ItemName.
		/// </summary>
		public Flowable ValidateGuardTail(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ItemName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Inner AmpDot of the first shape; its arguments go to ParseGuardPair.
		/// </summary>
		public Flowable EvaluateGuardHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	ParseGuardPair(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Binds XSymbol to the first argument and requires exactly one more, (AmpId ControlsName).
		/// This is the same pattern as MatchSetupPair, so EvaluateSequence and EvaluateSetup accept
		/// the same Functor with an X.
		/// </summary>
		public Flowable ParseGuardPair(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a= (exp==Compound.nil)	;
	if(	!a	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.XSymbol,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchGuardPairExpression(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Accepts an AmpId form; its argument list goes to ValidateGuardPair.
		/// </summary>
		public Flowable MatchGuardPairExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpId	))	==null) )
		{return	ValidateGuardPair(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Succeeds only for a single argument equal to ControlsName.
		/// </summary>
		public Flowable ValidateGuardPair(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil) || !exp.car.equalp((Sexp)VbNameTable.ControlsName)))
	{return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Shape 2 of EvaluateClauses. CheckAssertOperator yields frames with InnerType and Params;
		/// label 11 then adds FunctorType bound to the whole type. state holds exp, env and
		/// globals.
		/// </summary>
		public Flowable InterleaveBody(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	CheckAssertOperator(exp,cframe,env,	globals	);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=11	;
	object[]	c=new	object[3	];
	c[0]=	exp;c[1]=	env;c[2]=	globals;
	return	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));		}
		/// <summary>
		/// Binds FunctorType to the whole functor type being classified.
		/// </summary>
		public Flowable AddFunctorTypeBinding(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.FunctorType,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Accepts an AmpFunType form; its arguments go to ParseAssertArgs.
		/// </summary>
		public Flowable CheckAssertOperator(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpFunType	))	==null) )
		{return	ParseAssertArgs(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Binds InnerType to the first argument and Params to the single remaining argument, then
		/// filters the frame with CheckNotFalse. For (T P), InnerType=T and Params=P; (), (T) and
		/// (T P Q) fail.
		/// </summary>
		public Flowable ParseAssertArgs(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a= (exp==Compound.nil)	;
	if(	!a	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	ResolveAssertion(AddNegationBinding(exp.car,cframe,env,	globals	),env,	globals);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Same filtering scheme as ResolveMatchResult, with CheckNotFalse as the predicate and
		/// label 10 for results with several solutions.
		/// </summary>
		public Flowable ResolveAssertion(	Flowable	matchresult,	Environment	env,	Globals	globals	)
		{	Flowable a;
	bool b=! (matchresult==KStream.theEmptyStream);
	if(	!b	)
	{return	KStream.theEmptyStream;}
a=null;	a=	CheckNotFalse(env.adjoin((Frame)(	matchresult)),	globals	);
	b=	!( a==KStream.theEmptyStream	);
	if(	!b	)
	{a=	KStream.theEmptyStream;}
else
	{b=	!(a.isSingletonStream());
		if(	!b	)
	{b=	(a==Globals.FALSE);
		if(	!b	)
	{a=	matchresult;}
else
	{a=	KStream.theEmptyStream;}
}
else
	{Flowable	d=	a;
	ComparisonOperation	e=this	;
	int	f=10	;
	object[]	c=new	object[1	];
	c[0]=	matchresult;
	a=	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));}
}
	return	a;
}
		/// <summary>
		/// Rejects the frame only when HasParams is not FALSE and IsEmptySegment reports the Params
		/// segment empty. Example: HasParams TRUE with an empty Params gives FALSE; HasParams FALSE
		/// gives TRUE without evaluating Params.
		/// </summary>
		public Flowable CheckNotFalse(	Environment	env,	Globals	globals	)
		{	Flowable b;
	// The first else pairs with the inner if and the second with the outer one; both of them yield
	// TRUE.
	if(! (env.lookupVariable(WellKnownSymbols.HasParams).getHead()==Globals.FALSE)) if(! (env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.Params).crossCons((Flowable)Compound.nil),null,globals	).getHead()==Globals.FALSE))
	{Flowable a=	Globals.FALSE;
b=	a;
}
else
b=Globals.TRUE; else
b=Globals.TRUE;	return	b;
}
		/// <summary>
		/// Binds Params to the argument after InnerType.
		/// </summary>
		public Flowable AddNegationBinding(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Params,(Flowable)exp	));	return	cframe;}
/// <summary>
/// Shape 1 of EvaluateClauses. MatchCheckedExpression yields frames with Functor, InnerType and
/// Idxs; label 9 then adds OuterType bound to the whole expression.
/// </summary>
public Flowable EvaluateNegation(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	MatchCheckedExpression(exp,cframe,env,	globals	);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=9	;
	object[]	c=new	object[3	];
	c[0]=	exp;c[1]=	env;c[2]=	globals;
	return	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));}
		/// <summary>
		/// Binds OuterType to the full expression matched by EvaluateNegation.
		/// </summary>
		public Flowable AddOuterTypeBinding(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.OuterType,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Uses wfeCheckExpression without a required functor; a non-null result is treated as a
		/// compound whose car is the head and whose cdr holds the arguments.
		/// </summary>
		public Flowable MatchCheckedExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeCheckExpression(exp))	==null) )
		{return	ParseNegationArgs((Compound)exp,cframe,env,	globals	);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Matches the head with EvaluateNegationHead and, for each frame, continues with label 8
		/// (ParseNegationTail) over the remaining elements.
		/// </summary>
		public Flowable ParseNegationArgs(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{Flowable	c=	EvaluateNegationHead(exp.car,cframe,env,	globals	);
	ComparisonOperation	d=this	;
	int	e=8	;
	object[]	b=new	object[3	];
	b[0]=	exp.cdr;b[1]=	env;b[2]=	globals;
	return	c.flatmap(	new	GenericInternalFunction(	d,	e,	b));	}

	else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Requires at least one element: the first becomes InnerType and the rest, possibly none,
		/// the Idxs segment. For a compound (H T 1 2) this receives (T 1 2): InnerType=T, Idxs
		/// spans (1 2).
		/// </summary>
		public Flowable ParseNegationTail(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.InnerType,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
return	AddNegationSegment(exp,exp,cframe,env,	globals);	}
		/// <summary>
		/// Wraps the remaining elements as the Idxs segment.
		/// </summary>
		public Flowable AddNegationSegment(	Compound	exp,	Compound	iseg,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Idxs,(Flowable)new	SegmentAtom	(exp,(Compound)Compound.nil	)));	}
		/// <summary>
		/// Tests the head with InterleaveDefine and, for each resulting frame, binds Functor to the
		/// head through label 7.
		/// </summary>
		public Flowable EvaluateNegationHead(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	InterleaveDefine(exp,cframe,env,	globals	);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=7	;
	object[]	c=new	object[3	];
	c[0]=	exp;c[1]=	env;c[2]=	globals;
	return	d.flatmap(	new	GenericInternalFunction(	e,	f,	c));		}
		/// <summary>
		/// Binds Functor to the head matched by InterleaveDefine.
		/// </summary>
		public Flowable AddOperandBinding(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Functor,(Flowable)exp	));	return	cframe;}
		/// <summary>
		/// Accepts a head equal to AmpArray or, through a GenericPromise with label 6, one equal to
		/// AmpArrayInconsistentDimensions; either leaves the incoming frame unchanged.
		/// </summary>
		public Flowable InterleaveDefine(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	Frame a=	cframe;
		Flowable b=null;
		b=	MatchDefineKeyword(exp,cframe,env,	globals	);
		Flowable d=	b;
	ComparisonOperation	e=this	;
	int	f=6	;
	object[]	c=new	object[4	];
	c[0]=	exp;c[1]=	a;c[2]=	env;c[3]=	globals;
	return	d.interleave(	new	GenericPromise(	e,	f,	c));	}
		/// <summary>
		/// Matches the symbol itself or a typed expression whose underlying expression is that
		/// symbol.
		/// </summary>
		public Flowable CheckQuoteExpression(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp.equalp((Sexp)WellKnownSymbols.AmpArrayInconsistentDimensions)	||(exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)WellKnownSymbols.AmpArrayInconsistentDimensions))))
		{return	KStream.theEmptyStream;}
return	cframe;
}
		/// <summary>
		/// Same test as CheckQuoteExpression, but for AmpArray.
		/// </summary>
		public Flowable MatchDefineKeyword(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp.equalp((Sexp)WellKnownSymbols.AmpArray	)||(exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)WellKnownSymbols.AmpArray))))
		{return	KStream.theEmptyStream;}
return	cframe;
}
		/// <summary>
		/// Body of rule 1: the type of FunctionRef as returned by the environment's GetType.
		/// </summary>
		public Flowable ApplyRuleSet(	Environment	env,	Globals	globals	)
		{	return	env.lookupVariable(WellKnownSymbols.GetType).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons((Flowable)Compound.nil),null,globals	);}
		/// <summary>
		/// Body of rule 0. Defines FunRef, its complete name, IsRealProp, FuncType and
		/// IsRefToActivex in that order, forcing each, since later ones read earlier ones. The
		/// answer is FALSE unless IsRealProp holds and the C#-indexer test passes; otherwise the
		/// value g is reduced by ReduceConditionalArgument.
		/// </summary>
		public Flowable EvaluateRuleDefinitions(	Environment	env,	Globals	globals	)
		{	((Sexp)env.defineVariable(WellKnownSymbols.FunRef,env.lookupVariable(WellKnownSymbols.GetExpandedFunctionRef).apply((Compound)Compound.nil,null,globals	))).forceAllSolutions();((Sexp)env.defineVariable(WellKnownSymbols.CompleteName,MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();((Sexp)env.defineVariable(WellKnownSymbols.IsRealProp,env.lookupVariable(WellKnownSymbols.IsARealProperty).apply(env.lookupVariable(WellKnownSymbols.CompleteName).crossCons((Flowable)Compound.nil),null,globals	))).forceAllSolutions();((Sexp)env.defineVariable(WellKnownSymbols.FuncType,env.lookupVariable(WellKnownSymbols.GetFunctorType).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Flowable)Compound.nil),null,globals	))).forceAllSolutions();((Sexp)env.defineVariable(WellKnownSymbols.IsRefToActivex,env.lookupVariable(WellKnownSymbols.IsToActivexVerifyingInterface).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Flowable)Compound.nil),null,globals	))).forceAllSolutions();
		Flowable h;
		// A FALSE IsRealProp ends with FALSE. Inside, d is FALSE exactly when GenerateCsharp is
		// not FALSE and IsIndexer returns non-FALSE; IsIndexer is skipped when GenerateCsharp is
		// FALSE.
		if(! (env.lookupVariable(WellKnownSymbols.IsRealProp).getHead()==Globals.FALSE))
	{Flowable d=	((((env.lookupVariable(WellKnownSymbols.GenerateCsharp).getHead()==Globals.FALSE)?(Flowable)Globals.FALSE:env.lookupVariable(WellKnownSymbols.IsIndexer).apply((Compound)Compound.nil,null,globals	)).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE);
	// g is TRUE only when IsRefToActivex, GenerateCsharp and IsPropParamByref are all not FALSE
	// and CheckRuleMatch is FALSE; the tests run left to right and stop at the first FALSE.
	if(! (d.getHead()==Globals.FALSE))
	{Flowable g=	((env.lookupVariable(WellKnownSymbols.IsRefToActivex).getHead()==Globals.FALSE)?Globals.FALSE:((env.lookupVariable(WellKnownSymbols.GenerateCsharp).getHead()==Globals.FALSE)?Globals.FALSE:((env.lookupVariable(WellKnownSymbols.IsPropParamByref).apply((Compound)Compound.nil,null,globals	).getHead()==Globals.FALSE)?Globals.FALSE:((CheckRuleMatch(env,globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE))));
ComparisonOperation	e=this	;
int	f=5	;
object[]	b=new	object[2	];
b[0]=	env;b[1]=	globals;
	// Label 5 hands g to ReduceConditionalArgument with env and globals from state.
	h=	g.flatmap(	new	GenericInternalFunction(	e,	f,	b));	}
else
	{h=	Globals.FALSE;}
}
else
	{h=	Globals.FALSE;}
return	h;
}
		/// <summary>
		/// Reports TRUE when FunctionRef is (AmpDot X Y) and BuildRuleApplication, run through
		/// label 4 in the matched frame, keeps that frame; otherwise FALSE.
		/// </summary>
		public Flowable CheckRuleMatch(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.FunctionRef).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	bool	d=! ( (b=	ResolveRuleSegment(a,c,env,globals	)	.flatmap(new	GenericInternalFunction(	this,	4,	new object[] {	env, globals }))) == (KStream.theEmptyStream));
	if(d)
			{
	return	Globals.TRUE;}
b=	PairFrame.nil;	return	Globals.FALSE;
}
		/// <summary>
		/// Checks in the symbol table whether the complete name of the flattened type of X extends
		/// VbControlName, nesting GetType, GetFlattenType, GetCompleteNameSub and TypeExtends from
		/// the inside out.
		/// </summary>
		public Flowable BuildRuleApplication(	Environment	env,	Globals	globals	)
		{	return	MUtils.the_sexecuting(WellKnownSymbols.TypeExtends, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.GetFlattenType).apply(MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals	).crossCons((Flowable)Compound.nil),null,globals	).crossCons((Flowable)Compound.nil),null,globals).crossCons(((Sexp)VbNameTable.VbControlName).crossCons((Flowable)Compound.nil)),null,globals);}
		public Flowable ResolveRuleSegment(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	MatchRuleFunctor(exp,cframe,env,	globals	);	}
		/// <summary>
		/// Accepts an AmpDot form; its arguments go to BindRuleArguments.
		/// </summary>
		public Flowable MatchRuleFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpDot	))	==null) )
		{return	BindRuleArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Needs exactly two arguments, bound in order to XSymbol and YSymbol; any other length
		/// gives the empty stream.
		/// </summary>
		public Flowable BindRuleArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(	exp.Length()==2)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.XSymbol,(Flowable)exp.car));	exp=	exp.cdr;	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.YSymbol,(Flowable)exp.car));	exp=	exp.cdr;	return	cframe;}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Label 5 step. A non-FALSE arg is returned. A FALSE arg yields, when CheckConditionalTest
		/// holds, GenerateCsharp reduced by label 1, else FALSE; either is then reduced by label 2.
		/// Example: g FALSE, matching FuncType and GenerateCsharp FALSE give the reduced
		/// IsUnintelligibleCaseForVbPropertyToSub result.
		/// </summary>
		public Flowable ReduceConditionalArgument(	Sexp	arg,	Environment	env,	Globals	globals	)
		{	bool a=!arg.symbolicP()	;
	// a is the negation of symbolicP(), so the exception is thrown when arg is symbolic, that is,
	// not reducible to a constant.
	if(	!a	)
	{throw	new	UnknownErrorException	("Condition not reducible to constant");}
a=	!(arg==Globals.FALSE)	;
	if(	!a	)
	{return ((CheckConditionalTest(env,globals).getHead()!=Globals.FALSE)? env.lookupVariable(WellKnownSymbols.GenerateCsharp).flatmap(new GenericInternalFunction(this, 1, new object[] {	env, globals })):Globals.FALSE).flatmap(new GenericInternalFunction(this, 2, new object[] {	env, globals }));}
else
	{return	arg;}
}
		/// <summary>
		/// TRUE when FuncType is an AmpFunType form with exactly two arguments whose second is a
		/// non-empty SegmentAtom; FALSE otherwise.
		/// </summary>
		public Flowable CheckConditionalTest(	Environment	env,	Globals	globals	)
		{	Sexp a=	env.lookupVariable(WellKnownSymbols.FuncType).getHead();
	Flowable	b=null;
	Frame c=	PairFrame.nil;
	if(! ( (b=	MatchConditionalFunctor(a,c,env,globals)) == (KStream.theEmptyStream)))
	{return	Globals.TRUE;}
b=	PairFrame.nil;	return	Globals.FALSE;
}
		/// <summary>
		/// Accepts an AmpFunType form; its arguments go to MatchConditionalArguments.
		/// </summary>
		public Flowable MatchConditionalFunctor(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! ( (exp	=	WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)WellKnownSymbols.AmpFunType	))	==null) )
		{return	MatchConditionalArguments(((Compound)exp).cdr	,cframe,env,	globals);}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Skips the first argument without binding it, then requires exactly one more argument.
		/// </summary>
		public Flowable MatchConditionalArguments(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	bool a= (exp==Compound.nil)	;
	if(	!a	)
	{exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
if(! ( (exp==Compound.nil) || ! (exp.cdr==Compound.nil)))
	{return	MatchSegmentArgument(exp.car,cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// The argument must be a SegmentAtom; its contents are matched as a list.
		/// </summary>
		public Flowable MatchSegmentArgument(	Sexp	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(exp is SegmentAtom)
	{return	BindSegmentItems(((SegmentAtom)exp).segmentValue(),cframe,env,	globals	);	}
else
	{return	KStream.theEmptyStream;}
}
		/// <summary>
		/// Requires a non-empty segment: Param1 gets its first item and RestParams the remainder.
		/// For a segment (A B), Param1=A and RestParams spans (B).
		/// </summary>
		public Flowable BindSegmentItems(	Compound	exp,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	if(! (exp==Compound.nil)	)
	{cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.Param1,(Flowable)exp.car));	exp=	exp.cdr;	}
else
	{return	KStream.theEmptyStream;}
return	BindSegmentRest(exp,exp,cframe,env,	globals);	}
		/// <summary>
		/// Wraps the remaining items as the RestParams segment.
		/// </summary>
		public Flowable BindSegmentRest(	Compound	exp,	Compound	iseg,	Frame	cframe,	Environment	env,	Globals	globals	)
		{	return	cframe=	cframe.addBinding(new	Binding	(WellKnownSymbols.RestParams,(Flowable)new	SegmentAtom	(exp,(Compound)Compound.nil	)));	}
		/// <summary>
		/// Label 1 step on the GenerateCsharp value: a non-FALSE value is returned as is, while
		/// FALSE is replaced by IsUnintelligibleCaseForVbPropertyToSub applied to FunRef and
		/// reduced by label 0, so the result is TRUE-like if either test holds. Symbolic values
		/// throw.
		/// </summary>
		public Flowable ReduceFalseArgument(	Sexp	arg,	Environment	env,	Globals	globals	)
		{	bool a=!arg.symbolicP()	;
	if(	!a	)
	{throw	new	UnknownErrorException	("Condition not reducible to constant");}
a=	!(arg==Globals.FALSE)	;
	if(	!a	)
	{return	env.lookupVariable(WellKnownSymbols.IsUnintelligibleCaseForVbPropertyToSub).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Flowable)Compound.nil),null,globals	).flatmap(new	GenericInternalFunction(	this,	0,	new object[] {	env, globals }));}
else
	{return	arg;}
}
		/// <summary>
		/// Label 0 step: FALSE stays FALSE and any other constant passes through unchanged;
		/// symbolic values throw.
		/// </summary>
		public Flowable ReduceSymbolicArgument(	Sexp	arg,	Environment	env,	Globals	globals	)
		{	bool a=!arg.symbolicP()	;
	if(	!a	)
	{throw	new	UnknownErrorException	("Condition not reducible to constant");}
a=	!(arg==Globals.FALSE)	;
	if(	!a	)
	{return	Globals.FALSE;}
else
	{return	arg;}
}
		/// <summary>
		/// Label 2 step, with the same reduction as ReduceSymbolicArgument, applied to the combined
		/// fallback value from ReduceConditionalArgument.
		/// </summary>
		public Flowable ReduceNotFalseArgument(	Sexp	arg,	Environment	env,	Globals	globals	)
		{	bool a=!arg.symbolicP()	;
	if(	!a	)
	{throw	new	UnknownErrorException	("Condition not reducible to constant");}
a=	!(arg==Globals.FALSE)	;
	if(	!a	)
	{return	Globals.FALSE;}
else
	{return	arg;}
}
		/// <summary>
		/// Resumes a deferred step by its label. arg is the stream element being processed, usually
		/// a Frame; for the promise labels 22, 14 and 6 the frame comes from state instead. Each
		/// case unpacks state in the order its creator filled it.
		/// </summary>
		public override Flowable call(	int	label,	object[]	state,	Sexp	arg	)
		{	Flowable a=null;
		Flowable	b;
	bool d;
	object[]	e;
switch(label)
{case 22:
a=	BindHead((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
// Per-frame filter for EvaluateSequence: evaluates BuildApplication in env extended by arg. An
// empty result drops arg; a single non-FALSE keeps it and a single FALSE drops it; several
// solutions are filtered by label 20, keeping arg once per non-FALSE solution.
case 21:
b=	BuildApplication(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
	d=! (b ==KStream.theEmptyStream);
	if(	!d)
	{a=	KStream.theEmptyStream;}
else
	{d=!(b.isSingletonStream());
		if(	!d)
	{if(! (b==Globals.FALSE))
	{return	arg;}
	a=	KStream.theEmptyStream;}
else
	{e=new	object[1	];
	e[0]=	arg;
	return	b.flatmap(	new	GenericInternalFunction(	this,	20,	e));}
}
break;
// Filter step with the same form as labels 17, 16, 10 and 3: state[0] is the frame to keep and arg
// is one predicate solution.
case 20:
	if(! (arg==Globals.FALSE))
	{a=	(Flowable)state[0];}
else
	{return	KStream.theEmptyStream;}
break;
// Continues FlatmapBindings with arg as the frame matched by MatchTailFunctor.
case 19:
a=	ApplyBindings((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Here arg is a type returned by the symbol table, not a frame; it becomes CollectionType in the
// saved frame.
case 18:
a=	BindTail(arg,(Frame)state[0],(Environment)state[1],(Globals)state[2]);
break;
case 17:
	if(! (arg==Globals.FALSE))
	{a=	(Flowable)state[0];}
else
	{return	KStream.theEmptyStream;}
break;
case 16:
	if(! (arg==Globals.FALSE))
	{a=	(Flowable)state[0];}
else
	{return	KStream.theEmptyStream;}
break;
// state[0] holds the arguments after the first, and arg is the frame produced by matching the
// first argument.
case 15:
a=	CheckSetupArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Promise for InterleaveSetup; the starting frame comes from state[1].
case 14:
a=	ResolveSetup((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
// Same layout as label 15: remaining arguments in state[0], frame in arg.
case 13:
a=	CheckBodyArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Same layout as label 15, for the first shape of InterleaveSetup.
case 12:
a=	MatchBodyTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Adds FunctorType to each frame produced by CheckAssertOperator.
case 11:
a=	AddFunctorTypeBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 10:
	if(! (arg==Globals.FALSE))
	{a=	(Flowable)state[0];}
else
	{return	KStream.theEmptyStream;}
break;
// Adds OuterType to each frame produced by MatchCheckedExpression.
case 9:
a=	AddOuterTypeBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Continues after the head matched, with the remaining elements in state[0].
case 8:
a=	ParseNegationTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Binds Functor to the head in each frame from InterleaveDefine.
case 7:
a=	AddOperandBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
// Promise for InterleaveDefine; the starting frame comes from state[1].
case 6:
a=	CheckQuoteExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
// arg is the TRUE/FALSE value g from EvaluateRuleDefinitions.
case 5:
a=	ReduceConditionalArgument(arg,(Environment)state[0],(Globals)state[1]);
break;
// Per-frame filter for CheckRuleMatch with the same single- and multi-solution handling as label
// 21, continuing with label 3.
case 4:
b=	BuildRuleApplication(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
	d=! (b ==KStream.theEmptyStream);
	if(	!d)
	{a=	KStream.theEmptyStream;}
else
	{d=!(b.isSingletonStream());
		if(	!d)
	{if(! (b==Globals.FALSE))
	{return	arg;}
	a=	KStream.theEmptyStream;}
else
	{e=new	object[1	];
	e[0]=	arg;
	return	b.flatmap(	new	GenericInternalFunction(	this,	3,	e));}
}
break;
case 3:
	if(! (arg==Globals.FALSE))
	{a=	(Flowable)state[0];}
else
	{return	KStream.theEmptyStream;}
break;
// Reduces the combined fallback value built in ReduceConditionalArgument.
case 2:
a=	ReduceNotFalseArgument(arg,(Environment)state[0],(Globals)state[1]);
break;
// Reduces the GenerateCsharp value when CheckConditionalTest held.
case 1:
a=	ReduceFalseArgument(arg,(Environment)state[0],(Globals)state[1]);
break;
// Reduces the IsUnintelligibleCaseForVbPropertyToSub result.
case 0:
a=	ReduceSymbolicArgument(arg,(Environment)state[0],(Globals)state[1]);
break;
}
return	a;
}
		/// <summary>
		/// Runs the rule body chosen by closureid on args. Rules 2 and 3 need exactly one argument
		/// and rules 0 and 1 none; when the arity test fails, b is the empty stream and the
		/// fallback below applies.
		/// </summary>
		public override Flowable apply(	Compound	args,	Flowable	exp,	Globals	globals	)
		{	Flowable a=null;
		Flowable	b=null;
	bool d;
switch(closureid)
{case 3:
b=	CheckSingleArgument(args,	env,	globals);
	d=! (b ==KStream.theEmptyStream);
	if(	d)
	{a=	ReturnNil(env.adjoin((Frame)(	b).getHead()),	globals);}
break;
case 2:
b=	BindFirstArgument(args,	env,	globals);
	d=! (b ==KStream.theEmptyStream);
	if(	d)
	{a=	StoreResult(env.adjoin((Frame)(	b).getHead()),	globals);}
break;
case 1:
	d=!(	args==Compound.nil);
if(	!d)
	{b=	PairFrame.nil;a=	ApplyRuleSet(env.adjoin((Frame)(	b).getHead()),	globals);}
else
	{b=	KStream.theEmptyStream;}
break;
case 0:
	d=!(	args==Compound.nil);
if(	!d)
	{b=	PairFrame.nil;a=	EvaluateRuleDefinitions(env.adjoin((Frame)(	b).getHead()),	globals);}
else
	{b=	KStream.theEmptyStream;}
break;
}
	// Fallback when the rule did not accept its arguments: if exp is CallXOperator the empty
	// stream is returned, a symbol exp is returned as itself, and any other exp raises
	// OutOfTheLanguageException.
	d= (b ==KStream.theEmptyStream);
		if(	d)
				{
	d=(	exp==WellKnownSymbols.CallXOperator);
			if(	d)
				{a=	KStream.theEmptyStream;}
else
	{d=(	exp is SymbolAtom);
		if(	d)
				{a=	exp;}
else
	{throw	new	OutOfTheLanguageException	(exp);	}}
}
return	a;
}
		/// <summary>
		/// Copy bound to a new environment with the same closureid; globals is passed as null since
		/// the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(	Environment	env	)
		{	return	new	ComparisonOperation	(closureid,env,null);}}}
