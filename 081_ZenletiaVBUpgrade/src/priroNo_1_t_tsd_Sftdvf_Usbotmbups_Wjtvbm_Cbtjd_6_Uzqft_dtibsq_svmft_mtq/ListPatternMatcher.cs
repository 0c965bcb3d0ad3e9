/*
 * Decides, for one expression, whether it matches any of four type patterns, and returns a lazy
 * stream of binding frames, one per successful way to match. The fixed-length-string check runs
 * first, and its result is interleaved with promises that later run the string-keyword,
 * whole-type-is-struct and constructor alternatives in turn. Promises and flatmap callbacks call
 * back into `call` with an integer label plus a captured state array, so the labels there must
 * stay in step with the numbers passed at each construction site. An alternative that fails yields
 * `KStream.theEmptyStream`, and a success yields the current frame itself.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	[Serializable()]
	public class ListPatternMatcher : Property
	{
		/// <summary>
		/// Stores the environment and globals, sets `type`, then defines this instance in the
		/// environment under the same symbol so that lookups of that symbol reach this matcher.
		/// </summary>
		public ListPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.SymbolArrayInnertypesNeedInitialize;
			env.defineVariable(SymbolCatalog.SymbolArrayInnertypesNeedInitialize, this);
		}
		/// <summary>
		/// Each match starts from the empty frame `PairFrame.nil`, so bindings from one call never
		/// leak into another.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env,
		                                Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchAlternatives(exp, cframe, env, globals);
			return result;
		}
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable x1 = null;
			x1 = MatchFixedLengthString(exp, cframe, env, globals);
			// The same four values are captured for the promise, so later alternatives see the
			// original expression and frame, not anything the first alternative produced.
			return x1.interleave(new GenericPromise(this, 4, new object[] { exp, cframe2, env, globals}));
		}
		public Flowable MatchConstructorAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConstructor(exp, cframe, env, globals);
		}
		public Flowable MatchStructTypeAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This alternative binds the whole expression to `SymbolFullType` and keeps the frame
			// only if the struct predicate accepts that bound value.
			return FilterFullTypeIsStruct(BindFullType(exp, cframe, env, globals), env, globals);
		}
		public Flowable MatchStringKeywordAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStringKeyword(exp, cframe, env, globals);
		}
		public Flowable MatchFixedLengthString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolCatalog.SymbolVbToFixlenStringType, exp, env, globals) == false)
			{
				return KStream.theEmptyStream;
			}
			// On a match no binding is added, and the unchanged frame stands as the single result.
			return cframe;
		}
		public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// `wfeFunctorCheckExpression` returns null when `exp` is not headed by the keyword,
			// and otherwise hands back a compound whose `cdr` is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolConstructorKeyword)) != null)
			{
				return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The form needs exactly one argument: for `(keyword X)` the `cdr` is `(X)`, which
			// passes and binds X, while `()` or `(X Y)` yields no match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterTypeIsStruct(BindType(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates the predicate in the environment extended by the candidate frame, so the
		/// `SymbolType` binding made by `BindType` is visible to the lookup inside
		/// `EvaluateTypeIsStruct`.
		/// </summary>
		public Flowable FilterTypeIsStruct(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			/* FALL THROUGH */
			Flowable step = null; step = EvaluateTypeIsStruct(env.adjoin((Frame)matchresult), globals);
			if (step == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			/* FALL THROUGH */
			if (step.isSingletonStream() == false)
			{
				// A predicate result holding several values is filtered lazily: label 1 in `call`
				// returns the empty stream for each false value and the original frame otherwise.
				return step.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult}));
			}
			// For a single value, only `Globals.FALSE` rejects; any other value keeps the frame.
			if (step == Globals.FALSE)
			{
				return KStream.theEmptyStream;
			}
			return matchresult;
		}
		public Flowable EvaluateTypeIsStruct(Environment env, Globals globals)
		{
			// Computes `SymbolIsAStructQ( SymbolAndType( SymbolType ) )`, applying the function
			// values found in the environment to one-element argument lists built with `crossCons`
			// onto nil.
			return env.lookupVariable(SymbolCatalog.SymbolIsAStructQ).apply(env.lookupVariable(SymbolCatalog.SymbolAndType).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// `addBinding`'s return value is what gets returned, so the binding reaches the caller
			// only through that result.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, (Flowable)exp));
			return cframe;
		}
		public Flowable FilterFullTypeIsStruct(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			/* FALL THROUGH */
			Flowable step = null; step = EvaluateFullTypeIsStruct(env.adjoin((Frame)matchresult), globals);
			if (step == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			/* FALL THROUGH */
			if (step.isSingletonStream() == false)
			{
				// Same filtering as in `FilterTypeIsStruct`, but it goes through label 0, and the
				// predicate is applied straight to the `SymbolFullType` binding with no
				// `SymbolAndType` step.
				return step.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult}));
			}
			if (step == Globals.FALSE)
			{
				return KStream.theEmptyStream;
			}
			return matchresult;
		}
		public Flowable EvaluateFullTypeIsStruct(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolIsAStructQ).apply(env.lookupVariable(SymbolCatalog.SymbolFullType).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindFullType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFullType, (Flowable)exp));
			return cframe;
		}
		public Flowable MatchStringKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolStringKeyword)) != null)
			{
				return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The keyword must appear bare: `(keyword)` matches, and any argument makes it fail.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Labels 4 to 2 unfold the remaining alternatives one at a time. Each alternative
		/// interleaves with a promise for the next, and label 2 ends the chain. Labels 1 and 0 are
		/// the per-value filters for the two struct checks.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4:
					result = MatchStringKeywordAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 3:
					result = MatchStructTypeAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 2:
					result = MatchConstructorAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 1:
					// `state[0]` is the frame captured when the flatmap was built, returned whole
					// for each value that is not false.
					if (arg == Globals.FALSE)	return KStream.theEmptyStream; 
					return (Flowable)state[0];
				case 0:
					if (arg == Globals.FALSE)	return KStream.theEmptyStream; 
					return (Flowable)state[0];
			}
			return result;
		}
	}
}
