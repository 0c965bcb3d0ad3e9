/*
 * Implements four closures chosen by closureid. Each one breaks its argument list into a frame of
 * symbol bindings and then runs a body in the closure's environment extended by that frame. When
 * the binder yields no frame, apply falls back to exp instead. Bodies that may see several frames
 * run through flatmap with a GenericInternalFunction, and the label it carries picks the
 * continuation in call. Continuations pass the adjoined environment through the static
 * InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using SchMatcherInternalFunction = Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction;
using SchMatcherFuncList = Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList;
using SchMatcherFunc = Zenletia.Kablok.Runtime.matcher.SchMatcherFunc;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using MatchSchArgs = Zenletia.Kablok.Runtime.matcher.MatchSchArgs;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
/// <summary>
/// Closure whose behaviour is picked by closureid in apply. The env used by every body and
/// continuation comes from the ClosureAtom base.
/// </summary>
[System.Serializable]
public class QueryClosure2:ClosureAtom {
	/// <summary>
	/// Accepts exactly two arguments: the first is bound to m50488 and the second is matched by
	/// MatchSchArgs with an EqualityMatcher. For (a b) the frame starts as {m50488=a} and b is
	/// matched against it; (a) or (a b c) give the empty stream.
	/// </summary>
	public Flowable MatchPattern(Compound exp ,Environment env ,Globals globals ) {
		Frame cframe = PairFrame.nil ;
		bool flag ;
		flag = Object.ReferenceEquals(exp ,Compound.nil );
		if ( ! flag )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50488 ,exp.car )) ;
			exp = exp.cdr ;
		} else {
			return KStream.theEmptyStream ;
		}
		// After the first element is taken, the rest must hold exactly one element: nil means too
		// few, and a non-nil cdr means too many.
		flag = Object.ReferenceEquals(exp ,Compound.nil ) || ! Object.ReferenceEquals(exp.cdr ,Compound.nil );
		if ( ! flag )
		{
			// The same matcher list and operand are passed to SchMatcherInternalFunction, so each
			// frame from the first MatchSchArgs pass is matched again through flatmap.
			return new MatchSchArgs().apply(new SchMatcherFuncList(new QueryClosure2.EqualityMatcher(env ) ,null ) ,exp.car ,cframe ,env ,globals ).flatmap(new SchMatcherInternalFunction(SymbolCatalog.z150497 ,new SchMatcherFuncList(new QueryClosure2.EqualityMatcher(env ) ,null ) ,exp.car ,env )) ;
		} else {
			return KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Body of closure 3 and of continuation label 2: once the pattern match has produced a frame,
	/// the answer is FALSE.
	/// </summary>
	public Flowable FalseResult(Environment env ,Globals globals ) {
		return Globals.FALSE ;
	}
	/// <summary>
	/// Closure 2 accepts any two-element list, binding the first to m50488 and the second to
	/// z150489, and its body answers TRUE. Other lengths give the empty stream, so apply falls back
	/// to exp.
	/// </summary>
	public Flowable BindTwoArgs(Compound exp ,Environment env ,Globals globals ) {
		Frame cframe = PairFrame.nil ;
		if ( (int)( exp.Length() ) == 2 )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50488 ,exp.car )) ;
			exp = exp.cdr ;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z150489 ,exp.car )) ;
			exp = exp.cdr ;
			return cframe ;
		} else {
			return KStream.theEmptyStream ;
		}
	}
	public Flowable TrueResult(Environment env ,Globals globals ) {
		return Globals.TRUE ;
	}
	/// <summary>
	/// Closure 1 needs two arguments and binds the first to m50466. The second is accepted only if
	/// AMHelper.isType holds for it with m50434, and is then bound to m50480.
	/// </summary>
	public Flowable BindTypedArg(Compound exp ,Environment env ,Globals globals ) {
		Frame cframe = PairFrame.nil ;
		bool flag ;
		flag = ! ( (int)( exp.Length() ) == 2 );
		if ( ! flag )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50466 ,exp.car )) ;
			exp = exp.cdr ;
			flag = AMHelper.isType(SymbolCatalog.m50434 ,exp.car ,env ,globals );
			if ( ! flag )
			{
				return KStream.theEmptyStream ;
			} else {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50480 ,exp.car )) ;
				exp = exp.cdr ;
				return cframe ;
			}
		} else {
			return KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Applies the ApplySymbol binding to the list (m50480 value, m50466 value), built by crossCons
	/// as m50480 · (m50466 · nil). Any head other than FALSE answers TRUE, and FALSE hands over to
	/// SolveAndBind.
	/// </summary>
	public Flowable TestPredicate(Environment env ,Globals globals ) {
		return Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.ApplySymbol ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50480 ))
		.crossCons(((Sexp)env.lookupVariable(SymbolCatalog.m50466 ))
		.crossCons(Compound.nil )) ,null ,globals ).getHead() ,Globals.FALSE )?
		SolveAndBind(env ,globals ):Globals.TRUE;
	}
	/// <summary>
	/// Defines m50478 as z150479 applied to the m50480 value and forces all of its solutions before
	/// it is read. If z150187 on m50478 gives FALSE, the answer is z150463 applied to m50466 and
	/// the z150103 executor's output over m50478; otherwise it is FALSE.
	/// </summary>
	public Flowable SolveAndBind(Environment env ,Globals globals ) {
		((Sexp)env.defineVariable(SymbolCatalog.m50478 ,env.lookupVariable(SymbolCatalog.z150479 ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50480 ))
		.crossCons(Compound.nil ) ,null ,globals ))).forceAllSolutions() ;
		return Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.z150187 ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50478 ))
		.crossCons(Compound.nil ) ,null ,globals ).getHead() ,Globals.FALSE )?
		env.lookupVariable(SymbolCatalog.z150463 ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50466 ))
		.crossCons(MUtils.the_sexecuting(SymbolCatalog.z150103 ,env.lookupVariable(SymbolCatalog.z149785 )).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50478 ))
		.crossCons(Compound.nil ) ,null ,globals )
		.crossCons(Compound.nil )) ,null ,globals ):Globals.FALSE;
	}
	/// <summary>
	/// Closure 0 needs exactly two arguments. The first is bound to m50466 and the second is added
	/// as z149765 by AddMatchBinding, and ProcessMatchResult keeps the frame only if NegateTest
	/// allows it.
	/// </summary>
	public Flowable MatchOperand(Compound exp ,Environment env ,Globals globals ) {
		Frame cframe = PairFrame.nil ;
		bool flag ;
		flag = Object.ReferenceEquals(exp ,Compound.nil );
		if ( ! flag )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50466 ,exp.car )) ;
			exp = exp.cdr ;
		} else {
			return KStream.theEmptyStream ;
		}
		flag = Object.ReferenceEquals(exp ,Compound.nil ) || ! Object.ReferenceEquals(exp.cdr ,Compound.nil );
		if ( ! flag )
		{
			return ProcessMatchResult(AddMatchBinding(exp.car ,cframe ,env ,globals ) ,env ,globals ) ;
		} else {
			return KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Filters a candidate frame through NegateTest run in env extended with that frame. A
	/// singleton result keeps matchresult unless it is Globals.FALSE. A longer stream is flatmapped
	/// through call label 0, which yields matchresult for each non-FALSE element. An empty stream,
	/// whether input or test result, gives the empty stream.
	/// </summary>
	public Flowable ProcessMatchResult(Flowable matchresult ,Environment env ,Globals globals ) {
		Flowable res ;
		bool flag ;
		flag = ! ( matchresult != KStream.theEmptyStream );
		if ( flag )
		{
			return KStream.theEmptyStream ;
		} else {
			res = null ;
			res = NegateTest(env.adjoin((Frame)( matchresult )) ,globals );
			flag = Object.ReferenceEquals((res ) ,KStream.theEmptyStream );
			if ( flag )
			{
				res = KStream.theEmptyStream ;
			} else {
				flag = (bool)(res.isSingletonStream());
				if ( flag )
				{
					flag = ( res != Globals.FALSE );
					if ( flag )
					{
						res = matchresult ;
					} else {
						res = KStream.theEmptyStream ;
					}
				} else {
					res = res.flatmap(new GenericInternalFunction(this,0 ,new Object[] { matchresult } )) ;
				}
			}
			return res ;
		}
	}
	/// <summary>
	/// Inverts z150187 applied to the z149765 value: a FALSE head gives TRUE, and any other head
	/// gives FALSE.
	/// </summary>
	public Flowable NegateTest(Environment env ,Globals globals ) {
		Flowable fltmp ;
		if ( ! Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.z150187 ).apply(((Sexp)env.lookupVariable(SymbolCatalog.z149765 ))
		.crossCons(Compound.nil ) ,null ,globals ).getHead() ,Globals.FALSE ) )
		{
			Flowable falseValue = Globals.FALSE;
			fltmp = falseValue;
		} else {
			fltmp = Globals.TRUE;
		}
		return fltmp ;
	}
	/// <summary>
	/// Adds the operand under z149765 to the frame MatchOperand built and returns that frame as the
	/// match result.
	/// </summary>
	public Flowable AddMatchBinding(Sexp exp ,Frame cframe ,Environment env ,Globals globals ) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.z149765 ,exp )) ;
		return cframe ;
	}
	/// <summary>
	/// Body of closure 0 and of continuation label 1. Defines z150465 as the m49784 executor
	/// applied to the z149765 value, and forces all solutions so CheckAllMatched can read its head.
	/// If that head fails the z150099 type test, ApplySymbol is applied to (m50466, z149765).
	/// Otherwise z150463 is applied to m50466 and the z150103 executor's output over z150465.
	/// </summary>
	public Flowable ExecuteMatch(Environment env ,Globals globals ) {
		((Sexp)env.defineVariable(SymbolCatalog.z150465 ,MUtils.the_sexecuting(SymbolCatalog.m49784 ,env.lookupVariable(SymbolCatalog.z149785 )).apply(((Sexp)env.lookupVariable(SymbolCatalog.z149765 ))
		.crossCons(Compound.nil ) ,null ,globals ))).forceAllSolutions() ;
		return Object.ReferenceEquals(CheckAllMatched(env ,globals ).getHead() ,Globals.FALSE )?
		env.lookupVariable(SymbolCatalog.ApplySymbol ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50466 ))
		.crossCons(((Sexp)env.lookupVariable(SymbolCatalog.z149765 ))
		.crossCons(Compound.nil )) ,null ,globals ):env.lookupVariable(SymbolCatalog.z150463 ).apply(((Sexp)env.lookupVariable(SymbolCatalog.m50466 ))
		.crossCons(MUtils.the_sexecuting(SymbolCatalog.z150103 ,env.lookupVariable(SymbolCatalog.z149785 )).apply(((Sexp)env.lookupVariable(SymbolCatalog.z150465 ))
		.crossCons(Compound.nil ) ,null ,globals )
		.crossCons(Compound.nil )) ,null ,globals );
	}
	/// <summary>
	/// Looks only at the head of z150465: TRUE when CheckType accepts it, FALSE otherwise.
	/// </summary>
	public Flowable CheckAllMatched(Environment env ,Globals globals ) {
		Sexp expr = env.lookupVariable(SymbolCatalog.z150465 ).getHead() ;
		Flowable checking ;
		Frame cframe = PairFrame.nil ;
		if ( ! Object.ReferenceEquals((checking = CheckType(expr ,PairFrame.nil ,env ,globals )) ,KStream.theEmptyStream ) )
		{
			return Globals.TRUE ;
		} else {
			checking = PairFrame.nil ;
			return Globals.FALSE ;
		}
	}
	/// <summary>
	/// When expr has type z150099, returns cframe unchanged as a success marker; otherwise returns
	/// the empty stream. The caller only tests whether the result is empty.
	/// </summary>
	public Flowable CheckType(Sexp expr ,Frame cframe ,Environment env ,Globals globals ) {
		if ( ! AMHelper.isType(SymbolCatalog.z150099 ,expr ,env ,globals ) )
		{
			return KStream.theEmptyStream ;
		} else return cframe;
	}	
	/// <summary>
	/// Continuations run by GenericInternalFunction. Labels 2 and 1 adjoin the frame at the head of
	/// arg to env and run FalseResult or ExecuteMatch with the Globals kept in state[0]. Label 0 is
	/// the filter used by ProcessMatchResult, and there state[0] holds the candidate frame.
	/// </summary>
	public override Flowable call ( int label, object[] state, Sexp arg ) {
		Flowable result = null ;
		switch(label)
		{
		case 2:
			// addjoinresult is a static field on InternalFunction, so the adjoined environment is
			// shared. It is read straight back on the next line.
			InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead() ));
			result = FalseResult(InternalFunction.addjoinresult ,(Globals)( state[0] )) ;
			break;
		case 1:
			InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead() ));
			result = ExecuteMatch(InternalFunction.addjoinresult ,(Globals)( state[0] )) ;
			break;
		case 0:
			if ( ! Object.ReferenceEquals(arg ,Globals.FALSE) )
			{
				result = (Flowable)state[0] ;
			} else {
				return KStream.theEmptyStream ;
			}
			break;
		}
		return result ;
	}
	/// <summary>
	/// Picks which of the four bodies apply runs. The constructor sets it, and getcopy carries it
	/// over.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is taken but not stored; only env reaches the base class.
	/// </summary>
	public QueryClosure2 ( int cid ,Environment env ,Globals globals ) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// For closures 3 and 0, an ordinary exp uses only the first frame the binder yields, while exp
	/// equal to EndMarker runs the body over every frame through flatmap. Closures 2 and 1 always
	/// use the first frame.
	/// </summary>
	public override Flowable apply(Compound args ,Flowable exp ,Globals globals ) {
		Flowable cframe = null ;
		Flowable tmp = null ;
		bool flag ;
		switch ( closureid ) {
		case 3:
			tmp = MatchPattern(args ,env ,globals );
			flag = ( ( tmp != KStream.theEmptyStream  ));
			if ( flag )
			{
				flag = ! ( exp != SymbolCatalog.EndMarker );
				if ( ! flag )
				{
					cframe = FalseResult(env.adjoin((Frame)( tmp.getHead() )) ,globals );
				} else {
					cframe = tmp.flatmap(new GenericInternalFunction(this,2 ,new Object[] { globals } ));
				}
			}
			break;
		case 2:
			tmp = BindTwoArgs(args ,env ,globals );
			flag = ( ( tmp != KStream.theEmptyStream  ));
			if ( flag )
			{
				cframe = TrueResult(env.adjoin((Frame)( tmp.getHead() )) ,globals );
			}
			break;
		case 1:
			tmp = BindTypedArg(args ,env ,globals );
			flag = ( ( tmp != KStream.theEmptyStream  ));
			if ( flag )
			{
				cframe = TestPredicate(env.adjoin((Frame)( tmp.getHead() )) ,globals );
			}
			break;
		case 0:
			tmp = MatchOperand(args ,env ,globals );
			flag = ( ( tmp != KStream.theEmptyStream  ));
			if ( flag )
			{
				flag = ! ( exp != SymbolCatalog.EndMarker );
				if ( ! flag )
				{
					cframe = ExecuteMatch(env.adjoin((Frame)( tmp.getHead() )) ,globals );
				} else {
					cframe = tmp.flatmap(new GenericInternalFunction(this,1 ,new Object[] { globals } ));
				}
			}
			break;
		}
		// Fallback when the binder rejected args: EndMarker gives the empty stream, a SymbolAtom
		// exp is returned as the result, and any other exp raises OutOfTheLanguageException.
		flag = ! ( Object.ReferenceEquals(tmp ,KStream.theEmptyStream ));
		if ( ! flag )
		{
			flag = ! ( exp != SymbolCatalog.EndMarker );
			if ( flag )
			{
				cframe = KStream.theEmptyStream ;
			} else {
				flag = ! ( exp is SymbolAtom );
				if ( ! flag )
				{
					cframe = exp ;
				} else {
					throw new OutOfTheLanguageException(exp ) ;
				}
			}
		}
		return cframe ;
	}
	/// <summary>
	/// Makes a closure with the same id over a new environment. globals is passed as null, since
	/// the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env ) {
		return new QueryClosure2(closureid ,env ,null );
	}
	/// <summary>
	/// Matcher used by MatchPattern.
	/// </summary>
	[System.Serializable]
	public class EqualityMatcher:SchMatcherFunc {
		private Environment env = null ;
		public EqualityMatcher(Environment e ) {
			env = e;
		}
		/// <summary>
		/// Returns cframe unchanged only when the first value bound to m50488 in it is equalp to
		/// exp; otherwise returns the empty stream. The env parameter shadows the stored field
		/// here.
		/// </summary>
		public override Flowable match ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if ( ! cframe.getBinding(SymbolCatalog.m50488 ).firstValue().equalp(exp) )
			{
				return KStream.theEmptyStream ;
			} else return cframe;
		}
	}
}
}
