/*
 * Matches a one-element s-expression list against a VbSubDecl form and collects its parts as
 * bindings in a frame, returning the frame as a Flowable result or KStream.theEmptyStream when the
 * match fails. MatchFirstElement checks the outer list and MatchFunctorArgs checks the functor.
 * BindPairAndRest binds Modifiers and TypeName, then MatchTerm takes the third element, which must
 * be a string atom. MatchSegment and MatchSegmentSequence split that string's characters around
 * the value CompoundCache.z1209055 into Component and Event segments. No method here calls
 * BindAtom or BindFourItems by name; later steps go through the numbered internal functions passed
 * to flatmap.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
    [Serializable]
    public partial class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleton( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1002 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return cframe_1002;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Returns Compound.nil itself as the Flowable, without building a frame or looking at env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyMatch( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}

    /// <summary>
    /// The condition holds only for a list of exactly one element, for example (x) but not () or (x
    /// y), and only then is that element matched against an empty PairFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1003 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return MatchFunctorArgs(exp.car, cframe_1003, env, globals);}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// The checked expression from the helper replaces exp and is cast to Compound, so its cdr, the
    /// arguments after the functor, is what gets bound; a null from the helper means no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDecl))!=null){return BindPairAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Needs at least three elements: the first is bound to Modifiers and the second to TypeName,
    /// and each bind happens only after a nil check so a short list fails with the empty stream.
    /// Every frame that MatchTerm yields for the third element is passed, with the elements after
    /// it, to internal function 27 via flatmap.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {bool boolTmp=(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);if (!boolTmp){cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, exp.car));exp= exp.cdr;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;boolTmp=(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);if (!boolTmp){cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, exp.car));exp= exp.cdr;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;boolTmp=(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);if (!boolTmp){return   MatchTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,exp.cdr,env,globals));}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Succeeds only when the list has exactly four elements, binding Args, Imps, Body and
    /// HandlesName in that order; any other length yields the empty stream and no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourItems( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).Length() == 4)){cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));exp= exp.cdr;cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, exp.car));exp= exp.cdr;cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, exp.car));exp= exp.cdr;cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName, exp.car));exp= exp.cdr;return cframe;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Each frame produced by matching the string atom is passed by flatmap to internal function
    /// 26, together with the original exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result= MatchStringAtom2(exp, cframe, env, globals);return   result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26,exp,env,globals));}

    /// <summary>
    /// Binds MethodName to exp as it is, with no type check, and returns the extended frame as a
    /// single result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtom( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, exp));return cframe;}

    /// <summary>
    /// Only a StringAtom can match; it is turned into a list of characters so the segment matchers
    /// can walk it, and any other atom or compound fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Starts the Component segment at the head of the list, so its start and its current position
    /// begin as the same cell.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {return   MatchSegment(exp, exp, cframe, env, globals);}

    /// <summary>
    /// Binds Component to a SegmentAtom before the loop, then widens it with setEnd as the scan
    /// moves, so the binding always covers the characters before the current position. At each
    /// position SkipMarker tries to split there. With a, M, b, M, c, where M is the marker, the
    /// split at the first M fails because the rest still holds an M; the split at the second M
    /// succeeds, leaving Component a M b. On a success the result is interleaved with a promise
    /// that holds the position, the start and the frame from before the Component binding. If the
    /// list runs out, the last SkipMarker gets nil and returns the empty stream, so an empty string
    /// or one without the marker fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Zenletia.Kablok.Runtime.evaluator.environments.Frame newCframe=cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seen= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Component, seen));while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){bool boolTmp=((result=   SkipMarker(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);if (!boolTmp){return   result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,25,exp,iseg,newCframe,env,globals));}exp= exp.cdr;seen.setEnd(exp);}return   SkipMarker(exp, cframe, env, globals);}

    /// <summary>
    /// Succeeds only when the current element equals the marker; the marker is skipped and the rest
    /// of the list starts a fresh segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarker( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CompoundCache.z1209055))){exp= exp.cdr;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;return   MatchSegmentSequence(exp, exp, cframe, env, globals);}

    /// <summary>
    /// Binds Event to a segment over the rest of the list and widens it element by element. Each
    /// element must not be the marker: MatchAbsent fails on a marker, and then FinishMatch gets a
    /// non-nil list and fails too. A single-frame result is taken straight from getHead and the
    /// loop goes on; a result with more than one frame is handed to internal function 24 with the
    /// remaining list. When the whole rest passes, FinishMatch returns cframe with Event covering
    /// it, and if the marker was the last character Event is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=cframe;Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seen= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Event, seen));while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){bool boolTmp=((result=   MatchAbsent(exp.car, frame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);if (!boolTmp){exp= exp.cdr;boolTmp= !result.isSingletonStream();if (!boolTmp){frame= (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();}else{return   result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24,exp,iseg,env,globals));}}else return   FinishMatch(exp, cframe, env, globals);seen.setEnd(exp);}return   FinishMatch(exp, cframe, env, globals);}

    /// <summary>
    /// Inverts MatchLiteral: the element is accepted, and the frame returned unchanged, only when
    /// it is not the marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAbsent( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (!(MatchLiteral(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;return cframe;}

    /// <summary>
    /// Succeeds only when the list has been fully consumed, returning the frame; any remaining
    /// element means failure.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return cframe;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Compares with equalp against the cached marker value; a match gives back the frame
    /// unchanged, with no new binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (!exp.equalp(CompoundCache.z1209055))return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;return cframe;}
}
}
