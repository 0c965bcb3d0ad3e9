/*
 * Matches small s-expression patterns against a frame in two stages. Each even-numbered
 * ApplyFunctor method passes its expression through WfeHelper.wfeFunctorCheckExpression with
 * SymbolCatalog.CheckFunctor. On a non-null result it hands that result's cdr to the CheckTail
 * method numbered one higher. Each CheckTail method succeeds only for a one-element list whose
 * element equalp its own TailKeyword constant, and then returns the incoming frame unchanged;
 * every other shape yields KStream.theEmptyStream. No fields are read or written, so each result
 * depends only on the arguments and the keyword constants.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	public partial class AmbClosure : ClosureAtom {
          /// <summary>
          /// Checks the remaining list against TailKeyword01. Returning cframe signals success with
          /// the frame left as it was, while the empty stream signals no match.
          /// </summary>
          public Flowable CheckTail01 (Compound exp, Frame cframe, Environment env, Globals globals) {
				// With K standing for TailKeyword01: (K) passes; () fails the nil test; (K X)
				// fails because its cdr is not nil; (Y) fails equalp. The nil test runs first, so
				// the || short-circuit keeps cdr and car from being read on Compound.nil.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword01))) ) {
					// The same frame object is returned, so a successful check adds nothing to it.
					return (cframe);
				} else {
					// Failure is reported as the empty stream rather than null, so every outcome
					// is still a Flowable.
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// First stage of the 02/03 pair. It confirms the expression passes the check-functor
          /// test, then delegates the remaining elements to CheckTail03.
          /// </summary>
          public Flowable ApplyFunctor02 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				// The parameter exp is overwritten with the helper's result, so from here on it is
				// that result, not the argument. A null result means the functor check failed.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					// The cast requires a non-null helper result to be a Compound. Taking cdr
					// drops its first element, so a result (F K) gives CheckTail03 the list (K).
					return (this.CheckTail03(((Compound)exp).cdr, cframe, env, globals));
				} else {
					// An expression rejected by the functor check produces no frames at all.
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Second stage of the 02/03 pair, testing for TailKeyword03 as the only remaining
          /// element.
          /// </summary>
          public Flowable CheckTail03 (Compound exp, Frame cframe, Environment env, Globals globals) {
				// Only the compared keyword differs from CheckTail01. A list with two or more
				// elements is rejected even when its first element matches.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword03))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Uses the same SymbolCatalog.CheckFunctor as every ApplyFunctor here, so the pairs
          /// differ only in which tail keyword is tested afterwards.
          /// </summary>
          public Flowable ApplyFunctor04 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					// The call has no this qualifier; it binds to the same instance method as the
					// qualified calls in other pairs.
					return (CheckTail05(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Succeeds only for the list (TailKeyword05).
          /// </summary>
          public Flowable CheckTail05 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword05))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 06/07: the functor check, then CheckTail07 on the rest.
          /// </summary>
          public Flowable ApplyFunctor06 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail07(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Accepts exactly one element, equalp to TailKeyword07.
          /// </summary>
          public Flowable CheckTail07 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword07))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 08/09, built like the 02/03 pair.
          /// </summary>
          public Flowable ApplyFunctor08 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail09(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Succeeds for (TailKeyword09); returns the empty stream for () or for any longer list.
          /// </summary>
          public Flowable CheckTail09 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword09))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 10/11: the tail goes to CheckTail11 only after the functor check succeeds.
          /// </summary>
          public Flowable ApplyFunctor10 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail11(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Single-element test against TailKeyword11.
          /// </summary>
          public Flowable CheckTail11 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword11))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 12/13; a null from the helper stops the match before any tail check.
          /// </summary>
          public Flowable ApplyFunctor12 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail13(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Returns cframe for (TailKeyword13), otherwise the empty stream.
          /// </summary>
          public Flowable CheckTail13 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword13))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 14/15, delegating to CheckTail15.
          /// </summary>
          public Flowable ApplyFunctor14 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail15(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Keyword compared here is TailKeyword15; the shape rules match CheckTail01.
          /// </summary>
          public Flowable CheckTail15 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword15))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 16/17: functor check, then CheckTail17.
          /// </summary>
          public Flowable ApplyFunctor16 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail17(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// One-element list equalp TailKeyword17 required.
          /// </summary>
          public Flowable CheckTail17 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword17))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 18/19, feeding the tail to CheckTail19.
          /// </summary>
          public Flowable ApplyFunctor18 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail19(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Matches only (TailKeyword19).
          /// </summary>
          public Flowable CheckTail19 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword19))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 20/21; the cdr taken here excludes the helper result's first element.
          /// </summary>
          public Flowable ApplyFunctor20 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail21(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Tests the tail against TailKeyword21.
          /// </summary>
          public Flowable CheckTail21 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword21))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 22/23, delegating to CheckTail23.
          /// </summary>
          public Flowable ApplyFunctor22 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail23(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Succeeds only when TailKeyword23 is the sole remaining element.
          /// </summary>
          public Flowable CheckTail23 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword23))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 24/25: functor check, then CheckTail25.
          /// </summary>
          public Flowable ApplyFunctor24 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail25(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Tail check against TailKeyword25.
          /// </summary>
          public Flowable CheckTail25 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword25))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 26/27, feeding the tail to CheckTail27.
          /// </summary>
          public Flowable ApplyFunctor26 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail27(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Requires the list (TailKeyword27) exactly.
          /// </summary>
          public Flowable CheckTail27 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword27))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 28/29, delegating to CheckTail29.
          /// </summary>
          public Flowable ApplyFunctor28 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail29(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// One-element test against TailKeyword29.
          /// </summary>
          public Flowable CheckTail29 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword29))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 30/31: functor check, then CheckTail31.
          /// </summary>
          public Flowable ApplyFunctor30 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail31(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Matches only (TailKeyword31).
          /// </summary>
          public Flowable CheckTail31 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword31))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 32/33, delegating to CheckTail33.
          /// </summary>
          public Flowable ApplyFunctor32 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (this.CheckTail33(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Tail check against TailKeyword33.
          /// </summary>
          public Flowable CheckTail33 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword33))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Pair 34/35, the highest-numbered pair here, delegating to CheckTail35.
          /// </summary>
          public Flowable ApplyFunctor34 (Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CheckFunctor)) != null ) {
					return (CheckTail35(((Compound)exp).cdr, cframe, env, globals));
				} else {
					return (KStream.theEmptyStream);
				}
			}
          /// <summary>
          /// Succeeds only for (TailKeyword35); extra elements or a different keyword give the
          /// empty stream.
          /// </summary>
          public Flowable CheckTail35 (Compound exp, Frame cframe, Environment env, Globals globals) {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Keywords.TailKeyword35))) ) {
					return (cframe);
				} else {
					return (KStream.theEmptyStream);
				}
			}
		}
}
