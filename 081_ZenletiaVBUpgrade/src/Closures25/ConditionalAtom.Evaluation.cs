/*
 * Pattern-matches parsed property and sub-declaration forms and runs the rule steps that rewrite
 * modifiers and bodies in the shared Environment. The matchers take an expression and a Frame.
 * They return either the extended Frame as a single solution or KStream.theEmptyStream for no
 * match. Multi-step matches chain through flatmap, interleave and numbered GenericInternalFunction
 * or GenericPromise continuations on this object. The rule steps read and write named variables in
 * env, so a variable such as BodyGet must be defined before a later expression looks it up.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures25
{
  public partial class ConditionalAtom : ClosureAtom {
/// <summary>
/// Succeeds only when exp is a form whose functor is VbProperty. Its argument list (the cdr) then
/// goes to EvaluateConjunction. Any other shape yields the empty stream.
/// </summary>
public Flowable EvaluateBodyForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,SymbolRegistry.VbProperty ) ) != null ) {
			return EvaluateConjunction ( ((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs at least two arguments. The first is bound to Mods, and the second must match
	/// EvaluateTripleForm. Each frame that match yields is handed, with the remaining arguments, to
	/// continuation 42. An empty list at either step fails.
	/// </summary>
	public Flowable EvaluateConjunction ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		bool result = exp == Compound.nil;
		if ( ! (result) ) {
			// addBinding's result is reassigned, so each later binding and the continuation see
			// Mods.
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.Mods , exp.car ) );
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		result = exp == Compound.nil;
		if ( ! (result) ) {
			// The flatmap runs continuation 42 once per solution frame. If EvaluateTripleForm
			// fails, nothing reaches it.
			return  EvaluateTripleForm ( exp.car , cframe , env , globals ).flatmap ( new GenericInternalFunction ( this , 42 , exp.cdr , env , globals ));
		} else {
			return KStream.theEmptyStream;
		}
	}
/// <summary>
/// Matches only a list of exactly four elements. For example, (a b c d) binds Implements=a,
/// GetProp=b, SetProp=c and LetProp=d in that order. Any other length, including an empty list,
/// fails.
/// </summary>
public Flowable BindFourArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		if ( exp.Length() == 4 ) {
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.Implements , exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.GetProp , exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.SetProp , exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.LetProp , exp.car ) );
			exp = exp.cdr;
			// The frame itself is returned as the single solution.
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
/// <summary>
/// Succeeds only for a form headed by VbSubDecl. Its arguments go to BindThreeArguments.
/// </summary>
public Flowable EvaluateTripleForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,SymbolRegistry.VbSubDecl ) ) != null ) {
			return BindThreeArguments ( ((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first three elements to HMods, HType and HName, then binds whatever is left as a
	/// segment. Fewer than three elements fails. Exactly three succeeds with an empty rest.
	/// </summary>
	public Flowable BindThreeArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		bool result = exp == Compound.nil;
		if ( ! (result) ) {
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.HMods , exp.car ) );
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		result = exp == Compound.nil;
		if ( ! (result) ) {
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.HType , exp.car ) );
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		result = exp == Compound.nil;
		if ( ! (result) ) {
			cframe = cframe.addBinding ( new Binding ( SymbolRegistry.HName , exp.car ) );
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return  BindSegmentArgument ( exp , exp , cframe , env , globals );
	}
/// <summary>
/// Wraps the remaining list in a SegmentAtom bound to HRest. For (m t n x y), HRest holds the
/// segment (x y).
/// </summary>
public Flowable BindSegmentArgument ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
	{
		return cframe = cframe.addBinding ( new Binding ( SymbolRegistry.HRest , new SegmentAtom ( exp ,  Compound.nil) ) );
	}
/// <summary>
/// Returns TRUE when the head of GetDecl's value passes CheckTypeMatch, and FALSE otherwise. No
/// bindings escape.
/// </summary>
public Flowable TestMatchSucceeds2 ( Environment env , Globals globals )
	{
		Sexp expr = env.lookupVariable ( SymbolRegistry.GetDecl).getHead ();
		Frame cframe = PairFrame.nil;
		Flowable solution = null;
		if ( ! ( ( solution = CheckTypeMatch ( expr , PairFrame.nil , env , globals ) ) == KStream.theEmptyStream ) ) {
			return Globals.TRUE;
		} else {
			solution = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable CheckTypeMatch ( Sexp expr , Frame cframe , Environment env , Globals globals )
	{
		// The type test is AMHelper.isType against JavaSinglePropDeclaration. It adds no bindings,
		// so success returns the incoming frame unchanged.
		if ( ! ( AMHelper.isType ( SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals ) ) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
/// <summary>
/// Runs three steps in order: update Modifiers, define BodyGet, then overwrite Result.
/// forceAllSolutions makes each side effect happen before the next line reads those variables.
/// </summary>
public Flowable ApplyRuleStep ( Environment env , Globals globals )
	{
		Flowable result2;
		// result2 ends up FALSE when SegmentIncludes reports that PublicMarker's value is already
		// in Modifiers, and TRUE when it is absent.
		if ( env.lookupVariable ( SymbolRegistry.SegmentIncludes ).apply ( env.lookupVariable ( SymbolRegistry.PublicMarker ).apply ( Compound.nil  , null , globals ).crossCons ( env.lookupVariable ( SymbolRegistry.Modifiers ).crossCons ( Compound.nil  ) ) , null , globals ).getHead () != Globals.FALSE ) {
			Flowable Flowable_F3 = Globals.FALSE;
			result2 = Flowable_F3;
		} else  result2 = Globals.TRUE;
		( result2 .getHead () == Globals.FALSE ? Globals.TRUE : env.setVariable ( SymbolRegistry.Modifiers , env.lookupVariable ( SymbolRegistry.Segment ).apply ( env.lookupVariable ( SymbolRegistry.PublicMarker ).apply ( Compound.nil  , null , globals ).crossCons ( env.lookupVariable ( SymbolRegistry.Modifiers ).crossAppend ( Compound.nil  ) ) , null , globals ) ) ).forceAllSolutions ();
		( ( Sexp ) env.defineVariable ( SymbolRegistry.BodyGet , MatchAllArguments ( env , globals ) ) ).forceAllSolutions ();
		// ChangeEnumerator reads the old Result before setVariable replaces it. The new Result
		// comes from ChangeNewenumToGetenumerator applied to BodyGet and that converted value.
		return env.setVariable ( SymbolRegistry.Result , env.lookupVariable ( SymbolRegistry.ChangeNewenumToGetenumerator ).apply ( env.lookupVariable ( SymbolRegistry.BodyGet ).crossCons ( env.lookupVariable ( SymbolRegistry.ChangeEnumerator ).apply ( env.lookupVariable ( SymbolRegistry.Result ).crossCons ( Compound.nil  ) , null , globals ).crossCons ( Compound.nil  ) ) , null , globals ) );
	}
/// <summary>
/// Matches the head of GetResult against the Sch scheme pattern, using an environment-backed
/// matcher. On success, the first solution's bindings are adjoined to env, and Seq is applied to
/// the elements of Code. On failure, the work falls through to ForceAndCollectResults.
/// </summary>
public Flowable MatchAllArguments ( Environment env , Globals globals )
	{
		Sexp expr = env.lookupVariable ( SymbolRegistry.GetResult).getHead ();
		Frame cframe = PairFrame.nil;
		Flowable solution = null;
		if ( ! ( ( solution = new MatchSchArgs ().apply ( new SchMatcherFuncList ( new EnvironmentMatcherFunc ( env ) , null ) , expr , cframe , env , globals ).flatmap ( new SchMatcherInternalFunction ( SymbolRegistry.Sch , new SchMatcherFuncList ( new EnvironmentMatcherFunc ( env ) , null ) , expr , env ) ) ) == KStream.theEmptyStream ) ) {
			// Only the first solution frame is used, and any further matches are ignored.
			env = env.adjoin ( ( Frame ) solution.getHead () );
			return env.lookupVariable ( SymbolRegistry.Seq ).apply ( env.lookupVariable ( SymbolRegistry.Code ).crossAppend ( Compound.nil  ) , null , globals );
		} else {
			solution = PairFrame.nil;
			// Adjoining an empty frame leaves env with no new bindings for the error path.
			env = env.adjoin ( ( Frame ) solution.getHead () );
			return  ForceAndCollectResults ( env , globals );
		}
	}
	/// <summary>
	/// Reports UnexpectedNewEnumMessage together with GetResult's value, forced at once so the
	/// report happens. It then returns Seq applied to no arguments.
	/// </summary>
	public Flowable ForceAndCollectResults ( Environment env , Globals globals )
	{
		env.lookupVariable ( SymbolRegistry.ReportErrorToConsole ).apply ( ((Sexp)InteropAtoms.UnexpectedNewEnumMessage).crossCons ( env.lookupVariable ( SymbolRegistry.GetResult ).crossCons ( Compound.nil  ) ) , null , globals ).forceAllSolutions ();
		return env.lookupVariable ( SymbolRegistry.Seq ).apply ( Compound.nil  , null , globals );
	}
/// <summary>
/// Returns TRUE when the interleaved match of Modif's head is not the empty stream, and FALSE
/// otherwise.
/// </summary>
public Flowable TestOrMatch ( Environment env , Globals globals )
	{
		Sexp expr = env.lookupVariable ( SymbolRegistry.Modif).getHead ();
		Frame cframe = PairFrame.nil;
		Flowable solution = null;
		if ( ! ( ( solution = InterleaveMatchResults ( expr , cframe , env , globals ) ) == KStream.theEmptyStream ) ) {
			return Globals.TRUE;
		} else {
			solution = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	/// <summary>
	/// Combines two alternatives. The first is the direct (Nop) check. The second is a
	/// GenericPromise for continuation 41, which the interleave can draw from lazily.
	/// </summary>
	public Flowable InterleaveMatchResults ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		Frame cframe1 = cframe;
		Flowable solution = null;
		solution = EvaluateFunctorTail ( exp , cframe , env , globals );
		return ( solution ).interleave ( new GenericPromise ( this , 41 , exp , cframe1 , env , globals ) );
	}
public Flowable EvaluateMatchEntry ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		return  EvaluateSegmentAtom ( exp , cframe , env , globals );
	}
/// <summary>
/// Accepts only a SegmentAtom whose segment holds exactly one element, and that element must be a
/// bare (Nop) form. For example, a segment of ((Nop)) matches, but an empty segment or ((Nop) x)
/// fails.
/// </summary>
public Flowable EvaluateSegmentAtom ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		if ( exp is SegmentAtom ) {
			return EvaluateSingleSegment ( ( ( SegmentAtom ) exp ).segmentValue (), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateSingleSegment ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		// The negated test rejects both an empty segment and one with more than one element.
		if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
			return  EvaluateFunctorForm ( exp.car , cframe , env , globals );
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Like EvaluateFunctorTail, this requires a Nop form with no arguments and returns the frame
	/// unchanged.
	/// </summary>
	public Flowable EvaluateFunctorForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,SymbolRegistry.Nop ) ) != null ) {
			return RequireEmptyTail ( ((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable RequireEmptyTail ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		if ( exp == Compound.nil ) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
/// <summary>
/// Matches only (Nop) with an empty argument list, adding no bindings.
/// </summary>
public Flowable EvaluateFunctorTail ( Sexp exp , Frame cframe , Environment env , Globals globals )
	{
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp ,SymbolRegistry.Nop ) ) != null ) {
			return  RequireEmptyList ( ((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable RequireEmptyList ( Compound exp , Frame cframe , Environment env , Globals globals )
	{
		if ( exp == Compound.nil ) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
/// <summary>
/// Sets CustommapsModifiersChanged to TRUE first, forcing the set. Then it stores in Modif the
/// result of MUtils.the_sexecuting, called with NewVisibility and the value of CustomMapInfo.
/// </summary>
public Flowable EnableMatching ( Environment env , Globals globals )
	{
		env.setVariable ( SymbolRegistry.CustommapsModifiersChanged , Globals.TRUE ).forceAllSolutions ();
		return env.setVariable ( SymbolRegistry.Modif , MUtils.the_sexecuting ( SymbolRegistry.NewVisibility , env.lookupVariable ( SymbolRegistry.CustomMapInfo ) ) );
	}
/// <summary>
/// Chooses between two paths depending on whether CurrentPmeSignature matches MatchLhsPattern. On a
/// match, a three-part test runs and its outcome goes to continuation 40. Without a match, the
/// ShadowsKeyword comparison alone is returned.
/// </summary>
public Flowable EvaluateSchemeRule ( Environment env , Globals globals )
	{
		Sexp expr = env.lookupVariable ( SymbolRegistry.CurrentPmeSignature).getHead ();
		Frame cframe = PairFrame.nil;
		Flowable solution = null;
		if ( ! ( ( solution =  MatchLhsPattern ( expr , cframe , env , globals ) ) == KStream.theEmptyStream ) ) {
			env = env.adjoin ( ( Frame ) solution.getHead () );
			// The test yields FALSE unless Vb7NameConflict holds for PmeName and the
			// conflict-resolution scheme equals ShadowsKeyword. When both hold, the result is
			// IsShadowableProp applied to UserControlLowerPrefix appended to PmeName.
			return ( env.lookupVariable ( SymbolRegistry.Vb7NameConflict ).apply ( env.lookupVariable ( SymbolRegistry.PmeName ).crossCons ( Compound.nil  ) , null , globals ).getHead () != Globals.FALSE ? ( env.lookupVariable ( SymbolRegistry.IsEqual ).apply ( ((Sexp)InteropAtoms.ShadowsKeyword).crossCons ( env.lookupVariable ( SymbolRegistry.GetConflictResolutionScheme ).apply ( env.lookupVariable ( SymbolRegistry.CurrentPmeSignature ).crossCons ( env.lookupVariable ( SymbolRegistry.GetAccessLevel ).apply ( env.lookupVariable ( SymbolRegistry.Modifiers ).crossCons ( Compound.nil  ) , null , globals ).crossCons ( Compound.nil  ) ) , null , globals ).crossCons ( Compound.nil  ) ) , null , globals ).getHead () == Globals.FALSE ? Globals.FALSE : env.lookupVariable ( SymbolRegistry.IsShadowableProp ).apply ( env.lookupVariable ( SymbolRegistry.StringAppend ).apply ( ((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons ( env.lookupVariable ( SymbolRegistry.PmeName ).crossCons ( Compound.nil  ) ) , null , globals ).crossCons ( Compound.nil  ) , null , globals ) ) : Globals.FALSE ).flatmap ( new GenericInternalFunction ( this , 40 , env , globals ));
		} else {
			solution = PairFrame.nil;
			env = env.adjoin ( ( Frame ) solution.getHead () );
			// GetConflictResolutionScheme is given CurrentPmeSignature and the access level of
			// Modifiers, and its result is compared with ShadowsKeyword.
			return env.lookupVariable ( SymbolRegistry.IsEqual ).apply ( ((Sexp)InteropAtoms.ShadowsKeyword).crossCons ( env.lookupVariable ( SymbolRegistry.GetConflictResolutionScheme ).apply ( env.lookupVariable ( SymbolRegistry.CurrentPmeSignature ).crossCons ( env.lookupVariable ( SymbolRegistry.GetAccessLevel ).apply ( env.lookupVariable ( SymbolRegistry.Modifiers ).crossCons ( Compound.nil  ) , null , globals ).crossCons ( Compound.nil  ) ) , null , globals ).crossCons ( Compound.nil  ) ) , null , globals );
		}
	}
  }
}
