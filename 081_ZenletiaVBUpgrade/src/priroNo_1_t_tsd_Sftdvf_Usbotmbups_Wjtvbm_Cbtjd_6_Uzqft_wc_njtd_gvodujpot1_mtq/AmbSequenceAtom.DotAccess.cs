/*
 * Maps one Kablok value to a result by rule-style case dispatch. Evaluate compares the bound value
 * with four fixed constants and, on the first match, builds a dot access from a fixed owner id and
 * a per-case member. EvaluateClauseList does the same for the bound parameter against five
 * matchers, and on a match produces an id. When no case matches, the fallback paths test whether
 * the value is a constant or an enum element. They then either resolve it and pass the result on,
 * or force the original value to a type. Matchers signal failure with the shared empty stream and
 * success with a frame that is adjoined to the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class AmbSequenceAtom : ClosureAtom
	{
		#region Helpers

		/// <summary>
		/// Builds the one-element list (element) in the caller's static field on first use and
		/// returns that same instance afterwards. Once the cache is set, the element argument is
		/// ignored, so each cache field must always be paired with the same element.
		/// </summary>
		private static Compound Singleton(ref Compound cache, Sexp element)
		{
			if ((object)cache == null)
				cache = new Compound(element, Compound.nil);
			return cache;
		}

		/// <summary>
		/// Builds owner and member through the id keyword function, then applies the dot keyword
		/// function to the two-element list (owner member). The owner's argument is always the
		/// cached CompoundRule86 list; only the member changes per call.
		/// </summary>
		private static Flowable DotAccess(Environment env, Globals globals, ref Compound memberCache, Sexp memberValue)
		{
			Flowable dot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
			Flowable ownerId = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			Flowable owner = ownerId.apply(Singleton(ref VbConstantMappings.CompoundRule86, VbConstantMappings.AdoDbConnectPromptEnum), null, globals);
			Flowable memberId = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			Flowable member = memberId.apply(Singleton(ref memberCache, memberValue), null, globals);
			return dot.apply(owner.crossCons(member.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Applies the id keyword function to a cached one-element list of value, as DotAccess does
		/// for its member, but without the dot step.
		/// </summary>
		private static Flowable IdOf(Environment env, Globals globals, ref Compound cache, Sexp value)
		{
			Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			return id.apply(Singleton(ref cache, value), null, globals);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Cases are tried in the order OneValue, TwoValue, ThreeValue, FourValue, and the first
		/// matcher whose result is not the empty stream decides the member passed to DotAccess.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp value = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
			Flowable match;

			// The comparison is by reference, so only the shared empty-stream instance counts as
			// no match.
			if ((object)(match = MatchCondClause(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return DotAccess(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule85, VbConstantMappings.AdPromptAlways);

			if ((object)(match = MatchIfClause(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return DotAccess(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule84, VbConstantMappings.AdPromptComplete);

			if ((object)(match = MatchThenClause(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return DotAccess(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule83, VbConstantMappings.AdPromptCompleteRequired);

			if ((object)(match = MatchElseClause(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return DotAccess(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule82, VbConstantMappings.AdPromptNever);

			// Reached only when all four matchers fail; the else path then runs in the environment
			// adjoined with the head of the empty frame.
			match = PairFrame.nil;
			return EvaluateElse(env.adjoin((Frame)match.getHead()), globals);
		}

		public Flowable EvaluateElse(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();

			// Both predicates are defined and forced above before this flatmap reads them.
			// Internal function 33 receives env and globals as extra arguments.
			Flowable isConst = env.lookupVariable(RuleSymbols.ConstPredicateSymbol);
			object[] args = new object[] { env, globals };
			// A FALSE head forces the value to the Integer type; any other head goes on to
			// EvaluateTest.
			if ((object)isConst.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 33, args)).getHead() == Globals.FALSE)
			{
				Flowable integerType = env.lookupVariable(RuleSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
				return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(integerType.crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
			}
			return EvaluateTest(env, globals);
		}

		/// <summary>
		/// A still-symbolic argument throws. A FALSE argument is passed on by flatmapping the enum
		/// predicate through internal function 32, and any other argument is returned as is.
		/// </summary>
		public Flowable ResolveTruthy(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");

			if ((object)arg == Globals.FALSE)
			{
				Flowable isEnum = env.lookupVariable(RuleSymbols.EnumPredicateSymbol);
				object[] args = new object[] { env, globals };
				return isEnum.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 32, args));
			}
			return arg;
		}

		/// <summary>
		/// Like ResolveTruthy but without the enum step: symbolic arguments throw, and every other
		/// argument, FALSE included, comes back unchanged.
		/// </summary>
		public Flowable ResolveConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");

			if ((object)arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// The forced constant predicate picks the resolver: FALSE reads the value as an enum
		/// member, anything else reads it as a constant. The result is stored under
		/// ConstValueSymbol and forced before the integer check reads it.
		/// </summary>
		public Flowable EvaluateTest(Environment env, Globals globals)
		{
			Flowable constValue = (object)env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE
				? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals)
				: env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals);
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, constValue)).forceAllSolutions();

			// A resolved value that is not an integer cannot be mapped to a prompt, so the original
			// value is forced to Integer instead.
			if ((object)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				Flowable integerType = env.lookupVariable(RuleSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
				return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(integerType.crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
			}
			// Only an integer resolved value reaches the prompt-behavior lookup, and it is passed
			// as the one argument.
			return env.lookupVariable(RuleSymbols.GetDePromptBehaviorSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// On equalp with FourValue the incoming frame is returned unchanged as the success result;
		/// otherwise the empty stream is returned. The other three clause matchers have the same
		/// shape with their own constants.
		/// </summary>
		public Flowable MatchElseClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(VbConstantMappings.FourValue))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchThenClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(VbConstantMappings.ThreeValue))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchIfClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(VbConstantMappings.TwoValue))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Evaluate calls this matcher first, so a OneValue match never reaches the other clauses.
		/// </summary>
		public Flowable MatchCondClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(VbConstantMappings.OneValue))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Succeeds only for a list of exactly one element; nil and lists of two or more give the
		/// empty stream. For (x), the result is a fresh frame binding ParamSymbol to x.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.ParamSymbol, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateClauses2(Environment env, Globals globals)
		{
			return EvaluateClauseList(env, globals);
		}

		/// <summary>
		/// The head of ParamSymbol goes through five matchers in order, each paired with a
		/// FileAttribute constant passed to IdOf. The first result that is not the empty stream
		/// wins, and later matchers are not called.
		/// </summary>
		public Flowable EvaluateClauseList(Environment env, Globals globals)
		{
			Sexp param = env.lookupVariable(RuleSymbols.ParamSymbol).getHead();
			Flowable match;
			Frame empty = PairFrame.nil;

			if ((object)(match = EvaluateInterleaved2(param, empty, env, globals)) != KStream.theEmptyStream)
				return IdOf(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule92, VbConstantMappings.FileAttributeNormal);

			if ((object)(match = InterleaveWithPromise(param, empty, env, globals)) != KStream.theEmptyStream)
				return IdOf(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule91, VbConstantMappings.FileAttributeReadOnly);

			if ((object)(match = MatchHiddenAttribute(param, empty, env, globals)) != KStream.theEmptyStream)
				return IdOf(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule90, VbConstantMappings.FileAttributeHidden);

			if ((object)(match = EvaluateFrameSequence(param, empty, env, globals)) != KStream.theEmptyStream)
				return IdOf(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule89, VbConstantMappings.FileAttributeSystem);

			if ((object)(match = EvaluateInterleaved(param, empty, env, globals)) != KStream.theEmptyStream)
				return IdOf(env.adjoin((Frame)match.getHead()), globals, ref VbConstantMappings.CompoundRule88, VbConstantMappings.FileAttributeArchive);

			// Reached only when all five matchers return the empty stream.
			match = PairFrame.nil;
			return EvaluateFallback(env.adjoin((Frame)match.getHead()), globals);
		}

		public Flowable EvaluateFallback(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();

			Flowable isConst = env.lookupVariable(RuleSymbols.ConstPredicateSymbol);
			object[] args = new object[] { env, globals };
			// After the constant predicate is flatmapped through internal function 31, a non-FALSE
			// head continues with EvaluateClauses. A FALSE head instead forces the parameter to
			// the type built from VbFileAttribute.
			if ((object)isConst.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 31, args)).getHead() != Globals.FALSE)
				return EvaluateClauses(env, globals);

			Flowable forceType = env.lookupVariable(RuleSymbols.ForceTypeSymbol);
			Flowable type = env.lookupVariable(RuleSymbols.TypeSymbol);
			// Type is applied to the cached one-element list holding VbFileAttribute. Its result
			// becomes ForceType's first argument, with the parameter as the second.
			Flowable attributeType = type.apply(Singleton(ref VbConstantMappings.CompoundRule87, VbConstantMappings.VbFileAttribute), null, globals);
			return forceType.apply(attributeType.crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Compound.nil)), null, globals);
		}

		#endregion
	}
}
