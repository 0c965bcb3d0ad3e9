/*
 * Pattern-matches a call expression held in Expr and rewrites it through rule procedures looked up
 * in the environment. Evaluate reads Expr, and MatchPattern checks for the AmpCall functor.
 * ExpandArguments then matches the first argument through MatchPairArgument and AddSingleBinding,
 * which binds X, and hands the remaining arguments to a delayed continuation through flatmap. The
 * matchers return Flowable results, and theEmptyStream signals no match. InitializeRuleVariables
 * defines a chain of type variables in which later ones read earlier ones, then returns
 * EvaluateAmb.
 */
using System;
using _s = Zenletia.Kablok.Runtime.evaluator.streams;
using p = Zenletia.Kablok.Runtime.parser;
using se = Zenletia.Kablok.Runtime.parser.sexpressions;
using a = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using c = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evalenv = Zenletia.Kablok.Runtime.evaluator.environments;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using kutils = Zenletia.Kablok.Runtime.utils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
	
	public partial class QueryClosure3:p.sexpressions.atoms.ClosureAtom {
		public _s.Flowable Evaluate(evalenv.Environment env, Globals globals) {
			// Only the head of the Expr value is matched, starting from the empty PairFrame.
			se.Sexp expr = env.lookupVariable(SymbolCatalog.Expr).getHead();
			_s.Flowable matches = MatchPattern(expr, evalenv.PairFrame.nil, env, globals);
			// Compares by reference against the shared empty stream, so a failed match returns nil
			// rather than raising an error.
			if (object.ReferenceEquals(matches, _s.KStream.theEmptyStream))
				return c.Compound.nil;

			// Only the first matching frame is used, and its bindings, including X, become visible
			// to the lookups below.
			env = env.adjoin((evalenv.Frame)(object)matches.getHead());
			_s.Flowable colonDot = env.lookupVariable(SymbolCatalog.ColonDot);
			// ArrowRes is applied to a one-element list holding X's value.
			_s.Flowable result = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons(c.Compound.nil), null, globals);
			_s.Flowable colonId = env.lookupVariable(SymbolCatalog.ColonId);
			// The (CountName) compound is built on first use and cached in a static field of
			// VbNameMappings, so later calls reuse that instance.
			c.Compound countArgs = VbNameMappings.PendingCompound165;
			if (countArgs == null) {
				countArgs = new c.Compound((se.Sexp)VbNameMappings.CountName, c.Compound.nil);
				VbNameMappings.PendingCompound165 = countArgs;
			}
			// The result is ColonDot applied to two arguments: the ArrowRes result, and ColonId
			// applied to (CountName).
			return colonDot.apply(result.crossCons(colonId.apply(countArgs, null, globals).crossCons(c.Compound.nil)), null, globals);
		}

		public _s.Flowable MatchPattern(se.Sexp exp, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null when exp lacks the AmpCall functor; otherwise
			// the cdr of the returned compound is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (se.Sexp)SymbolCatalog.AmpCall)) != null)
				return ExpandArguments(((c.Compound)exp).cdr, cframe, env, globals);
			return _s.KStream.theEmptyStream;
		}

		public _s.Flowable ExpandArguments(c.Compound exp, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// An empty argument list yields no match, so a call with no arguments fails.
			if (!object.ReferenceEquals(exp, c.Compound.nil)) {
				_s.Flowable firstMatches = MatchPairArgument(exp.car, cframe, env, globals);
				object[] args = new object[] { exp.cdr, env, globals };
				// Each result of matching the first argument is fed to the delayed call with
				// selector 10 on this object, carrying the remaining arguments, env and globals,
				// and flatmap joins the streams it returns.
				return firstMatches.flatmap(new kutils.GenericInternalFunction((kutils.DelayedCallInterface)this, 10, args));
			}
			return _s.KStream.theEmptyStream;
		}

		public _s.Flowable BindWholeSegment(c.Compound exp, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// The whole list exp is used as the start of the segment.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public _s.Flowable AddSegmentBinding(c.Compound exp, c.Compound iseg, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// Rest is bound to a SegmentAtom running from exp to the end of the list (nil).
			return cframe.addBinding(new evalenv.Binding(SymbolCatalog.Rest, (_s.Flowable)new a.SegmentAtom(exp, c.Compound.nil)));
		}

		public _s.Flowable MatchPairArgument(se.Sexp exp, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// Only arguments with the AmpDot functor match, and the part after the functor goes to
			// AddSingleBinding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (se.Sexp)SymbolCatalog.AmpDot)) != null)
				return AddSingleBinding(((c.Compound)exp).cdr, cframe, env, globals);
			return _s.KStream.theEmptyStream;
		}

		public _s.Flowable AddSingleBinding(c.Compound exp, evalenv.Frame cframe, evalenv.Environment env, Globals globals) {
			// Requires exactly two elements and binds X to the first: for (a b), X is a, while (a)
			// or (a b c) give the empty stream.
			if (exp.Length() == 2)
				return cframe.addBinding(new evalenv.Binding(SymbolCatalog.X, (_s.Flowable)exp.car));
			return _s.KStream.theEmptyStream;
		}

		public _s.Flowable BindFirstOperand(c.Compound exp, evalenv.Environment env, Globals globals) {
			// Starts from a fresh empty frame rather than any frame passed in.
			evalenv.Frame frame = evalenv.PairFrame.nil;
			// For (f e), which has length 2, Expr is bound to e, the second element; other lengths
			// give no match.
			if (exp.Length() == 2) {
				exp = exp.cdr;
				return frame.addBinding(new evalenv.Binding(SymbolCatalog.Expr, (_s.Flowable)exp.car));
			}
			return _s.KStream.theEmptyStream;
		}

		/// <summary>
		/// Order matters here: CollectionType comes first because both inner types are extracted
		/// from it, and ArgTargetType compares InnerCollectionType. Each definition is forced with
		/// forceAllSolutions right after it is made. The inner types fall back to AmpVariant when
		/// EvaluateSecondMatch or EvaluateFirstMatch yields FALSE. ArgTargetType is AmpString only
		/// when InnerCollectionType equals AmpString, and AmpVariant otherwise.
		/// </summary>
		public _s.Flowable InitializeRuleVariables(evalenv.Environment env, Globals globals) {
			((se.Sexp)env.defineVariable(SymbolCatalog.CollectionType, env.lookupVariable(SymbolCatalog.GetCollectionType).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(c.Compound.nil), null, globals))).forceAllSolutions();
			
			((se.Sexp)env.defineVariable(SymbolCatalog.InnerCollectionType, (object)EvaluateSecondMatch(env, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(c.Compound.nil, null, globals) : MUtils.the_sexecuting(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.CollectionType)))).forceAllSolutions();
	
			((se.Sexp)env.defineVariable(SymbolCatalog.InnerCollectionKeyType, (object)EvaluateFirstMatch(env, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(c.Compound.nil, null, globals) : MUtils.the_sexecuting(SymbolCatalog.InnerCollectionKeyType, env.lookupVariable(SymbolCatalog.CollectionType)))).forceAllSolutions();
						
			((se.Sexp)env.defineVariable(SymbolCatalog.SpecialCollectionMapsQ, MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQ, env.lookupVariable(SymbolCatalog.StarSwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeaturePlusCollectionSpecMaps).crossCons(c.Compound.nil), null, globals))).forceAllSolutions();
					
			((se.Sexp)env.defineVariable(SymbolCatalog.ArgTargetType, (object)env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.InnerCollectionType).crossCons(env.lookupVariable(SymbolCatalog.AmpString).apply(c.Compound.nil, null, globals).crossCons(c.Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(c.Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AmpString).apply(c.Compound.nil, null, globals))).forceAllSolutions();

			// EvaluateAmb runs with the environment now holding all five variables defined above.
			return EvaluateAmb(env, globals);
		}

	}
}
