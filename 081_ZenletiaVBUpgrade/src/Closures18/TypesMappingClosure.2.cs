/*
 * Implements several closures of a rule-based type mapper in one ClosureAtom class, where
 * closureid picks the argument pattern apply tries and the body that then runs. Id 2 takes an
 * identifier and an expression and looks up a mapping for the identifier's complete name, first
 * through GetDefInstMapping and then through the maps from GetMapAllSources; when nothing maps, it
 * may log a not-upgraded message. Ids 0 and 1 match a user type, an AmpId form and one expression,
 * and keep only non-mapping types or unresolved types; id 0 then calls MapDot and id 1 yields nil.
 * Id 3 applies a captured Map to one argument, and id 4 accepts only an empty argument list.
 * Patterns return frames or the empty stream, and call resumes the steps suspended through
 * GenericInternalFunction by numeric label; several steps read and write shared environment
 * variables such as Maps, Temp and CompleteName, so their order matters.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures18
{
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;

/// <summary>
/// One class serves five closure kinds: closureid, fixed at construction and kept by getcopy, picks
/// the case in apply, while call handles the continuation labels 0 to 9 that the methods below pass
/// to GenericInternalFunction.
/// </summary>
[System.Serializable]
public class TypesMappingClosure : ClosureAtom {

	/// <summary>
	/// Body for closure 4 once its empty argument list has matched; it ignores env and always
	/// yields nil.
	/// </summary>
	public Flowable NilBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return Compound.nil;
	}


	/// <summary>
	/// Pattern for closure 2: succeeds only on exactly two arguments, binding the first to Id and
	/// the second to Exp in a fresh frame; any other count gives the empty stream, which apply
	/// treats as no match. For example (a b) gives Id=a and Exp=b, while (a) or (a b c) fail.
	/// </summary>
	public Flowable MatchIdExpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((exp.Length() == 2))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Id, (Sexp)(exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Exp, (Sexp)(exp.car)));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Body for closure 2; each stream is forced so its side effects finish before the next step:
	/// set the log info, compute CompleteName, save the current complete name, install CompleteName
	/// as current, resolve, then restore the saved name and reset the log info. The restore and
	/// reset run only when ResolveDefInstMapping returns normally.
	/// </summary>
	public Flowable MapTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(MappingSymbols.Temp, Compound.nil)).forceAllSolutions();
		// The log info is a three-element list: Id, the type that the SymbolTable's GetType gives
		// for Id, and the subexpression name of Id.
		env.lookupVariable(MappingSymbols.SetInfoForLog).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.GetSubexpName).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(env.lookupVariable(MappingSymbols.GetCompleteSubexpName).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.TmpCompleteName, env.lookupVariable(MappingSymbols.CurrentCompleteName))).forceAllSolutions();
		// TmpCompleteName, defined just above, holds the previous current name so it can be put
		// back once resolution finishes.
		env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.Maps, Compound.nil)).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.Result, ResolveDefInstMapping(env, globals))).forceAllSolutions();
		env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.TmpCompleteName).crossCons(Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(MappingSymbols.ResetInfoForLog).apply(Compound.nil, null, globals).forceAllSolutions();
		// Result was defined in this environment by the resolution step. Temp and Maps were
		// defined here as nil before it, so the later setVariable calls made from child
		// environments find them already bound.
		return env.lookupVariable(MappingSymbols.Result);
	}


	/// <summary>
	/// Tries the direct mapping first: Temp is set to GetDefInstMapping(CompleteName) in a child
	/// environment, and a non-null result is returned as it is; only a null result falls through to
	/// ResolveFromMaps, which receives this child environment.
	/// </summary>
	public Flowable ResolveDefInstMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
		env.setVariable(MappingSymbols.Temp, env.lookupVariable(MappingSymbols.GetDefInstMapping).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		// NullPredicate yielding FALSE means Temp is not null, so the direct mapping wins.
		if ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
		{
			return env.lookupVariable(MappingSymbols.Temp);
		}
		else
		{
			return ResolveFromMaps(env, globals);
		}
	}


	/// <summary>
	/// Second stage of resolution: applies the maps gathered from all sources and returns their
	/// result when it is not null. When it is null, the result is nil unless the member must be
	/// logged, which needs four conditions in turn: IsMappedActivex holds for Id, the left side of
	/// CompleteName is not from an ActiveX-managed type library, Expression is not an AmpEquals
	/// form, and Maps is null.
	/// </summary>
	public Flowable ResolveFromMaps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
		// LoadMapsAndApply also sets Maps, which the null test on Maps in the mustLog chain reads
		// later.
		env.setVariable(MappingSymbols.Temp, LoadMapsAndApply(env, globals)).forceAllSolutions();
		Flowable result = null;
		if ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
		{
			Flowable mustLog = null;
			// Any failed condition in this nest makes mustLog FALSE, and each test runs only if
			// the previous one held.
			if ((env.lookupVariable(MappingSymbols.IsMappedActivex).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
			{
				Flowable notFromTlb = null;
				// notFromTlb inverts the library test; notAmpEquals below is built the same way
				// from IsAmpEqualsExpression.
				if ((env.lookupVariable(MappingSymbols.IsFromActivexManagedTlb).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
				{
					notFromTlb = Globals.FALSE;
				}
				else
				{
					notFromTlb = Globals.TRUE;
				}
				if ((notFromTlb.getHead() != Globals.FALSE))
				{
					Flowable notAmpEquals = null;
					if ((IsAmpEqualsExpression(env, globals).getHead() != Globals.FALSE))
					{
						notAmpEquals = Globals.FALSE;
					}
					else
					{
						notAmpEquals = Globals.TRUE;
					}
					// The last two conditions are chained through continuation 9:
					// ContinueWithMapsNull passes a FALSE through unchanged and otherwise tests
					// whether Maps is null, and continuation 8 turns that answer into the final
					// value.
					mustLog = notAmpEquals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[] { env, globals }));
				}
				else
				{
					mustLog = Globals.FALSE;
				}
			}
			else
			{
				mustLog = Globals.FALSE;
			}
			// Only the head of mustLog is read, so when the chained stream yields several values
			// the first one decides.
			if ((mustLog.getHead() == Globals.FALSE))
			{
				result = Compound.nil;
			}
			else if ((env.lookupVariable(MappingSymbols.IsEnumElement).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
			{
				// The two log calls differ in shape: LogWasNotUpgraded takes CompleteName and Exp
				// directly, while for an enum element LogConstNotUpgradedFunc first receives the
				// right side of CompleteName and returns a function that is then applied to Exp.
				result = env.lookupVariable(MappingSymbols.LogWasNotUpgraded).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				result = env.lookupVariable(MappingSymbols.LogConstNotUpgradedFunc).apply(env.lookupVariable(MappingSymbols.GetRightSide).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil), null, globals);
			}
		}
		else
		{
			// A non-null mapped value is returned unchanged and nothing is logged.
			result = env.lookupVariable(MappingSymbols.Temp);
		}
		return result;
	}


	/// <summary>
	/// Tests whether the head of Expression is an AmpEquals form with exactly two arguments; the
	/// LeftSide and RightSide bindings the match makes are dropped, and only success or failure is
	/// kept.
	/// </summary>
	public Flowable IsAmpEqualsExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp expression = env.lookupVariable(MappingSymbols.Expression).getHead();
		Flowable matched = null;
		Frame frame = PairFrame.nil;
		if (((matched = MatchAmpEquals(expression, frame, env, globals)) != KStream.theEmptyStream))
		{
			return Globals.TRUE;
		}
		else
		{
			return Globals.FALSE;
		}
	}


	/// <summary>
	/// wfeFunctorCheckExpression returns null when exp is not headed by the AmpEquals functor;
	/// otherwise its result is treated as a Compound whose cdr holds the arguments.
	/// </summary>
	public Flowable MatchAmpEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpEquals)) != null ))
		{
			return MatchAmpEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Accepts exactly two arguments, extending the caller's frame cframe with LeftSide and
	/// RightSide; arguments (x 1) give LeftSide=x and RightSide=1, while one or three arguments
	/// give the empty stream.
	/// </summary>
	public Flowable MatchAmpEqualsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp.Length() == 2))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.LeftSide, (Sexp)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.RightSide, (Sexp)(exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Continuation 9 in the mustLog chain, called with each value of notAmpEquals. A value that is
	/// still symbolic cannot be decided and raises UnknownErrorException.
	/// </summary>
	public Flowable ContinueWithMapsNull(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		// Only a non-FALSE argument goes on to test Maps; a FALSE value already settles the
		// condition and is returned as it is.
		if (( arg != Globals.FALSE ))
		{
			// Hands the null test on Maps to continuation 8, so the chain yields a non-FALSE value
			// only when Maps is null.
			Flowable mapsNull = env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Maps).crossCons(Compound.nil), null, globals);
			return mapsNull.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[] { env, globals }));
		}
		else
		{
			return arg;
		}
	}


	/// <summary>
	/// Continuation 8, the last link of the mustLog chain: rejects a symbolic value as continuation
	/// 9 does and otherwise returns the value it receives, FALSE included.
	/// </summary>
	public Flowable ReturnConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if (( arg == Globals.FALSE ))
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}


	/// <summary>
	/// Fills Maps with GetMapAllSources(CompleteName) and forces it before ApplyMaps reads it, so
	/// that read sees the new value.
	/// </summary>
	public Flowable LoadMapsAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.setVariable(MappingSymbols.Maps, env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		return ApplyMaps(env, globals);
	}


	/// <summary>
	/// Dispatches on the head of Maps: nil gives nil, which ResolveFromMaps treats as no mapping;
	/// any other value is bound whole as Map and handed to ApplyMappingToMaps in env extended with
	/// that frame, so Map is visible to the closure built there.
	/// </summary>
	public Flowable ApplyMaps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of Maps is examined, so a multi-valued Maps stream is decided by its first
		// value.
		Sexp maps = env.lookupVariable(MappingSymbols.Maps).getHead();
		Flowable matched = null;
		if (((matched = MatchNil(maps, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
		{
			return Compound.nil;
		}
		else if (((matched = BindMap(maps, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
			return ApplyMappingToMaps(env, globals);
		}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.m107180);
		}
	}


	/// <summary>
	/// Calls ApplyMappingCatched with a new closure of id 3, Exp and CompleteName. That closure
	/// captures the environment holding Map, so applying it to one argument applies Map to that
	/// argument. A result of the Extend form is reported to the console and yields nil; any other
	/// result is bound as MapResult and returned.
	/// </summary>
	public Flowable ApplyMappingToMaps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp mapped = env.lookupVariable(MappingSymbols.ApplyMappingCatched).apply(new TypesMappingClosure(3, env, globals).crossCons(env.lookupVariable(MappingSymbols.Exp).crossCons(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil))), null, globals).getHead();
		Flowable matched = null;
		Frame frame = PairFrame.nil;
		// Extend is checked first because BindMapResult accepts any value and would otherwise take
		// every result.
		if (((matched = MatchExtend(mapped, frame, env, globals)) != KStream.theEmptyStream))
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
			return ReportExtend(env, globals);
		}
		else if (((matched = BindMapResult(mapped, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
			return env.lookupVariable(MappingSymbols.MapResult);
		}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.m107180);
		}
	}


	/// <summary>
	/// Binds MapResult to expr with no test, so this pattern never fails.
	/// </summary>
	public Flowable BindMapResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.MapResult, (Sexp)(expr)));
		return cframe;
	}


	/// <summary>
	/// Writes an error line to the console, built by StringAppend from a fixed table atom followed
	/// by CompleteName, then yields nil so the caller sees no mapping.
	/// </summary>
	public Flowable ReportExtend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(MappingSymbols.ReportErrorToConsole).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.z1109141).crossCons(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return Compound.nil;
	}


	/// <summary>
	/// Same functor check as MatchAmpEquals but for Extend; the arguments after the functor go on
	/// to MatchExtendArgs.
	/// </summary>
	public Flowable MatchExtend(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.Extend)) != null ))
		{
			return MatchExtendArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Takes the whole argument list as one segment, with no length check.
	/// </summary>
	public Flowable MatchExtendArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSegment(exp, exp, cframe, env, globals);
	}


	/// <summary>
	/// Binds SymbolS to a SegmentAtom spanning exp up to nil, so any argument list, the empty one
	/// included, matches.
	/// </summary>
	public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS, new SegmentAtom(exp, Compound.nil)));
		return cframe;
	}


	/// <summary>
	/// Pattern for closure 3: a list of exactly one element, bound as SymbolX whatever its kind;
	/// nil, or a list of two or more elements, gives the empty stream.
	/// </summary>
	public Flowable MatchSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Sexp)(exp.car)));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Body for closure 3: applies the Map bound where the closure was created to SymbolX, passed
	/// as a one-element argument list.
	/// </summary>
	public Flowable ApplyMapToSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(MappingSymbols.Map).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals);
	}


	/// <summary>
	/// Binds Map to expr with no test, so it matches every value that reaches it.
	/// </summary>
	public Flowable BindMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Map, (Sexp)(expr)));
		return cframe;
	}


	/// <summary>
	/// Succeeds only when expr is nil, returning cframe unchanged; any other value gives the empty
	/// stream.
	/// </summary>
	public Flowable MatchNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((expr != Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}


	/// <summary>
	/// Pattern for closure 1 over three arguments: a value of type VbUserType bound as Type, an
	/// AmpId form holding one argument, and one expression. The AmpId match yields a stream of
	/// frames, and continuation 6 matches the remaining list against each of them. For arguments t,
	/// an AmpId form holding n, and e, the frame holds Type=t, Name=n, Id=the whole AmpId form and
	/// Expression=e, and is kept only if IsUnresolvedType holds.
	/// </summary>
	public Flowable MatchUnresolvedTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((exp == Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals))
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Sexp)(exp.car)));
		exp = exp.cdr;
		if ((exp == Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		// exp.cdr, the part after the AmpId argument, travels in the continuation state to
		// MatchUnresolvedTypeRest.
		Flowable idMatch = MatchAmpIdForUnresolved(exp.car, frame, env, globals);
		return idMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
	}


	/// <summary>
	/// Target of continuation 6: the rest must be exactly one element, bound as Expression on top
	/// of the frame from the AmpId match, and the extended frame is then filtered by
	/// FilterUnresolvedType.
	/// </summary>
	public Flowable MatchUnresolvedTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
		{
			return FilterUnresolvedType(BindExpressionForUnresolved(exp.car, cframe, env, globals), env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Keeps matchresult only where IsUnresolvedType holds in env extended with the matched frame.
	/// A single answer is tested directly; a multi-valued answer goes through continuation 5, which
	/// returns matchresult for each non-FALSE value and drops the FALSE ones.
	/// </summary>
	public Flowable FilterUnresolvedType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( matchresult == KStream.theEmptyStream ))
		{
			return KStream.theEmptyStream;
		}
		Flowable preglob0 = null;
		// matchresult here is the frame itself rather than a stream of frames, so it is cast
		// directly instead of read by its head.
		preglob0 = IsUnresolvedType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
		if (( preglob0 == KStream.theEmptyStream ))
		{
			preglob0 = KStream.theEmptyStream;
		}
		else if (( preglob0.isSingletonStream() == true ))
		{
			if (( preglob0 != Globals.FALSE ))
			{
				preglob0 = matchresult;
			}
			else
			{
				preglob0 = KStream.theEmptyStream;
			}
		}
		else
		{
			preglob0 = preglob0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] { matchresult }));
		}
		return preglob0;
	}


	/// <summary>
	/// Holds when the value the_sexecuting gives for MappingPredicate on Type is FALSE and the Type
	/// value's own Type equals what UnresolvedType yields with no arguments; a mapping type gives
	/// FALSE without reaching the equality test.
	/// </summary>
	public Flowable IsUnresolvedType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable notMapping = null;
		if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.MappingPredicate, env.lookupVariable(MappingSymbols.Type)).getHead() != Globals.FALSE))
		{
			notMapping = Globals.FALSE;
		}
		else
		{
			notMapping = Globals.TRUE;
		}
		if ((notMapping.getHead() == Globals.FALSE))
		{
			return Globals.FALSE;
		}
		return env.lookupVariable(MappingSymbols.EqualPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.Type, env.lookupVariable(MappingSymbols.Type)).crossCons(env.lookupVariable(MappingSymbols.UnresolvedType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
	}


	/// <summary>
	/// Adds Expression to the frame built so far; this step cannot fail.
	/// </summary>
	public Flowable BindExpressionForUnresolved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Sexp)(exp)));
		return cframe;
	}


	/// <summary>
	/// Matches exp against the AmpId form, then through continuation 4 binds Id to the unmodified
	/// exp in each resulting frame, next to the Name bound inside the form.
	/// </summary>
	public Flowable MatchAmpIdForUnresolved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable preglob1 = null;
		preglob1 = MatchAmpIdFunctorForUnresolved(exp, cframe, env, globals);
		return preglob1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] { exp, env, globals }));
	}


	public Flowable BindIdForUnresolved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Id, (Sexp)(exp)));
		return cframe;
	}


	/// <summary>
	/// wfeFunctorCheckExpression returns null unless exp is headed by AmpId; on success the cdr of
	/// its result holds the form's arguments.
	/// </summary>
	public Flowable MatchAmpIdFunctorForUnresolved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpId)) != null ))
		{
			return MatchAmpIdNameForUnresolved(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// The AmpId form must hold exactly one argument, which is bound as Name.
	/// </summary>
	public Flowable MatchAmpIdNameForUnresolved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Name, (Sexp)(exp.car)));

			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Body for closure 1: every match that survives the filter yields nil.
	/// </summary>
	public Flowable UnresolvedTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return Compound.nil;
	}


	/// <summary>
	/// Pattern for closure 0, built like MatchUnresolvedTypeArgs but with continuations 0 and 2 in
	/// place of 4 and 6; its filter keeps only types that are not mappings, with no UnresolvedType
	/// test.
	/// </summary>
	public Flowable MatchMappedTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((exp == Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals))
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Sexp)(exp.car)));
		exp = exp.cdr;
		if ((exp == Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		Flowable idMatch = MatchAmpIdForMapped(exp.car, frame, env, globals);
		return idMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals }));
	}


	/// <summary>
	/// Target of continuation 2: exactly one remaining element, bound as Expression, after which
	/// the frame is filtered by FilterMappedType.
	/// </summary>
	public Flowable MatchMappedTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
		{
			return FilterMappedType(BindExpressionForMapped(exp.car, cframe, env, globals), env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Same filtering scheme as FilterUnresolvedType, with IsNotMappingType as the test and
	/// continuation 1 for multi-valued answers.
	/// </summary>
	public Flowable FilterMappedType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( matchresult == KStream.theEmptyStream ))
		{
			return KStream.theEmptyStream;
		}
		Flowable preglob2 = null;
		preglob2 = IsNotMappingType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
		if (( preglob2 == KStream.theEmptyStream ))
		{
			preglob2 = KStream.theEmptyStream;
		}
		else if (( preglob2.isSingletonStream() == true ))
		{
			if (( preglob2 != Globals.FALSE ))
			{
				preglob2 = matchresult;
			}
			else
			{
				preglob2 = KStream.theEmptyStream;
			}
		}
		else
		{
			preglob2 = preglob2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { matchresult }));
		}
		return preglob2;
	}


	/// <summary>
	/// Asks the SymbolTable's IsMapping about Type and inverts the head of the answer: TRUE when it
	/// is FALSE, otherwise FALSE.
	/// </summary>
	public Flowable IsNotMappingType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable notMapping = null;
		if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.IsMapping, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
		{
			notMapping = Globals.FALSE;
		}
		else
		{
			notMapping = Globals.TRUE;
		}
		return notMapping;
	}


	/// <summary>
	/// Adds Expression to the frame built so far; this step cannot fail.
	/// </summary>
	public Flowable BindExpressionForMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Sexp)(exp)));
		return cframe;
	}


	/// <summary>
	/// Continuation 0 binds Id to the original exp in each frame from the functor match, so Id
	/// holds the whole AmpId form.
	/// </summary>
	public Flowable MatchAmpIdForMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable preglob3 = null;
		preglob3 = MatchAmpIdFunctorForMapped(exp, cframe, env, globals);
		return preglob3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { exp, env, globals }));
	}


	public Flowable BindIdForMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Id, (Sexp)(exp)));
		return cframe;
	}


	/// <summary>
	/// Returns the empty stream unless exp is headed by AmpId; on success the cdr of the checked
	/// result holds the form's arguments.
	/// </summary>
	public Flowable MatchAmpIdFunctorForMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MappingSymbols.AmpId)) != null ))
		{
			return MatchAmpIdNameForMapped(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// The AmpId form must hold exactly one argument, which is bound as Name.
	/// </summary>
	public Flowable MatchAmpIdNameForMapped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Name, (Sexp)(exp.car)));

			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}


	/// <summary>
	/// Body for closure 0: calls MapDot with three arguments, namely the ancestors from all sources
	/// of the Type's CompleteName, then Id and Expression from the matched frame.
	/// </summary>
	public Flowable MapDotBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(MappingSymbols.MapDot).apply(env.lookupVariable(MappingSymbols.GetAncestorAllSources).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Type)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.Id).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil))), null, globals);
	}


	/// <summary>
	/// Resumes a step suspended through GenericInternalFunction: label names the step, state holds
	/// what the step captured, and arg is the value produced by the stream it was chained to.
	/// Labels 7 and 3 extend this closure's own env with arg's head as the frame and store it in
	/// the static InternalFunction.addjoinresult before use, so that value is shared state.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable result1 = null; 
		switch(label)
		{
		// Labels 9 and 8 form the mustLog chain of ResolveFromMaps; state holds env and globals.
		case 9:
				result1 = ContinueWithMapsNull(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
		case 8:
				result1 = ReturnConstantCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
		// Runs the closure 1 body for one frame when apply was invoked with CallXOperator; state
		// holds only globals.
		case 7:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result1 = UnresolvedTypeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		// Labels 6 and 2 resume matching the arguments left after the AmpId form, with arg as the
		// frame built so far.
		case 6:
				result1 = MatchUnresolvedTypeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		// Labels 5 and 1 are filter steps: the matched frame in state[0] is kept for a non-FALSE
		// test value, otherwise the empty stream is returned at once.
		case 5:
				if ((arg != Globals.FALSE))
				{
					result1 = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
			break;
		// Labels 4 and 0 bind Id to the AmpId argument kept in state[0].
		case 4:
				result1 = BindIdForUnresolved((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		// Runs the closure 0 body for one frame when apply was invoked with CallXOperator.
		case 3:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result1 = MapDotBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 2:
				result1 = MatchMappedTypeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 1:
				if ((arg != Globals.FALSE))
				{
					result1 = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
			break;
		case 0:
				result1 = BindIdForMapped((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		}
		return result1;
	}
	/// <summary>
	/// Chooses the case in apply; set by the constructor and carried over by getcopy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The environment goes to the base closure; globals is not stored, which lets getcopy pass
	/// null.
	/// </summary>
	public TypesMappingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
		closureid = cid;
	}

	/// <summary>
	/// Matches args against the pattern chosen by closureid and runs its body on the closure's env
	/// extended with the first matched frame. When no pattern matches, a CallXOperator caller gets
	/// the empty stream, a symbol exp is returned as the result, and any other exp raises
	/// OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable result2 = null;
		Flowable matchresult2 = null;
		switch(closureid)
		{
		// Closure 3 is the kind ApplyMappingToMaps builds around Map.
		case 3:
			matchresult2 = MatchSingleSymbol(args,env,globals);
 			if (( matchresult2 != KStream.theEmptyStream ))
			{
				result2 = ApplyMapToSymbol(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult2.getHead()),globals);
 			}
 			break;
		// Closure 4 matches only an empty argument list, with PairFrame.nil serving as the empty
		// frame.
		case 4:
			if (( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				matchresult2 = PairFrame.nil;
				result2 = NilBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult2.getHead()),globals);
			}
			else
			{
				matchresult2 = KStream.theEmptyStream;
			}
 			break;
		case 2:
			matchresult2 = MatchIdExpArgs(args,env,globals);
 			if (( matchresult2 != KStream.theEmptyStream ))
			{
				result2 = MapTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult2.getHead()),globals);
 			}
 			break;
		case 1:
			matchresult2 = MatchUnresolvedTypeArgs(args,env,globals);
 			if (( matchresult2 != KStream.theEmptyStream ))
			{
				// Outside a CallXOperator call only the first frame is used; with CallXOperator
				// the body runs for every frame through continuation 7.
				if (( exp != MappingSymbols.CallXOperator ))
				{
					result2 = UnresolvedTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult2.getHead()),globals);

				}
				else
				{
					result2 = matchresult2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[] { globals }));

				}
			}
 			break;
		case 0:
			matchresult2 = MatchMappedTypeArgs(args,env,globals);
 			if (( matchresult2 != KStream.theEmptyStream ))
			{
				// Same split as closure 1: the first frame only, or every frame through
				// continuation 3 when exp is CallXOperator.
				if (( exp != MappingSymbols.CallXOperator ))
				{
					result2 = MapDotBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult2.getHead()),globals);

				}
				else
				{
					result2 = matchresult2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] { globals }));

				}
			}
 			break;
		}
		// A failed match from any case lands here, since each matcher returns the empty stream on
		// failure.
		if (( matchresult2 == KStream.theEmptyStream ))
		{
			if (( exp == MappingSymbols.CallXOperator ))
			{
				result2 = KStream.theEmptyStream;				
			}
			else
			{
				if (( exp is SymbolAtom ))
				{
					result2 = exp;				
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result2;
	}
	/// <summary>
	/// Builds a new closure with the same closureid over the given environment, so the copy keeps
	/// its kind and pattern.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new TypesMappingClosure(closureid, env, null);
	}

}
}
