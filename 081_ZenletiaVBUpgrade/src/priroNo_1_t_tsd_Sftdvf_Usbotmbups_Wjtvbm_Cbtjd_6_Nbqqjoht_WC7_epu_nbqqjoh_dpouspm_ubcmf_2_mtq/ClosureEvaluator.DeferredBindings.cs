/*
 * Matches parsed expression trees against fixed shapes and rewrites a matched call into a new call
 * form. Each matcher takes an expression and a frame. It checks the head functor with
 * WfeHelper.wfeFunctorCheckExpression and walks the argument list with car and cdr. It then
 * returns either the frame with new bindings or KStream.theEmptyStream to signal no match.
 * Multi-step matchers chain through flatmap, so every frame from one step feeds the next.
 * EvaluateWithAlternatives reads the bound Expression, tries four matchers in order, adjoins the
 * first frame of the first match to the environment and builds the result from bindings such as
 * XSymbol, Rest and FuncName.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	public partial class ClosureEvaluator : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a DotType functor; its argument list, not the functor itself, is
		/// passed to BindHeadAndContinue.
		/// </summary>
		public Flowable EvaluateBindings ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null ) ) 
			{
				return BindHeadAndContinue ( ( ( Compound ) ( object ) exp ).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindHeadAndContinue ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ( ! ( exp == Compound.nil ) ) 
			{
				// The first argument is bound to XSymbol, which EvaluateWithAlternatives and
				// RunAndForceSolutions later read to build ToRes of X.
				cframe = cframe.addBinding ( new Binding ( ParserSymbols.XSymbol , ( Flowable ) exp.car ) ) ;
				exp = exp.cdr ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one argument must remain, so only a two-argument Dot matches; for Dot(a, b),
			// X is bound to a and b goes to EvaluateTail, while Dot(a) or Dot(a, b, c) yields the
			// empty stream.
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ) ) 
			{
				return EvaluateTail ( exp.car , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTail ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// The second Dot argument must itself be an IdType functor.
			if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null ) ) 
			{
				return CheckSingleFrame ( ( ( Compound ) ( object ) exp ).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSingleFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			// Matches only when the Id holds exactly one argument that equalp
			// ControlNameTable.CountName; the frame carrying the X binding is then the result.
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp ( ControlNameTable.CountName ) ) ) 
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MakeOneBindingFrame ( Compound exp , Environment env , Globals globals ) 
		{
			// Starts from an empty PairFrame rather than an incoming frame, so the result holds
			// only the Expression binding that EvaluateWithAlternatives reads back.
			Frame frame = PairFrame.nil;
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ) ) 
			{
				frame = frame.addBinding ( new Binding ( ParserSymbols.Expression , ( Flowable ) exp.car ) ) ;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateRoot ( Environment env , Globals globals ) 
		{
			return EvaluateWithAlternatives ( env , globals ) ;
		}
		public Flowable EvaluateWithAlternatives ( Environment env , Globals globals ) 
		{
			// getHead takes the first value bound to Expression; every alternative below matches
			// this same head, starting from the empty frame in ismCur.
			Sexp head = env.lookupVariable ( ParserSymbols.Expression ).getHead () ;
			Flowable ismOut = null ;
			Frame ismCur = PairFrame.nil ;
			// Order matters: the first alternative that yields a non-empty stream wins and later
			// ones are not tried. Only the first frame of that stream is adjoined, so further
			// solutions are dropped.
			if ( ! ( ( ismOut = ParseSequenceTail ( head , ismCur , env , globals ) ) == KStream.theEmptyStream ) ) 
			{
				env = env.adjoin ( ( Frame ) ismOut.getHead ( ) ) ;
				// Builds Call applied to Dot of ToRes(X) and Id(BringToFrontName). The Id argument
				// compound is created on first use and cached in ControlNameTable.UnsetCompound11,
				// so later rewrites reuse the same object.
				return env.lookupVariable ( ParserSymbols.CallKeyword ).apply ( env.lookupVariable ( ParserSymbols.DotKeyword ).apply ( env.lookupVariable ( ParserSymbols.ToRes ).apply ( env.lookupVariable ( ParserSymbols.XSymbol ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.IdKeyword ).apply ( ( ControlNameTable.UnsetCompound11 != null ? ControlNameTable.UnsetCompound11 : ControlNameTable.UnsetCompound11 = new Compound ( ( Sexp ) ControlNameTable.BringToFrontName , ( Compound ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ;
			}
			else
			{
				ismOut = m225180 ( head , ismCur , env , globals ) ;
				if ( ! ( ismOut == KStream.theEmptyStream ) ) 
				{
					env = env.adjoin ( ( Frame ) ismOut.getHead ( ) ) ;
					return env.lookupVariable ( ParserSymbols.CallKeyword ).apply ( env.lookupVariable ( ParserSymbols.DotKeyword ).apply ( env.lookupVariable ( ParserSymbols.ToRes ).apply ( env.lookupVariable ( ParserSymbols.XSymbol ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.IdKeyword ).apply ( ( ControlNameTable.UnsetCompound11 != null ? ControlNameTable.UnsetCompound11 : ControlNameTable.UnsetCompound11 = new Compound ( ( Sexp ) ControlNameTable.BringToFrontName , ( Compound ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ;
				}
				else
				{
					ismOut = z1225207 ( head , ismCur , env , globals ) ;
					if ( ! ( ismOut == KStream.theEmptyStream ) ) 
					{
						env = env.adjoin ( ( Frame ) ismOut.getHead ( ) ) ;
						// Same shape as the first two branches, but with SendToBackName, cached in
						// UnsetCompound10.
						return env.lookupVariable ( ParserSymbols.CallKeyword ).apply ( env.lookupVariable ( ParserSymbols.DotKeyword ).apply ( env.lookupVariable ( ParserSymbols.ToRes ).apply ( env.lookupVariable ( ParserSymbols.XSymbol ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.IdKeyword ).apply ( ( ControlNameTable.UnsetCompound10 != null ? ControlNameTable.UnsetCompound10 : ControlNameTable.UnsetCompound10 = new Compound ( ( Sexp ) ControlNameTable.SendToBackName , ( Compound ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ;
					}
					else
					{
						ismOut = ContinueWithDeferred ( head , ismCur , env , globals ) ;
						if ( ! ( ismOut == KStream.theEmptyStream ) ) 
						{
							env = env.adjoin ( ( Frame ) ismOut.getHead ( ) ) ;
							// When CurrentMigrationPredicate, called with no arguments, yields
							// anything but Globals.FALSE, LogWasNotUpgradedFunc is applied to
							// ZOrderName and the function it returns is then applied to Expr;
							// otherwise the rewrite goes through RunAndForceSolutions.
							return env.lookupVariable ( ParserSymbols.CurrentMigrationPredicate ).apply ( Compound.nil , null , globals ).getHead ( ) != Globals.FALSE ? env.lookupVariable ( ParserSymbols.LogWasNotUpgradedFunc ).apply ( ( ControlNameTable.UnsetCompound08 != null ? ControlNameTable.UnsetCompound08 : ControlNameTable.UnsetCompound08 = new Compound ( ( Sexp ) ControlNameTable.ZOrderName , ( Compound ) Compound.nil ) ) , null , globals ).apply ( env.lookupVariable ( ParserSymbols.Expr ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) : RunAndForceSolutions ( env , globals ) ;
						}
						else
						{
							ismOut = PairFrame.nil;
							// No alternative matched, so the result is Compound.nil rather than
							// the empty stream.
							return Compound.nil;
						}
					}
				}
			}
		}
		public Flowable RunAndForceSolutions ( Environment env , Globals globals ) 
		{
			// forceAllSolutions runs the LogEwi call to completion for its effect; its result is
			// discarded before the rewrite is built.
			env.lookupVariable ( ParserSymbols.LogEwi ).apply ( env.lookupVariable ( ParserSymbols.LogmErrorBehaviorDifferent ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
			// GenerateCSharp decides how the arguments captured in Rest are typed; both branches
			// call Id(VB6ZOrderSupportName) with ToRes(X) first.
			if ( ( env.lookupVariable ( ParserSymbols.GenerateCSharp ).getHead() != Globals.FALSE ) ) 
			{
				// Rest is spliced with crossAppend inside ForceType, after an IntegerType() value.
				return env.lookupVariable ( ParserSymbols.CallKeyword ).apply ( env.lookupVariable ( ParserSymbols.IdKeyword ).apply ( ( ControlNameTable.UnsetCompound09 != null ? ControlNameTable.UnsetCompound09 : ControlNameTable.UnsetCompound09 = new Compound ( ( Sexp ) ControlNameTable.VB6ZOrderSupportName , ( Compound ) Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.ToRes ).apply ( env.lookupVariable ( ParserSymbols.XSymbol ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.ForceType ).apply ( env.lookupVariable ( ParserSymbols.IntegerType ).apply ( Compound.nil , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.Rest ).crossAppend ( ( Flowable ) Compound.nil ) ) , null , globals ).crossCons ( ( Flowable ) Compound.nil ) ) ) , null , globals ) ;
			}
			else
			{
				// ForceArgTypes receives FuncName and Rest as two elements, and its result is
				// spliced with crossAppend after ToRes(X).
				return env.lookupVariable ( ParserSymbols.CallKeyword ).apply ( env.lookupVariable ( ParserSymbols.IdKeyword ).apply ( ( ControlNameTable.UnsetCompound09 != null ? ControlNameTable.UnsetCompound09 : ControlNameTable.UnsetCompound09 = new Compound ( ( Sexp ) ControlNameTable.VB6ZOrderSupportName , ( Compound ) Compound.nil ) ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.ToRes ).apply ( env.lookupVariable ( ParserSymbols.XSymbol ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.ForceArgTypes ).apply ( env.lookupVariable ( ParserSymbols.FuncName ).crossCons ( env.lookupVariable ( ParserSymbols.Rest ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).crossAppend ( ( Flowable ) Compound.nil ) ) ) , null , globals ) ;
			}
		}
		public Flowable ContinueWithDeferred ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Flowable ismStream = null ;
			ismStream = EvaluateOperands ( exp , cframe , env , globals ) ;
			// Each frame from EvaluateOperands goes through internal function 20, with the
			// original exp, env and globals captured.
			return ismStream.flatmap ( new GenericInternalFunction ( this , 20 , new object[] { exp , env , globals } ) ) ;
		}
		public Flowable BindExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// Binds the whole expression to Expr, the value LogWasNotUpgradedFunc is applied to in
			// EvaluateWithAlternatives.
			cframe = cframe.addBinding ( new Binding ( ParserSymbols.Expr , ( Flowable ) exp ) ) ;
			return cframe;
		}
		public Flowable EvaluateOperands ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// Only a CallType functor passes; its arguments go on to EvaluateOperandList.
			if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null ) ) 
			{
				return EvaluateOperandList ( ( ( Compound ) ( object ) exp ).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateOperandList ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ( ! ( exp == Compound.nil ) ) 
			{
				// The first operand is matched by EvaluateHead, and the remaining operands travel
				// with each resulting frame into internal function 19; an empty operand list
				// fails.
				return EvaluateHead ( exp.car , cframe , env , globals ).flatmap ( new GenericInternalFunction ( this , 19 , new object[] { exp.cdr , env , globals } ) ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateArguments ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ( ! ( exp == Compound.nil ) ) 
			{
				// The first argument is matched by EvaluateArgument, and the remaining arguments
				// travel with each resulting frame into internal function 18.
				return EvaluateArgument ( exp.car , cframe , env , globals ).flatmap ( new GenericInternalFunction ( this , 18 , new object[] { exp.cdr , env , globals } ) ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSingleTrue2 ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			// Matches only a one-element list equal to Globals.TRUE: (TRUE) returns the frame,
			// while () or (TRUE TRUE) returns the empty stream.
			if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp ( Globals.TRUE ) ) ) 
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateArgument ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// The argument must be a ParamListType functor, whose parameters are then bound as one
			// segment.
			if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) != null ) ) 
			{
				return EvaluateSegment ( ( ( Compound ) ( object ) exp ).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegment ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return AddSegmentBinding ( exp , exp , cframe , env , globals ) ;
		}
		public Flowable AddSegmentBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// The whole list is wrapped in a SegmentAtom bound to Rest, so for ParamList(a, b)
			// Rest covers (a b) and RunAndForceSolutions can splice both into the rebuilt call.
			return cframe = cframe.addBinding ( new Binding ( ParserSymbols.Rest , new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		public Flowable EvaluateHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Flowable ismStream = null ;
			ismStream = EvaluateHeadForm ( exp , cframe , env , globals ) ;
			// Frames from EvaluateHeadForm go through internal function 17 with the head
			// expression captured.
			return ismStream.flatmap ( new GenericInternalFunction ( this , 17 , new object[] { exp , env , globals } ) ) ;
		}
		public Flowable BindHeadExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// FuncName holds the head expression; RunAndForceSolutions passes it to ForceArgTypes
			// when GenerateCSharp is Globals.FALSE.
			cframe = cframe.addBinding ( new Binding ( ParserSymbols.FuncName , ( Flowable ) exp ) ) ;
			return cframe;
		}
		public Flowable EvaluateHeadForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// The head must be a DotType functor; its arguments go to z1225213.
			if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null ) ) 
			{
				return z1225213 ( ( ( Compound ) ( object ) exp ).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
