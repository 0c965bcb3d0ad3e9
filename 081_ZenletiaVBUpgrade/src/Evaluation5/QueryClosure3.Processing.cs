/*
 * Computes layout values from a property list held in the environment variable Properties, then
 * derives a shift value from them. BindFirstResult, BindSecondResult and BindThirdResult each take
 * the head of Properties and scan it for an element headed by VbPropKeyword whose arguments begin
 * with one particular name atom. The first match's frame is adjoined to the environment, and a
 * result variable is set from it; the first two fall back to IntegerAtom3 when nothing matches.
 * The three scans share one structure: segment atom, segment list, head and tail, functor check,
 * argument binding. Execute3 reads TheTabsValue and TheTabsPerRowValue, so BindSecondResult and
 * BindFirstResult must run before it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region ACCESSING METHODS
		/// <summary>
		/// Defines TopConstantShift as IntegerAtom165 and forces every solution of that definition.
		/// It then sets ShiftValue by applying the functions bound to Star, Round, Plus and Slash,
		/// nested as Star(TopConstantShift, Round(Plus(FloatAtom049, Slash(TheTabsValue,
		/// TheTabsPerRowValue)))).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( ( MigrationSymbols.TopConstantShift ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) SExpressionAtoms.IntegerAtom165 )).forceAllSolutions();
			// Each argument list is built with crossCons and ends in Compound.nil. Every apply
			// receives null as its second argument plus the shared globals. The innermost call
			// runs first, so TheTabsValue and TheTabsPerRowValue must already be bound, or the
			// lookups fail.
			return env.setVariable( ( MigrationSymbols.ShiftValue ) , env.lookupVariable( ( MigrationSymbols.Star ) ).apply( env.lookupVariable( ( MigrationSymbols.TopConstantShift ) ).crossCons( env.lookupVariable( ( MigrationSymbols.Round ) ).apply( env.lookupVariable( ( MigrationSymbols.Plus ) ).apply( (( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SExpressionAtoms.FloatAtom049 ).crossCons( env.lookupVariable( ( MigrationSymbols.Slash ) ).apply( env.lookupVariable( ( MigrationSymbols.TheTabsValue ) ).crossCons( env.lookupVariable( ( MigrationSymbols.TheTabsPerRowValue ) ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ) );
		}
		
		/// <summary>
		/// Finds the VbPropKeyword entry whose first argument is TabsPerRowName and copies its
		/// value into TheTabsPerRowValue. If no entry matches, it stores IntegerAtom3 instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the stream bound to Properties is scanned; any later values in that
			// stream are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp varDecls128045 = (env.lookupVariable( (MigrationSymbols.Properties) ).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator128046 = null;
			Frame cframe128046 = PairFrame.nil;
			// The match starts from an empty PairFrame, so the resulting frame holds only the
			// bindings made during this scan.
			if(!((runtimeIterator128046 = ProcessSegmentAtom(varDecls128045, cframe128046 , env, globals)) == KStream.theEmptyStream ))
			{
				// Only the first solution's frame is adjoined; the interleaved remainder of the
				// stream is never forced here. Adjoining makes TabsPerRowValue visible for the
				// lookup on the next line.
				env = env.adjoin( ( Frame ) runtimeIterator128046.getHead() );
				return env.setVariable( ( MigrationSymbols.TheTabsPerRowValue ) , env.lookupVariable( ( MigrationSymbols.TabsPerRowValue ) ) );
			}
			else
			{
				// The no-match branch still adjoins a frame before setting the default. Both
				// branches therefore set TheTabsPerRowValue on an environment extended in the same
				// way.
				runtimeIterator128046 = PairFrame.nil;
				env = env.adjoin( ( Frame ) runtimeIterator128046.getHead() );
				return env.setVariable( ( MigrationSymbols.TheTabsPerRowValue ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) SExpressionAtoms.IntegerAtom3 );
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom can match; any other head of Properties yields the empty stream,
		/// which sends the caller to its default branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is SegmentAtom )  {
				return ProcessSegmentExpression((( SegmentAtom ) exp).segmentValue() , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the list scan with the segment start and the current position both at the front
		/// of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessSegmentList(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// Walks the list one cell at a time, looking for the first position where
		/// ProcessHeadAndTail produces a solution. While it walks, S0 is bound to the prefix of
		/// elements already skipped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before S0 was bound. The deferred resumption below
			// receives this frame and does not inherit the mutated segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator128031 = null;
			// The segment runs from iseg to exp. It starts empty and is lengthened in place by
			// setEnd, so the S0 binding always reflects the current prefix. For example, on the
			// list (a b c) with a match at b, S0 covers just (a).
			SegmentAtom newSegment128051 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S0 ) , (Flowable)newSegment128051) ) );
			while(!(exp == Compound.nil))
			{
				// The first non-empty result stops the loop. Later positions are not tried
				// eagerly.
				if(!((runtimeIterator128031 = ProcessHeadAndTail(exp , cframe , env, globals)) == KStream.theEmptyStream ))
				{
					// Interleaves the found solutions with a promise using delayed-call code 83.
					// The promise captures the current position, segment start, original frame,
					// environment and globals, so the scan can be resumed lazily for further
					// matches.
					return runtimeIterator128031.interleave( ( Forzable ) new GenericPromise( ( DelayedCallInterface ) this , 83 , new object[] { exp , iseg , iframe , env , globals } ));
				}
				// Advancing also moves the end of the already-bound S0 segment, because the same
				// SegmentAtom object is shared with the frame.
				exp = exp.cdr;
				newSegment128051.setEnd(exp);
			}
			// Reached only when exp is Compound.nil, where ProcessHeadAndTail returns the empty
			// stream. An empty or unmatched list therefore yields no solution.
			return ProcessHeadAndTail(exp , cframe , env, globals);
		}
		
		/// <summary>
		/// Matches the element at the current position. Each resulting frame is passed through
		/// delayed-call code 82, together with the rest of the list, the environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp != Compound.nil ))
			{
				return ProcessFunctorArguments(exp.car , cframe , env, globals).flatmap( ( InternalFunction ) new GenericInternalFunction( ( DelayedCallInterface ) this , 82 , new object[] { exp.cdr , env , globals } ));
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds S1 to a segment that starts at exp and runs to the end of the list. Both the
		/// segment start and the current position are passed as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding2(exp , exp , cframe , env , globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment to cframe only affects the local; the returned frame is the original
			// frame plus the S1 binding, returned as a single solution.
			return cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S1 ) , (Flowable)new SegmentAtom( exp , ( Compound ) Compound.nil )) ) );
		}
		
		/// <summary>
		/// Accepts an element only when WfeHelper.wfeFunctorCheckExpression returns non-null for
		/// VbPropKeyword. The returned expression is then treated as a Compound, whose cdr holds
		/// the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((  exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) (MigrationSymbols.VbPropKeyword)) ) != null ){
				return BindTwoArguments((( Compound ) exp).cdr , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly three arguments, the first equal by equalp to TabsPerRowName. For
		/// arguments (TabsPerRowName v f), it binds TabsPerRowValue to v and Flag to f and returns
		/// the extended frame. Two or four arguments, or a different first name, give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !(( exp.Length() == ( 3) ))) {
				return KStream.theEmptyStream;
			}else if( !(exp.car.equalp( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SExpressionAtoms.TabsPerRowName ))) {
				return KStream.theEmptyStream;
			}else{
				exp = exp.cdr;
				// Bindings are added to the frame built so far, which already carries S0, so a
				// result frame holds S0, TabsPerRowValue and Flag.
				cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.TabsPerRowValue ) , exp.car ) ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.Flag ) , exp.car ) ) );
				exp = exp.cdr;
				// The frame itself is returned as the Flowable, standing for one solution.
				return cframe;
			}
		}
		
		/// <summary>
		/// Same lookup as BindFirstResult, but it matches TabsName and stores TabsValue into
		/// TheTabsValue. If no entry matches, it stores IntegerAtom3 instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp varDecls128009 = (env.lookupVariable( (MigrationSymbols.Properties) ).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator128013 = null;
			Frame cframe128013 = PairFrame.nil;
			// The scan uses its own Second methods and delayed-call codes 81 and 80, so it stays
			// independent of the TabsPerRowName scan.
			if(!((runtimeIterator128013 = ProcessSecondSegmentAtom(varDecls128009, cframe128013 , env, globals)) == KStream.theEmptyStream ))
			{
				// As in BindFirstResult, only the first solution's frame is adjoined. This brings
				// TabsValue into scope for the lookup on the next line.
				env = env.adjoin( ( Frame ) runtimeIterator128013.getHead() );
				return env.setVariable( ( MigrationSymbols.TheTabsValue ) , env.lookupVariable( ( MigrationSymbols.TabsValue ) ) );
			}
			else
			{
				runtimeIterator128013 = PairFrame.nil;
				env = env.adjoin( ( Frame ) runtimeIterator128013.getHead() );
				return env.setVariable( ( MigrationSymbols.TheTabsValue ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) SExpressionAtoms.IntegerAtom3 );
			}
		}
		
		/// <summary>
		/// Any head of Properties that is not a SegmentAtom produces the empty stream, and the
		/// caller falls back to its default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is SegmentAtom )  {
				return ProcessSecondSegmentExpression((( SegmentAtom ) exp).segmentValue() , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessSecondSegmentList(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// Same prefix walk as ProcessSegmentList: S0 tracks the skipped elements, and the first
		/// position with a solution stops the loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator128011 = null;
			SegmentAtom newSegment128027 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S0 ) , (Flowable)newSegment128027) ) );
			while(!(exp == Compound.nil))
			{
				if(!((runtimeIterator128011 = ProcessSecondHeadAndTail(exp , cframe , env, globals)) == KStream.theEmptyStream ))
				{
					// Further positions are deferred through delayed-call code 81, using the frame
					// as it was before S0 was bound.
					return runtimeIterator128011.interleave( ( Forzable ) new GenericPromise( ( DelayedCallInterface ) this , 81 , new object[] { exp , iseg , iframe , env , globals } ));
				}
				exp = exp.cdr;
				newSegment128027.setEnd(exp);
			}
			return ProcessSecondHeadAndTail(exp , cframe , env, globals);
		}
		
		/// <summary>
		/// Each frame produced at the current element is continued through delayed-call code 80
		/// with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp != Compound.nil ))
			{
				return ProcessSecondFunctorArguments(exp.car , cframe , env, globals).flatmap( ( InternalFunction ) new GenericInternalFunction( ( DelayedCallInterface ) this , 80 , new object[] { exp.cdr , env , globals } ));
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSecondSegmentBinding(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// Binds S1 to the remainder of the list from exp to Compound.nil, on top of the given
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S1 ) , (Flowable)new SegmentAtom( exp , ( Compound ) Compound.nil )) ) );
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((  exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) (MigrationSymbols.VbPropKeyword)) ) != null ){
				return BindSecondTwoArguments((( Compound ) exp).cdr , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three arguments, the first equal to TabsName. It binds TabsValue to the
		/// second argument and Flag to the third, and returns the frame as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !(( exp.Length() == ( 3) ))) {
				return KStream.theEmptyStream;
			}else if( !(exp.car.equalp( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SExpressionAtoms.TabsName ))) {
				return KStream.theEmptyStream;
			}else{
				exp = exp.cdr;
				cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.TabsValue ) , exp.car ) ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.Flag ) , exp.car ) ) );
				exp = exp.cdr;
				return cframe;
			}
		}
		
		/// <summary>
		/// Finds the VbPropKeyword entry accepted by EvaluateBody, then sets TheTabHeightValue.
		/// There is no default here: without a match, nothing is set and Compound.nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp varDecls127962 = (env.lookupVariable( (MigrationSymbols.Properties) ).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator128007 = null;
			Frame cframe128007 = PairFrame.nil;
			// Uses the Third chain, which resumes through delayed-call codes 79 and 78.
			if(!((runtimeIterator128007 = ProcessThirdSegmentAtom(varDecls127962, cframe128007 , env, globals)) == KStream.theEmptyStream ))
			{
				env = env.adjoin( ( Frame ) runtimeIterator128007.getHead() );
				// Computes Plus(StringToNumber(StringType(Th)), IntegerAtom15). Th is first
				// crossAppended onto Compound.nil to form the StringType argument list. Th must
				// therefore be bound, either by the adjoined frame or by the surrounding
				// environment.
				return env.setVariable( ( MigrationSymbols.TheTabHeightValue ) , env.lookupVariable( ( MigrationSymbols.Plus ) ).apply( env.lookupVariable( ( MigrationSymbols.StringToNumber ) ).apply( env.lookupVariable( ( MigrationSymbols.StringType ) ).apply( env.lookupVariable( ( MigrationSymbols.Th ) ).crossAppend( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ).crossCons( (( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) SExpressionAtoms.IntegerAtom15 ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) null , globals ) );
			}
			else
			{
				runtimeIterator128007 = PairFrame.nil;
				// Unlike the first two Bind methods, this branch neither adjoins a frame nor sets
				// the variable.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom is scanned; anything else yields no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is SegmentAtom )  {
				return ProcessThirdSegmentExpression((( SegmentAtom ) exp).segmentValue() , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessThirdSegmentList(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// Same prefix walk as the other segment lists, with S0 bound to the skipped elements and
		/// later positions deferred lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runtimeIterator127964 = null;
			SegmentAtom newSegment127996 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S0 ) , (Flowable)newSegment127996) ) );
			while(!(exp == Compound.nil))
			{
				if(!((runtimeIterator127964 = ProcessThirdHeadAndTail(exp , cframe , env, globals)) == KStream.theEmptyStream ))
				{
					// Delayed-call code 79 resumes this scan from the current position, using the
					// original frame.
					return runtimeIterator127964.interleave( ( Forzable ) new GenericPromise( ( DelayedCallInterface ) this , 79 , new object[] { exp , iseg , iframe , env , globals } ));
				}
				exp = exp.cdr;
				newSegment127996.setEnd(exp);
			}
			return ProcessThirdHeadAndTail(exp , cframe , env, globals);
		}
		
		/// <summary>
		/// The element at the current position is matched by ProcessThirdFunctorArguments. Its
		/// frames continue through delayed-call code 78 with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp != Compound.nil ))
			{
				return ProcessThirdFunctorArguments(exp.car , cframe , env, globals).flatmap( ( InternalFunction ) new GenericInternalFunction( ( DelayedCallInterface ) this , 78 , new object[] { exp.cdr , env , globals } ));
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThirdSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddThirdSegmentBinding(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// Binds S1 to the part of the list from exp to the end and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThirdSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding( ( new  Binding( ( MigrationSymbols.S1 ) , (Flowable)new SegmentAtom( exp , ( Compound ) Compound.nil )) ) );
		}
		
		/// <summary>
		/// After the VbPropKeyword functor check, the arguments go to EvaluateBody instead of a
		/// fixed three-argument binder. EvaluateBody decides which entries match and which bindings
		/// the adjoined frame receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((  exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Sexp ) (MigrationSymbols.VbPropKeyword)) ) != null ){
				return EvaluateBody((( Compound ) exp).cdr , cframe , env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		#endregion
	}
}
