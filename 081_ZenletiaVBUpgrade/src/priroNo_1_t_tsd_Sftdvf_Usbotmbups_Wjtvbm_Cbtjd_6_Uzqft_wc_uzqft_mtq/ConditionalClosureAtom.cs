/*
 * Implements a compiled closure whose apply runs one of two bodies, chosen by closureid. With no
 * arguments it decides between a constructor call and an array expression; with one argument it
 * renders an index segment as text. Both bodies run in env extended with a frame and read Indexes
 * through env.lookupVariable, so the zero-argument body needs Indexes bound in an enclosing
 * environment. Conditions are tested by running the two nested matchers over Indexes. Constant
 * results are chained through call, which sends the labels 1 and 0 given to
 * GenericInternalFunction back to ReduceIfTrue and ReduceIfFalse.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable]
	public class ConditionalClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs: 1 evaluates the clauses with no arguments, and 0
		/// formats a one-argument index segment. getcopy carries the value over to the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored, and only env reaches the base class, so getcopy can
		/// pass null for it.
		/// </summary>
		public ConditionalClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		public Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result;
			// The consequent test runs first. When it holds, the result is a constructor call;
			// otherwise it is an array built from computed dimensions and the converted
			// SymbolType.
			if (MatchesCondition(env, globals).getHead() != Globals.FALSE)
			{
				// ConstructorKeyword is resolved in env at call time, so whatever binding is
				// visible there is the one applied.
				Flowable constructor = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
				Compound constructorArgs;
				// The argument list is built on first use and kept in the shared static
				// UpgradeAtoms.ReservedCompound12. Every later call on any instance reuses that
				// same Compound instead of allocating a new one.
				if (UpgradeAtoms.ReservedCompound12 != null)
				{
					constructorArgs = UpgradeAtoms.ReservedCompound12;
				}
				else
				{
					constructorArgs = new Compound(UpgradeAtoms.SystemArrayTypeName, Compound.nil);
					UpgradeAtoms.ReservedCompound12 = constructorArgs;
				}
				result = constructor.apply(constructorArgs, null, globals);
			}
			else
			{
				Flowable arrayKeyword = env.lookupVariable(SymbolCatalog.ArrayKeyword);
				Flowable elseMatched = MatchesElseCondition(env, globals);
				Flowable dimensions;
				// The else-match result is flatmapped through call label 1, which is ReduceIfTrue.
				// A TRUE match passes through, while FALSE is replaced by the SegmentIncludes test
				// of NegativeOneAtom against Indexes. The inner branch runs only when both come
				// out FALSE.
				if (elseMatched.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Globals.FALSE)
				{
					// With a non-empty Indexes the dimensions come from PutRanges over Indexes;
					// with an empty one they come from GetArrayDimensions over CompleteName.
					if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
					{
						dimensions = env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.PutRanges).apply(env.lookupVariable(SymbolCatalog.Indexes).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
					}
					else
					{
						dimensions = env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.GetArrayDimensions).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
					}
				}
				else
				{
					// Reached when the else clause matched or the SegmentIncludes test was not
					// FALSE; Indexes is passed through RangesToEmptyRanges.
					dimensions = env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.RangesToEmptyRanges).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
				}
				// The array form gets two arguments: the dimensions, followed by ToRes applied to
				// SymbolType.
				result = arrayKeyword.apply(dimensions.crossCons(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}

		/// <summary>
		/// Returns Globals.TRUE when ConsequentClauseMatcher finds at least one match in the head
		/// of Indexes, and Globals.FALSE otherwise. Matching starts from an empty frame. The result
		/// is compared by reference with KStream.theEmptyStream, so only that singleton counts as
		/// no match.
		/// </summary>
		public Flowable MatchesCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp indexes = env.lookupVariable(SymbolCatalog.Indexes).getHead();
			Frame frame = PairFrame.nil;
			Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new ConsequentClauseMatcher(env), null), indexes, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new ConsequentClauseMatcher(env), null), indexes, env));
			if (matches != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Same procedure as MatchesCondition, but with ElseClauseMatcher as the pattern.
		/// </summary>
		public Flowable MatchesElseCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp indexes = env.lookupVariable(SymbolCatalog.Indexes).getHead();
			Frame frame = PairFrame.nil;
			Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new ElseClauseMatcher(env), null), indexes, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new ElseClauseMatcher(env), null), indexes, env));
			if (matches != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Reached through call label 1. A symbolic arg cannot be decided and raises
		/// UnknownErrorException. The check against Globals.FALSE is by reference, so any other
		/// constant, TRUE included, is returned as is.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		   bool reducible;

		   reducible = !(arg.symbolicP());
		   if (!reducible) { throw new UnknownErrorException("Condition not reducible to constant"); }
		    if (arg == Globals.FALSE)
		    {
		        // For FALSE a second test runs: SegmentIncludes of NegativeOneAtom in Indexes. Its
		        // result is flatmapped through call label 0, so it also goes through the constant
		        // check.
		        Flowable includes = env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(UpgradeAtoms.NegativeOneAtom.crossCons(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil)), null, globals);
		        return includes.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
		    }
		    else
		    {
		        return arg;
		    }
		}

		/// <summary>
		/// Reached through call label 0. After rejecting symbolic input it returns the constant
		/// unchanged, FALSE included.
		/// </summary>
		public Flowable ReduceIfFalse(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		   bool reducible;

		   reducible = !(arg.symbolicP());
		   if (!reducible) { throw new UnknownErrorException("Condition not reducible to constant"); }
		    if (arg == Globals.FALSE)
		    {
		        return Globals.FALSE;
		    }
		    else
		    {
		        return arg;
		    }
		}

		/// <summary>
		/// Accepts exactly one argument. A one-element list gives a frame binding Indexes to that
		/// element; nil or a list of two or more elements gives the empty stream, which apply
		/// treats as an arity mismatch.
		/// </summary>
		public Flowable MakeClauseFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Indexes, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Renders the Indexes segment as text. For a segment whose first is 3 and whose rest is
		/// non-empty, the result is NumberToString of 3, then UpgradeAtoms.CommaText, then
		/// LprintSpecialGetindexes applied to the rest. With no rest it is just the text of 3, and
		/// an empty segment gives UpgradeAtoms.EmptyStringAtom.
		/// </summary>
		public Flowable BuildOrExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				{
					return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(UpgradeAtoms.CommaText.crossCons(env.lookupVariable(SymbolCatalog.LprintSpecialGetindexes).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
				}
				return env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			return UpgradeAtoms.EmptyStringAtom;
		}

		/// <summary>
		/// Continuation dispatch for GenericInternalFunction. state holds env and globals in that
		/// order. Label 1 runs ReduceIfTrue, label 0 runs ReduceIfFalse, and any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = ReduceIfTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 0:
					result = ReduceIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
			}
			return result;
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			// Any closureid other than 1 or 0 leaves frame and result null, so null is returned
			// without reaching the fallback below.
			switch (closureid)
			{
				case 1:
					// Body 1 takes no arguments and runs in env extended with an empty frame.
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = EvaluateClauses(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
					{
						frame = KStream.theEmptyStream;
					}
					break;
				case 0:
					frame = MakeClauseFrame(args, env, globals);
					// Body 0 runs only when MakeClauseFrame produced a frame, with Indexes bound
					// to the single argument.
					if (frame != KStream.theEmptyStream)
					{
						result = BuildOrExpression(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					break;
			}
			// An arity mismatch is resolved by exp. The Callxoperator symbol yields the empty
			// stream, any other SymbolAtom is returned itself, and everything else raises
			// OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but binds the given env. globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConditionalClosureAtom(closureid, env, null);
		}

		/// <summary>
		/// Matches a clause whose functor is AmpTo and which has exactly two arguments. It
		/// succeeds, returning the frame, only when the first argument equals neither
		/// UpgradeAtoms.ZeroAtom nor UpgradeAtoms.OneAtom.
		/// </summary>
		[Serializable]
		public class ConsequentClauseMatcher : SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public ConsequentClauseMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			public Flowable MatchPairExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// wfeFunctorCheckExpression returns null when exp is not headed by AmpTo;
				// otherwise the cdr of its result is the argument list.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTo)) != null)
				{
					return MatchTwoElementList(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchTwoElementList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp.Length() == 2)
				{
					// A match on the first element makes the whole clause fail, and a non-match
					// returns cframe unchanged. The second element is not inspected.
					if (MatchElement(exp.car, cframe, env, globals) != KStream.theEmptyStream)
					{
						return KStream.theEmptyStream;
					}
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The frame is captured before matching, so the deferred test starts from the same
				// frame.
				Frame originalFrame = cframe;
				Flowable keywordMatch = MatchKeywordSymbol(exp, cframe, env, globals);
				// UpgradeAtoms.ZeroAtom is tried now, and the UpgradeAtoms.OneAtom test is
				// deferred in a GenericPromise that call label 0 runs. interleave merges both
				// streams, so the result is non-empty if either atom equals exp.
				return keywordMatch.interleave(new GenericPromise(this, 0, new object[] { exp, originalFrame, env, globals }));
			}

			public Flowable MatchAlternateKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(UpgradeAtoms.OneAtom))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			public Flowable MatchKeywordSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(UpgradeAtoms.ZeroAtom))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// Label 0 is the promise created in MatchElement; state holds exp, frame, env and
			/// globals in that order. Other labels return null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				if (label == 0)
				{
					result = MatchAlternateKeyword((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				}
				return result;
			}

			/// <summary>
			/// Entry point used by the matcher list built in MatchesCondition.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchPairExpression(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Matches an AmpTo clause with exactly two arguments whose second argument equals
		/// UpgradeAtoms.NegativeOneAtom; the first argument is ignored.
		/// </summary>
		[Serializable]
		public class ElseClauseMatcher : SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public ElseClauseMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			public Flowable MatchClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTo)) != null)
				{
					return MatchElseClause(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchElseClause(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp.Length() == 2)
				{
					// Steps past the first argument, so car is now the second.
					exp = exp.cdr;
					if (!exp.car.equalp(UpgradeAtoms.NegativeOneAtom))
					{
						return KStream.theEmptyStream;
					}
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Entry point used by the matcher list built in MatchesElseCondition.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchClause(exp, cframe, env, globals);
			}
		}
	}
}
