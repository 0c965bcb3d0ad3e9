/*
 * Rewrites one expression shape into another. apply binds the incoming arguments under
 * ExpressionSymbol, and ResolveCellText pattern-matches the head of that binding; on success it
 * builds a replacement expression from the captured parts. Matching is a chain of small methods,
 * each checking one functor (CallSymbol, DotAtomSymbol, ParamListSymbol, IdentifierSymbol) and its
 * element count while passing a Frame of bindings forward. When a list has more parts, a method
 * matches the first and hands the rest to a flatmap continuation, which re-enters through call
 * with a numeric label and the saved rest, environment and globals. A failed check yields
 * KStream.theEmptyStream, and ResolveCellText then returns Compound.nil.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
[Serializable]
public class SSDataWidgets_B_Column_CellText : ClosureAtom {
public SSDataWidgets_B_Column_CellText ( Environment env ) : base(env){}

public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
	Environment env = null;
	// mmpat binds ExpressionSymbol to args in a child of the captured environment, so
	// ResolveCellText can read the expression back by symbol.
	env = (MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,this.env));
	return ResolveCellText(env,globals);
}

public Flowable ResolveCellText ( Environment env , Globals globals ) {
	// Only the head of the bound value is matched, and matching starts from the empty
	// PairFrame.nil.
	Sexp ret = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
	Flowable F = null;
	Frame vf = PairFrame.nil;
	F = MatchArgs(ret,vf,env,globals);
	// Any non-empty stream counts as a match, and only its first frame is used.
	if (!(F == KStream.theEmptyStream)) {
	// Adjoining the match frame makes ColumnNameSymbol, BookmarkExprSymbol, XSymbol and the other
	// captures resolvable by lookupVariable below.
	env = env.adjoin((Frame)F.getHead());
	// Built from the inside out: a Funcall of the CTypeKey identifier on Dot(ResArrow X,
	// DataSourceKey identifier) and the UltraDataSourceTypeName identifier; a Dot of that with the
	// RowsKey identifier; a Funcall of that with ResArrow of the BookmarkExprSymbol capture; then
	// a Funcall with ResArrow of the ColumnNameSymbol capture. Each one-element identifier
	// compound is created on first use and cached in its ConstantValues field, so later calls
	// reuse it.
	return env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry029 != null?ConstantValues.MappingEntry029:ConstantValues.MappingEntry029 = new Compound((Sexp)ConstantValues.CTypeKey,(Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry028 != null?ConstantValues.MappingEntry028:ConstantValues.MappingEntry028 = new Compound((Sexp)ConstantValues.DataSourceKey,(Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry027 != null?ConstantValues.MappingEntry027:ConstantValues.MappingEntry027 = new Compound((Sexp)ConstantValues.UltraDataSourceTypeName,(Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry026 != null?ConstantValues.MappingEntry026:ConstantValues.MappingEntry026 = new Compound((Sexp)ConstantValues.RowsKey,(Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.BookmarkExprSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ColumnNameSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
	} else {
	return Compound.nil;
	}
}

/// <summary>
/// Full accepted shape, with captured names: (Call (DotAtom (Call (DotAtom X (Identifier
/// ColumnsKey)) (ParamList ColumnName) J...) Y) (ParamList BookmarkExpr) F...).
/// </summary>
public Flowable MatchArgs ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallSymbol)) != (Sexp)null)) {
	return MatchArgsList(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// An empty list fails, so the outer Call must have at least one element after its functor.
/// </summary>
public Flowable MatchArgsList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(exp == Compound.nil)) {
	// Continuation label 4 receives each frame from the first element's match and goes on to the
	// second element.
	return MatchTailArgs(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this as DelayedCallInterface,4,new Object[]{exp.cdr,env,globals}));
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Reached with the elements after the first; an empty list fails here, so the outer Call needs at
/// least two elements.
/// </summary>
public Flowable MatchSecondArg ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(exp == Compound.nil)) {
	return MatchSingleArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this as DelayedCallInterface,3,new Object[]{exp.cdr,env,globals}));
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Binds FSymbol to every element after the second as a segment, possibly empty, so this step
/// cannot fail.
/// </summary>
public Flowable BindRestSegment ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	return AddRestBinding(exp,exp,cframe,env,globals);
}

public Flowable AddRestBinding ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
	return cframe.addBinding(new Binding(SymbolCatalog.FSymbol,new SegmentAtom(exp,(Compound)Compound.nil)));
}

public Flowable MatchSingleArg ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListSymbol)) != (Sexp)null)) {
	return AddSingleBinding(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Succeeds only on a one-element list: for (e) it binds BookmarkExprSymbol to e; for () or (e f)
/// it fails.
/// </summary>
public Flowable AddSingleBinding ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.BookmarkExprSymbol,(Flowable)exp.car));
	return cframe;
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// The first outer element must be a DotAtomSymbol compound whose parts are the inner call followed
/// by exactly one name.
/// </summary>
public Flowable MatchTailArgs ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != (Sexp)null)) {
	return MatchTailArgsList(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

public Flowable MatchTailArgsList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(exp == Compound.nil)) {
	// Label 2 binds what follows the inner call, and it requires exactly one remaining element.
	return MatchTailHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this as DelayedCallInterface,2,new Object[]{exp.cdr,env,globals}));
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Same one-element rule as AddSingleBinding: for (n) it binds YSymbol to n; otherwise it fails.
/// </summary>
public Flowable AddTailBinding ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
	return cframe;
	} else {
	return KStream.theEmptyStream;
	}
}

public Flowable MatchTailHead ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallSymbol)) != (Sexp)null)) {
	return MatchTailList(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// The inner Call's first element is matched by MatchSegmentTail, and label 1 matches the elements
/// after it.
/// </summary>
public Flowable MatchTailList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(exp == Compound.nil)) {
	return MatchSegmentTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this as DelayedCallInterface,1,new Object[]{exp.cdr,env,globals}));
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// An empty list fails, so the inner Call must have at least one argument after its DotAtom part.
/// </summary>
public Flowable MatchPatternList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(exp == Compound.nil)) {
	// Label 0 binds everything after the first inner argument under JSymbol.
	return MatchSegmentHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this as DelayedCallInterface,0,new Object[]{exp.cdr,env,globals}));
	} else {
	return KStream.theEmptyStream;
	}
}

public Flowable BindSegmentFirst ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	return AddSegmentBinding(exp,exp,cframe,env,globals);
}

/// <summary>
/// Like AddRestBinding, this builds a segment that may be empty, so the match never fails here.
/// </summary>
public Flowable AddSegmentBinding ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
	return cframe.addBinding(new Binding(SymbolCatalog.JSymbol,new SegmentAtom(exp,(Compound)Compound.nil)));
}

public Flowable MatchSegmentHead ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListSymbol)) != (Sexp)null)) {
	return AddSegmentSingleBinding(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Binds ColumnNameSymbol only when the ParamListSymbol compound has exactly one element.
/// </summary>
public Flowable AddSegmentSingleBinding ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ColumnNameSymbol,(Flowable)exp.car));
	return cframe;
	} else {
	return KStream.theEmptyStream;
	}
}

public Flowable MatchSegmentTail ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)) != (Sexp)null)) {
	return AddBindingAndMatchRest(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// The DotAtomSymbol parts must be an object followed by exactly one identifier; the object is
/// bound to XSymbol before the identifier is checked.
/// </summary>
public Flowable AddBindingAndMatchRest ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	bool B = exp == Compound.nil;
	if (!B) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
	exp = exp.cdr;
	} else {
	return KStream.theEmptyStream;
	}
	// Exactly one element must remain after XSymbol: (X id) proceeds, while (X) or (X id z) fail.
	B = exp == Compound.nil || exp.cdr != Compound.nil;
	if (!B) {
	return MatchLiteralTail(exp.car,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

public Flowable MatchLiteralTail ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
	if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)) != (Sexp)null)) {
	return CheckLiteralEnd(((Compound)exp).cdr,cframe,env,globals);
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// The identifier compound must carry exactly one element that is equalp to ColumnsKey; no binding
/// is added, and the incoming frame is passed through.
/// </summary>
public Flowable CheckLiteralEnd ( Compound exp, Frame cframe, Environment env, Globals globals ) {
	if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(ConstantValues.ColumnsKey)))) {
	return cframe;
	} else {
	return KStream.theEmptyStream;
	}
}

/// <summary>
/// Resumes a continuation, with arg as the frame from the previous step: 4 goes to the second outer
/// element, 3 to the outer rest segment, 2 to the YSymbol binding, 1 to the inner argument list,
/// and 0 to the inner rest segment.
/// </summary>
public override Flowable call ( int label, Object[] state, Sexp arg ) {
	switch (label){
	case 4: return MatchSecondArg((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
	case 3: return BindRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
	case 2: return AddTailBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
	case 1: return MatchPatternList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
	case 0: return BindSegmentFirst((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
	default: break;
	}
	// Only labels 0 to 4 are issued by this class; any other label yields null.
	return null;
}
}
}
