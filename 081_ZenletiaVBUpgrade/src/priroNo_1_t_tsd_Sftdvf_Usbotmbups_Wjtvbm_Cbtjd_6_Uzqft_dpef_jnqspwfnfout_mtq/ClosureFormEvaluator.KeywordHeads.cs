/*
 * Pattern-match continuations for a closure-based evaluator: each method takes an expression and a
 * binding frame and returns either that same frame, meaning success, or the empty stream, meaning
 * no match. None of them adds bindings. Head checks strip a functor with
 * WfeHelper.wfeFunctorCheckExpression and pass the argument list to shape checks, which compare
 * against constants from VbNameMappings. Segment checks unwrap a SegmentAtom, require exactly one
 * element, and merge a keyword-atom match with a deferred alternative through interleave.
 * Coerce-form checks test the first argument and then flatmap each surviving frame over the
 * remaining arguments by way of GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {

public partial class ClosureFormEvaluator : ClosureAtom {
	/// <summary>
	/// Succeeds only for a one-element list equal to FourText: (FourText) returns cframe, while ()
	/// and (FourText X) both give the empty stream. The negated OR below is the same test written
	/// inside out.
	/// </summary>
	public Flowable MatchSingleKeyword(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		// The nil test comes first so that exp.cdr and exp.car are never read on the empty list.
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.FourText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Matches a bare AmpInteger form; any argument after the functor makes ExpectNoArguments fail.
	/// </summary>
	public Flowable CheckKeywordHead(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		// A non-null result from the functor check is cast to Compound and its cdr is taken as the
		// argument list, so a null result must reach the empty-stream branch before any cast.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpInteger)) 
			!= null)
			return ExpectNoArguments(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Accepts only an empty argument list, so (AmpInteger) matches and (AmpInteger x) does not.
	/// </summary>
	public Flowable ExpectNoArguments(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp == Compound.nil)
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Same shape as CheckKeywordHead, but for the AmpDblValue functor with a single FourHashText
	/// argument.
	/// </summary>
	public Flowable CheckAltKeywordHead(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDblValue)) 
			!= null)
			return MatchSingleAltKeyword(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable MatchSingleAltKeyword(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.FourHashText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Pairs AmpSngValue with a single FourText argument, reusing the constant that
	/// MatchSingleKeyword tests.
	/// </summary>
	public Flowable CheckThirdKeywordHead(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpSngValue)) 
			!= null)
			return MatchSingleThirdKeyword(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable MatchSingleThirdKeyword(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.FourText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Anything that is not a SegmentAtom fails at once, before its contents are examined.
	/// </summary>
	public Flowable CheckSegmentHead(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
			return CheckSoleElementDispatch(((SegmentAtom)exp).segmentValue(), cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable CheckSoleElementDispatch(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		// Requires exactly one element in the segment; an empty segment and a longer one both give
		// the empty stream.
		if (!((exp == Compound.nil) 
			||(exp.cdr != Compound.nil)))
			return InterleaveSoleElement(exp.car, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Results from the direct ThreeInt test come first in the merge, and the promise supplies
	/// further results only when interleave asks for them.
	/// </summary>
	public Flowable InterleaveSoleElement(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
        // The frame is copied into a separate local so the deferred branch captures the original
        // incoming frame rather than anything later assigned to cframe.
        Frame cframe13 = cframe;
		return MatchKeywordAtomB(exp, cframe, 
				env, globals).interleave(new GenericPromise(this, 19, new object[]{exp,cframe13,env,globals}));
	} 
	/// <summary>
	/// The three Forward methods are plain delegations, each with the same arguments as the check
	/// it calls.
	/// </summary>
	public Flowable ForwardPrimaryCheck(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return CheckPrimaryForm(exp, cframe, 
				env, globals);
	} 
	public Flowable ForwardSecondaryCheck(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return CheckQuaternaryForm(exp, cframe, 
				env, globals);
	} 
	public Flowable ForwardTertiaryCheck(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return CheckQuinaryForm(exp, cframe, 
				env, globals);
	} 
	/// <summary>
	/// An equality test on a single atom: success returns the unchanged frame, and any other value,
	/// compound or not, fails.
	/// </summary>
	public Flowable MatchKeywordAtomA(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!exp.equalp(VbNameMappings.ThreeText))
			return KStream.theEmptyStream;
		else return cframe;
	} 
	public Flowable MatchKeywordAtomB(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!exp.equalp(VbNameMappings.ThreeInt))
			return KStream.theEmptyStream;
		else return cframe;
	} 
	/// <summary>
	/// Matches an AmpCoerce form whose argument list is then walked by FlatmapArgumentList.
	/// </summary>
	public Flowable CheckPrimaryForm(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCoerce)) 
			!= null)
			return FlatmapArgumentList(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// A coerce form with no arguments yields no frames, because this branch needs a first argument
	/// to test.
	/// </summary>
	public Flowable FlatmapArgumentList(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// The first argument must be a bare AmpInteger form; every frame it produces is then
			// passed on to the continuation.
			Flowable conjoined = CheckFormHeadWithArgs(exp.car, cframe, env, globals);
			// Flatmap runs the continuation once per surviving frame, capturing the remaining
			// arguments together with env and globals, and concatenates the resulting streams.
			conjoined = conjoined.flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr,env,globals}));
			return conjoined;
		} else {
			return KStream.theEmptyStream;
		}
	} 
	/// <summary>
	/// Same one-element test as MatchSingleKeyword, but against ThreeText.
	/// </summary>
	public Flowable MatchSingleAtomC(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.ThreeText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Matches an AmpInteger head with no arguments, mirroring CheckKeywordHead so the coerce chain
	/// has its own entry point.
	/// </summary>
	public Flowable CheckFormHeadWithArgs(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpInteger)) 
			!= null)
			return ExpectNoArgumentsAlt(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable ExpectNoArgumentsAlt(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp == Compound.nil)
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Matches AmpDblValue with a single ThreeHashText argument, the Three counterpart of
	/// CheckAltKeywordHead.
	/// </summary>
	public Flowable CheckQuaternaryForm(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDblValue)) 
			!= null)
			return MatchSingleAtomD(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable MatchSingleAtomD(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.ThreeHashText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Matches AmpSngValue with a single ThreeText argument.
	/// </summary>
	public Flowable CheckQuinaryForm(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpSngValue)) 
			!= null)
			return MatchSingleAtomE(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable MatchSingleAtomE(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.ThreeText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// The Two counterpart of CheckSegmentHead: it unwraps the segment and requires a single
	/// element.
	/// </summary>
	public Flowable CheckSegmentAtom(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
			return CheckSoleElementAlt(((SegmentAtom)exp).segmentValue(), cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	public Flowable CheckSoleElementAlt(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil) 
			||(exp.cdr != Compound.nil)))
			return InterleaveSoleElementAlt(exp.car, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Interleaves the TwoInt atom test with a deferred branch built from the same element and
	/// frame.
	/// </summary>
	public Flowable InterleaveSoleElementAlt(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
        // Captured for the promise for the same reason as cframe13 above.
        Frame cframe10 = cframe;
		return MatchKeywordAtomD(exp, cframe, 
				env, globals).interleave(new GenericPromise(this, 14, new object[]{exp,cframe10,env,globals}));
	} 
	/// <summary>
	/// These forwarders route to the Two-group checks and to MatchFunctorTail without changing any
	/// argument.
	/// </summary>
	public Flowable ForwardFormCheckB(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return CheckFormHeadB(exp, cframe, 
				env, globals);
	} 
	public Flowable ForwardFormCheckC(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return CheckFormHeadD(exp, cframe, 
				env, globals);
	} 
	public Flowable ForwardFormCheckD(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		return MatchFunctorTail(exp, cframe, 
				env, globals);
	} 
	public Flowable MatchKeywordAtomC(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!exp.equalp(VbNameMappings.TwoText))
			return KStream.theEmptyStream;
		else return cframe;
	} 
	/// <summary>
	/// Compares the atom with TwoInt; the result is the frame on equality and the empty stream
	/// otherwise.
	/// </summary>
	public Flowable MatchKeywordAtomD(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!exp.equalp(VbNameMappings.TwoInt))
			return KStream.theEmptyStream;
		else return cframe;
	} 
	/// <summary>
	/// The AmpCoerce entry point for the Two group; its argument list is handed to
	/// FlatmapArgumentListB.
	/// </summary>
	public Flowable CheckFormHeadB(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCoerce)) 
			!= null)
			return FlatmapArgumentListB(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Works like FlatmapArgumentList: an empty argument list fails, and otherwise the first
	/// argument is checked by CheckFormHeadC.
	/// </summary>
	public Flowable FlatmapArgumentListB(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable conjoined = CheckFormHeadC(exp.car, cframe, env, globals);
			// The continuation receives the tail of the argument list, so each later argument is
			// checked against every frame that the first one allowed.
			conjoined = conjoined.flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr,env,globals}));
			return conjoined;
		} else {
			return KStream.theEmptyStream;
		}
	} 
	/// <summary>
	/// One-element list equal to TwoText: (TwoText) matches, and (TwoText TwoText) fails because
	/// its cdr is not nil.
	/// </summary>
	public Flowable MatchSingleAtomF(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.TwoText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
	public Flowable CheckFormHeadC(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpInteger)) 
			!= null)
			return ExpectNoArgumentsB(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Succeeds only on the empty list, so any trailing argument after the AmpInteger functor
	/// rejects the form.
	/// </summary>
	public Flowable ExpectNoArgumentsB(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (exp == Compound.nil)
			return cframe;
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// Matches AmpDblValue whose single argument equals TwoHashText.
	/// </summary>
	public Flowable CheckFormHeadD(Sexp exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDblValue)) 
			!= null)
			return MatchSingleAtomG(((Compound)exp).cdr, cframe, 
				env, globals);
		else return KStream.theEmptyStream;
	} 
	/// <summary>
	/// The negation succeeds only when exp is non-empty, has no second element and its car equals
	/// TwoHashText.
	/// </summary>
	public Flowable MatchSingleAtomG(Compound exp, Frame cframe, 
				  Environment env, Globals globals)
	{
		if (!((exp == Compound.nil||(exp.cdr != Compound.nil)) 
			||!exp.car.equalp(VbNameMappings.TwoHashText)))
			return cframe;
		else return KStream.theEmptyStream;
	} 
} // ClosureFormEvaluator
}
