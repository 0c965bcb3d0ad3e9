/*
 * Rewrites call forms for a Visual Basic upgrade by dispatching on a closure id to one of six
 * argument matchers and the body that goes with it. Each matcher returns either a single binding
 * frame or the empty stream. When a matcher succeeds, apply runs the body at once in the
 * environment extended with that frame. When exp is CallXOperator, apply instead flatmaps the
 * frames through GenericInternalFunction, which comes back into call by label. The distinct body
 * creates closures 4 and 5 of this same class and maps them over segments. The nested
 * ArgSchemaMatcher recognises ArgTag forms of optional tags, then an any tag, then a rest, for the
 * schema closure.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// One closure type for all six behaviours; apply uses closureid to choose the matcher and
    /// body, and call uses its label argument to resume the three bodies that can run over a stream
    /// of frames.
    /// </summary>
    [Serializable]
    public class UtilityClosures : ClosureAtom
    {
        /// <summary>
        /// Chooses the branch in apply: 0 builds a slice call, 1 returns its argument, 2 builds a
        /// by-value schema, 3 runs the table-based element body, 4 pairs its argument with TRUE, 5
        /// returns the Key of a key list.
        /// </summary>
        public int closureid = 0;
        
public UtilityClosures(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}

public  Flowable MatchDistinctArgs(Compound exp, Environment env, Globals globals)
{
	Frame bframe = PairFrame.nil;
	// True only when exp is non-nil and its cdr is nil, which means exactly one argument. For
	// example, (a) binds Elements to a, while () and (a b) give the empty stream. The same test is
	// used by the key, pair, schema and identity matchers.
	if(!((Compound.nil == exp ? true : Compound.nil != exp.cdr))) {
		bframe = bframe.addBinding(new Binding(SymbolCatalog.Elements,(Flowable)exp.car));
		return bframe;
	} else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Pairs each element with TRUE by mapping closure 4 over Elements and passes the pairs to the
/// function bound to HashTable, storing the result as Hash. It then turns Hash back into a segment
/// with HashtableToSegment and maps closure 5 over it, so each entry gives back its Key; the result
/// is stored as Seg.
/// </summary>
public  Flowable DistinctBody(Environment env, Globals globals)
{
	((Sexp)env.defineVariable(SymbolCatalog.Hash, 
	env.lookupVariable(SymbolCatalog.HashTable).apply(
	env.lookupVariable(SymbolCatalog.MapSegment).apply(
	new UtilityClosures(4, env, globals).crossCons(
	env.lookupVariable(SymbolCatalog.Elements).crossCons((Flowable)Compound.nil)),null, globals)
	.crossAppend((Flowable)Compound.nil),null, globals))).forceAllSolutions();

	((Sexp)env.defineVariable(SymbolCatalog.Seg, 
	env.lookupVariable(SymbolCatalog.MapSegment).apply(
	new UtilityClosures(5, env, globals).crossCons(
	env.lookupVariable(SymbolCatalog.HashtableToSegment).apply(
	env.lookupVariable(SymbolCatalog.Hash).crossCons((Flowable)Compound.nil),null, globals)
	.crossCons((Flowable)Compound.nil)),null, globals))).forceAllSolutions();

	// Both defineVariable results are forced with forceAllSolutions, so Hash exists before Seg is
	// computed and Seg is bound before this lookup.
	return env.lookupVariable(SymbolCatalog.Seg);
}

/// <summary>
/// Accepts exactly one argument, and that argument must be a list atom whose content holds a key
/// and a value.
/// </summary>
public  Flowable MatchKeyArgs(Compound exp, Environment env, Globals globals)
{
	Frame cframe = PairFrame.nil;
	if(!((Compound.nil == exp ? true : Compound.nil != exp.cdr))) {
		return MatchKeyList(exp.car, cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}

public Flowable MatchKeyList(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// Anything that is not a ListAtom, such as a symbol, gives no match.
	if(exp is ListAtom) {
		return MatchKeyListContent(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}

public  Flowable MatchKeyListContent(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// The list needs at least two elements. The first is bound to Key, and the remaining tail is
	// bound to Val. A one-element list passes this test but fails at the second one.
	bool cmpResult751 = (Compound.nil == exp);
	if(!cmpResult751) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Key,
		(Flowable)exp.car));
		exp = exp.cdr;
	} else {
		return KStream.theEmptyStream;
	}
	bool cmpResult752 = (Compound.nil == exp);
	if(!cmpResult752) {
		return BindValue(exp.withEndingAtomToKons(), cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}

public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// Always succeeds, so the key matcher yields exactly one frame whenever the list has a tail.
	cframe = cframe.addBinding(new Binding(SymbolCatalog.Val, (Flowable)exp));
	return cframe;
}

/// <summary>
/// Serves as the body of closure 5, which DistinctBody maps over the table entries to get each key
/// back.
/// </summary>
public  Flowable KeyBody(Environment env, Globals globals)
{
	return env.lookupVariable(SymbolCatalog.Key);
}

public  Flowable MatchPairArgs(Compound exp, Environment env, Globals globals)
{
	Frame cframe = PairFrame.nil;
	if(!((Compound.nil == exp ? true : Compound.nil != exp.cdr))) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
		(Flowable)exp.car));
		return cframe;
	} else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Builds the pair for DistinctBody's table by calling the function bound to ListStar with x and
/// Globals.TRUE.
/// </summary>
public  Flowable MakeTruePair(Environment env, Globals globals)
{
	return env.lookupVariable(SymbolCatalog.ListStar).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(
	((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)),null, globals);
}

public  Flowable MatchSchemaArgs(Compound exp, Environment env, Globals globals)
{
	Frame cframe = PairFrame.nil;
	// Runs ArgSchemaMatcher over the single argument and then flatmaps the resulting frames so
	// that Sch is bound as well; each frame that comes out is one possible match.
	if(!((Compound.nil == exp ? true : Compound.nil != exp.cdr))) {
		return new MatchSchArgs().apply(new SchMatcherFuncList(new UtilityClosures.ArgSchemaMatcher(env), null),
		exp.car,cframe,env,globals)
		.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, 
		new SchMatcherFuncList(new UtilityClosures.ArgSchemaMatcher(env), null),
		exp.car, env));
	} else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Rebuilds the argument form as ArgTag applied to the Opt elements, then an empty ByValTag form,
/// then an empty AnyTag form, then the Rest elements. That form is combined with Sch through
/// PowerOp, and the result is passed to AddByValToAnyParams.
/// </summary>
public  Flowable BuildByValSchema(Environment env, Globals globals)
{
	return env.lookupVariable(SymbolCatalog.AddByValToAnyParams).apply(
	env.lookupVariable(SymbolCatalog.PowerOp).apply(
	env.lookupVariable(SymbolCatalog.Sch).crossCons(
	env.lookupVariable(SymbolCatalog.ArgTag).apply(
	env.lookupVariable(SymbolCatalog.Opt).crossAppend(
	env.lookupVariable(SymbolCatalog.ByValTag).apply((Compound)Compound.nil, null, globals).crossCons(
	env.lookupVariable(SymbolCatalog.AnyTag).apply((Compound)Compound.nil, null, globals).crossCons(
	env.lookupVariable(SymbolCatalog.Rest).crossAppend((Flowable)Compound.nil)))),null, globals)
	.crossCons((Flowable)Compound.nil)),null, globals)
	.crossCons((Flowable)Compound.nil),null, globals);
}

public  Flowable MatchIdentityArgs(Compound exp, Environment env, Globals globals)
{
	Frame cframe = PairFrame.nil;
	if(!((Compound.nil == exp ? true : Compound.nil != exp.cdr))) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
		return cframe;
	} else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// The identity closure returns the bound argument unchanged.
/// </summary>
public  Flowable IdentityBody(Environment env, Globals globals)
{
	return env.lookupVariable(SymbolCatalog.XSymbol);
}

/// <summary>
/// Needs at least three arguments, bound in order to VerifyStart, Ref and Start. For example, (v r
/// s) leaves LenOpt as an empty segment, and (v r s n) binds LenOpt to the segment (n).
/// </summary>
public  Flowable MatchSliceArgs(Compound exp, Environment env, Globals globals)
{
	Frame cframe = PairFrame.nil;
	bool cmpResult770 = (Compound.nil == exp);
	if(!cmpResult770) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.VerifyStart,(Flowable)exp.car));
		exp = exp.cdr;
	} else {
		return KStream.theEmptyStream;
	}
	bool cmpResult771 = (Compound.nil == exp);
	if(!cmpResult771) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref,(Flowable)exp.car));
		exp = exp.cdr;
	} else {
		return KStream.theEmptyStream;
	}
	bool cmpResult772 = (Compound.nil == exp);
	if(!cmpResult772) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Start,(Flowable)exp.car));
		exp = exp.cdr;
	} else {
		return KStream.theEmptyStream;
	}
	return BindLengthSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds LenOpt to the segment that runs from exp to the end of the list; an exp of nil gives an
/// empty segment.
/// </summary>
public Flowable BindLengthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.LenOpt,
	(Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	return cframe;
}

/// <summary>
/// Builds a call to Ref's slice member with Start and an optional length. Before that, it may wrap
/// the length in the limit function and Start in the start function, updating LenOpt and Start
/// through setVariable.
/// </summary>
public  Flowable BuildSliceCall(Environment env, Globals globals)
{
	Flowable hasLength;
	// hasLength is the inverse of the IsEmptySegment result. Truth is tested by reference against
	// Globals.FALSE, so any other object counts as true.
	if((object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
	env.lookupVariable(SymbolCatalog.LenOpt).crossCons((Flowable)Compound.nil),null, globals).getHead() != (object)Globals.FALSE) {
		hasLength = Globals.FALSE;
	} else {
		hasLength = Globals.TRUE;
	}
	Flowable lengthSetting;
	if((object)hasLength.getHead() != (object)Globals.FALSE) {
		Compound limitId;
		// The one-element name list is created on first use and stored in a static field of
		// VisualBasicNameTable, so later calls reuse the same Compound object. The length, start
		// and slice names follow the same pattern.
		if((object)VisualBasicNameTable.LimitFunctionList != null) limitId = VisualBasicNameTable.LimitFunctionList;
		else {
			limitId = new Compound((Sexp)VisualBasicNameTable.LimitFunctionName, (Compound)Compound.nil);
			VisualBasicNameTable.LimitFunctionList = limitId;
		}
		Flowable limitCall = env.lookupVariable(SymbolCatalog.IdMarker).apply(limitId, null, globals);
		Flowable firstLength = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(
		env.lookupVariable(SymbolCatalog.LenOpt).crossCons((Flowable)Compound.nil), null, globals);
		Compound lengthId;
		if((object)VisualBasicNameTable.LengthMemberList != null) lengthId = VisualBasicNameTable.LengthMemberList;
		else {
			lengthId = new Compound((Sexp)VisualBasicNameTable.LengthMemberName, (Compound)Compound.nil);
			VisualBasicNameTable.LengthMemberList = lengthId;
		}
		Flowable refLength = env.lookupVariable(SymbolCatalog.DotMarker).apply(
		env.lookupVariable(SymbolCatalog.Ref).crossCons(
		env.lookupVariable(SymbolCatalog.IdMarker).apply(lengthId, null, globals)
		.crossCons((Flowable)Compound.nil)), null, globals);
		// Computes Ref.Length minus Start and passes that expression through
		// SimplifyArithmeticExpression.
		Flowable remaining = env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
		env.lookupVariable(SymbolCatalog.MinusMarker).apply(
		refLength.crossCons(
		env.lookupVariable(SymbolCatalog.Start).crossCons((Flowable)Compound.nil)), null, globals)
		.crossCons((Flowable)Compound.nil), null, globals);
		// LenOpt becomes a call to the limit function with the first supplied length and the
		// remaining count. For example, with LenOpt = (n), it becomes limit(n, Ref.Length -
		// Start). Any extra LenOpt elements are dropped here.
		lengthSetting = env.setVariable(SymbolCatalog.LenOpt,
		env.lookupVariable(SymbolCatalog.FuncallMarker).apply(
		limitCall.crossCons(
		firstLength.crossCons(
		remaining.crossCons((Flowable)Compound.nil))), null, globals));
	} else {
		lengthSetting = Globals.TRUE;
	}
	// The setting is forced so that LenOpt is already replaced when the final call reads it.
	lengthSetting.forceAllSolutions();

	Flowable adjustStart;
	// adjustStart is true only when VerifyStart is not FALSE and Start does not equal
	// VisualBasicNameTable.QuoteSymbol.
	if((object)env.lookupVariable(SymbolCatalog.VerifyStart).getHead() != (object)Globals.FALSE) {
		if((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(
		env.lookupVariable(SymbolCatalog.Start).crossCons(
		((Sexp)VisualBasicNameTable.QuoteSymbol).crossCons((Flowable)Compound.nil)),null, globals).getHead() != (object)Globals.FALSE) {
			adjustStart = Globals.FALSE;
		} else {
			adjustStart = Globals.TRUE;
		}
	} else {
		adjustStart = Globals.FALSE;
	}
	Flowable startSetting;
	if((object)adjustStart.getHead() != (object)Globals.FALSE) {
		Compound startId;
		if((object)VisualBasicNameTable.StartFunctionList != null) startId = VisualBasicNameTable.StartFunctionList;
		else {
			startId = new Compound((Sexp)VisualBasicNameTable.StartFunctionName, (Compound)Compound.nil);
			VisualBasicNameTable.StartFunctionList = startId;
		}
		// Start becomes a call to the start function with the old Start and QuoteSymbol as its two
		// arguments.
		startSetting = env.setVariable(SymbolCatalog.Start,
		env.lookupVariable(SymbolCatalog.FuncallMarker).apply(
		env.lookupVariable(SymbolCatalog.IdMarker).apply(startId, null, globals)
		.crossCons(
		env.lookupVariable(SymbolCatalog.Start).crossCons(
		((Sexp)VisualBasicNameTable.QuoteSymbol).crossCons((Flowable)Compound.nil))), null, globals));
	} else {
		startSetting = Globals.TRUE;
	}
	startSetting.forceAllSolutions();

	Compound sliceId;
	if((object)VisualBasicNameTable.SliceMethodList != null) sliceId = VisualBasicNameTable.SliceMethodList;
	else {
		sliceId = new Compound((Sexp)VisualBasicNameTable.SliceMethodName, (Compound)Compound.nil);
		VisualBasicNameTable.SliceMethodList = sliceId;
	}
	// Builds the final call as the slice member of Ref, given Start followed by the LenOpt
	// contents. For example, with no length and VerifyStart FALSE, this gives Ref's slice member
	// called with Start alone.
	return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(
	env.lookupVariable(SymbolCatalog.DotMarker).apply(
	env.lookupVariable(SymbolCatalog.Ref).crossCons(
	env.lookupVariable(SymbolCatalog.IdMarker).apply(sliceId, null, globals)
	.crossCons((Flowable)Compound.nil)), null, globals).crossCons(
	env.lookupVariable(SymbolCatalog.Start).crossCons(
	env.lookupVariable(SymbolCatalog.LenOpt).crossAppend((Flowable)Compound.nil))), null, globals);
}

/// <summary>
/// Resumes a body for a frame that a flatmap delivered: label 2 runs the key body, 1 the schema
/// body and 0 the slice body. The Globals come from state[0].
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
	Flowable result = null;
	switch(label)
	{
	case 2:
	// The extended environment is stored in the static InternalFunction.addjoinresult before use,
	// so this field is shared by every closure that calls it.
	InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
	result = KeyBody(InternalFunction.addjoinresult, (Globals)state[0]);
break;
	case 1:
	InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
	result = BuildByValSchema(InternalFunction.addjoinresult, (Globals)state[0]);
break;
	case 0:
	InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
	result = BuildSliceCall(InternalFunction.addjoinresult, (Globals)state[0]);
break;
	}
	return result;
}

/// <summary>
/// Matches args against the matcher chosen by closureid. When exp is CallXOperator, the closures
/// with resumable bodies return a stream over all matching frames. Otherwise, only the head frame
/// is used.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Flowable result = null;
	Flowable bframe = null;
	switch(closureid)
	{
	case 5:
	bframe = MatchKeyArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		// Outside CallXOperator mode, only the first frame is used; in that mode, each frame is
		// passed to call through GenericInternalFunction with the matching label.
		if((object)exp != (object)SymbolCatalog.CallXOperator) {
			result = KeyBody(env.adjoin((Frame)(object)bframe.getHead()), globals);
		} else {
			result = bframe.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
		}
	}
break;
	case 4:
	bframe = MatchPairArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		result = MakeTruePair(env.adjoin((Frame)(object)bframe.getHead()), globals);
	}
break;
	case 3:
	bframe = MatchDistinctArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		result = DistinctBody(env.adjoin((Frame)(object)bframe.getHead()), globals);
	}
break;
	case 2:
	bframe = MatchSchemaArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		if((object)exp != (object)SymbolCatalog.CallXOperator) {
			result = BuildByValSchema(env.adjoin((Frame)(object)bframe.getHead()), globals);
		} else {
			result = bframe.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
		}
	}
break;
	case 1:
	bframe = MatchIdentityArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		result = IdentityBody(env.adjoin((Frame)(object)bframe.getHead()), globals);
	}
break;
	case 0:
	bframe = MatchSliceArgs(args, env, globals);
	if((object)bframe != (object)KStream.theEmptyStream) {
		if((object)exp != (object)SymbolCatalog.CallXOperator) {
			result = BuildSliceCall(env.adjoin((Frame)(object)bframe.getHead()), globals);
		} else {
			result = bframe.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
		}
	}
break;
	}
	// When the arguments did not match, CallXOperator mode gives no solutions. Otherwise a symbol
	// in exp is returned as it stands, and any other exp raises OutOfTheLanguageException.
	if((object)bframe == (object)KStream.theEmptyStream) {
		if((object)exp == (object)SymbolCatalog.CallXOperator) {
			result = KStream.theEmptyStream;
		} else if(exp is SymbolAtom) {
			result = exp;
		} else {
			throw new OutOfTheLanguageException(exp);
		}
	}
	return result;
}

/// <summary>
/// The copy keeps the same closureid and is bound to the given environment. It passes null for
/// globals, which the constructor does not read.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new UtilityClosures(closureid, env, null);
}
/// <summary>
/// Matches an ArgTag form whose contents are zero or more empty OptionalTag forms, then one empty
/// AnyTag form, then any remaining elements. These are bound as Opt and Rest.
/// </summary>
[Serializable]
public class ArgSchemaMatcher : SchMatcherFunc
{
	Environment env = null;
	
	public ArgSchemaMatcher(Environment e) {
		env = e;
	}

	public  Flowable MatchArgTag(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null result means exp is not headed by ArgTag, so there is no match.
		exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.ArgTag);
		if(exp!=null) {
			return MatchArgContent(
			((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public  Flowable MatchArgContent(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchOptionalSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Scans the elements for empty OptionalTag forms. For example, (Opt Opt Any a b) binds Opt to
	/// the first two elements and Rest to (a b).
	/// </summary>
	public  Flowable MatchOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable nframe;
		// bframe holds the frame without the Opt binding and is used for the element matches;
		// cframe carries Opt on to MatchAnyTag.
		Frame bframe = cframe;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Opt,(Flowable)seg));
		while(Compound.nil!=exp) {
			// The first element that is not an optional tag ends the segment. That element and
			// those after it are passed to MatchAnyTag.
			if((object)KStream.theEmptyStream == (object)(nframe = MatchOptionalElement(exp.car, bframe, env, globals))) {
				return MatchAnyTag(exp, cframe, env, globals);
			}
			exp = exp.cdr;
			// A single frame keeps the loop going. Several frames are each resumed through call
			// label 1 with the next tail, which rebuilds the Opt segment from iseg.
			if(nframe.isSingletonStream()) {
				bframe=(Frame)(object) nframe.getHead();
			} else {
				return nframe.flatmap(new GenericInternalFunction(this, 1,
				new object[] { exp, iseg, env, globals }));
			}
			// seg is the object already bound to Opt, so moving its end here extends that binding
			// in place.
			seg.setEnd(exp);
		}
		// Reaching the end of the list means no AnyTag element was found. MatchAnyTag then
		// receives nil and yields no match.
		return MatchAnyTag(exp, cframe, env, globals);
	}

	public  Flowable MatchOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchOptionalTag(exp, cframe, env, globals);
	}

	public  Flowable MatchAnyTag(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The next element must be an empty AnyTag form; each frame it yields is then passed to
		// call label 0 to bind the tail as Rest.
		if(Compound.nil != exp) {
			return MatchAnyElement(exp.car, cframe, env, globals)
			.flatmap(new GenericInternalFunction(this, 0,
			new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public  Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindRest(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Rest runs from exp to the end of the list and may be empty.
	/// </summary>
	public  Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
		(Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}

	public  Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.AnyTag);
		if(exp!=null) {
			return MatchAnyContent(
			((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public  Flowable MatchAnyContent(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// An AnyTag or OptionalTag form that carries any arguments is rejected.
		if(Compound.nil == exp) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public  Flowable MatchOptionalTag(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.OptionalTag);
		if(exp!=null) {
			return MatchOptionalContent(
			((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public  Flowable MatchOptionalContent(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(Compound.nil == exp) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Label 1 resumes the optional-element scan, and label 0 binds the rest. In both cases arg is
	/// the frame produced by the preceding match.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch(label)
		{
		case 1:
		result = MatchOptionalSegment((Compound)state[0], (Compound)state[1], 
		(Frame)(object)arg
		, (Environment)state[2], (Globals)state[3]);
break;
		case 0:
		result = MatchRest((Compound)state[0]
		, (Frame)(object)arg
		, (Environment)state[1], (Globals)state[2]);
break;
		}
		return result;
	}
	/// <summary>
	/// This is the entry point used by the schema matcher list that MatchSchemaArgs builds.
	/// </summary>
	public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchArgTag(exp, cframe, env, globals);
	}
}
}
}
