/*
 * Maps a member access on a typed value to its upgraded form through a closure whose closureid
 * selects one of five bodies: id 3 matches a type, an AmpId form and an expression and builds a
 * complete member name, id 2 forwards an AmpFunType form to MapDot, id 4 applies a bound Map to
 * one argument, id 1 returns nil and id 0 formats an AmpDot form. apply matches arguments into a
 * frame and runs the body in the captured environment adjoined with that frame. call resumes the
 * same steps from labelled GenericInternalFunction continuations. Id 3 then tries several mappings
 * in a fixed order and returns the first non-nil one.
 */
using System;
namespace Zenletia.VBUpgrade.Closures18
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid at construction; getcopy passes the
	/// same id to copies, so one class serves all five entry points dispatched in apply.
	/// </summary>
	[Serializable]
	public class TypeMappingClosure:ClosureAtom
	{

		/// <summary>
		/// Selects the branch taken by apply; apply handles values 0 to 4, and ApplyMap creates
		/// instances with 4.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// The environment goes to the base class and becomes the env that apply adjoins frames to;
		/// ApplyMap passes an environment holding the Map binding, so closure 4 can call it later.
		/// </summary>
		public TypeMappingClosure(int cid, Environment e, Globals globals):base(e)
		{
			closureid = cid;
		}

		/// <summary>
		/// Builds the one-element argument list holding FirstTypeAtom on the first call and caches
		/// it in the shared AtomTable field, so every later call and every instance reuses the same
		/// list when applying AmpType.
		/// </summary>
		private static Compound GetFirstTypeArgs()
		{
			if (AtomTable.FirstTypeArgs == null)
				AtomTable.FirstTypeArgs = new Compound((Sexp)AtomTable.FirstTypeAtom, Compound.nil);
			return AtomTable.FirstTypeArgs;
		}

		/// <summary>
		/// Same lazy caching as GetFirstTypeArgs, for SecondTypeAtom; only TryRedefinedControl uses
		/// this list.
		/// </summary>
		private static Compound GetSecondTypeArgs()
		{
			if (AtomTable.SecondTypeArgs == null)
				AtomTable.SecondTypeArgs = new Compound((Sexp)AtomTable.SecondTypeAtom, Compound.nil);
			return AtomTable.SecondTypeArgs;
		}

		/// <summary>
		/// Matches the argument list of closure 3, which must be a type accepted by isType for
		/// VbUserType, then an AmpId form, then exactly one expression. The first element is bound
		/// to Type, MatchIdArg binds Name and Id, and label 19 in call hands the remaining tail to
		/// BindExpression. For (T (AmpId n) e) the frame holds Type=T, Name=n, Id=(AmpId n) and
		/// Expression=e. An empty list, a non-type head, a missing second element or a fourth
		/// element gives the empty stream.
		/// </summary>
		public Flowable MatchMapTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			if (!AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MappingSymbols.Type, ((Flowable)exp.car)));
			exp = exp.cdr;
			// Without a second element there is no member to match, so the match fails here rather
			// than reading car of nil on the next line.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// flatmap runs label 19 once per frame produced by MatchIdArg, with the
			// still-unmatched tail, env and globals captured in the state array.
			return MatchIdArg(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 19, new Object[] {exp.cdr, env, globals}));
		}

		/// <summary>
		/// Accepts a list of exactly one element and binds it to Expression. Both nil and a list of
		/// two or more fail with the empty stream, and that failure is what rejects extra arguments
		/// to closure 3.
		/// </summary>
		public Flowable BindExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name through MatchAmpId, then label 18 in call adds Id bound to the whole form, so
		/// the frame carries both the inner name and the complete AmpId expression.
		/// </summary>
		public Flowable MatchIdArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable sexp=null;
			sexp=MatchAmpId(exp, cframe, env, globals);
			return sexp.flatmap( new GenericInternalFunction(this, 18, new Object[] {exp, env, globals}));
		}

		public Flowable BindId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.Id, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns the expression when its functor is AmpId and null
		/// otherwise; on success the argument list after the functor goes to BindName.
		/// </summary>
		public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpId))) != null)
			{
				return BindName(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument is required: (AmpId n) binds Name=n, while (AmpId) or (AmpId n m)
		/// fail.
		/// </summary>
		public Flowable BindName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Name, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3, run in an environment that already binds Type, Name, Id and
		/// Expression. It defines the working variables and derives TypeName and CompleteName. It
		/// switches the current complete name for the duration of the mapping and computes
		/// NotSupportedElement. It then obtains Result from the TryDefInstMapping chain, resets the
		/// flags and restores the previous current name before returning Result.
		/// </summary>
		public Flowable MapTypeMember(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MappingSymbols.Temp, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.CompleteName, ((Flowable)AtomTable.InitialCompleteName))).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.SubExp, env.lookupVariable(MappingSymbols.GetSubexpName).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// TypeName comes from the first test that holds. A Type equal to the AmpType form
			// built from FirstTypeArgs gives FirstTypeName. Otherwise, when the symbol table's
			// IsFormSpecialCondition is false for the type's complete name and Name, the name
			// comes from the type definition. Otherwise a Type that is not a usercontrol gives
			// SpecialConditionTypeName, and a usercontrol gives GetUsercontrolName of Type.
			Flowable typeName;
			if (env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.AmpType).apply(GetFirstTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				typeName = (Flowable)AtomTable.FirstTypeName;
			else if (MUtils.the_sexecuting(MappingSymbols.IsFormSpecialCondition, env.lookupVariable(MappingSymbols.SymbolTable)).apply(MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				typeName = TypeNameFromDefinition(env, globals);
			else if (env.lookupVariable(MappingSymbols.IsAUsercontrol).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				typeName = (Flowable)AtomTable.SpecialConditionTypeName;
			else
				typeName = env.lookupVariable(MappingSymbols.GetUsercontrolName).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals);
			((Sexp)env.defineVariable(MappingSymbols.TypeName, typeName)).forceAllSolutions();
			// CompleteName is TypeName, the CompleteNameSeparator atom and SubExp joined by
			// StringAppend, then passed through FixCompleteNameForMapping on the next line. For
			// TypeName t and SubExp s, the input to the fix is t, then the separator, then s.
			// Every later lookup in the chain is keyed on this value.
			env.setVariable(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.TypeName).crossCons(((Sexp)AtomTable.CompleteNameSeparator).crossCons(env.lookupVariable(MappingSymbols.SubExp).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			env.setVariable(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.TypeCompleteName, env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Type)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.TmpCompleteName, env.lookupVariable(MappingSymbols.CurrentCompleteName))).forceAllSolutions();
			// The previous current complete name was saved in TmpCompleteName just above and is
			// set back at the end, so the caller sees the same current name before and after this
			// call.
			env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Paired with the ResetInfoForLog call after Result is computed, so log calls made
			// anywhere in the chain see this expression, type and name.
			env.lookupVariable(MappingSymbols.SetInfoForLog).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable notSupported;
			// The test passes when the type is not supported, or SegmentIncludes finds the
			// complete name in NotSupportedClasses (labels 8 and 7 form that or), and also no
			// source map exists for the complete name. In that case NotSupportedElement takes the
			// value of: not in design mode, or (labels 6 and 5) the left side of the complete name
			// is not strictly migrated to a different class. In every other case it is FALSE.
			if (env.lookupVariable(MappingSymbols.IsNotSupportedType).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(Compound.nil), null, globals).flatmap( new GenericInternalFunction(this, 8, new Object[] {env, globals})).getHead() != Globals.FALSE
				&& env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.AvoidCountsArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// IsDesignMode is inverted by hand: a non-FALSE head gives FALSE, and FALSE gives
				// TRUE.
				Flowable notDesignMode = env.lookupVariable(MappingSymbols.IsDesignMode).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
				notSupported = notDesignMode.flatmap( new GenericInternalFunction(this, 6, new Object[] {env, globals}));
			}
			else
				notSupported = Globals.FALSE;
			((Sexp)env.defineVariable(MappingSymbols.NotSupportedElement, notSupported)).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.Maps, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.Result, TryDefInstMapping(env, globals))).forceAllSolutions();
			// Result is already stored, so these flags are reset only after every step of the
			// chain has finished, including MapDotOnParent, which sets DotInLoop.
			env.setVariable(MappingSymbols.LoggedNotSupportedWarn, Globals.FALSE).forceAllSolutions();
			env.setVariable(MappingSymbols.ReducedExpression, Globals.FALSE).forceAllSolutions();
			env.lookupVariable(MappingSymbols.ResetInfoForLog).apply(Compound.nil, null, globals).forceAllSolutions();
			env.setVariable(MappingSymbols.DotInLoop, Globals.FALSE).forceAllSolutions();
			env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.TmpCompleteName).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Returns whatever TryDefInstMapping produced, read back from the Result binding after
			// the cleanup above.
			return env.lookupVariable(MappingSymbols.Result);
		}

		/// <summary>
		/// First step of a fall-through chain. Each Try method opens a child environment and stores
		/// a candidate in Temp. It returns the candidate when NullPredicate says it is not nil, and
		/// otherwise calls the next step. The order is: default instance mapping, not-supported
		/// log, redefined control, source maps, ancestor type. Here the candidate is
		/// GetDefInstMapping of CompleteName.
		/// </summary>
		public Flowable TryDefInstMapping(Environment env, Globals globals)
		{
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, env.lookupVariable(MappingSymbols.GetDefInstMapping).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.Temp);
			return TryNotSupportedLog(env, globals);
		}

		/// <summary>
		/// When NotSupportedElement is FALSE the candidate is nil and the chain moves on without
		/// logging. Otherwise LogWasNotUpgraded of Name and Expression is the candidate, and a
		/// non-nil result from it ends the chain.
		/// </summary>
		public Flowable TryNotSupportedLog(Environment env, Globals globals)
		{
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, env.lookupVariable(MappingSymbols.NotSupportedElement).getHead() == Globals.FALSE ? (Flowable)Compound.nil : env.lookupVariable(MappingSymbols.LogWasNotUpgraded).apply(env.lookupVariable(MappingSymbols.Name).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.Temp);
			return TryRedefinedControl(env, globals);
		}

		/// <summary>
		/// Only a Type equal to the AmpType form built from SecondTypeArgs gets a candidate, namely
		/// MapRedefinedControlExt of Name and Expression; any other type yields nil and falls
		/// through.
		/// </summary>
		public Flowable TryRedefinedControl(Environment env, Globals globals)
		{
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.AmpType).apply(GetSecondTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Compound.nil : env.lookupVariable(MappingSymbols.MapRedefinedControlExt).apply(env.lookupVariable(MappingSymbols.Name).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.Temp);
			return TryAllSourcesMapping(env, globals);
		}

		/// <summary>
		/// Applies the source maps for CompleteName through ApplySourceMaps. That call also stores
		/// the maps in Maps, which labels 13 and 12 read later in TryAncestorMapping.
		/// </summary>
		public Flowable TryAllSourcesMapping(Environment env, Globals globals)
		{
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, ApplySourceMaps(env, globals)).forceAllSolutions();
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.Temp);
			return TryAncestorMapping(env, globals);
		}

		/// <summary>
		/// Last step. When mapping through an ancestor type gives nil, it logs the member as not
		/// upgraded only if all of these hold: DotInLoop is FALSE; IsMappedActivex holds for Type
		/// or CompleteName (labels 17 and 16); IsFromActivexManagedTlb is FALSE for Type;
		/// CompleteName does not name a type, or its type equals that of TypeName (labels 15 and
		/// 14); and Expression is not an assignment, or no maps were found (labels 13 and 12).
		/// Otherwise it returns nil.
		/// </summary>
		public Flowable TryAncestorMapping(Environment env, Globals globals)
		{
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, MapThroughAncestor(env, globals)).forceAllSolutions();
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.Temp);
			// DotInLoop is set TRUE by MapDotOnParent, which may have run inside
			// MapThroughAncestor just above, and MapTypeMember sets it back afterwards; while it
			// is TRUE nothing is logged here.
			Flowable notInLoop = env.lookupVariable(MappingSymbols.DotInLoop).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
			Flowable shouldLog = Globals.FALSE;
			if (notInLoop.getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(MappingSymbols.IsMappedActivex).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).flatmap( new GenericInternalFunction(this, 17, new Object[] {env, globals})).getHead() != Globals.FALSE)
				{
					Flowable notManaged = env.lookupVariable(MappingSymbols.IsFromActivexManagedTlb).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
					if (notManaged.getHead() != Globals.FALSE)
					{
						Flowable notAType = IsCompleteNameAType(env, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
						if (notAType.flatmap( new GenericInternalFunction(this, 15, new Object[] {env, globals})).getHead() != Globals.FALSE)
						{
							Flowable notAssignment = IsAssignmentExpression(env, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
							shouldLog = notAssignment.flatmap( new GenericInternalFunction(this, 13, new Object[] {env, globals}));
						}
					}
				}
			}
			// shouldLog stays FALSE unless every nested test passed, so the chain ends either with
			// nil or with the value of LogNotUpgraded.
			return shouldLog.getHead() == Globals.FALSE ? (Flowable)Compound.nil : LogNotUpgraded(env, globals);
		}

		/// <summary>
		/// Continuation for label 17 and the first half of a short-circuit or. A symbolic argument
		/// cannot be decided and raises UnknownErrorException. FALSE evaluates the second
		/// alternative, IsMappedActivex of CompleteName, and hands it to label 16. Any other value
		/// already counts as true and is returned as is. Every Or method in this class follows this
		/// pattern with its own second alternative.
		/// </summary>
		public Flowable OrMappedActivexName(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.IsMappedActivex).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).flatmap( new GenericInternalFunction(this, 16, new Object[] {env, globals}));
			return arg;
		}

		/// <summary>
		/// Closes the or started by label 17, after the same symbolic check: FALSE stays FALSE, and
		/// any other value is returned unchanged. Each End method in this class works this way.
		/// </summary>
		public Flowable EndMappedActivexOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Looks CompleteName up in the symbol table after CompleteNameToDot and returns TRUE when
		/// the entry has the AmpType form with exactly one argument; only whether the match
		/// succeeds matters, not its frame.
		/// </summary>
		public Flowable IsCompleteNameAType(Environment env, Globals globals)
		{
			Sexp typeInfo=MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.CompleteNameToDot).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			if (MatchAmpTypeOfName(typeInfo, PairFrame.nil, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchAmpTypeOfName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpType))) != null)
			{
				return MatchSingleTypeArg(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks only the length: (AmpType t) matches, while (AmpType) and (AmpType t u) do not;
		/// nothing is bound.
		/// </summary>
		public Flowable MatchSingleTypeArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second alternative of the or in TryAncestorMapping, reached when CompleteName names a
		/// type. With EqualPredicate it compares the symbol-table entries found for TypeName and
		/// for CompleteName, both first passed through CompleteNameToDot.
		/// </summary>
		public Flowable OrSameTypeAsName(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.EqualPredicate).apply(MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.CompleteNameToDot).apply(env.lookupVariable(MappingSymbols.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.CompleteNameToDot).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap( new GenericInternalFunction(this, 14, new Object[] {env, globals}));
			return arg;
		}

		public Flowable EndSameTypeOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// TRUE when Expression has the AmpEquals form with exactly two operands; only whether the
		/// match succeeds matters here.
		/// </summary>
		public Flowable IsAssignmentExpression(Environment env, Globals globals)
		{
			Sexp expression=env.lookupVariable(MappingSymbols.Expression).getHead();
			if (MatchAmpEquals(expression, PairFrame.nil, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchAmpEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpEquals))) != null)
			{
				return BindAssignmentSides(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The length must be exactly 2: (AmpEquals a b) binds LeftSide=a and RightSide=b, while
		/// one or three operands give the empty stream.
		/// </summary>
		public Flowable BindAssignmentSides(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MappingSymbols.LeftSide, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MappingSymbols.RightSide, ((Flowable)exp.car)));
			return cframe;
		}

		/// <summary>
		/// Reached when Expression is an assignment. The log still happens if Maps, set by
		/// ApplySourceMaps earlier in the chain, is nil.
		/// </summary>
		public Flowable OrNoMaps(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Maps).crossCons(Compound.nil), null, globals).flatmap( new GenericInternalFunction(this, 12, new Object[] {env, globals}));
			return arg;
		}

		public Flowable EndNoMapsOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Writes the not-upgraded log inside its own SetInfoForLog and ResetInfoForLog pair. For
		/// an expression that is not an enum element, LogWasNotUpgraded receives CompleteName and
		/// Expression. For an enum element, LogConstNotUpgradedFunc is applied to Name, and the
		/// procedure it returns is applied to Expression. The outcome is stored in ResLog and
		/// returned.
		/// </summary>
		public Flowable LogNotUpgraded(Environment env, Globals globals)
		{
			env.lookupVariable(MappingSymbols.SetInfoForLog).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(MappingSymbols.ResLog, env.lookupVariable(MappingSymbols.IsEnumElement).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.LogWasNotUpgraded).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MappingSymbols.LogConstNotUpgradedFunc).apply(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(MappingSymbols.ResetInfoForLog).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(MappingSymbols.ResLog);
		}

		/// <summary>
		/// Tries to map the member on the ancestor of TypeCompleteName found by
		/// GetAncestorAllSources. A nil ancestor gives nil. Otherwise the ancestor is bound as
		/// ParentType and the member is forwarded to MapDot on it. Two cases give nil instead: one
		/// of the stop tests holds (labels 11, 10 and 9), or the ancestor has the same complete
		/// name as the type.
		/// </summary>
		public Flowable MapThroughAncestor(Environment env, Globals globals)
		{
			Sexp ancestors=env.lookupVariable(MappingSymbols.GetAncestorAllSources).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			if ( (match=MatchNoAncestor(ancestors, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			if ( (match=BindParentType(ancestors, PairFrame.nil, env, globals)) == KStream.theEmptyStream)
			{
				throw new OutOfTheLanguageException((Flowable)AtomTable.OutOfLanguageMessage);
			}
			env = env.adjoin((Frame)match.getHead());
			// componentOfOtherType is TRUE only when properties are not being translated from a
			// form, ComponentInTypeForMap holds for Type and Name, and ParentType differs from the
			// AmpType form built from FirstTypeArgs.
			Flowable notFromForm = env.lookupVariable(MappingSymbols.TranslatingPropsFromForm).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
			Flowable componentOfOtherType = Globals.FALSE;
			if (notFromForm.getHead() != Globals.FALSE
				&& env.lookupVariable(MappingSymbols.ComponentInTypeForMap).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				componentOfOtherType = env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.ParentType).crossCons(env.lookupVariable(MappingSymbols.AmpType).apply(GetFirstTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
			}
			// Stops with nil when the component test above holds, or the usercontrol property test
			// (label 11), or the usercontrol member test (label 10); label 9 closes that or.
			if (componentOfOtherType.flatmap( new GenericInternalFunction(this, 11, new Object[] {env, globals})).getHead() != Globals.FALSE)
			{
				return Compound.nil;
			}
			// otherName is TRUE when the ancestor's complete name differs from TypeCompleteName;
			// only then is MapDotOnParent called.
			Flowable otherName = env.lookupVariable(MappingSymbols.EqualPredicate).apply(MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.ParentType)).crossCons(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
			return otherName.getHead() == Globals.FALSE ? (Flowable)Compound.nil : MapDotOnParent(env, globals);
		}

		/// <summary>
		/// Second alternative of the stop test. When no usercontrol is being migrated and Type is a
		/// usercontrol, the result is TRUE if Gethash finds CompleteName in PropertiesTable,
		/// meaning the lookup result is not nil; otherwise it is FALSE. The value goes on to label
		/// 10.
		/// </summary>
		public Flowable OrUsercontrolProperty(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable notMigrating = env.lookupVariable(MappingSymbols.IsMigratingUsercontrol).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
				Flowable propertyFound = Globals.FALSE;
				if (notMigrating.getHead() != Globals.FALSE
					&& env.lookupVariable(MappingSymbols.IsAUsercontrol).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					propertyFound = env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
				}
				return propertyFound.flatmap( new GenericInternalFunction(this, 10, new Object[] {env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Third alternative of the stop test. It is TRUE only when Type is a usercontrol, Type
		/// differs from the AmpType form built from FirstTypeArgs, IsVb7Supported holds for
		/// Vb7SupportArg and SubExp, and IsMemberDefinedInType holds. A FALSE from IsVb7Supported
		/// skips the member lookup.
		/// </summary>
		public Flowable OrVb7UsercontrolMember(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable definedMember = Globals.FALSE;
				if (env.lookupVariable(MappingSymbols.IsAUsercontrol).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					Flowable notFirstType = env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.AmpType).apply(GetFirstTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
					if (notFirstType.getHead() != Globals.FALSE)
						definedMember = env.lookupVariable(MappingSymbols.IsVb7Supported).apply(((Sexp)AtomTable.Vb7SupportArg).crossCons(env.lookupVariable(MappingSymbols.SubExp).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : IsMemberDefinedInType(env, globals);
				}
				return definedMember.flatmap( new GenericInternalFunction(this, 9, new Object[] {env, globals}));
			}
			return arg;
		}

		/// <summary>
		/// Unwraps Type when it has the AmpType form with one argument, binding that argument as
		/// SymbolT, and asks the symbol table's IsDefinedInThisClass about SymbolT and Id; any
		/// other shape of Type gives FALSE.
		/// </summary>
		public Flowable IsMemberDefinedInType(Environment env, Globals globals)
		{
			Sexp type=env.lookupVariable(MappingSymbols.Type).getHead();
			Flowable match = null;
			if ( (match=MatchTypeSymbol(type, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return MUtils.the_sexecuting(MappingSymbols.IsDefinedInThisClass, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.SymbolT).crossCons(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil)), null, globals);
			}
			return Globals.FALSE;
		}

		public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpType))) != null)
			{
				return BindSymbolT(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// (AmpType t) binds SymbolT=t; other lengths fail.
		/// </summary>
		public Flowable BindSymbolT(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolT, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EndUsercontrolOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Sets DotInLoop before calling MapDot on ParentType with Id and Expression.
		/// TryAncestorMapping reads that flag to skip its log, and MapTypeMember sets it back to
		/// FALSE after Result is stored.
		/// </summary>
		public Flowable MapDotOnParent(Environment env, Globals globals)
		{
			env.setVariable(MappingSymbols.DotInLoop, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(MappingSymbols.MapDot).apply(env.lookupVariable(MappingSymbols.ParentType).crossCons(env.lookupVariable(MappingSymbols.Id).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Binds any value without testing it, so for a non-nil ancestor list, once MatchNoAncestor
		/// has failed, this produces a frame.
		/// </summary>
		public Flowable BindParentType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.ParentType, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds with the frame unchanged only for nil; any other value fails. MatchNoMaps below
		/// works the same way.
		/// </summary>
		public Flowable MatchNoAncestor(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Unlike the existence test in MapTypeMember, this lookup passes only CompleteName; the
		/// result is kept in Maps for ApplyMapsIfAny and later for OrNoMaps.
		/// </summary>
		public Flowable ApplySourceMaps(Environment env, Globals globals)
		{
			env.setVariable(MappingSymbols.Maps, env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return ApplyMapsIfAny(env, globals);
		}

		/// <summary>
		/// Returns nil when no maps were found. Otherwise it binds the whole maps value as Map and
		/// applies it through ApplyMap. BindMap accepts any value, so only nil takes the first
		/// branch.
		/// </summary>
		public Flowable ApplyMapsIfAny(Environment env, Globals globals)
		{
			Sexp maps=env.lookupVariable(MappingSymbols.Maps).getHead();
			Flowable match = null;
			if ( (match=MatchNoMaps(maps, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			if ( (match=BindMap(maps, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return ApplyMap(env, globals);
			}
			throw new OutOfTheLanguageException((Flowable)AtomTable.OutOfLanguageMessage);
		}

		/// <summary>
		/// ApplyMappingCatched receives a new closure with id 4 that captures this environment, so
		/// calling that closure with one argument applies the bound Map to it (see CallMap);
		/// Expression and CompleteName are passed along with it. The value returned is stored in
		/// MapResult and checked next.
		/// </summary>
		public Flowable ApplyMap(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MappingSymbols.MapResult, env.lookupVariable(MappingSymbols.ApplyMappingCatched).apply(new TypeMappingClosure(4, env, globals).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			return CheckMapResult(env, globals);
		}

		/// <summary>
		/// A result with the Extend functor is reported to the console as an error made of
		/// ErrorMessagePrefix followed by CompleteName. That case yields nil, so
		/// TryAllSourcesMapping moves on to the ancestor mapping. Any other result is bound
		/// unchanged and returned.
		/// </summary>
		public Flowable CheckMapResult(Environment env, Globals globals)
		{
			Sexp mapResult=env.lookupVariable(MappingSymbols.MapResult).getHead();
			Flowable match = null;
			if ( (match=MatchExtend(mapResult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return ReportExtendError(env, globals);
			}
			if ( (match=BindMapResult(mapResult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(MappingSymbols.MapResult);
			}
			throw new OutOfTheLanguageException((Flowable)AtomTable.OutOfLanguageMessage);
		}

		public Flowable BindMapResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.MapResult, (Flowable)expr));
			return cframe;
		}

		public Flowable ReportExtendError(Environment env, Globals globals)
		{
			env.lookupVariable(MappingSymbols.ReportErrorToConsole).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.ErrorMessagePrefix).crossCons(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		public Flowable MatchExtend(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.Extend))) != null)
			{
				return MatchExtendArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchExtendArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindExtendSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds every argument after the Extend functor, possibly none, as one SegmentAtom under
		/// SymbolS, so the match cannot fail once the functor is Extend.
		/// </summary>
		public Flowable BindExtendSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolS, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}

		/// <summary>
		/// Argument check for closure 4: exactly one argument, bound to SymbolX. Zero, two or more
		/// arguments give the empty stream, which apply turns into the empty stream, exp itself or
		/// an exception depending on exp.
		/// </summary>
		public Flowable MatchMapArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 4: applies Map, bound in the environment the closure captured in
		/// ApplyMap, to the single argument SymbolX.
		/// </summary>
		public Flowable CallMap(Environment env, Globals globals)
		{
			return env.lookupVariable(MappingSymbols.Map).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.Map, (Flowable)expr));
			return cframe;
		}

		public Flowable MatchNoMaps(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second alternative of the first not-supported test: whether SegmentIncludes finds
		/// CompleteName in NotSupportedClasses; label 7 closes this or.
		/// </summary>
		public Flowable OrNotSupportedClass(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(MappingSymbols.SegmentIncludes).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.NotSupportedClasses).crossCons(Compound.nil)), null, globals).flatmap( new GenericInternalFunction(this, 7, new Object[] {env, globals}));
			return arg;
		}

		public Flowable EndNotSupportedOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Second alternative for the value of NotSupportedElement, reached only in design mode:
		/// TRUE when IsClassMigToDiffClassStrict is FALSE for GetLeftSide of CompleteName.
		/// </summary>
		public Flowable OrNotClassMigrated(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable notMigrated = env.lookupVariable(MappingSymbols.IsClassMigToDiffClassStrict).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
				return notMigrated.flatmap( new GenericInternalFunction(this, 5, new Object[] {env, globals}));
			}
			return arg;
		}

		public Flowable EndNotMigratedOr(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Supplies TypeName when the form special condition does not hold. If the symbol-table
		/// entry for Type has the MultipleHashtableArrow form with exactly one argument, the whole
		/// entry becomes TypeDefinition and TypeNameFromBag decides; any other entry falls back to
		/// the CompleteName member of Type.
		/// </summary>
		public Flowable TypeNameFromDefinition(Environment env, Globals globals)
		{
			Sexp typeInfo=MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			if ( (match=MatchTypeDefinition(typeInfo, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return TypeNameFromBag(env, globals);
			}
			match = PairFrame.nil;
			env = env.adjoin((Frame)match.getHead());
			return MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Type));
		}

		/// <summary>
		/// Asks the GetBag member of TypeDefinition for Name. A Bag form with exactly three
		/// arguments yields its middle one, bound as Path: for (Bag a p c) the type name is p. Any
		/// other shape falls back to the CompleteName member of Type.
		/// </summary>
		public Flowable TypeNameFromBag(Environment env, Globals globals)
		{
			Sexp bag=MUtils.the_sexecuting(MappingSymbols.GetBag, env.lookupVariable(MappingSymbols.TypeDefinition)).apply(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			if ( (match=MatchBag(bag, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(MappingSymbols.Path);
			}
			match = PairFrame.nil;
			env = env.adjoin((Frame)match.getHead());
			return MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Type));
		}

		public Flowable MatchBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.Bag))) != null)
			{
				return BindBagPath(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The length must be 3; after the first argument is skipped, car is the middle one.
		/// </summary>
		public Flowable BindBagPath(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
				return KStream.theEmptyStream;
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MappingSymbols.Path, ((Flowable)exp.car)));
			return cframe;
		}

		/// <summary>
		/// The shape check runs first; label 4 then binds TypeDefinition to exp as passed in, which
		/// is the full entry and not the argument list that the check walked.
		/// </summary>
		public Flowable MatchTypeDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable sexp=null;
			sexp=MatchMultipleHashtableArrow(exp, cframe, env, globals);
			return sexp.flatmap( new GenericInternalFunction(this, 4, new Object[] {exp, env, globals}));
		}

		public Flowable BindTypeDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.TypeDefinition, ((Flowable)exp)));
			return cframe;
		}

		public Flowable MatchMultipleHashtableArrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.MultipleHashtableArrow))) != null)
			{
				return MatchArrowArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchArrowArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument check for closure 2. The first argument must be an AmpFunType form with exactly
		/// two arguments, whose first binds Type. Then, through label 2, exactly two more arguments
		/// are bound to Id and Expression. For ((AmpFunType T r) i e) the frame holds Type=T, Id=i
		/// and Expression=e.
		/// </summary>
		public Flowable MatchMapDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return MatchAmpFunType(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
		}

		public Flowable BindIdAndExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MappingSymbols.Id, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, ((Flowable)exp.car)));
			return cframe;
		}

		public Flowable MatchAmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpFunType))) != null)
			{
				return BindFunType(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Both arguments must be present, though only the first is bound.
		/// </summary>
		public Flowable BindFunType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MappingSymbols.Type, ((Flowable)exp.car)));
			return cframe;
		}

		public Flowable MapDotOnType(Environment env, Globals globals)
		{
			return env.lookupVariable(MappingSymbols.MapDot).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Id).crossCons(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Closure 1 accepts any argument list, nil included; the whole list is bound as a
		/// SegmentAtom under Params, and the body returns nil regardless.
		/// </summary>
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return BindParams(exp, exp, cframe, env, globals);
		}

		public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Params, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}

		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Argument check for closure 0: exactly one argument, matched by MatchSchArgs against a
		/// matcher list holding one AmpDotMatcher, which binds SymbolX and Rest. The frames then go
		/// through SchMatcherInternalFunction with MappingSymbols.Exp, the same matcher list and
		/// the argument.
		/// </summary>
		public Flowable MatchAmpDotArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new AmpDotMatcher(env), (SchMatcherFuncList)null), exp.car, cframe, env, globals).flatmap( new SchMatcherInternalFunction(MappingSymbols.Exp, new SchMatcherFuncList(new AmpDotMatcher(env), (SchMatcherFuncList)null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// AmpDot is applied to SymbolX followed by the contents of Rest, and its result goes to
		/// the procedure selected by GetExpr from FormatExpression.
		/// </summary>
		public Flowable FormatAmpDot(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(MappingSymbols.GetExpr, env.lookupVariable(MappingSymbols.FormatExpression)).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.Rest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: label picks the step, and state
		/// carries what the caller captured. Labels 20, 3, 1 and 0 resume a closure body by
		/// adjoining the frame that arg holds to the captured env. Labels 19, 18, 4 and 2 receive
		/// arg as a frame to extend. The remaining labels receive arg as the value of the first
		/// half of an or.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
			case 20:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result=MapTypeMember(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 19:
				result=BindExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 18:
				result=BindId((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 17:
				result=OrMappedActivexName(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 16:
				result=EndMappedActivexOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 15:
				result=OrSameTypeAsName(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 14:
				result=EndSameTypeOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 13:
				result=OrNoMaps(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 12:
				result=EndNoMapsOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 11:
				result=OrUsercontrolProperty(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 10:
				result=OrVb7UsercontrolMember(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 9:
				result=EndUsercontrolOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 8:
				result=OrNotSupportedClass(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 7:
				result=EndNotSupportedOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 6:
				result=OrNotClassMigrated(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 5:
				result=EndNotMigratedOr(arg, (Environment)state[0], (Globals)state[1]);
				break;

			case 4:
				result=BindTypeDefinition((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result=MapDotOnType(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 2:
				result=BindIdAndExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;

			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result=ReturnNil(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result=FormatAmpDot(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Entry point for all five closures. The matcher for closureid turns args into frames. On
		/// a match the body runs on the first frame directly, or, when exp is CallXOperator, over
		/// every frame through flatmap with label 20, 3, 1 or 0.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable frames=null;
			switch (closureid)
			{
			case 4:
				frames = MatchMapArg(args, env, globals);
				if (frames != KStream.theEmptyStream)
					result = CallMap(env.adjoin((Frame)frames.getHead()), globals);
				break;

			case 3:
				frames = MatchMapTypeArgs(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MappingSymbols.CallXOperator)
						result = MapTypeMember(env.adjoin((Frame)frames.getHead()), globals);
					else
						result = frames.flatmap( new GenericInternalFunction(this, 20, new Object[] {globals}));
				}
				break;

			case 2:
				frames = MatchMapDotArgs(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MappingSymbols.CallXOperator)
						result = MapDotOnType(env.adjoin((Frame)frames.getHead()), globals);
					else
						result = frames.flatmap( new GenericInternalFunction(this, 3, new Object[] {globals}));
				}
				break;

			case 1:
				frames = MatchAnyArgs(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MappingSymbols.CallXOperator)
						result = ReturnNil(env.adjoin((Frame)frames.getHead()), globals);
					else
						result = frames.flatmap( new GenericInternalFunction(this, 1, new Object[] {globals}));
				}
				break;

			case 0:
				frames = MatchAmpDotArg(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MappingSymbols.CallXOperator)
						result = FormatAmpDot(env.adjoin((Frame)frames.getHead()), globals);
					else
						result = frames.flatmap( new GenericInternalFunction(this, 0, new Object[] {globals}));
				}
				break;
			}
			// A failed match yields the empty stream when exp is CallXOperator, returns exp when
			// it is a symbol, and otherwise throws OutOfTheLanguageException carrying exp.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Makes a closure with the same closureid bound to another environment; the constructor
		/// does not store globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TypeMappingClosure(closureid, env, null);
		}

		/// <summary>
		/// Matcher used by MatchAmpDotArg: accepts an AmpDot form with at least one argument,
		/// binding the first to SymbolX and the rest, possibly empty, as a SegmentAtom under Rest.
		/// For (AmpDot x a b), SymbolX=x and Rest holds a and b; (AmpDot) fails.
		/// </summary>
		[Serializable]
		public class AmpDotMatcher:SchMatcherFunc
		{
			private Environment env=null;
			public AmpDotMatcher(Environment e){
				env=e;
			}

			public Flowable MatchAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MappingSymbols.AmpDot))) != null)
				{
					return BindDotArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// An empty argument list fails before car is read; a single argument leaves Rest bound
			/// to an empty segment.
			/// </summary>
			public Flowable BindDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
					return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, ((Flowable)exp.car)));
				exp = exp.cdr;
				return BindRest(exp, exp, cframe, env, globals);
			}

			public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, ((Flowable)new SegmentAtom(exp, Compound.nil))));
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAmpDot(exp, cframe, env, globals);
			}
		}
	}

}
