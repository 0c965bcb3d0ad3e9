/*
 * Matches s-expressions against fixed shapes of forms and returns a stream of frames for each one.
 * A mismatch returns the shared KStream.theEmptyStream, and callers detect failure by comparing
 * against it by reference. Functor checks through WfeHelper reduce a form to its argument list.
 * List walkers test the first element directly and pass the tail to numbered internal functions
 * through flatmap. Segment searches bind a variable to a SegmentAtom over a leading slice and
 * widen it one element at a time, interleaving the first success with a promise built from the
 * starting state. RunQuery computes a result from environment variables, matches it, and adjoins
 * the first matching frame to the environment before reading an answer back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	using System;
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	public partial class AmbClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Entry for a %variable form: only a compound whose functor matches PercentVariableAtom
		/// goes on, and its arguments are then matched one by one as conjuncts. Any other
		/// expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// The helper returns null on a mismatch. On success its result is treated as a
			// Compound whose cdr is the argument list, so the functor itself is dropped before
			// EvaluateConjuncts.
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentVariableAtom ) ) != null ) {
				return EvaluateConjuncts( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Walks a list of conjuncts. The head must be an argument-less %byval form, and its frames
		/// go through flatmap to internal function 33 along with the tail, env and globals. The
		/// current frame is not in that argument array, so the continuation works from what flatmap
		/// supplies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjuncts( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// An empty conjunct list gives the empty stream here, not the unchanged frame, so a
			// %variable form with no arguments fails.
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				 return EvaluateOperand( exp.car,  cframe, env, globals )
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,33,new object[]{ exp.cdr,  env, globals })) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Starts the A1Atom segment search with start and end at the same list position, so the
		/// bound segment is initially empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return EvaluateSegmentInterleaved( exp, exp,  cframe, env, globals ) ;
		}

		/// <summary>
		/// Searches for a split into a leading segment bound to A1Atom and one trailing element
		/// that must be an argument-less %string form. For (x y z) it tries (x y z) with an empty
		/// segment, then (y z) with segment x, then (z) with segment x y. Only the last has exactly
		/// one element, so only there can EvaluateSingle succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentInterleaved( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // Keeps the frame from before the A1Atom binding, so a resumed search can bind a
			 // fresh segment instead of stacking a second binding.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  localframe  =  cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  value  = null;
			 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  seg  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp) ;
			 // The segment bound here is the one whose end setEnd advances in the loop below, so
			 // at each attempt it spans the elements skipped so far.
			 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.A1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg) );
			while ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				// The first non-empty result stops the scan. It is interleaved with promise 32,
				// which receives the current position, the segment start and the pre-binding frame
				// so later splits remain reachable.
				if ( ! (( value = EvaluateSingle( exp,  cframe, env, globals )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
					 return value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,32,new object[]{ exp, iseg,  localframe,  env, globals })) ;
				}
				 // Advancing exp before setEnd keeps the segment ending exactly where the
				 // remaining list begins.
				 exp = exp.cdr;
				seg.setEnd(exp);
			}
			 // Reached only after every position failed. exp is nil here, and EvaluateSingle
			 // returns the empty stream for nil.
			 return EvaluateSingle( exp,  cframe, env, globals ) ;
		}

		/// <summary>
		/// Succeeds only on a one-element list; nil and lists with a non-nil tail both give the
		/// empty stream. For (z) the element z is tested as a %string form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				 return EvaluateElement( exp.car,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Accepts only a %string form, and its argument list must then be empty for the frame to
		/// pass through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentStringAtom ) ) != null ) {
				return EmptyListFrame( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// When the argument list is nil, returns the incoming frame itself, used directly as the
		/// result stream with no new binding; any argument makes the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyListFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				 return cframe ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Same shape as EvaluateElement but for %byval: an argument-less %byval form leaves the
		/// frame unchanged, and anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentByvalAtom ) ) != null ) {
				return EmptyListResult( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Same nil test as EmptyListFrame, applied to the arguments of a %byval form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyListResult( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				 return cframe ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Matches a %method form and passes its argument list to the segment search that binds
		/// M1Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentMethodAtom ) ) != null ) {
				return EvaluateSegmentRest( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Begins the M1Atom search with start and end at the head of the list, so the first
		/// attempt offers the whole list to EvaluateOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return EvaluateRestInterleaved( exp, exp,  cframe, env, globals ) ;
		}

		/// <summary>
		/// Binds M1Atom to a leading segment and tries the remaining suffix, whose head must be an
		/// %args form, widening the segment by one element after each failure. Unlike the A1Atom
		/// search, the suffix need not have exactly one element: for (a b) the attempts are (a b)
		/// with an empty segment, then (b) with segment a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestInterleaved( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  localframe  =  cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  value  = null;
			 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  seg  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp) ;
			 // The segment's end moves with setEnd below, so M1Atom covers exactly the elements
			 // before the suffix being tried.
			 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.M1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg) );
			while ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				if ( ! (( value = EvaluateOperands( exp,  cframe, env, globals )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
					 // Promise 31 carries the current suffix, the segment start and the frame
					 // without M1Atom, so wider segments can still be tried after this result.
					 return value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,31,new object[]{ exp, iseg,  localframe,  env, globals })) ;
				}
				 exp = exp.cdr;
				seg.setEnd(exp);
			}
			 // After the loop exp is nil, and EvaluateOperands returns the empty stream for nil.
			 return EvaluateOperands( exp,  cframe, env, globals ) ;
		}

		/// <summary>
		/// Requires a non-empty list whose head is an %args form. The frames it yields go with the
		/// tail to internal function 30 through flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				 return EvaluateFunctorOperand( exp.car,  cframe, env, globals )
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new object[]{ exp.cdr,  env, globals })) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Binds each head via EvaluateBoundExpression, then hands the tail to internal function
		/// 29; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChain( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				 return EvaluateBoundExpression( exp.car,  cframe, env, globals )
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,29,new object[]{ exp.cdr,  env, globals })) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Binds ModifiersAtom to the whole list without searching for a split, so this yields one
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return BindSegment3( exp, exp,  cframe, env, globals ) ;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // The SegmentAtom runs from exp to nil, covering every remaining element. An empty
			 // list gives a segment from nil to nil.
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModifiersAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}

		/// <summary>
		/// Records the expression under BlockCodeAtom, then continues from the extended frame with
		/// internal function 28. That function receives the expression itself rather than a tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  localframe  = null;
			 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.BlockCodeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp) );
			 // The extended frame is held as a Flowable so flatmap can be called on it directly.
			 localframe = cframe;
			 return localframe
			.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,28,new object[]{ exp, env, globals })) ;
		}

		/// <summary>
		/// Forwards to the checked variant with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return EvaluateCheckedSexp( exp,  cframe, env, globals ) ;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedSexp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// wfeCheckExpression returns null when the check fails. Unlike the functor checks, the
			// whole compound, head included, is passed on rather than its cdr.
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp ) ) != null ) {
				return EvaluateCompoundList( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ),  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Tests each list head with EvaluateInterleavedFirst, and its frames flow with the tail
		/// into internal function 27; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				 return EvaluateInterleavedFirst( exp.car,  cframe, env, globals )
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,new object[]{ exp.cdr,  env, globals })) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Binds CodeAtom to a segment covering the whole list; no split is searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return BindCompoundSegmentRest( exp, exp,  cframe, env, globals ) ;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}

		/// <summary>
		/// Offers two branches for one element: the stream from the %seq literal check, interleaved
		/// with promise 26, which gets the element and the frame. The check adds no bindings, so
		/// localframe and cframe are the same frame here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedFirst( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  localframe  =  cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  value  = null;
			 value = CheckFalseLiteral( exp,  cframe, env, globals );
			 return value
			.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,26,new object[]{ exp,  localframe,  env, globals })) ;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueLiteral( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// Matches the %seq-simple symbol either bare or inside a typed expression, whose inner
			// expression is compared. Because && binds tighter than ||, getExpression is called
			// only for typed expressions.
			if ( ! (exp.equalp(Symbols.PercentSeqSimpleAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentSeqSimpleAtom)) ) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
			else {
				 // On a match the frame is returned unchanged, so the literal test contributes one
				 // result and no bindings.
				 return cframe ;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseLiteral( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// Same test as CheckTrueLiteral but for the plain %seq symbol. Anything else,
			// including %seq-simple, gives the empty stream.
			if ( ! (exp.equalp(Symbols.PercentSeqAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentSeqAtom)) ) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
			else {
				 return cframe ;
			}
		}

		/// <summary>
		/// Matches an %args form and binds ArgsAtom to its full argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperand( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentArgsAtom ) ) != null ) {
				return EvaluateFunctorArgs( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 return BindFunctorSegment( exp, exp,  cframe, env, globals ) ;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // ArgsAtom gets a segment from the first argument to the end of the list. An empty
			 // argument list gives a segment from nil to nil, which still counts as a match.
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}

		/// <summary>
		/// Matches the computed result first as a %seq form, and otherwise binds it whole under
		/// ElseAtom. The first frame of the winning branch is adjoined to the environment before an
		/// answer is read back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // When SafeDeclsQueryAtom's head is Globals.FALSE, DeclAtom's value is used as is;
			 // otherwise it is wrapped by crossCons with nil and passed to ArrowResAtom's
			 // function. That value is wrapped and passed to ConvertSubOptionalArgsAtom, the
			 // outcome wrapped again and passed to ResArrowAtom, and the head of the final stream
			 // becomes results.
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  results  = env.lookupVariable(Symbols.ResArrowAtom).apply(env.lookupVariable(Symbols.ConvertSubOptionalArgsAtom).apply( ((env.lookupVariable(Symbols.SafeDeclsQueryAtom).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.DeclAtom) : env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.DeclAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  value  = null;
			 // Matching starts from the empty PairFrame, so only bindings made by the match reach
			 // the environment.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  pairFrame  =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Only the head frame of the stream is adjoined, and further solutions are not used.
			 if ( (value = EvaluateQueryOp( results,  pairFrame, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
				 return ForceAndFetch( env, globals) ;
			}
			else if ( (value = BindAnswer( results,  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
				 return env.lookupVariable(Symbols.ElseAtom);
			}
			else {
				// Raised only when both branches return the empty stream.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(NativeDeclarationAtoms.MatchCaseAtom);
			}
		}

		/// <summary>
		/// Adds one ElseAtom binding for the expression and returns the extended frame as the
		/// result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAnswer( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr) );
			 return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndFetch( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // Copies PrevStatsAtom's value into PrevStatPvAtom and calls forceAllSolutions on
			 // what setVariable returns. Only after that is TheDeclAtom looked up in the same
			 // environment.
			 env.setVariable(Symbols.PrevStatPvAtom, env.lookupVariable(Symbols.PrevStatsAtom)).forceAllSolutions();
			return env.lookupVariable(Symbols.TheDeclAtom);
		}

		/// <summary>
		/// Matches a %seq form and hands its argument list on to EvaluateSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryOp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ( ( exp = ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Symbols.PercentSeqAtom ) ) != null ) {
				return EvaluateQueryArgs( (( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ).cdr,  cframe, env, globals ) ;
			}
			else {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			 // Starts EvaluateSequence with the segment start and the current position both at the
			 // head of the argument list.
			 return EvaluateSequence( exp, exp,  cframe, env, globals ) ;
		}
	}
}
