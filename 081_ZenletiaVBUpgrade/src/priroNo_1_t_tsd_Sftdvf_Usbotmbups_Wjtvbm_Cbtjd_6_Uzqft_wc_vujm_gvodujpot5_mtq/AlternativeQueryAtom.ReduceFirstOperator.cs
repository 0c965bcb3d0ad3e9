/*
 * Twelve reducer methods form a fallback chain on a condition that must already be a constant. A
 * symbolic value raises an error, and any other value except the `FALSE` instance is returned as
 * the result. `FALSE` starts a further attempt, and its stream is continued through a numbered
 * `GenericInternalFunction` that captures `env` and `globals`. The first eleven attempts apply the
 * procedure bound to `ApplySymbol` to the value bound to `z151403` plus a per-method keyword,
 * while the twelfth runs a local matcher. That matcher walks the character list of a string atom
 * through a fixed thirteen-element prefix, a variable-length segment and a fixed six-element tail,
 * and `EvaluateAnyMatch` turns the result into `TRUE` or `FALSE`.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class AlternativeQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Continues with internal function index 27 and keyword `m53454`. The next ten methods
		/// repeat this body, and each one lowers the index by one and swaps the keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirstOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A condition that still holds symbols cannot choose a branch, so evaluation stops
			// here with an exception instead of guessing.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// The casts to object force a reference comparison, so only the shared `Globals.FALSE`
			// instance takes the fallback path. Any other value, even one that would compare equal
			// through `equalp`, falls through to the pass-through branch.
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Builds the two-element list (value of `z151403`, `m53454`) right to left with
				// `crossCons` onto `Compound.nil`. It hands that list to the procedure bound to
				// `ApplySymbol` with a null second argument, then flat-maps the resulting stream
				// into internal function 27.
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53454.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{env, globals}));
			}
			else
			{
				// A non-symbolic, non-`FALSE` condition is itself the answer, so returning it ends
				// the chain without another attempt.
				return arg;
			}
		}

		/// <summary>
		/// Same shape as the first reducer, using index 26 and keyword `z153453`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSecondOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.z153453.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 25 and keyword `m53452`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceThirdOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53452.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 24 and keyword `z153451`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFourthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.z153451.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 23 and keyword `m53450`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFifthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53450.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 22 and keyword `z153449`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSixthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.z153449.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 21 and keyword `m53448`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSeventhOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53448.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 20 and keyword `z153447`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceEighthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.z153447.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 19 and keyword `m53446`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNinthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53446.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 18 and keyword `z153445`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTenthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.z153445.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses index 17 and keyword `m53444`, the last reducer that goes through `ApplySymbol`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceEleventhOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z151403).crossCons(Keywords.m53444.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Differs from the other eleven only in its fallback, which runs the local matcher instead
		/// of the applied procedure and continues with index 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTwelfthOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// `EvaluateAnyMatch` returns a plain `TRUE` or `FALSE` value rather than a stream
				// of frames, and that value is what gets flat-mapped into internal function 16.
				return EvaluateAnyMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Collapses the frame stream from `MatchExpression` into a boolean: any non-empty result
		/// gives `TRUE`, and `theEmptyStream` gives `FALSE`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled_exp;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame boundframe_list;
			// Only the head of the list bound to `z151403` is examined. Later elements of that
			// list never reach the matcher.
			exp = env.lookupVariable(SymbolCatalog.z151403).getHead();
			evaled_exp = null;
			// Matching starts from an empty frame, so the only bindings in a successful result are
			// the ones the pattern itself adds (`m51266` and `z153439`).
			boundframe_list = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Identity comparison with `theEmptyStream` is the failure test used by every matcher
			// in this file, so any failure path must return that exact instance.
			if ((evaled_exp = MatchExpression(exp, boundframe_list, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			evaled_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Dispatches on the runtime type: only a `StringAtom` is matched, by way of its character
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return BindFrameFromPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				// Any non-string head, such as a number or a compound, counts as no match, and
				// `EvaluateAnyMatch` then yields `FALSE`.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Consumes a fixed prefix of thirteen positions one at a time, with each step advancing
		/// `exp` by one `cdr`. Ten positions must equal specific keywords, the eleventh is bound
		/// whatever it holds, and the last two must again equal keywords. Running out of list at
		/// any step, or a mismatch, returns `theEmptyStream`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameFromPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil check must come before `exp.car`, so that a list shorter than the prefix
			// fails cleanly instead of reading past its end.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m51636))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z151681))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z153427))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z151679))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z149817))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z149819))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z153441))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// `z151681` is required a second time here, at the eighth position, as well as at the
			// second.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z151681))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m51680))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m53440))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// This position is a wildcard: no keyword test is made, and its element is captured
			// into the frame.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Binds `m51266` to the captured element through a cast to `Flowable`.
				// `addBinding` returns the frame to use from here on, which is why it is
				// reassigned to `cframe`.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51266, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m49840))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m51188))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Passes the remainder twice: once as the scan cursor and once as the fixed start of
			// the segment that `BindSegment2` will grow.
			return BindSegment2(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds how much of the remainder belongs to the segment bound to `z153439`, leaving the
		/// rest for `MatchHeaderFrame`. Because that tail check demands exactly six elements, only
		/// the cursor position with six elements left can succeed. Example: with 10 elements after
		/// the prefix, positions with 10, 9, 8 and 7 left fail the length test. At 6 left the
		/// keywords are checked, and the segment then covers the first 4 elements, so the whole
		/// string is 13 + 4 + 6 = 23 characters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before the segment binding, so the deferred alternative below
			// is given a frame without it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saved_cframe = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_e = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom localSegment;
			saved_cframe = cframe;
			tmp_e = null;
			// The segment starts empty, with start and end both at `iseg`.
			localSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, and the same `SegmentAtom` instance is later widened
			// through `setEnd` rather than being rebound on each step.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z153439, localSegment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Tries the tail match at the current cursor, so the segment as it stands is what
				// accompanies any resulting frame.
				if ((tmp_e = MatchHeaderFrame(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On a match, returns the frame interleaved with a `GenericPromise`, index 15,
					// that holds the cursor, the segment start and the saved frame. Its stream is
					// produced only when the promise is forced.
					return tmp_e.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[]{exp, iseg, saved_cframe, env, globals}));
				}
				// Moves the cursor one element and extends the segment end to match, so the
				// segment always spans from `iseg` up to, but not including, the cursor.
				exp = exp.cdr;
				localSegment.setEnd(exp);
			}
			// The loop exits only at the end of the list, so this last attempt tests the empty
			// tail, with the segment covering the whole remainder.
			return MatchHeaderFrame(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a remainder of exactly six elements that equal six keywords in order, and
		/// on success returns the current frame unchanged as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test comes first, so each `car` read below is on a list with enough
			// elements. Any other length, including the empty list, goes straight to
			// `theEmptyStream`.
			if (exp.Length() == 6)
			{
				if (!exp.car.equalp(Keywords.m49818))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(Keywords.m51710))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(Keywords.m53426))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(Keywords.z153427))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(Keywords.m53428))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(Keywords.z153429))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// Returning `cframe` works because a frame is itself the `Flowable` result,
				// carrying both the `m51266` and `z153439` bindings back up the call chain.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
