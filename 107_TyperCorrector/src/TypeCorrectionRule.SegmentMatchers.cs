/*
 * Matches lists of Kablok s-expressions against a nested pattern and returns a Flowable of binding
 * frames, with the empty stream meaning failure. MatchSegmentSequence, MatchSegmentPairs and
 * MatchPairSequence each scan a list, binding a growing prefix as a segment and testing the
 * remainder. The remainder is checked for functor forms headed by AmpClass, AmpSubDecl or
 * AmpArgList, whose arguments are then bound as a segment. MatchTwoItemPair starts from an empty
 * PairFrame and binds V first, so that MatchLiteralThenRest can later compare list elements
 * against it. Later matching goes through numbered GenericPromise and GenericInternalFunction
 * callbacks into this class.
 */
namespace TyperCorrector {
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using BindingPair = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

public partial class TypeCorrectionRule : ClosureAtom{
/// <summary>
/// Tries each split point of exp in turn. For example, with exp = (a b c) and iseg at the same
/// list, the prefix is first empty and (a b c) is tested; then the prefix covers (a) and (b c) is
/// tested; then it covers (a b) and (c) is tested, which is the first remainder MatchSingleItem can
/// accept.
/// </summary>
public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Kept without the Name binding so the promise receives the frame as it was before this level
    // bound anything.
    Frame saveframe = cframe;
    Flowable mt = null;
    // The segment runs from iseg up to, but not including, exp.
    SegmentAtom _segatom = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new BindingPair(SymbolCatalog.Name, (Flowable)_segatom));
    while (!(((object)exp) == ((object)Compound.nil))){
        // Failure is detected by reference comparison with the shared empty-stream object.
        if (!(((object)(mt = MatchSingleItem(exp, cframe, env, globals))) == ((object)KStream.theEmptyStream))){
            // Stops at the first split that yields results and interleaves them with the
            // GenericPromise tagged 5, which is given the current position, the segment start and
            // the saved frame.
            return ((Flowable)(mt)).interleave(new GenericPromise(this, 5, new object[] { exp, iseg, saveframe, env, globals }));
        }
        exp = (((Compound)(((Compound)(exp)).cdr)));
        // Each step extends the bound prefix by one element.
        _segatom.setEnd(exp);
    }
    // Here exp is nil and the prefix spans the whole list; MatchSingleItem needs exactly one
    // element, so this call returns the empty stream.
    return MatchSingleItem(exp, cframe, env, globals);
}

public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals){
    // Accepts only a list of exactly one element.
    if( (!(((object)exp) == ((object)Compound.nil))) && (((object)exp.cdr) == ((object)Compound.nil)) )  {
        return MatchFunctorItem(((Sexp)(((Compound)(exp)).car)), cframe, env, globals);
    }

    return ((KStream)KStream.theEmptyStream);
}

public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals){
    // A null result from wfeFunctorCheckExpression means the item is not an AmpClass form.
    // Otherwise the returned expression is treated as a Compound and its cdr, the arguments after
    // the head, is matched.
    if( (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpClass)))))!=null))  {
        return MatchFunctorTail(((Compound)(object)(exp)).cdr, cframe, env, globals);
    }

    return ((KStream)KStream.theEmptyStream);
}

public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals){
    return BindRestSegment2(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Binds Exps to the whole argument list, with nil as its end, and returns the extended frame
    // itself as the match result.
    return cframe = cframe.addBinding(new BindingPair(SymbolCatalog.Exps, (Flowable)new SegmentAtom(exp, ((Compound)(Compound.nil)))));
}

/// <summary>
/// Accepts only a two-element list: the first element is bound to V and the second must be a
/// SegmentAtom.
/// </summary>
public Flowable MatchTwoItemPair(Compound exp, Environment env, Globals globals){
    // Starts from PairFrame.nil rather than from a caller's frame, so V is the first binding.
    Frame aframe = (PairFrame.nil);
    if( (!(((object)exp) == ((object)Compound.nil))))  {
        aframe = aframe.addBinding(new BindingPair(SymbolCatalog.V, (Flowable)(((Compound)(exp)).car)));
        exp = (((Compound)(((Compound)(exp)).cdr)));
    }else{
        return ((KStream)KStream.theEmptyStream);
    }

    if( (!(((object)exp) == ((object)Compound.nil))) && (((object)exp.cdr) == ((object)Compound.nil)) )  {
        return MatchSegmentAtomValue(((Compound)(exp)).car, aframe, env, globals);
    }else{
        return ((KStream)KStream.theEmptyStream);
    }
}

public Flowable MatchSegmentAtomValue(Sexp exp, Frame aframe, Environment env, Globals globals){
if( (((exp) is SegmentAtom)))  {
// Matches the list the segment atom covers, not the atom itself.
return MatchSegmentValues(((SegmentAtom)(exp)).segmentValue(), aframe, env, globals);

}else{
return ((KStream)KStream.theEmptyStream);}
}
public Flowable MatchSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals){
    return MatchSegmentPairs(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same prefix scan as MatchSegmentSequence, binding InternalExps01 and resuming through the
/// promise tagged 3.
/// </summary>
public Flowable MatchSegmentPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    Frame saveframe = cframe;
    Flowable mt = null;
    SegmentAtom _segatom = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new BindingPair(SymbolCatalog.InternalExps01, (Flowable)_segatom));
    while (!(((object)exp) == ((object)Compound.nil))){
        if (!(((object)(mt = MatchHeadThenTail(exp, cframe, env, globals))) == ((object)KStream.theEmptyStream))){
            return ((Flowable)(mt)).interleave(new GenericPromise(this, 3, new object[] { exp, iseg, saveframe, env, globals }));
        }
        exp = (((Compound)(((Compound)(exp)).cdr)));
        _segatom.setEnd(exp);
    }
    return MatchHeadThenTail(exp, cframe, env, globals);
}

