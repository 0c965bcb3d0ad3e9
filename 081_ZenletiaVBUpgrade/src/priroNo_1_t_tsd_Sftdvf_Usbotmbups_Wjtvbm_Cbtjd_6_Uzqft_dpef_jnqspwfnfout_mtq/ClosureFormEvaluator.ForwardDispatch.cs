/*
 * Matches s-expressions against fixed shapes and yields a stream of frames: the incoming frame
 * unchanged when the shape fits, KStream.theEmptyStream when it does not. Functor matchers ask
 * WfeHelper.wfeFunctorCheckExpression whether the head is a given symbol, then pass the argument
 * list (the cdr) to an argument matcher that checks how many arguments there are and what they
 * are. The matchers come in two parallel families, one built on the One* constants of
 * VbNameMappings and one on the Zero* constants. Interleave and flatmap steps hand follow-up work
 * back to this object through DelayedCallInterface, using numeric selectors. BuildBindings makes a
 * new frame that binds Args and Expr from a two-element list.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		/// <summary>
		/// Accepts an AmpSngValue form whose only argument equals TwoText, so a form with that head
		/// and argument TwoText yields cframe and anything else yields the empty stream.
		/// </summary>
		public Flowable MatchFunctorTail (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// The checker's result replaces exp; a null result means the head is not AmpSngValue,
			// and a non-null result is treated as a Compound whose cdr holds the arguments.
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpSngValue )) != null) )
			{
				return  MatchTailArgs (
				                ((Compound)exp).cdr,
				                cframe,
				                env,
				                globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the argument list has exactly one element and that element is equalp
		/// to TwoText; for example, (TwoText) passes, while () and (TwoText TwoText) both fail.
		/// </summary>
		public Flowable MatchTailArgs (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// Negated disjunction: the list is non-empty, its cdr is nil, and its car equals
			// TwoText. Checking for nil first keeps exp.cdr and exp.car from being read on nil.
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.TwoText)) ))
			{
				// The frame is returned unchanged, which makes it a one-result stream with no new
				// bindings.
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom can match here; its segmentValue list is passed to MatchSegmentHead,
		/// and every other kind of Sexp yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentAtom (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( (exp is SegmentAtom) )
			{
				return  MatchSegmentHead (
				                  ((SegmentAtom) exp).segmentValue(),
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment must hold exactly one element, and that element is matched by
		/// InterleaveMatchHead; empty or longer segments fail.
		/// </summary>
		public Flowable MatchSegmentHead (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil )) )
			{
				return  InterleaveMatchHead (
				                 exp.car,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Merges two result streams: the immediate MatchLiteralB result, which is cframe when exp
		/// equals OneInt, and a deferred stream from selector 9 of this object's delayed-call
		/// dispatch.
		/// </summary>
		public Flowable InterleaveMatchHead (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// Holds the incoming frame so the deferred branch starts from the same frame as the
			// literal test, not from any frame the literal branch produced.
			Frame tail = cframe;
			Flowable buffer = null;
			buffer =  MatchLiteralB (
			                   exp,
			                   cframe,
			                   env,
			                   globals );
			// Because the second stream is a GenericPromise, its work runs only when the
			// interleaved stream is consumed past the first branch.
			return  buffer.interleave(
			                          new GenericPromise (
			                                              ((DelayedCallInterface)
			                                               this ), 9,
			                                              new object[]
			                                              {	exp,
			                                               tail,
			                                               env,
			                                               globals }));
		}
		/// <summary>
		/// ForwardDispatchA, ForwardDispatchB and ForwardDispatchC are plain entry points that pass
		/// their arguments straight to MatchFunctorB, MatchFunctorC and MatchFunctorD.
		/// </summary>
		public Flowable ForwardDispatchA (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorB (
			                  exp,
			                  cframe,
			                  env,
			                  globals );
		}
		public Flowable ForwardDispatchB (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorC (
			                 exp,
			                 cframe,
			                 env,
			                 globals );
		}
		public Flowable ForwardDispatchC (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorD (
			                  exp,
			                  cframe,
			                  env,
			                  globals );
		}
		/// <summary>
		/// Literal test: yields cframe when exp is equalp to OneText, otherwise the empty stream.
		/// </summary>
		public Flowable MatchLiteralA (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!( exp.equalp( VbNameMappings.OneText)) )
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}
		/// <summary>
		/// Same literal test as MatchLiteralA but against OneInt; InterleaveMatchHead uses it as
		/// its first branch.
		/// </summary>
		public Flowable MatchLiteralB (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!( exp.equalp( VbNameMappings.OneInt)) )
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}
		/// <summary>
		/// Accepts an AmpCoerce form and matches its arguments through MatchArgsFlatmap.
		/// </summary>
		public Flowable MatchFunctorB (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpCoerce )) != null) )
			{
				return  MatchArgsFlatmap (
				                 ((Compound)exp).cdr,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchFunctorHead, then feeds each frame it yields into
		/// internal function 5 together with the remaining arguments, env and globals, so the rest
		/// of the list is matched once for each surviving frame. An empty argument list fails at
		/// once.
		/// </summary>
		public Flowable MatchArgsFlatmap (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil )) )
			{
				// flatmap joins the per-frame results into one stream; when the head match yields
				// nothing, the continuation is never called.
				return 
						MatchFunctorHead (
						          exp.car,
						          cframe,
						          env,
						          globals ).flatmap(
						                            new GenericInternalFunction (
						                                                         ((DelayedCallInterface)
						                                                          this ), 5,
						                                                         new object[]
						                                                         {	exp.cdr,
						                                                          env,
						                                                          globals }));
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument test as MatchSingleArgD, against OneText: the list must be exactly
		/// (OneText).
		/// </summary>
		public Flowable MatchEmptyTail (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.OneText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts AmpInteger only with no arguments; for example, a bare AmpInteger form passes,
		/// but one with any argument fails in MatchNilOnly.
		/// </summary>
		public Flowable MatchFunctorHead (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpInteger )) != null) )
			{
				return  MatchNilOnly (
				                 ((Compound)exp).cdr,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on the empty list, which closes off a functor that takes no arguments.
		/// </summary>
		public Flowable MatchNilOnly (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				( exp == Compound.nil ) )
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an AmpDblValue form whose only argument equals OneHashText.
		/// </summary>
		public Flowable MatchFunctorC (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpDblValue )) != null) )
			{
				return  MatchSingleArgC (
				                  ((Compound)exp).cdr,
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, equal to OneHashText; the same nil-first guard applies as in
		/// MatchTailArgs.
		/// </summary>
		public Flowable MatchSingleArgC (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.OneHashText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an AmpSngValue form whose only argument equals OneText; MatchFunctorTail is its
		/// counterpart for TwoText.
		/// </summary>
		public Flowable MatchFunctorD (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpSngValue )) != null) )
			{
				return  MatchSingleArgD (
				                 ((Compound)exp).cdr,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleArgD (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.OneText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Zero-family counterpart of MatchSegmentAtom: a SegmentAtom whose segment holds exactly
		/// one element goes on to InterleaveMatchTail.
		/// </summary>
		public Flowable MatchSegmentB (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( (exp is SegmentAtom) )
			{
				return  MatchSegmentHeadB (
				                  ((SegmentAtom) exp).segmentValue(),
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one segment element is needed before the interleaved match runs.
		/// </summary>
		public Flowable MatchSegmentHeadB (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil )) )
			{
				return  InterleaveMatchTail (
				                 exp.car,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Interleaves the ZeroInt literal test with a deferred stream from selector 4, seeded with
		/// the original exp and the incoming frame.
		/// </summary>
		public Flowable InterleaveMatchTail (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			Frame tail = cframe;
			Flowable buffer = null;
			buffer =  MatchLiteralD (
			                   exp,
			                   cframe,
			                   env,
			                   globals );
			// Selector 4 names the deferred branch taken by this object's delayed-call dispatch;
			// it has to stay in step with that dispatch.
			return  buffer.interleave(
			                          new GenericPromise (
			                                              ((DelayedCallInterface)
			                                               this ), 4,
			                                              new object[]
			                                              {	exp,
			                                               tail,
			                                               env,
			                                               globals }));
		}
		/// <summary>
		/// ForwardDispatchD, ForwardDispatchE and ForwardDispatchF forward unchanged to
		/// MatchFunctorE, MatchFunctorF and MatchFunctorG.
		/// </summary>
		public Flowable ForwardDispatchD (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorE (
			                 exp,
			                 cframe,
			                 env,
			                 globals );
		}
		public Flowable ForwardDispatchE (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorF (
			                 exp,
			                 cframe,
			                 env,
			                 globals );
		}
		public Flowable ForwardDispatchF (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return  MatchFunctorG (
			                 exp,
			                 cframe,
			                 env,
			                 globals );
		}
		/// <summary>
		/// Literal test against ZeroText; MatchLiteralD below does the same against ZeroInt.
		/// </summary>
		public Flowable MatchLiteralC (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!( exp.equalp( VbNameMappings.ZeroText)) )
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}
		public Flowable MatchLiteralD (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!( exp.equalp( VbNameMappings.ZeroInt)) )
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}
		/// <summary>
		/// Zero-family counterpart of MatchFunctorB: an AmpCoerce form whose arguments go to
		/// MatchArgsFlatmapB.
		/// </summary>
		public Flowable MatchFunctorE (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpCoerce )) != null) )
			{
				return  MatchArgsFlatmapB (
				                  ((Compound)exp).cdr,
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchHeadE, then continues each resulting frame through
		/// internal function 0 with the remaining arguments, env and globals.
		/// </summary>
		public Flowable MatchArgsFlatmapB (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil )) )
			{
				// The selector here is 0, not the 5 used in MatchArgsFlatmap, so the two families
				// continue through different dispatch entries.
				return 
						MatchHeadE (
						         exp.car,
						         cframe,
						         env,
						         globals ).flatmap(
						                           new GenericInternalFunction (
						                                                        ((DelayedCallInterface)
						                                                         this ), 0,
						                                                        new object[]
						                                                        {	exp.cdr,
						                                                         env,
						                                                         globals }));
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, equal to ZeroText; it has the same shape as MatchSingleArgG.
		/// </summary>
		public Flowable MatchSingleArgE (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.ZeroText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts AmpInteger only with an empty argument list, checked by MatchNilOnlyB.
		/// </summary>
		public Flowable MatchHeadE (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpInteger )) != null) )
			{
				return  MatchNilOnlyB (
				                  ((Compound)exp).cdr,
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Yields cframe for the empty list; any remaining argument means failure.
		/// </summary>
		public Flowable MatchNilOnlyB (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				( exp == Compound.nil ) )
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an AmpDblValue form whose only argument equals ZeroHashText.
		/// </summary>
		public Flowable MatchFunctorF (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpDblValue )) != null) )
			{
				return  MatchSingleArgF (
				                  ((Compound)exp).cdr,
				                  cframe,
				                  env,
				                  globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A single argument equal to ZeroHashText; (ZeroHashText ZeroHashText) fails because its
		/// cdr is not nil.
		/// </summary>
		public Flowable MatchSingleArgF (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.ZeroHashText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an AmpSngValue form whose only argument equals ZeroText.
		/// </summary>
		public Flowable MatchFunctorG (
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ( ((exp =
							WfeHelper.wfeFunctorCheckExpression (
									exp,
									SymbolCatalog.AmpSngValue )) != null) )
			{
				return  MatchSingleArgG (
				                 ((Compound)exp).cdr,
				                 cframe,
				                 env,
				                 globals );
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A single argument equal to ZeroText; an empty list fails before car is read.
		/// </summary>
		public Flowable MatchSingleArgG (
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(( exp == Compound.nil
						||  exp.cdr != Compound.nil
						||  !exp.car.equalp( VbNameMappings.ZeroText)) ))
			{
				return  cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds a new frame, not an extension of an incoming one, from a two-element list: the
		/// first element is bound to Args and the second to Expr. For example, (a b) gives Args=a
		/// and Expr=b.
		/// </summary>
		public Flowable BuildBindings (
			Compound exp,
			Environment env,
			Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			// Lists of any length other than two produce the empty stream, not a partial frame.
			if ( (exp.Length() == 2) )
			{
				// Each element is cast to Flowable, so an element of another type raises
				// InvalidCastException instead of failing the match.
				newFrame =  newFrame.addBinding(
				                                new Binding (
				                                             SymbolCatalog.Args,
				                                             (Flowable)
				                                             exp.car  ));
				exp =  exp.cdr;
				// The cdr step just above moved exp to the second element, so this binding takes
				// the second list item.
				newFrame =  newFrame.addBinding(
				                                new Binding (
				                                             SymbolCatalog.Expr,
				                                             (Flowable)
				                                             exp.car  ));
				exp =  exp.cdr;
				return  newFrame;
			}
			else
			{
				// A wrong length yields the empty stream, just as a failed match does elsewhere in
				// the class.
				return  KStream.theEmptyStream;
			}
		}
	}
}
