/*
 * Implements four one-argument closures, chosen by closureid, that work on lists of option forms:
 * closure 0 splits a declaration list into option items and the rest, closure 1 files one item
 * into one of those two lists, closure 2 rebuilds an option list around OptionBase and
 * OptionExplicitKeyword forms, and closure 3 yields FALSE. apply binds the single argument into a
 * fresh frame adjoined to the captured environment and then runs the matching body. The pattern
 * bodies scan a list element by element, binding Before and After segments around a matching form,
 * and return interleaved streams whose later solutions are produced on demand by call through
 * numbered labels. Closures 0 and 1 share state through Options and Declarations: closure 0
 * defines them, and each closure-1 call, created in that same environment, updates them with
 * setVariable.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
	/// <summary>
	/// A closure atom whose body is picked by closureid. Every body runs in the captured env
	/// extended with one argument binding, and every pattern helper returns either a frame or the
	/// empty-stream sentinel that callers compare against.
	/// </summary>
	[Serializable]
	public class ClosureProcedure:ClosureAtom {
		
		/// <summary>
		/// Only the captured environment goes to the base class and cid selects the body. The
		/// globals argument is not read, which is why getcopy can pass null.
		/// </summary>
		public ClosureProcedure ( int cid , Environment env , Globals globals ) :base(env) {
			this.closureid = cid;
		}

		/// <summary>
		/// Argument binder for closure 3. It succeeds only when args holds exactly one element,
		/// returning a frame that binds OriginalType to it. (x) binds x, while () or (x y) yield
		/// the empty stream that apply checks for.
		/// </summary>
		public Flowable BindSingleExpression ( Compound exp , Environment env , Globals globals ) {
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.OriginalType , (Flowable) exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3: the bound argument is ignored and FALSE is the result.
		/// </summary>
		public Flowable ReturnFalse ( Environment env , Globals globals ) {
			return Globals.FALSE;
		}

		/// <summary>
		/// Argument binder for closure 2, with the same one-element rule as BindSingleExpression
		/// but binding Options.
		/// </summary>
		public Flowable BindSingleOperand ( Compound exp , Environment env , Globals globals ) {
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Options , (Flowable) exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2. The order matters: Opts is defined from EvaluatePrimary first and
		/// OptStrict next, because EvaluateStages reads both from env. Each defineVariable result
		/// is forced with forceAllSolutions so it is fully run before the next step looks the
		/// variable up.
		/// </summary>
		public Flowable RunStagedEvaluation ( Environment env , Globals globals ) {
			((Sexp) env.defineVariable ( WellKnownSymbols.Opts , this.EvaluatePrimary ( env , globals ) )).forceAllSolutions();
			{
				Environment p = env;
				SymbolAtom s = WellKnownSymbols.OptStrict;
				Flowable f;
				// When GenerateCSharp holds anything but FALSE, OptStrict becomes Segment applied
				// to no arguments. Otherwise it becomes OptionStrictKeyword applied to the
				// one-element list (FALSE).
				if ( env.lookupVariable ( WellKnownSymbols.GenerateCSharp ).getHead() != Globals.FALSE ) {
					f = env.lookupVariable ( WellKnownSymbols.Segment ).apply ( Compound.nil , (Flowable) null , globals );
				} else {
					Flowable g = env.lookupVariable ( WellKnownSymbols.OptionStrictKeyword );
					// The (FALSE) argument list is built on first use and kept in
					// CommonAtoms.NullCompound4, so this code and the third case of EvaluateStages
					// reuse one instance.
					Object m = CommonAtoms.NullCompound4;
					if ( m == null ) {
						m = new Compound ( (Sexp) Globals.FALSE , Compound.nil );
						CommonAtoms.NullCompound4 = (Compound) m;
					}
					f = g.apply ( (Compound) m , (Flowable) null , globals );
				}
				((Sexp) p.defineVariable ( s , f )).forceAllSolutions();
			}
			return this.EvaluateStages ( env , globals );
		}

		/// <summary>
		/// Rebuilds Opts so that an OptionExplicitKeyword result comes right after the OptStrict
		/// items. Three cases are tried in order, and only the first frame of the first matching
		/// case is used. A bare (OptionExplicitKeyword) is replaced by the keyword applied to
		/// (TRUE). A one-argument form keeps its argument as OnOff. With no such form, the keyword
		/// applied to (FALSE) goes in front of the whole list.
		/// </summary>
		public Flowable EvaluateStages ( Environment env , Globals globals ) {
			Sexp rule = env.lookupVariable ( WellKnownSymbols.Opts ).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// On a match, the first frame, which holds Before and After, is adjoined to env so
			// that the lookups below can see both segments.
			bool m = ( res = this.MatchSegmentHead ( rule , cframe , env , globals ) ) == KStream.theEmptyStream;
			if ( !m ) {
				env = env.adjoin ( (Frame) res.getHead () );
				Flowable f = env.lookupVariable ( WellKnownSymbols.Segment );
				Flowable g = env.lookupVariable ( WellKnownSymbols.OptStrict );
				Flowable h = env.lookupVariable ( WellKnownSymbols.OptionExplicitKeyword );
				// (TRUE) is cached in CommonAtoms.NullCompound3, the same way (FALSE) is cached in
				// NullCompound4.
				Object a = CommonAtoms.NullCompound3;
				if ( a == null ) {
					a = new Compound ( (Sexp) Globals.TRUE , Compound.nil );
					CommonAtoms.NullCompound3 = (Compound) a;
				}
				// Segment receives OptStrict ++ (h applied to (TRUE)) :: Before ++ After, so the
				// matched element itself is dropped. For Opts (a (k) b), with k the keyword, the
				// list is OptStrict's items, then h's result, then a and b.
				return f.apply ( g.crossAppend ( h.apply ( (Compound) a , (Flowable) null , globals ).crossCons ( env.lookupVariable ( WellKnownSymbols.Before ).crossAppend ( env.lookupVariable ( WellKnownSymbols.After ).crossAppend ( (Flowable) Compound.nil ) ) ) ) , (Flowable) null , globals );
			} else {
				// Second case: a keyword form with exactly one argument, which BindFunctorArgs
				// binds as OnOff.
				m = ( res = this.MatchSegmentStep ( rule , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					env = env.adjoin ( (Frame) res.getHead () );
					// This has the same shape as the first case, but h is applied to (OnOff), so
					// the argument found in Opts is carried into the new form.
					return env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.OptStrict ).crossAppend ( env.lookupVariable ( WellKnownSymbols.OptionExplicitKeyword ).apply ( env.lookupVariable ( WellKnownSymbols.OnOff ).crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ).crossCons ( env.lookupVariable ( WellKnownSymbols.Before ).crossAppend ( env.lookupVariable ( WellKnownSymbols.After ).crossAppend ( (Flowable) Compound.nil ) ) ) ) , (Flowable) null , globals );
				} else {
					// Third case: it succeeds whenever Opts is a SegmentAtom, binding SSymbol to
					// the whole list.
					m = ( res = this.ExtractSegmentStage ( rule , cframe , env , globals ) ) == KStream.theEmptyStream;
					if ( !m ) {
						env = env.adjoin ( (Frame) res.getHead () );
						Flowable f1 = env.lookupVariable ( WellKnownSymbols.Segment );
						Flowable g1 = env.lookupVariable ( WellKnownSymbols.OptStrict );
						Flowable h1 = env.lookupVariable ( WellKnownSymbols.OptionExplicitKeyword );
						Object m1 = CommonAtoms.NullCompound4;
						if ( m1 == null ) {
							m1 = new Compound ( (Sexp) Globals.FALSE , Compound.nil );
							CommonAtoms.NullCompound4 = (Compound) m1;
						}
						// The result is OptStrict ++ (h applied to (FALSE)) :: SSymbol, which is
						// the untouched list with the new form in front of it.
						return f1.apply ( g1.crossAppend ( h1.apply ( (Compound) m1 , (Flowable) null , globals ).crossCons ( env.lookupVariable ( WellKnownSymbols.SSymbol ).crossAppend ( (Flowable) Compound.nil ) ) ) , (Flowable) null , globals );
					} else {
						// This is reached only when Opts is not a SegmentAtom, since
						// ExtractSegmentStage accepts every segment value.
						throw new OutOfTheLanguageException((Flowable) CommonAtoms.MatchCaseName);
					}
				}
			}
		}

		/// <summary>
		/// Any segment value matches here; a non-segment value yields the empty stream.
		/// </summary>
		public Flowable ExtractSegmentStage ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return this.ExpandSegmentStage ( ((Sexp) ((SegmentAtom)exp)).segmentValue() , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandSegmentStage ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddSegmentBinding ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// Binds SSymbol to a SegmentAtom running from exp to the end of the list. The frame itself
		/// is the single solution.
		/// </summary>
		public Flowable AddSegmentBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.SSymbol , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Entry for the one-argument OptionExplicitKeyword case. Only segment values are scanned,
		/// through MatchSegmentSequence with labels 14 and 13.
		/// </summary>
		public Flowable MatchSegmentStep ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return this.MatchSegmentBody ( ((Sexp) ((SegmentAtom)exp)).segmentValue() , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentBody ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchSegmentSequence ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// Scans exp for the first element that MatchFunctorForm accepts. sa spans from iseg up to
		/// the current position and is bound as Before ahead of the loop. setEnd then moves its end
		/// forward in place, so the frame already holding sa sees the longer prefix. On the first
		/// hit the loop returns at once, freezing sa there, and interleaves the hit with a label-14
		/// promise. That promise resumes from the next element with the original frame f and a new
		/// sa.
		/// </summary>
		public Flowable MatchSegmentSequence ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			Frame f = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom ( iseg , exp );
			cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Before , (Flowable) sa ) );
			while ( exp != Compound.nil ) {
				// Example: for (a (k x) b), a fails with Before = (). After the advance Before =
				// (a), and the match binds OnOff = x and After = (b).
				bool m = ( res = this.MatchRemainingElements ( exp , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					return res.interleave ( (Forzable) new GenericPromise ( (DelayedCallInterface) this , 14 , new Object[] { exp , iseg , f , env , globals } ) );
				}
				exp = exp.cdr;
				sa.setEnd ( exp );
			}
			// Here exp is the end of the list, where MatchRemainingElements yields the empty
			// stream. So a list with no matching element gives no solutions.
			return this.MatchRemainingElements ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Matches the element at exp.car, then passes each resulting frame through label 13, which
		/// adds After for exp.cdr. The tail is saved in the state array because the flatmap
		/// callback receives only the frame.
		/// </summary>
		public Flowable MatchRemainingElements ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp != Compound.nil ) {
				Flowable res = this.MatchFunctorForm ( exp.car , cframe , env , globals );
				return res.flatmap ( (InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) this , 13 , new Object[] { exp.cdr , env , globals } ) );
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of label 13: binds After to the segment from exp to the end of the list.
		/// </summary>
		public Flowable ProcessSegmentRest ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddRestBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddRestBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.After , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a form headed by
		/// OptionExplicitKeyword, and its cdr is the argument list.
		/// </summary>
		public Flowable MatchFunctorForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.OptionExplicitKeyword ) ) != null ) {
				return this.BindFunctorArgs ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly one argument and binds it as OnOff; (k) and (k x y) fail here.
		/// </summary>
		public Flowable BindFunctorArgs ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.OnOff , (Flowable) exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry for the bare (OptionExplicitKeyword) case, tried first by EvaluateStages. It scans
		/// like MatchSegmentStep but through MatchSequenceStage with labels 12 and 11.
		/// </summary>
		public Flowable MatchSegmentHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return this.MatchSegmentValue ( ((Sexp) ((SegmentAtom)exp)).segmentValue() , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentValue ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchSequenceStage ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// This is the same Before/After scan as MatchSegmentSequence, around the first element
		/// that MatchSequenceForm accepts. Label 12 resumes the scan after it.
		/// </summary>
		public Flowable MatchSequenceStage ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			Frame f = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom ( iseg , exp );
			cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Before , (Flowable) sa ) );
			while ( exp != Compound.nil ) {
				bool m = ( res = this.MatchSequenceTail ( exp , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					return res.interleave ( (Forzable) new GenericPromise ( (DelayedCallInterface) this , 12 , new Object[] { exp , iseg , f , env , globals } ) );
				}
				exp = exp.cdr;
				sa.setEnd ( exp );
			}
			return this.MatchSequenceTail ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Label 11 adds After, covering the elements that follow the match, to each frame.
		/// </summary>
		public Flowable MatchSequenceTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp != Compound.nil ) {
				Flowable res = this.MatchSequenceForm ( exp.car , cframe , env , globals );
				return res.flatmap ( (InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) this , 11 , new Object[] { exp.cdr , env , globals } ) );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceRest ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddSequenceRestBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddSequenceRestBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.After , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Accepts an OptionExplicitKeyword form only when CheckEmptyTail finds no arguments.
		/// </summary>
		public Flowable MatchSequenceForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.OptionExplicitKeyword ) ) != null ) {
				return this.CheckEmptyTail ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns the frame unchanged for an empty argument list; any argument makes the match
		/// fail.
		/// </summary>
		public Flowable CheckEmptyTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body step of closure 2 that removes one option-base form from Options. It first tries a
		/// bare OptionBase0Keyword form, then a bare OptionBase1Keyword form, and each hit returns
		/// Segment applied to Before ++ After. If neither form is present, Options is bound as Opt
		/// and returned as is. Example: (a (OptionBase1Keyword) b) gives Segment applied to (a b).
		/// Only the first matching element is removed, because only the first frame is used.
		/// </summary>
		public Flowable EvaluatePrimary ( Environment env , Globals globals ) {
			Sexp rule = env.lookupVariable ( WellKnownSymbols.Options ).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			bool m = ( res = this.MatchPrimaryHead ( rule , cframe , env , globals ) ) == KStream.theEmptyStream;
			if ( !m ) {
				env = env.adjoin ( (Frame) res.getHead () );
				return env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.Before ).crossAppend ( env.lookupVariable ( WellKnownSymbols.After ).crossAppend ( (Flowable) Compound.nil ) ) , (Flowable) null , globals );
			} else {
				m = ( res = this.MatchPrimaryStage ( rule , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					env = env.adjoin ( (Frame) res.getHead () );
					return env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.Before ).crossAppend ( env.lookupVariable ( WellKnownSymbols.After ).crossAppend ( (Flowable) Compound.nil ) ) , (Flowable) null , globals );
				} else {
					// BindPrimaryResult always returns a frame, so this last case accepts any
					// value, including a non-segment one.
					m = ( res = this.BindPrimaryResult ( rule , PairFrame.nil , env , globals ) ) == KStream.theEmptyStream;
					if ( !m ) {
						env = env.adjoin ( (Frame) res.getHead () );
						return env.lookupVariable ( WellKnownSymbols.Opt );
					} else {
						throw new OutOfTheLanguageException((Flowable) CommonAtoms.MatchCaseName);
					}
				}
			}
		}

		/// <summary>
		/// Binds Opt to the whole expression; no input makes this binder fail.
		/// </summary>
		public Flowable BindPrimaryResult ( Sexp expr , Frame cframe , Environment env , Globals globals ) {
			cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Opt , (Flowable) expr ) );
			return cframe;
		}

		/// <summary>
		/// OptionBase1Keyword path: segment values are scanned by MatchPrimarySequence with labels
		/// 10 and 9.
		/// </summary>
		public Flowable MatchPrimaryStage ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return this.MatchPrimarySegment ( ((Sexp) ((SegmentAtom)exp)).segmentValue() , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPrimarySegment ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchPrimarySequence ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// This is the same Before/After scan as MatchSegmentSequence. It tests each element with
		/// MatchPrimaryForm and resumes through label 10.
		/// </summary>
		public Flowable MatchPrimarySequence ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			Frame f = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom ( iseg , exp );
			cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Before , (Flowable) sa ) );
			while ( exp != Compound.nil ) {
				bool m = ( res = this.MatchPrimaryTail ( exp , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					return res.interleave ( (Forzable) new GenericPromise ( (DelayedCallInterface) this , 10 , new Object[] { exp , iseg , f , env , globals } ) );
				}
				exp = exp.cdr;
				sa.setEnd ( exp );
			}
			return this.MatchPrimaryTail ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Label 9 adds After, covering exp.cdr, to each frame produced by MatchPrimaryForm.
		/// </summary>
		public Flowable MatchPrimaryTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp != Compound.nil ) {
				Flowable res = this.MatchPrimaryForm ( exp.car , cframe , env , globals );
				return res.flatmap ( (InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) this , 9 , new Object[] { exp.cdr , env , globals } ) );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessPrimaryRest ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddPrimaryRestBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddPrimaryRestBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.After , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Matches only an OptionBase1Keyword form with no arguments.
		/// </summary>
		public Flowable MatchPrimaryForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.OptionBase1Keyword ) ) != null ) {
				return this.CheckPrimaryTail ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckPrimaryTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// OptionBase0Keyword path, which EvaluatePrimary tries first. It is scanned by
		/// MatchOperandSequence with labels 8 and 7.
		/// </summary>
		public Flowable MatchPrimaryHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return this.MatchPrimaryValue ( ((Sexp) ((SegmentAtom)exp)).segmentValue() , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPrimaryValue ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchOperandSequence ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// This is the same Before/After scan as the other sequence helpers. It tests each element
		/// with MatchOperandForm and resumes through label 8.
		/// </summary>
		public Flowable MatchOperandSequence ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			Frame f = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom ( iseg , exp );
			cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Before , (Flowable) sa ) );
			while ( exp != Compound.nil ) {
				bool m = ( res = this.MatchOperandTail ( exp , cframe , env , globals ) ) == KStream.theEmptyStream;
				if ( !m ) {
					return res.interleave ( (Forzable) new GenericPromise ( (DelayedCallInterface) this , 8 , new Object[] { exp , iseg , f , env , globals } ) );
				}
				exp = exp.cdr;
				sa.setEnd ( exp );
			}
			return this.MatchOperandTail ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Label 7 adds After, covering exp.cdr, to each frame from MatchOperandForm.
		/// </summary>
		public Flowable MatchOperandTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp != Compound.nil ) {
				Flowable res = this.MatchOperandForm ( exp.car , cframe , env , globals );
				return res.flatmap ( (InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) this , 7 , new Object[] { exp.cdr , env , globals } ) );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessOperandRest ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddOperandRestBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddOperandRestBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.After , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Matches only an OptionBase0Keyword form with no arguments.
		/// </summary>
		public Flowable MatchOperandForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.OptionBase0Keyword ) ) != null ) {
				return this.CheckOperandTail ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckOperandTail ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Argument binder for closure 0: binds Decls to the single argument.
		/// </summary>
		public Flowable BindOperandExpression ( Compound exp , Environment env , Globals globals ) {
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.Decls , (Flowable) exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0. Options and Declarations both start as Segment applied to no
		/// arguments. IterSegment then receives a new closure 1 together with the Decls value.
		/// Finally the two lists are passed to Segment as a two-element argument list (Options
		/// Declarations).
		/// </summary>
		public Flowable RunPairDefinition ( Environment env , Globals globals ) {
			((Sexp) env.defineVariable ( WellKnownSymbols.Options , env.lookupVariable ( WellKnownSymbols.Segment ).apply ( Compound.nil , (Flowable) null , globals ) )).forceAllSolutions();
			((Sexp) env.defineVariable ( WellKnownSymbols.Declarations , env.lookupVariable ( WellKnownSymbols.Segment ).apply ( Compound.nil , (Flowable) null , globals ) )).forceAllSolutions();
			// The closure is built on env, not this.env, so its setVariable calls reach the
			// Options and Declarations just defined. forceAllSolutions runs IterSegment to
			// completion before the lists are read on the next line.
			env.lookupVariable ( WellKnownSymbols.IterSegment ).apply ( new ClosureProcedure ( 1 , env , globals ).crossCons ( env.lookupVariable ( WellKnownSymbols.Decls ).crossCons ( (Flowable) Compound.nil ) ) , (Flowable) null , globals ).forceAllSolutions();
			return env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.Options ).crossCons ( env.lookupVariable ( WellKnownSymbols.Declarations ).crossCons ( (Flowable) Compound.nil ) ) , (Flowable) null , globals );
		}

		/// <summary>
		/// Argument binder for closure 1: binds XSymbol to the single argument.
		/// </summary>
		public Flowable BindPairHead ( Compound exp , Environment env , Globals globals ) {
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.XSymbol , (Flowable) exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunPairEvaluation ( Environment env , Globals globals ) {
			return this.UpdatePairState ( env , globals );
		}

		/// <summary>
		/// Files the item held in XSymbol. If the item matches any pattern in MatchPairState,
		/// Options is set to Options ++ (Segment applied to (XSymbol)). Otherwise the same append
		/// is made to Declarations. The update is a setVariable through env, so it changes the
		/// variable defined by closure 0. For example, an item headed by PercentOptionCmpTxt with
		/// no arguments goes to Options, while an item headed by any other symbol goes to
		/// Declarations.
		/// </summary>
		public Flowable UpdatePairState ( Environment env , Globals globals ) {
			Sexp rule = env.lookupVariable ( WellKnownSymbols.XSymbol ).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ( !( ( res = this.MatchPairState ( rule , cframe , env , globals ) ) == KStream.theEmptyStream ) ) {
				env = env.adjoin ( (Frame) res.getHead () );
				return env.setVariable ( WellKnownSymbols.Options , env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.Options ).crossAppend ( env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.XSymbol ).crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ).crossAppend ( (Flowable) Compound.nil ) ) , (Flowable) null , globals ) );
			} else {
				res = PairFrame.nil;
				env = env.adjoin ( (Frame) res.getHead () );
				return env.setVariable ( WellKnownSymbols.Declarations , env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.Declarations ).crossAppend ( env.lookupVariable ( WellKnownSymbols.Segment ).apply ( env.lookupVariable ( WellKnownSymbols.XSymbol ).crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ).crossAppend ( (Flowable) Compound.nil ) ) , (Flowable) null , globals ) );
			}
		}

		/// <summary>
		/// Tries eight patterns as alternatives. PercentOptionPrivMod is tried here. The promise
		/// chain in call, from label 6 down to 0, adds PercentOptionExplicit, PercentOptionCmpTxt,
		/// PercentOptionCmpBin, PercentOptionCmpDatabase, PercentOptionBase1, PercentOptionBase0
		/// and PercentOptionStrict. The eight results are combined with interleave, and
		/// UpdatePairState only checks whether the combined stream is the empty-stream sentinel.
		/// </summary>
		public Flowable MatchPairState ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			Frame f = cframe;
			Flowable res = this.MatchSequenceItem ( exp , cframe , env , globals );
			return res.interleave ( (Forzable) new GenericPromise ( (DelayedCallInterface) this , 6 , new Object[] { exp , f , env , globals } ) );
		}

		/// <summary>
		/// These one-line dispatchers are the entry points that the call labels 0 to 6 use, one for
		/// each MatchPairState alternative.
		/// </summary>
		public Flowable DispatchPairForm ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchPairTail ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.CheckPairHead ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairValue ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.CheckSequenceHead ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairSegment ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.CheckSequenceStep ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairStage ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.CheckSequenceRest ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairStep ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.CheckSequenceTail ( exp , cframe , env , globals );
		}

		public Flowable DispatchPairRest ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return this.MatchSequenceValue ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Matches a PercentOptionStrict form with any number of arguments and keeps the arguments
		/// as the segment S2.
		/// </summary>
		public Flowable MatchPairTail ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionStrict ) ) != null ) {
				return this.MatchPairBody ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairBody ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddPairBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddPairBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.S2 , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Matches a PercentOptionBase0 form only when it has no arguments.
		/// </summary>
		public Flowable CheckPairHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionBase0 ) ) != null ) {
				return this.CheckPairEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// This and the other *End checks below accept only an empty argument list, and return the
		/// incoming frame as the single solution.
		/// </summary>
		public Flowable CheckPairEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a PercentOptionBase1 form with no arguments.
		/// </summary>
		public Flowable CheckSequenceHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionBase1 ) ) != null ) {
				return this.CheckSequenceEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSequenceEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a PercentOptionCmpDatabase form with no arguments.
		/// </summary>
		public Flowable CheckSequenceStep ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionCmpDatabase ) ) != null ) {
				return this.CheckSequenceStepEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSequenceStepEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a PercentOptionCmpBin form with no arguments.
		/// </summary>
		public Flowable CheckSequenceRest ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionCmpBin ) ) != null ) {
				return this.CheckSequenceRestEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSequenceRestEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a PercentOptionCmpTxt form with no arguments.
		/// </summary>
		public Flowable CheckSequenceTail ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionCmpTxt ) ) != null ) {
				return this.CheckSequenceTailEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSequenceTailEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a PercentOptionExplicit form with any number of arguments, which are kept as the
		/// segment S1.
		/// </summary>
		public Flowable MatchSequenceValue ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionExplicit ) ) != null ) {
				return this.MatchSequenceBody ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceBody ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return this.AddSequenceBinding ( exp , exp , cframe , env , globals );
		}

		public Flowable AddSequenceBinding ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return cframe = cframe.addBinding ( new Binding ( WellKnownSymbols.S1 , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) );
		}

		/// <summary>
		/// Matches a PercentOptionPrivMod form with no arguments; this is the first alternative in
		/// MatchPairState.
		/// </summary>
		public Flowable MatchSequenceItem ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , WellKnownSymbols.PercentOptionPrivMod ) ) != null ) {
				return this.CheckSequenceItemEnd ( ((Compound) exp).cdr , cframe , env , globals );
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSequenceItemEnd ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction, which call back
		/// with the label and state array stored when they were made. Even labels 8 to 14 resume a
		/// list scan, and odd labels 7 to 13 receive the matched frame as arg and add After for the
		/// saved tail. Labels 6 down to 1 each try one MatchPairState pattern and chain the next
		/// lower label, and label 0 ends the chain. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 14:
					// state[0] is the element position that just matched, so its cdr is the next
					// start. state[2] is the frame from before Before was bound, so the resumed
					// scan binds a fresh Before.
					result = this.MatchSegmentSequence((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13:
					// arg is the frame produced by the element match, and state[0] is the tail
					// after the matched element.
					result = this.ProcessSegmentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					result = this.MatchSequenceStage((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 11:
					result = this.MatchSequenceRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					result = this.MatchPrimarySequence((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9:
					result = this.ProcessPrimaryRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = this.MatchOperandSequence((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7:
					result = this.ProcessOperandRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// Each step interleaves its own pattern's result with a promise for the next
					// lower label, passing on the same exp, frame and env.
					result = this.DispatchPairRest((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 5, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 5:
					result = this.DispatchPairStep((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 4, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 4:
					result = this.DispatchPairStage((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 3, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 3:
					result = this.DispatchPairSegment((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 2, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 2:
					result = this.DispatchPairValue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 1, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 1:
					result = this.DispatchPairHead((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 0, new Object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 0:
					// Last alternative: no further promise is created.
					result = this.DispatchPairForm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Runs the body selected by closureid once args binds. Each binder requires exactly one
		/// argument, and its frame is adjoined to the captured this.env, not to the caller's
		/// environment. If binding fails, the result depends on exp: CallXOperator gives the empty
		/// stream, any other SymbolAtom is returned itself, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Flowable result = null, env = null;
			switch ( closureid ) {
				case 1:
					env = this.BindPairHead( args , this.env , globals );
					if ( env != KStream.theEmptyStream ) {
						result = this.RunPairEvaluation( this.env.adjoin ( (Frame) env.getHead() ) , globals );
					}
					break;
				case 3:
					env = this.BindSingleExpression( args , this.env , globals );
					if ( env != KStream.theEmptyStream ) {
						result = this.ReturnFalse( this.env.adjoin ( (Frame) env.getHead() ) , globals );
					}
					break;
				case 2:
					env = this.BindSingleOperand( args , this.env , globals );
					if ( env != KStream.theEmptyStream ) {
						result = this.RunStagedEvaluation( this.env.adjoin ( (Frame) env.getHead() ) , globals );
					}
					break;
				case 0:
					env = this.BindOperandExpression( args , this.env , globals );
					if ( env != KStream.theEmptyStream ) {
						result = this.RunPairDefinition( this.env.adjoin ( (Frame) env.getHead() ) , globals );
					}
					break;
			}
			// True only when a binder returned the empty stream. For a closureid outside 0 to 3,
			// env stays null, so this block is skipped and null is returned.
			if ( env == KStream.theEmptyStream ) {
				if ( exp == WellKnownSymbols.CallXOperator ) {
					result = KStream.theEmptyStream;
				} else if ( exp is SymbolAtom ) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		
		
		/// <summary>
		/// Copies the closure onto another environment with the same closureid. The constructor
		/// does not read globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env ) {
			return new ClosureProcedure(closureid, env, null);
		}
		
		//fields
		public int closureid=0;
	}
}