public Flowable MatchHeadThenTail(Compound exp, Frame cframe, Environment env, Globals globals){
    if( ((!(((object)exp) == ((object)Compound.nil)))))  {
        Flowable temp62 = MatchFunctorHead(((Sexp)(((Compound)(exp)).car)), cframe, env, globals);
        // Each frame from matching the head element goes to the callback tagged 2, together with
        // the rest of the list.
        return ((Flowable)temp62).flatmap(new GenericInternalFunction(this, 2, new object[] { ((Compound)(((Compound)(exp)).cdr)), env, globals }));
    }

    return ((KStream)KStream.theEmptyStream);
}

public Flowable MatchHeadFromSegment(Compound exp, Frame cframe, Environment env, Globals globals){
    return BindTailSegment(exp, exp, cframe, env, globals);
}

public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Binds InternalExps02 to everything from exp to the end of the list.
    return cframe = cframe.addBinding(new BindingPair(SymbolCatalog.InternalExps02, (Flowable)new SegmentAtom(exp, ((Compound)(Compound.nil)))));
}

public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
    if( (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpSubDecl)))))!=null))  {
        return MatchFunctorRest(((Compound)(object)(exp)).cdr, cframe, env, globals);
    }

    return ((KStream)KStream.theEmptyStream);
}

public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals){
    return MatchPairSequence(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same prefix scan, binding SubDecl01 and resuming through the promise tagged 1.
/// </summary>
public Flowable MatchPairSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    Frame saveframe = cframe;
    Flowable mt = null;
    SegmentAtom _segatom = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new BindingPair(SymbolCatalog.SubDecl01, (Flowable)_segatom));
    while (!(((object)exp) == ((object)Compound.nil))){
        if (!(((object)(mt = MatchLiteralThenRest(exp, cframe, env, globals))) == ((object)KStream.theEmptyStream))){
            return ((Flowable)(mt)).interleave(new GenericPromise(this, 1, new object[] { exp, iseg, saveframe, env, globals }));
        }
        exp = (((Compound)(((Compound)(exp)).cdr)));
        _segatom.setEnd(exp);
    }
    return MatchLiteralThenRest(exp, cframe, env, globals);
}
public Flowable MatchLiteralThenRest(Compound exp, Frame cframe, Environment env, Globals globals){
    // Needs V in cframe, as bound by MatchTwoItemPair. The first remaining element must be equalp
    // to V's first value.
    if( (((object)exp) == ((object)Compound.nil)) || (!cframe.getBinding(SymbolCatalog.V).firstValue().equalp(((Compound)(exp)).car)) )  {
        return ((KStream)KStream.theEmptyStream);
    }
    exp = (((Compound)(((Compound)(exp)).cdr)));

    if( (!(((object)exp) == ((object)Compound.nil))))  {
        // The element after the literal must be an AmpArgList form.
        Flowable operand = MatchFunctorOperand(((Sexp)(((Compound)(exp)).car)), cframe, env, globals);
        // Each resulting frame goes to the callback tagged 0, together with the elements after the
        // operand.
        return ((Flowable)operand).flatmap(new GenericInternalFunction(this, 0, new object[] { ((Compound)(((Compound)(exp)).cdr)), env, globals }));
    }

    return ((KStream)KStream.theEmptyStream);
}
public Flowable MatchFromStart(Compound exp, Frame cframe, Environment env, Globals globals){
    return BindCurrentSegment(exp, exp, cframe, env, globals);
}

public Flowable BindCurrentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Binds SubDecl02 to everything from exp to the end.
    return cframe = cframe.addBinding(new BindingPair(SymbolCatalog.SubDecl02, (Flowable)new SegmentAtom(exp, ((Compound)(Compound.nil)))));
}

public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals){
    if( (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpArgList)))))!=null))  {
        return MatchOperandTail(((Compound)(object)(exp)).cdr, cframe, env, globals);
    }

    return ((KStream)KStream.theEmptyStream);
}

public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals){
    return BindOperandSegment(exp, exp, cframe, env, globals);
}

public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Binds ArgListValue to the AmpArgList arguments.
    return cframe = cframe.addBinding(new BindingPair(SymbolCatalog.ArgListValue, (Flowable)new SegmentAtom(exp, ((Compound)(Compound.nil)))));
}

public Flowable LookupSegmentBinding(Environment env, Globals globals){
    // Reads ArgListValue from env, not from a frame.
    return ((Flowable)env.lookupVariable(SymbolCatalog.ArgListValue));
}

}
}
