/*
 * Implements four rewrite rules over s-expression terms in one closure, with closureid choosing
 * the rule that apply runs. Each rule matches its arguments into frames of variable bindings
 * (MethodName, Code, S1, S2, S3, Base and others). It then adjoins a matching frame to the
 * closure's environment and builds a new term from the bound variables. Matching is written with
 * streams. Loops that try every split point of a list return their first hit interleaved with a
 * GenericPromise that resumes the scan. Multi-step matches continue through flatmap with
 * GenericInternalFunction objects, and both kinds of object call back into call with a numeric
 * label and a state array. The nested PatternMatcher supplies the matcher that rule 3 gives to
 * MatchSchArgs, and it follows the same label-and-state scheme.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// The closure's behaviour depends only on closureid. The env used in apply and call is the
	/// inherited one, which the constructor receives and passes to the base constructor.
	/// </summary>
	[Serializable]
	public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 3 runs MatchOneArg, 2 runs BindSingleValue, 1 runs StartSequenceMatch
		/// and 0 runs StartSegmentMatch. The switch in apply has no case for other values.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept here; env goes to the base constructor.
		/// </summary>
		public MatchClosure2 ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base ( env )
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the selected rule on args. exp decides how a match is used: CallXOperator asks for
		/// every result as a stream, while any other value takes only the first frame. exp also
		/// decides what a failed match returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Stays null if closureid matches no case below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			switch ( closureid )
			{
				// Rule 3. For a non-CallX exp, only the first frame is adjoined to env and
				// BuildBindingsResult builds the term. For CallXOperator, each frame goes through
				// call label 6, which does the same work per frame, and flatmap joins the results
				// into one stream.
				case 3: first = MatchOneArg ( args  , env , globals ) ; if ( first != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { if ( exp != SymbolRegistry.CallXOperator ) { result = BuildBindingsResult ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) first.getHead ( ) ) , globals ) ; } else { result = first.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 6 , new Object [] {  globals } ) ) ;  }
 } break; 
				// Rule 2 always uses only the head of first, even for CallXOperator.
				// BindSingleValue returns either one frame or the empty stream, so at most one
				// result exists.
				case 2: first = BindSingleValue ( args  , env , globals ) ; if ( first != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { result = LookupBoundValue ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) first.getHead ( ) ) , globals ) ; }
 break; 
				// Rule 1 pairs with BuildFullResult and call label 5, in the same way that rule 3
				// pairs with BuildBindingsResult and label 6.
				case 1: first = StartSequenceMatch ( args  , env , globals ) ; if ( first != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { if ( exp != SymbolRegistry.CallXOperator ) { result = BuildFullResult ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) first.getHead ( ) ) , globals ) ; } else { result = first.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 5 , new Object [] {  globals } ) ) ;  }
 } break; 
				// Rule 0 pairs with BuildTailResult and call label 2. Its matching has the same
				// structure as rule 1's; only the marker at the head of the built term differs.
				case 0: first = StartSegmentMatch ( args  , env , globals ) ; if ( first != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { if ( exp != SymbolRegistry.CallXOperator ) { result = BuildTailResult ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) first.getHead ( ) ) , globals ) ; } else { result = first.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 2 , new Object [] {  globals } ) ) ;  }
 } break; 
			}
			// On no match, a CallX request gets the empty stream and a symbol exp is returned
			// unchanged. Any other exp raises OutOfTheLanguageException carrying exp.
			if ( first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { if ( exp == SymbolRegistry.CallXOperator ) { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) { result = exp; } else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp ); }
 }
			return result;
		}
		
		/// <summary>
		/// Copies the closure onto another environment, keeping closureid. globals is passed as
		/// null, and the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.MatchClosure2 ( closureid , env , null ) ;
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label picks the step, and state holds the values captured when
		/// the continuation was built, in the order of each new Object[]. For internal functions,
		/// arg is the next element of the stream being flat-mapped; the promise labels 4 and 1 do
		/// not read arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label , System.Object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch ( label )
			{
				
				// Label 6 handles rule 3 with CallX. The head of arg is cast to Frame and adjoined
				// to env, and the result is stored in the static InternalFunction.addjoinresult.
				// That environment then goes to BuildBindingsResult with the globals saved in
				// state[0].
				case 6: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead ( ) ) ; result = BuildBindingsResult ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 0 ] ) ; break;
				
				// Label 5 does the same for rule 1, using BuildFullResult.
				case 5: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead ( ) ) ; result = BuildFullResult ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 0 ] ) ; break;
				
				// Label 4 resumes MatchSegmentSequence one element past the split point that
				// produced the earlier results (state[0].cdr). It keeps the same list start and
				// the frame saved before S1 was bound, so later Seq elements also get tried.
				case 4: result = MatchSegmentSequence ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state [ 0 ] ) . cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ 1 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state [ 2 ], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ 3 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 4 ] ) ; break;
				
				// Label 3 runs after a Seq element matched at a split point. arg is the frame
				// holding S1 and S2, and state[0] is the list after that element, which becomes
				// S3.
				case 3: result = MatchRestOfList ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 2 ] ) ; break;
				
				// Label 2 does label 6's work for rule 0, using BuildTailResult.
				case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead ( ) ) ; result = BuildTailResult ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 0 ] ) ; break;
				
				// Label 1 is label 4's counterpart for MatchSegmentGroup.
				case 1: result = MatchSegmentGroup ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state [ 0 ] ) . cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ 1 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state [ 2 ], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ 3 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 4 ] ) ; break;
				
				// Label 0 is label 3's counterpart for rule 0, binding S3 through
				// MatchTailSegments.
				case 0: result = MatchTailSegments ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ 2 ] ) ; break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Rule 3 matcher, which expects exactly two arguments. It binds the first as MethodName
		/// and matches the second through MatchSchArgs with a PatternMatcher. The resulting frames
		/// then pass through a SchMatcherInternalFunction keyed by Sch, the variable that
		/// BuildBindingsResult later reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArg ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Starts from PairFrame.nil rather than a frame taken from env, so only bindings made
			// here and by the matchers reach the result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// An empty argument list fails at once. Otherwise MethodName is bound before the
			// pattern match, because PatternMatcher's name checks read it from this frame.
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.MethodName , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp.car ) ); exp = exp.cdr; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			
			
			// Requires exactly one more argument: (m x) continues with x, while (m) or (m x y)
			// gives the empty stream. Two PatternMatcher instances are built on the same env, one
			// for MatchSchArgs and one for the follow-up function.
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs ( ) . apply ( new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList ( new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.MatchClosure2.PatternMatcher ( env ) , null ) , exp.car , cframe , env , globals ) . flatmap ( new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction ( SymbolRegistry.Sch , new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList ( new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.MatchClosure2.PatternMatcher ( env ) , null ) , exp.car , env ) ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// Builds rule 3's output term. Every marker and variable is looked up through env, which
		/// here is the closure environment with the match frame adjoined. Every apply call passes
		/// null as its second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingsResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Following the nesting of the calls, the term has the shape
			// (MakeConstructorsCallInitializeMethod MethodName (Caret Sch (ClassConstructorMarker
			// S1... (SeqMarker (CallMarker (IdMarker MethodName) (ParamMarker)) S2...) S3...))).
			// Segments S1, S2 and S3 are joined with crossAppend and single values with crossCons.
			// This mirrors the form PatternMatcher splits into S1, a Seq body S2 and S3, with the
			// call placed first in the Seq body.
			return env.lookupVariable ( SymbolRegistry.MakeConstructorsCallInitializeMethod ) . apply ( env.lookupVariable ( SymbolRegistry.MethodName ) . crossCons ( env.lookupVariable ( SymbolRegistry.Caret ) . apply ( env.lookupVariable ( SymbolRegistry.Sch ) . crossCons ( env.lookupVariable ( SymbolRegistry.ClassConstructorMarker ) . apply ( env.lookupVariable ( SymbolRegistry.S1 ) . crossAppend ( env.lookupVariable ( SymbolRegistry.SeqMarker ) . apply ( env.lookupVariable ( SymbolRegistry.CallMarker ) . apply ( env.lookupVariable ( SymbolRegistry.IdMarker ) . apply ( env.lookupVariable ( SymbolRegistry.MethodName ) . crossCons ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ) . crossCons ( env.lookupVariable ( SymbolRegistry.ParamMarker ) . apply ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ) . crossCons ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ) . crossCons ( env.lookupVariable ( SymbolRegistry.S2 ) . crossAppend ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ) . crossCons ( env.lookupVariable ( SymbolRegistry.S3 ) . crossAppend ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) , null , globals ) . crossCons ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ) . crossCons ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ) ;
		}
		
		/// <summary>
		/// Rule 2 matcher. It succeeds only when args has length 2 and binds the second element as
		/// Code; for args (a b) the frame holds Code = b. The frame itself is returned as the match
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length ( ) == 2 )
			 { exp = exp.cdr; cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.Code , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp.car ) ); exp = exp.cdr; return cframe; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// Rule 2 output is the value bound to Code, so rule 2 returns its second argument
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable ( SymbolRegistry.Code ) ;
		}
		
		/// <summary>
		/// Rule 1 matcher: scans args for a SeqMarker element, using the whole list as both the
		/// scan position and the start of the S1 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSequenceMatch ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentSequence ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Tries each split point of the list: S1 is the segment from iseg up to exp, and
		/// MatchRemainingItems tests whether exp's first element is a Seq form. For args (x
		/// (SeqMarker p q) y), the try at x fails and exp moves on with S1 = (x). The Seq element
		/// then matches, binding S2 = (p q) and, through label 3, S3 = (y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// This is the frame before S1 is bound. The promise resumes from it because the
			// resumed call binds its own new S1 segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame whileFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Segment from iseg to exp, which is empty at the first split point.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp ) ;
			// S1 is bound once, before the loop. setEnd below moves the end of this same atom as
			// exp advances, so each try uses the current prefix as S1.
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S1 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) iAtom ) ) ;
			// At the first split point that yields results, returns them interleaved with a
			// label-4 promise that restarts the scan after this element, so every Seq element in
			// the list can produce a match.
			while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { if ( ( result = MatchRemainingItems ( exp , cframe , env , globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { return result.interleave ( new Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 4 , new Object [] {  exp , iseg , whileFrame , env , globals } ) ) ; }
 // Steps one element on and extends S1 to match.
 exp = exp.cdr; iAtom.setEnd ( exp ) ; }
			// Reached only when exp is nil, where MatchRemainingItems returns the empty stream: no
			// element was a Seq form.
			return MatchRemainingItems ( exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Matches exp's first element as a Seq form, then continues each resulting frame with
		/// label 3 to bind the rest of the list. A nil list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingItems ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { return MatchTaggedExpression ( exp.car , cframe , env , globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 3 , new Object [] {  exp.cdr , env , globals } ) ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// Label 3 target: binds the part of the list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfList ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindRestSegment ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Binds S3 to the whole of exp as a segment ending at nil, and returns the frame as a
		/// one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S3 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
			return cframe ;
		}
		
		/// <summary>
		/// A null return from wfeFunctorCheckExpression means exp is not a SeqMarker form.
		/// Otherwise the cdr of the returned compound, the form's arguments, is matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedExpression ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.SeqMarker ) ;
			if ( exp != null )
			 { return MatchTaggedBody ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// Passes the Seq arguments on as both segment start and current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindMiddleSegment ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Binds S2 to all of the Seq form's arguments, so any body matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMiddleSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S2 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
			return cframe ;
		}
		
		/// <summary>
		/// Rule 1 output is (EnumMarker S1... S2... S3...), the list with the Seq form replaced by
		/// its own items. For the example above this is (EnumMarker x p q y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFullResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable ( SymbolRegistry.EnumMarker ) . apply ( env.lookupVariable ( SymbolRegistry.S1 ) . crossAppend ( env.lookupVariable ( SymbolRegistry.S2 ) . crossAppend ( env.lookupVariable ( SymbolRegistry.S3 ) . crossAppend ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) , null , globals ) ;
		}
		
		/// <summary>
		/// Rule 0 matcher, using the same scan as StartSequenceMatch through the MatchSegmentGroup
		/// methods and labels 1 and 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentGroup ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Same split-point scan as MatchSegmentSequence. S1 grows with each step, and the first
		/// element that matches returns its results interleaved with a label-1 promise that resumes
		/// after it. A scan that reaches nil returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGroup ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame whileFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp ) ;
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S1 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) iAtom ) ) ;
			while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { if ( ( result = MatchNextSegmentItem ( exp , cframe , env , globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { return result.interleave ( new Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 1 , new Object [] {  exp , iseg , whileFrame , env , globals } ) ) ; }
 // Steps on and moves the end of S1.
 exp = exp.cdr; iAtom.setEnd ( exp ) ; }
			return MatchNextSegmentItem ( exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Requires a SeqMarker form at exp's head, then continues with label 0 to bind S3 from the
		/// rest. nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextSegmentItem ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			 { return MatchTailFunctor ( exp.car , cframe , env , globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 0 , new Object [] {  exp.cdr , env , globals } ) ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// Label 0 target for rule 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindTailSegment ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Binds S3 to the rest of the list as a segment ending at nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S3 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
			return cframe ;
		}
		
		/// <summary>
		/// Same SeqMarker test as MatchTaggedExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.SeqMarker ) ;
			if ( exp != null )
			 { return MatchTailBody ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return BindTailRest ( exp , exp , cframe , env , globals ) ;
		}
		
		/// <summary>
		/// Binds S2 to every argument of the Seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S2 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
			return cframe ;
		}
		
		/// <summary>
		/// Rule 0 output is (UnitMarker S1... S2... S3...): the same flattening as BuildFullResult
		/// under a different head marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable ( SymbolRegistry.UnitMarker ) . apply ( env.lookupVariable ( SymbolRegistry.S1 ) . crossAppend ( env.lookupVariable ( SymbolRegistry.S2 ) . crossAppend ( env.lookupVariable ( SymbolRegistry.S3 ) . crossAppend ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) , null , globals ) ;
		}
		
		/// <summary>
		/// Matcher that rule 3 hands to MatchSchArgs. It accepts a ClassConstructorMarker form
		/// containing a SeqMarker element whose items include no parameterless call to the method
		/// bound as MethodName. S1 is bound to the items before that element, S2 to its body and S3
		/// to the items after it.
		/// </summary>
		[Serializable]
		public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			/// <summary>
			/// MatchOneArg builds each matcher on the closure's env.
			/// </summary>
			public PatternMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			
			{ env = e; }
			
			/// <summary>
			/// Called with the frame to extend, which already holds MethodName. Delegates to the
			/// ClassConstructorMarker check.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				return MatchPatternExpression ( exp , cframe , env , globals ) ;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpression ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				// Fails with the empty stream unless exp is a ClassConstructorMarker form. Its
				// arguments are then scanned for the Seq element.
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.ClassConstructorMarker ) ;
				if ( exp != null )
				 { return MatchPatternBody ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				return MatchPatternSequence ( exp , exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// Split-point scan like MatchSegmentSequence. S1 is the prefix before the element
			/// being tried, and the first success is interleaved with a label-4 promise that
			/// retries after that element. Running off the end returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				// Frame without S1, handed to the promise so the resumed scan binds a new S1.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame whileFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp ) ;
				// The same atom stays bound while setEnd moves its end as exp advances.
				cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S1 , iAtom ) ) ;
				while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { if ( ( result = MatchPatternRemainder ( exp , cframe , env , globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { return result.interleave ( new Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 4 , new Object [] {  exp , iseg , whileFrame , env , globals } ) ) ; }
 exp = exp.cdr; iAtom.setEnd ( exp ) ; }
				return MatchPatternRemainder ( exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// Matches the first element as a Seq form and continues with label 3, which binds S3
			/// to the items after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternRemainder ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return MatchPatternElement ( exp.car , cframe , env , globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 3 , new Object [] {  exp.cdr , env , globals } ) ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Label 3 target: binds S3 from the remaining items.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				return BindPatternSegmentTail ( exp , exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// Binds S3 to exp through nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegmentTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S3 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
				return cframe ;
			}
			
			/// <summary>
			/// Requires a SeqMarker form; its items are checked by MatchPatternItems.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.SeqMarker ) ;
				if ( exp != null )
				 { return MatchPatternElementBody ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Passes the Seq items on as both S2's start and the walk position.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElementBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				return MatchPatternItems ( exp , exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// Binds S2 to the Seq items and walks them, requiring that no item is a matching
			/// parameterless call. For items (a (CallMarker (IdMarker M) (ParamMarker)) b) with
			/// MethodName bound to M, the second item matches the call, so the whole match fails.
			/// For (a b) the walk reaches nil with S2 = (a b).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItems ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
				// Each item is tested against this frame, which does not hold S2; an item that
				// passes leaves it as it was.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame whileFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp ) ;
				// S2 covers iseg up to exp, and setEnd extends it to nil when every item passes.
				cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.S2 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) iAtom ) ) ;
				// A failing item ends the match, because CheckPatternEnd then receives a non-nil
				// exp and returns the empty stream. A single frame from MatchPatternHead is
				// carried on directly, while any other result is continued per frame through label
				// 2 from the next item.
				while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { if ( ( temp = MatchPatternHead ( exp.car , whileFrame , env , globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { exp = exp.cdr; if ( temp.isSingletonStream ( ) ) { whileFrame = ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) temp.getHead ( ) ; }
 else { return temp.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 2 , new Object [] {  exp , iseg , env , globals } ) ) ; } }
 else { return CheckPatternEnd ( exp , cframe , env , globals ) ; }
 // Extends S2 over the item just accepted.
 iAtom.setEnd ( exp ) ; }
				// The loop ended at nil, so every item passed and the frame holding S2 is
				// returned.
				return CheckPatternEnd ( exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// Works as a negation: returns the empty stream when exp matches the call pattern, and
			/// cframe unchanged when it does not. Bindings made inside MatchPatternCall are
			/// dropped.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( MatchPatternCall ( exp , cframe , env , globals ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
 return cframe ;
			}
			
			/// <summary>
			/// Succeeds with cframe only when the items are used up.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return cframe; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Matches (CallMarker target (ParamMarker)). The target is tried first, and each frame
			/// it yields goes through label 1 to check the remaining arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternCall ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.CallMarker ) ;
				if ( exp != null )
				 { return MatchPatternCallBody ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// A call with no arguments fails; otherwise the first argument is the target.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternCallBody ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return MatchPatternInterleave ( exp.car , cframe , env , globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 1 , new Object [] {  exp.cdr , env , globals } ) ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Exactly one argument must follow the target.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return MatchPatternSingleItem ( exp.car , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// That argument must be a ParamMarker form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSingleItem ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.ParamMarker ) ;
				if ( exp != null )
				 { return CheckPatternNilEnd ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// The ParamMarker form must have no arguments of its own.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternNilEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return cframe; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Tries the target as (IdMarker name) through MatchPatternFirst. It also tries,
			/// through a label-0 promise, a DotMarker form through MatchPatternTerm, and combines
			/// both with interleave.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternInterleave ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame whileFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = MatchPatternFirst ( exp , cframe , env , globals ) ;
				return result.interleave ( new Zenletia.Kablok.Runtime.utils.GenericPromise ( this , 0 , new Object [] {  exp , whileFrame , env , globals } ) ) ;
			}
			
			/// <summary>
			/// Label 0 target: the dotted form of the call target.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTerm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				return MatchPatternTermDispatch ( exp , cframe , env , globals ) ;
			}
			
			/// <summary>
			/// The target must be a DotMarker form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTermDispatch ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.DotMarker ) ;
				if ( exp != null )
				 { return MatchPatternBinding ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// For (DotMarker base member), binds Base to base the first time. When Base is already
			/// bound in cframe, base must instead be equalp to it. Exactly one member argument must
			/// then follow, and MatchPatternTail checks it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBinding ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( cframe.getValue ( SymbolRegistry.Base ) != null )
				 { if ( ! ( cframe.getBinding ( SymbolRegistry.Base ) . firstValue ( ) . equalp ( exp.car ) ) ) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
 exp = exp.cdr; }
 else { cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolRegistry.Base , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) exp.car ) ); exp = exp.cdr; }
				
				
				// A dotted form with no member, or with more than one, fails.
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				 { return MatchPatternTail ( exp.car , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// The member must be an IdMarker form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.IdMarker ) ;
				if ( exp != null )
				 { return CheckPatternTerminal ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Requires exactly one name, equalp to the value bound as MethodName. This depends on
			/// MatchOneArg having bound MethodName before the match started.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternTerminal ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding ( SymbolRegistry.MethodName ) . firstValue ( ) . equalp ( exp.car ) )
				 { return cframe; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Direct target: an IdMarker form naming the method.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFirst ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SymbolRegistry.IdMarker ) ;
				if ( exp != null )
				 { return CheckPatternTerminalTail ( ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) ) . cdr , cframe , env , globals ) ; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			
			/// <summary>
			/// Same name check as CheckPatternTerminal.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternTerminalTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
				if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding ( SymbolRegistry.MethodName ) . firstValue ( ) . equalp ( exp.car ) )
				 { return cframe; }
 else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			}
			/// <summary>
			/// Continuation entry for PatternMatcher's own promises and internal functions. Its
			/// labels and state layouts are separate from those of the outer class's call.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label , System.Object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch ( label )
				{
					
					// Label 4 resumes MatchPatternSequence after the element in state[0], with the
					// saved list start and frame.
					case 4: result = MatchPatternSequence ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state [ (int)(0) ] ) . cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ (int)(1) ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state [ (int)(2) ], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ (int)(3) ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ (int)(4) ] ) ; break;
					
					// Label 3 binds S3 from state[0] onto the frame in arg.
					case 3: result = BindPatternSegment ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ (int)(0) ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ (int)(1) ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ (int)(2) ] ) ; break;
					
					// Label 2 continues the item walk from state[0] with the frame in arg, keeping
					// the saved start state[1].
					case 2: result = MatchPatternItems ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ (int)(0) ], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ (int)(1) ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ (int)(2) ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ (int)(3) ] ) ; break;
					
					// Label 1 checks the call's remaining arguments against the frame in arg.
					case 1: result = MatchPatternSingle ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [ (int)(0) ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ (int)(1) ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ (int)(2) ] ) ; break;
					
					// Label 0 retries the saved target state[0] as a DotMarker form on the saved
					// frame state[1]; arg is not read.
					case 0: result = MatchPatternTerm ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state [ (int)(0) ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state [ (int)(1) ], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [ (int)(2) ], (Zenletia.Kablok.Runtime.evaluator.Globals) state [ (int)(3) ] ) ; break;
					
				}
				return result;
			}
		}
	}
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
