/*
 * Bundles six rewrite rules in one closure class, with closureid choosing which rule apply runs.
 * Rule 3 takes four arguments and runs ProcessDefinition, which fills CompType, OriginalType,
 * ObjectType and EventName in a fixed order. It then either returns ResExp as is or hands over to
 * EvaluateConditional, which may set Result from an event call map, fall back to ApplyRuleStep,
 * and rewrite Result for a control-array index through DispatchExpression. Rules 4 and 5 are the
 * body and error handler that ApplyRuleStep passes to TryCatch, and rules 2, 1 and 0 are small
 * pattern rules over their argument lists. Matchers return a Frame of bindings, or
 * KStream.theEmptyStream on failure, and multi-step matches and OR-chained conditions continue
 * through GenericInternalFunction or GenericPromise objects whose numeric labels are handled in
 * call.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
	/// <summary>
	/// Serializable closure atom whose only own state is closureid; the environment goes to the
	/// base ClosureAtom, so an instance's behaviour is fixed by the id it was built with and the
	/// environment it captured.
	/// </summary>
	[Serializable()]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 5, 4, 3, 2, 1 or 0. getcopy carries it over, so a copy
		/// bound to another environment keeps the same rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy relies on this by passing null.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case first matches args into a binding stream; on success the rule body runs in env
		/// extended with the first frame of that stream. When exp is LispSymbols.CallXOperator,
		/// cases 2, 1 and 0 instead map the body over every frame through call labels 3, 1 and 0,
		/// so each alternative match yields a result, not only the first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable binds = null;
			switch (closureid)
			{
				// Error-handler rule: exactly two arguments, bound as ExceptionMessage and
				// StackTrace, after which AssertFact logs the failure and hands back ResExp.
				case 5 :
					binds = BindPairArguments(args, env, globals);
					if (binds != KStream.theEmptyStream)
					result = AssertFact(env.adjoin((Frame)binds.getHead()), globals);
					break;
				// Body rule: only an empty argument list matches; it binds nothing new and calls
				// Fun on ResExp. Any argument sets binds to the empty stream, so the no-match
				// handling below applies.
				case 4 :
					if (args == Compound.nil)
					{
						binds = PairFrame.nil;
						result = ReturnResult(env.adjoin((Frame)binds.getHead()), globals);
					}
					else
					binds = KStream.theEmptyStream;
					break;
				// Exactly four arguments are required (see BindFourArguments); any other count
				// falls through to the no-match handling.
				case 3 :
					binds = BindFourArguments(args, env, globals);
					if (binds != KStream.theEmptyStream)
					result = ProcessDefinition(env.adjoin((Frame)binds.getHead()), globals);
					break;
				// Matches any non-empty list by splitting off its last element: for (a b c),
				// Anything covers (a b) and ResFullInvocation is c.
				case 2 :
					binds = MatchRuleBody(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						result = AssertRuleResult(env.adjoin((Frame)binds.getHead()), globals);
						else
						result = binds.flatmap(
						new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				// Matches a single argument of the form (AmpDotWith id) and binds Id.
				case 1 :
					binds = MatchAlternativeHead(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						result = BuildAlternativeResult(env.adjoin((Frame)binds.getHead()), globals);
						else
						result = binds.flatmap(
						new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				// Matches a single argument of the form (DotWith id); the body run afterwards is
				// the same as rule 1's.
				case 0 :
					binds = MatchSecondAlternative(args, env, globals);
					if (binds != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						result = BuildSecondResult(env.adjoin((Frame)binds.getHead()), globals);
						else
						result = binds.flatmap(
						new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}
			
			// No-match handling: under CallXOperator the rule yields no solutions, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (binds == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
				result = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			
			return (result);
		}
		/// <summary>
		/// Rebinds the same rule to a new environment; the constructor ignores globals, so null is
		/// passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
		/// <summary>
		/// Dispatch for the continuations this class creates: each label and its state layout match
		/// one GenericInternalFunction or GenericPromise built elsewhere in this class, so changing
		/// a state array there means changing the matching case here. Matcher continuations receive
		/// a partial frame as arg, and the condition reducers receive one value of the previous
		/// test.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 27 comes from MatchSequence: binds all remaining arguments of the Call
				// form as EventArgs.
				case 27 :
					result = MatchSegmentPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 26 comes from MatchTailSequence: the Dot form must have exactly one
				// argument left, bound as EventId.
				case 26 :
					result = MatchSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Labels 25, 23 and 20 filter a multi-valued equality result: a FALSE value drops
				// the solution, and any other value keeps the frame saved in state[0].
				case 25 :
					if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 24 :
					result = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23 :
					if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				// Labels 22, 18 and 2 are promises from the segment loops; they resume the search
				// one element past the position that just matched, starting from the frame saved
				// before the segment was bound.
				case 22 :
					result = MatchGroupedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 21 :
					result = MatchIntermediate((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20 :
					if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 19 :
					result = MatchTrailingSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18 :
					result = AddTrailingSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Labels 17 down to 4 chain condition reducers: each receives a value of the
				// previous test and, on FALSE, runs the next test (an OR chain) or simply passes
				// the value through.
				case 17 :
					result = ReduceConditionTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 16 :
					result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 15 :
					result = ReduceMaybeGuard(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 14 :
					result = ReduceNegatedCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 13 :
					result = ReduceGuardedPattern(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 12 :
					result = ReduceFalseGuard(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 11 :
					result = ReduceDefaultFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 10 :
					result = ReduceFalseCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 9 :
					result = ReduceLookupCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 8 :
					result = ReduceRecursiveCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7 :
					result = ReduceApplyCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 6 :
					result = ReduceEmptyCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 5 :
					result = ReduceSymbolCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4 :
					result = ReduceSymbolFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				// Labels 3, 1 and 0 come from apply under CallXOperator and use this closure's own
				// env field rather than state; the extended environment is written to the shared
				// static InternalFunction.addjoinresult and then read back for the body.
				case 3 :
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = AssertRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2 :
					result = AddRuleSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1 :
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildAlternativeResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0 :
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildSecondResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return (result);
		}
		/// <summary>
		/// Binds exactly four arguments in order as EventName, CompName, ResExp and Item; any other
		/// length returns the empty stream. For (e c r i) the frame holds EventName=e, CompName=c,
		/// ResExp=r and Item=i.
		/// </summary>
		public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.EventName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(LispSymbols.CompName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(LispSymbols.ResExp, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(LispSymbols.Item, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Declares CompType and ObjectType as nil, then defines OriginalType by fetching a type
		/// from SymbolTable. When Item equals nil the key is AmpId(CompName), otherwise
		/// AmpDot(Item, AmpId(CompName)). Each step is forced with forceAllSolutions so its
		/// assignment is done before later steps look the variable up. The method ends by returning
		/// ResExp unchanged when IsUserType(CompType) holds, and the result of EvaluateConditional
		/// otherwise.
		/// </summary>
		public Flowable ProcessDefinition(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(
			LispSymbols.CompType, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(
			LispSymbols.ObjectType, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(
			LispSymbols.OriginalType, env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.Item).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)), (Flowable) null, globals).getHead() ==
			Globals.FALSE ? MUtils.the_sexecuting(
			LispSymbols.FetchType, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.AmpDot).apply(env.lookupVariable(
			LispSymbols.Item).crossCons(env.lookupVariable(
			LispSymbols.AmpId).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)
			.crossCons(Compound.nil), (Flowable) null, globals) : MUtils.the_sexecuting(
			LispSymbols.FetchType, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.AmpId).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			// EventName is replaced by RenameThisEventIfNecessary(CompName, Item, EventName,
			// EventName); every later step, including the log entry and the event lookups, sees
			// the renamed value.
			env.setVariable(LispSymbols.EventName,
			env.lookupVariable(LispSymbols.RenameThisEventIfNecessary).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(LispSymbols.Item).crossCons(env.lookupVariable(LispSymbols.EventName).crossCons(env.lookupVariable(LispSymbols.EventName).crossCons(Compound.nil)))), (Flowable) null, globals)).forceAllSolutions();
			// This equality result is flattened through label 5 (ReduceSymbolCheck), which on
			// FALSE compares CompName with MdiFormName, so the first branch below is taken for
			// CompName equal to FormName or MdiFormName.
			Flowable nterms =
			env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(MigrationAtoms.FormName.crossCons(Compound.nil)), (Flowable) null, globals);
			
			// CompType precedence: form names give AmpType(FormName); CompName equal to
			// UserControlName, or IsAUserControl(AmpId(CompName)), gives AmpType(UserControlName);
			// anything else copies OriginalType. The one-element argument lists are built once
			// into MigrationAtoms.CompoundCacheE and CompoundCacheD and then reused on every later
			// call.
			Flowable typeresult;
			if (nterms.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals })).getHead() != Globals.FALSE)
			typeresult = env.setVariable(LispSymbols.CompType, env.lookupVariable(
			LispSymbols.AmpType).apply(MigrationAtoms.CompoundCacheE != null ? MigrationAtoms.CompoundCacheE : (MigrationAtoms.CompoundCacheE = new Compound(MigrationAtoms.FormName, Compound.nil)), (Flowable) null, globals));
			else if (env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(MigrationAtoms.UserControlName.crossCons(Compound.nil)), (Flowable) null, globals).getHead() !=
			Globals.FALSE)
			typeresult = env.setVariable(LispSymbols.CompType, env.lookupVariable(
			LispSymbols.AmpType).apply(MigrationAtoms.CompoundCacheD != null ? MigrationAtoms.CompoundCacheD : (MigrationAtoms.CompoundCacheD = new Compound(MigrationAtoms.UserControlName, Compound.nil)), (Flowable) null, globals));
			else if (env.lookupVariable(
			LispSymbols.IsAUserControl).apply(env.lookupVariable(
			LispSymbols.AmpId).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).getHead() !=
			Globals.FALSE)
			typeresult = env.setVariable(LispSymbols.CompType, env.lookupVariable(
			LispSymbols.AmpType).apply(MigrationAtoms.CompoundCacheD != null ? MigrationAtoms.CompoundCacheD : (MigrationAtoms.CompoundCacheD = new Compound(MigrationAtoms.UserControlName, Compound.nil)), (Flowable) null, globals));
			else typeresult = env.setVariable(LispSymbols.CompType,
			env.lookupVariable(LispSymbols.OriginalType));
			// typeresult holds the setVariable stream of whichever branch ran; forcing it performs
			// that single assignment.
			typeresult.forceAllSolutions();
			
			((Sexp)env.defineVariable(
			LispSymbols.Result, Compound.nil)).forceAllSolutions();
			// ObjectType comes from GetObjectTypeName applied to CompName and Item, computed after
			// CompType and EventName are final; EvaluateConditional, BuildResultList and
			// ApplyRuleStep all read it.
			env.setVariable(LispSymbols.ObjectType,
			env.lookupVariable(LispSymbols.GetObjectTypeName).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(
			LispSymbols.Item).crossAppend(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// Records, through SetInfoForLog on MappingTable, the key AmpDot(AmpId(CompName),
			// AmpId(EventName)) together with CompType and the renamed EventName.
			MUtils.the_sexecuting(
			LispSymbols.SetInfoForLog, env.lookupVariable(
			LispSymbols.MappingTable)).apply(env.lookupVariable(
			LispSymbols.AmpDot).apply(env.lookupVariable(
			LispSymbols.AmpId).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(
			LispSymbols.AmpId).apply(env.lookupVariable(
			LispSymbols.EventName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)
			.crossCons(env.lookupVariable(
			LispSymbols.CompType).crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			
			// userresult negates IsUserType(CompType): TRUE sends control to EvaluateConditional,
			// FALSE returns ResExp as it is.
			Flowable userresult;
			if (env.lookupVariable(
			LispSymbols.IsUserType).apply(env.lookupVariable(
			LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
			userresult = Globals.FALSE;
			else userresult = Globals.TRUE;
			
			return (userresult.getHead() !=
			Globals.FALSE ? EvaluateConditional(env, globals) : env.lookupVariable(
			LispSymbols.ResExp));
		}
		/// <summary>
		/// Works on the variables ProcessDefinition set. It clears CurrentControlArrayIndex, lets
		/// ResolveHeadPattern unwrap a control-array OriginalType and strip the index from ResExp,
		/// then gates a call-map lookup on several tests. If Result is still null afterwards,
		/// ApplyRuleStep fills it; if an index was stripped, DispatchExpression puts it back into
		/// Result. The index is cleared again before Result is returned.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			env.setVariable(
			LispSymbols.CurrentControlArrayIndex, Compound.nil).forceAllSolutions();
			ResolveHeadPattern(env, globals).forceAllSolutions();
			
			// notinaxhost is the negation of IsDefinedInAxHost(CompName, EventName, TRUE).
			Flowable notinaxhost;
			if (env.lookupVariable(
			LispSymbols.IsDefinedInAxHost).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(Globals.TRUE.crossCons(Compound.nil))), (Flowable) null, globals).getHead() != Globals.FALSE)
			notinaxhost = Globals.FALSE;
			else notinaxhost = Globals.TRUE;
			
			// The first gate goes through label 17: when the event is defined in AxHost,
			// HasMap(CompType, EventName) decides instead. A symbolic, non-constant value anywhere
			// in these reducers throws UnknownErrorException.
			Flowable condition;
			if (notinaxhost.flatmap(new GenericInternalFunction(this, 17, new object[] { env, globals })).getHead() != Globals.FALSE)
			{
				// hasmap is TRUE when GetHash finds a non-null entry for ObjectType in
				// VbEventsMappingTable.
				Flowable hasmap;
				if (env.lookupVariable(
				LispSymbols.IsNull).apply(env.lookupVariable(
				LispSymbols.GetHash).apply(env.lookupVariable(
				LispSymbols.ObjectType).crossCons(env.lookupVariable(
				LispSymbols.VbEventsMappingTable).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
				hasmap = Globals.FALSE;
				else hasmap = Globals.TRUE;
				
				// notexception is FALSE only when hasmap holds and IsActivexException(CompName,
				// Item) is true; without a map the exception test is not evaluated.
				Flowable notexception;
				if ((hasmap.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(
				LispSymbols.IsActivexException).apply(env.lookupVariable(
				LispSymbols.CompName).crossCons(env.lookupVariable(
				LispSymbols.Item).crossCons(Compound.nil)), (Flowable) null, globals)).getHead() != Globals.FALSE)
				notexception = Globals.FALSE;
				else notexception = Globals.TRUE;
				
				if (notexception.getHead() != Globals.FALSE)
				{
					// notfromlibrary negates IsFromUserLibrary on the module that GetModule
					// returns for CompType.
					Flowable notfromlibrary;
					if (env.lookupVariable(
					LispSymbols.IsFromUserLibrary).apply(MUtils.the_sexecuting(
					LispSymbols.GetModule, env.lookupVariable(
					LispSymbols.SymbolTable)).apply(env.lookupVariable(
					LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
					notfromlibrary = Globals.FALSE;
					else notfromlibrary = Globals.TRUE;
					
					if (notfromlibrary.getHead() != Globals.FALSE)
					{
						// notmatched is FALSE when the module string of CompType starts with any
						// of three prefixes, tested by TestFunctorPresent, then TestFunctorMatch
						// through label 14, then TestNestedMatch through label 13.
						Flowable notmatched;
						if (TestFunctorPresent(env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals })).getHead() != Globals.FALSE)
						notmatched = Globals.FALSE;
						else notmatched = Globals.TRUE;
						// Label 15 still lets a matched module through when TestMatchSuccess and
						// IsActivexControlArray(CompName) both hold; otherwise condition equals
						// notmatched.
						condition = notmatched.flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals }));
					}
					else condition = Globals.FALSE;
				}
				else condition = Globals.FALSE;
			}
			else condition = Globals.FALSE;
			
			// When all gates pass, BuildResultList runs if any of IsActivexException(CompName,
			// Item), IsActivexControlArray(CompName), IsActivex(CompName, Item) or
			// EventDefinedInAxHost(EventName, Args) holds, chained through labels 9, 8, 7 and 6;
			// otherwise nothing is set and Result stays nil.
			Flowable mapping;
			if (condition.getHead() != Globals.FALSE)
			mapping = env.lookupVariable(
			LispSymbols.IsActivexException).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(
			LispSymbols.Item).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals })).getHead() ==
			Globals.FALSE ? Compound.nil : BuildResultList(env, globals);
			else mapping = Compound.nil;
			// Forcing mapping performs the Result assignment inside BuildResultList; the next
			// statement calls ApplyRuleStep only when Result is still null after that.
			mapping.forceAllSolutions();
			
			(env.lookupVariable(
			LispSymbols.IsNull).apply(env.lookupVariable(
			LispSymbols.Result).crossCons(Compound.nil), (Flowable) null, globals).getHead() ==
			Globals.FALSE ? Globals.TRUE : ApplyRuleStep(env, globals)).forceAllSolutions();
			
			// hasindex is TRUE when ResolveTailPattern stored an index; only then is Result
			// rewritten by DispatchExpression.
			Flowable hasindex;
			if (env.lookupVariable(
			LispSymbols.IsNull).apply(env.lookupVariable(
			LispSymbols.CurrentControlArrayIndex).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
			hasindex = Globals.FALSE;
			else hasindex = Globals.TRUE;
			
			(hasindex.getHead() ==
			Globals.FALSE ? Globals.TRUE : env.setVariable(
			LispSymbols.Result,
			DispatchExpression(env, globals))).forceAllSolutions();
			// Cleared so the index found for this event is not seen by later evaluations that read
			// CurrentControlArrayIndex.
			env.setVariable(
			LispSymbols.CurrentControlArrayIndex, Compound.nil).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Result);
		}
		/// <summary>
		/// Rewrites Result so the control-array index recorded earlier reaches the generated call.
		/// Patterns are tried in order and the first match wins, so the Seq forms are checked
		/// before the bare Call forms. The final BindExpression accepts any expression and returns
		/// Result unchanged.
		/// </summary>
		public Flowable DispatchExpression(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(LispSymbols.Result).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			// Matches (Seq (UpgradeTodo EventMigrationCode . RestEwi) S1... (Call FunctionId .
			// EventArgs)); the index is inserted as the first argument after FunctionId. With
			// index 2, a last element (Call f x) becomes (Call f 2 x).
			if ((matchresult = MatchHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(
				LispSymbols.Seq).apply(env.lookupVariable(
				LispSymbols.UpgradeTodo).apply(MigrationAtoms.EventMigrationCode.crossCons(env.lookupVariable(
				LispSymbols.RestEwi).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
				LispSymbols.S1).crossAppend(env.lookupVariable(
				LispSymbols.Call).apply(env.lookupVariable(
				LispSymbols.FunctionId).crossCons(env.lookupVariable(
				LispSymbols.CurrentControlArrayIndex).crossCons(env.lookupVariable(
				LispSymbols.EventArgs).crossAppend(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
			}
			else if ((matchresult = MatchAlternative(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Reached for (Seq S1... (Call FunctionId Sender . EventArgs)) where Sender equals
				// IdKeyword(CompName): Sender is replaced by ValInArray(Sender,
				// CurrentControlArrayIndex) and the other Seq elements are kept.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(
				LispSymbols.Seq).apply(env.lookupVariable(
				LispSymbols.S1).crossAppend(env.lookupVariable(
				LispSymbols.Call).apply(env.lookupVariable(
				LispSymbols.FunctionId).crossCons(env.lookupVariable(
				LispSymbols.ValInArray).apply(env.lookupVariable(
				LispSymbols.Sender).crossCons(env.lookupVariable(
				LispSymbols.CurrentControlArrayIndex).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
				LispSymbols.EventArgs).crossAppend(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else if ((matchresult = MatchSubpatternStart(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Same Sender replacement for a bare (Call FunctionId Sender . EventArgs).
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(
				LispSymbols.Call).apply(env.lookupVariable(
				LispSymbols.FunctionId).crossCons(env.lookupVariable(
				LispSymbols.ValInArray).apply(env.lookupVariable(
				LispSymbols.Sender).crossCons(env.lookupVariable(
				LispSymbols.CurrentControlArrayIndex).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
				LispSymbols.EventArgs).crossAppend(Compound.nil))), (Flowable) null, globals);
			}
			else if ((matchresult = MatchFunctorTail(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// For (Call (Dot ItemId EventId) . EventArgs) with ItemId equal to
				// IdKeyword(CompName), ItemId becomes ValInArray(ItemId, CurrentControlArrayIndex)
				// inside the Dot.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(
				LispSymbols.Call).apply(env.lookupVariable(
				LispSymbols.Dot).apply(env.lookupVariable(
				LispSymbols.ValInArray).apply(env.lookupVariable(
				LispSymbols.ItemId).crossCons(env.lookupVariable(
				LispSymbols.CurrentControlArrayIndex).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
				LispSymbols.EventId).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
				LispSymbols.EventArgs).crossAppend(Compound.nil)), (Flowable) null, globals);
			}
			else if ((matchresult = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: Result is rebound to itself and returned as is.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(LispSymbols.Result);
			}
			else throw new OutOfTheLanguageException(MigrationAtoms.MatchCaseMarker);
		}
		
		/// <summary>
		/// Binds the whole expression as Result in a fresh frame, whatever its shape.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
			new Binding(LispSymbols.Result, expr));
			return cframe;
		}
		/// <summary>
		/// Entry for the Dot pattern: the Call form's arguments go to MatchSequence, which fails on
		/// a Call with no arguments.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return MatchSequence(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a Dot form (MatchFunctorAlternative); label 27 then binds
		/// every remaining argument as EventArgs.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return MatchFunctorAlternative(
			exp.car, cframe, env, globals).flatmap(
			new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EventArgs to a segment running from exp to the end of the list; when no arguments
		/// remain the segment is empty and the match still succeeds.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.EventArgs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a (Dot ...) form; anything else fails.
		/// </summary>
		public Flowable MatchFunctorAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Dot)) != null)
			{
				return MatchTailSequence(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the Dot form's first argument as ItemId, keeps the frame only if ConsumeMatch
		/// finds it equal to IdKeyword(CompName), then label 26 requires exactly one more argument.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return ProcessMatchResult(
			BindFirstItem(exp.car,
			cframe, env, globals), env, globals).flatmap(
			new GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element: (x) binds EventId=x, while () and (x y)
		/// fail.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.EventId, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame by the equality test in ConsumeMatch, evaluated with the
		/// frame's bindings visible. An empty result rejects it; a single value keeps the frame
		/// unless it is FALSE; several values are mapped through label 25, which keeps one copy of
		/// the frame per non-FALSE value.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (!(matchresult != KStream.theEmptyStream))
			return KStream.theEmptyStream;
			Flowable nterms = null;
			nterms = ConsumeMatch(env.adjoin((Frame)matchresult), globals);
			if (!(nterms != KStream.theEmptyStream))
			nterms = KStream.theEmptyStream;
			else if (nterms.isSingletonStream())
			{
				if (nterms != Globals.FALSE)
				nterms = matchresult;
				else nterms = KStream.theEmptyStream;
			}
			else nterms = nterms.flatmap(
			new GenericInternalFunction(this, 25, new object[] { matchresult }));
			return nterms;
		}
		
		/// <summary>
		/// Compares ItemId with IdKeyword(CompName) using the environment's Equal.
		/// </summary>
		public Flowable ConsumeMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.ItemId).crossCons(env.lookupVariable(
			LispSymbols.IdKeyword).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds the first Dot argument without checking it; the check follows in
		/// ProcessMatchResult.
		/// </summary>
		public Flowable BindFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
			new Binding(LispSymbols.ItemId, exp));
			return cframe;
		}
		/// <summary>
		/// Entry for the bare Call pattern.
		/// </summary>
		public Flowable MatchSubpatternStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return MatchSubpatternRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least two arguments: (Call f s x y) binds FunctionId=f and Sender=s, and once
		/// ProcessSubMatch accepts s, label 24 binds EventArgs=(x y). A Call with fewer arguments
		/// fails.
		/// </summary>
		public Flowable MatchSubpatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.FunctionId, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil))
			{
				return ProcessSubMatch(
				BindSubpatternItem(exp.car,
				cframe, env, globals), env, globals).flatmap(
				new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentTailBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddSegmentTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.EventArgs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same filter as ProcessMatchResult, using ConsumeSubMatch and label 23.
		/// </summary>
		public Flowable ProcessSubMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (!(matchresult != KStream.theEmptyStream))
			return KStream.theEmptyStream;
			Flowable nterms = null;
			nterms = ConsumeSubMatch(env.adjoin((Frame)matchresult), globals);
			if (!(nterms != KStream.theEmptyStream))
			nterms = KStream.theEmptyStream;
			else if (nterms.isSingletonStream())
			{
				if (nterms != Globals.FALSE)
				nterms = matchresult;
				else nterms = KStream.theEmptyStream;
			}
			else nterms = nterms.flatmap(
			new GenericInternalFunction(this, 23, new object[] { matchresult }));
			return nterms;
		}
		
		/// <summary>
		/// Compares Sender with IdKeyword(CompName).
		/// </summary>
		public Flowable ConsumeSubMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.Sender).crossCons(env.lookupVariable(
			LispSymbols.IdKeyword).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindSubpatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
			new Binding(LispSymbols.Sender, exp));
			return cframe;
		}
		/// <summary>
		/// Entry for the Seq pattern without a leading UpgradeTodo; the Seq arguments go to the
		/// segment search.
		/// </summary>
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Seq)) != null)
			{
				return MatchAlternativeTail(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGroupedSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S1 is bound to a SegmentAtom that starts empty at iseg, and each loop step moves its end
		/// one element forward with setEnd. The same seg object sits inside the binding, so a
		/// returned frame sees S1 as every element before the one that matched. MatchLastElement
		/// only succeeds on a one-element tail, so for (a b (Call f s)) S1 ends as (a b). The
		/// label-22 promise carries cframe2, the frame without S1, to resume from exp.cdr.
		/// </summary>
		public Flowable MatchGroupedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable nterms = null;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(
			new Binding(LispSymbols.S1, seg));
			
			while (exp != Compound.nil)
			{
				if ((nterms = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nterms.interleave(
				new GenericPromise(this, 22, new object[] { exp, iseg, cframe2, env, globals })
				);
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchLastElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly one element left, matched as a Call form.
		/// </summary>
		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchElement(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return MatchElementSequence(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as MatchSubpatternRest: FunctionId, then a Sender checked by
		/// ProcessRemainder, then label 21 binds EventArgs.
		/// </summary>
		public Flowable MatchElementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.FunctionId, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil))
			{
				return ProcessRemainder(
				BindRemainderItem(exp.car,
				cframe, env, globals), env, globals).flatmap(
				new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchIntermediate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRemainderBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddRemainderBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.EventArgs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same filter as ProcessMatchResult, using ConsumeRemainder and label 20.
		/// </summary>
		public Flowable ProcessRemainder(Flowable matchresult, Environment env, Globals globals)
		{
			if (!(matchresult != KStream.theEmptyStream))
			return KStream.theEmptyStream;
			Flowable nterms = null;
			nterms = ConsumeRemainder(env.adjoin((Frame)matchresult), globals);
			if (!(nterms != KStream.theEmptyStream))
			nterms = KStream.theEmptyStream;
			else if (nterms.isSingletonStream())
			{
				if (nterms != Globals.FALSE)
				nterms = matchresult;
				else nterms = KStream.theEmptyStream;
			}
			else nterms = nterms.flatmap(
			new GenericInternalFunction(this, 20, new object[] { matchresult }));
			return nterms;
		}
		
		public Flowable ConsumeRemainder(Environment env, Globals globals)
		{
			return env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.Sender).crossCons(env.lookupVariable(
			LispSymbols.IdKeyword).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindRemainderItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
			new Binding(LispSymbols.Sender, exp));
			return cframe;
		}
		/// <summary>
		/// Entry for the Seq pattern whose first element must be an UpgradeTodo form.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Seq)) != null)
			{
				return MatchHeadSequence(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The leading element binds RestEwi, then label 19 runs the trailing segment search over
		/// the rest of the Seq.
		/// </summary>
		public Flowable MatchHeadSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable residue = MatchLeadingItem(
				exp.car,
				cframe, env, globals);
				return residue.flatmap(
				new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTrailingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTrailingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchGroupedSegments, but the last element only has to be a Call
		/// with a function id; no Sender check is made. Label 18 resumes the search.
		/// </summary>
		public Flowable AddTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable nterms = null;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(
			new Binding(LispSymbols.S1, seg));
			
			while (exp != Compound.nil)
			{
				if ((nterms = MatchTrailingLast(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nterms.interleave(
				new GenericPromise(this, 18, new object[] { exp, iseg, cframe2, env, globals })
				);
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchTrailingLast(exp, cframe, env, globals);
		}
		public Flowable MatchTrailingLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchTrailingItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTrailingItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return MatchTrailingRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds FunctionId and takes all later arguments, possibly none, as EventArgs; only a Call
		/// with no arguments fails.
		/// </summary>
		public Flowable MatchTrailingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.FunctionId, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return AddTrailingRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddTrailingRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.EventArgs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only an UpgradeTodo form.
		/// </summary>
		public Flowable MatchLeadingItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.UpgradeTodo)) != null)
			{
				return MatchLeadingRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be equalp to EventMigrationCode; the arguments after it become
		/// RestEwi, which may be empty.
		/// </summary>
		public Flowable MatchLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.EventMigrationCode)))
			exp = exp.cdr;
			else return KStream.theEmptyStream;
			return AddLeadingRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddLeadingRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.RestEwi, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Defines Fun from SearchEventInfo for CompName, ObjectType and EventName. When Fun is not
		/// nil and EventIsFromUser(OriginalType, EventName) is false, Result becomes TryCatch over
		/// rule 4, which calls Fun on ResExp, and rule 5, which logs and keeps ResExp. Otherwise
		/// StandardTransformationForUserEvents rewrites ResExp. Both new closures capture this env,
		/// so they see Fun and ResExp as defined here.
		/// </summary>
		public Flowable ApplyRuleStep(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(
			LispSymbols.Fun, env.lookupVariable(
			LispSymbols.SearchEventInfo).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(LispSymbols.SearchCallEventFun.crossCons(env.lookupVariable(
			LispSymbols.ObjectType).crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(Compound.nil)))), (Flowable) null, globals))).forceAllSolutions();
			
			// found is FALSE when Fun equals nil.
			Flowable found;
			if (env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.Fun).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
			found = Globals.FALSE;
			else found = Globals.TRUE;
			
			// usefunction is TRUE only when found holds and EventIsFromUser(OriginalType,
			// EventName) is false.
			Flowable usefunction;
			if (found.getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(
				LispSymbols.EventIsFromUser).apply(env.lookupVariable(
				LispSymbols.OriginalType).crossCons(env.lookupVariable(
				LispSymbols.EventName).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
				usefunction = Globals.FALSE;
				else usefunction = Globals.TRUE;
			}
			else usefunction = Globals.FALSE;
			
			// A FALSE usefunction selects the standard transformation; TRUE selects the TryCatch
			// pair of closures.
			return env.setVariable(
			LispSymbols.Result, usefunction.getHead() ==
			Globals.FALSE ? env.lookupVariable(
			LispSymbols.StandardTransformationForUserEvents).apply(env.lookupVariable(
			LispSymbols.ResExp).crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(env.lookupVariable(
			LispSymbols.OriginalType).crossCons(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil)))), (Flowable) null, globals)
			: env.lookupVariable(
			LispSymbols.TryCatch).apply(new RuleClosure3(4, env, globals).crossCons(
			new RuleClosure3(5, env, globals).crossCons(Compound.nil)), (Flowable) null, globals));
		}
		/// <summary>
		/// Binds exactly two arguments as ExceptionMessage and StackTrace; any other count fails.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.ExceptionMessage, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(
				new Binding(LispSymbols.StackTrace, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Logs EventInvokeError appended with EventName at VbLogLevelError, then returns ResExp,
		/// so a failed call leaves the original expression in place.
		/// </summary>
		public Flowable AssertFact(Environment env, Globals globals)
		{
			env.lookupVariable(
			LispSymbols.LogMessage).apply(env.lookupVariable(
			LispSymbols.StringAppend).apply(MigrationAtoms.EventInvokeError.crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(
			LispSymbols.VbLogLevelError).crossCons(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			
			return env.lookupVariable(LispSymbols.ResExp);
		}
		/// <summary>
		/// Applies Fun to ResExp as a one-element argument list.
		/// </summary>
		public Flowable ReturnResult(Environment env, Globals globals)
		{
			return env.lookupVariable(
			LispSymbols.Fun).apply(env.lookupVariable(
			LispSymbols.ResExp).crossCons(Compound.nil), (Flowable) null, globals);
		}
		/// <summary>
		/// Used by label 17: non-FALSE values pass through, while FALSE triggers HasMap(CompType,
		/// EventName), whose values pass through label 16. A symbolic value cannot be decided and
		/// throws.
		/// </summary>
		public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(
				LispSymbols.HasMap).apply(env.lookupVariable(
				LispSymbols.CompType).crossCons(env.lookupVariable(
				LispSymbols.EventName).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Pass-through reducer for label 16; ReduceFalseGuard, ReduceFalseCheck,
		/// ReduceDefaultFalse, ReduceEmptyCheck and ReduceSymbolFalse behave the same way: they
		/// throw on a symbolic value and otherwise return it.
		/// </summary>
		public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// Returns TRUE when the module GetModule gives for CompType is a string starting with the
		/// characters CharUpperV, CharUpperB, CharDot. A non-string module fails the match and
		/// gives FALSE.
		/// </summary>
		public Flowable TestFunctorPresent(Environment env, Globals globals)
		{
			Sexp expr = MUtils.the_sexecuting(
			LispSymbols.GetModule, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchStringAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
			return Globals.TRUE;
			else return Globals.FALSE;
		}
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchPrefixChars(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks the character list one constant at a time; running out or a mismatch fails, and
		/// the characters left over become Rest.
		/// </summary>
		public Flowable MatchPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperV))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperB))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			return AddCharRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddCharRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 14: on FALSE, tries TestFunctorMatch and chains to label 13.
		/// </summary>
		public Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return TestFunctorMatch(env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Same test as TestFunctorPresent with the CharTilde prefix checked in MatchCharPrefix.
		/// </summary>
		public Flowable TestFunctorMatch(Environment env, Globals globals)
		{
			Sexp expr = MUtils.the_sexecuting(
			LispSymbols.GetModule, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchStringPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			return Globals.TRUE;
			else return Globals.FALSE;
		}
		public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharPrefix(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Prefix checked in order: CharTilde, CharUpperV, CharUpperI, CharUpperR, CharUpperT,
		/// CharUpperU, CharUpperA, CharUpperL, CharDot; the remainder is bound as Rest.
		/// </summary>
		public Flowable MatchCharPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharTilde))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperV))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperI))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperT))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperU))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperA))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperL))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			return AddCharSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 13: on FALSE, tries TestNestedMatch, whose values pass through label 12.
		/// </summary>
		public Flowable ReduceGuardedPattern(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return TestNestedMatch(env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Same test with the lowercase prefix checked in MatchNestedChars.
		/// </summary>
		public Flowable TestNestedMatch(Environment env, Globals globals)
		{
			Sexp expr = MUtils.the_sexecuting(
			LispSymbols.GetModule, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchNestedSexp(expr, cframe, env, globals)) != KStream.theEmptyStream)
			return Globals.TRUE;
			else return Globals.FALSE;
		}
		public Flowable MatchNestedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchNestedChars(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNestedChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerS))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerT))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerD))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerO))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerL))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharLowerE))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			return AddNestedSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ReduceFalseGuard(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// Label 15: only a FALSE notmatched is looked at again. It becomes TestMatchSuccess AND
		/// IsActivexControlArray(CompName), and the ternary skips IsActivexControlArray when the
		/// prefix test fails.
		/// </summary>
		public Flowable ReduceMaybeGuard(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable candidate = TestMatchSuccess(env, globals).getHead() ==
				Globals.FALSE ? Globals.FALSE : env.lookupVariable(
				LispSymbols.IsActivexControlArray).apply(env.lookupVariable(
				LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals);
				return candidate.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals })).flatmap(
				new GenericInternalFunction(this, 11, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Checks the same prefix as TestFunctorMatch; here it lets one matched case through the
		/// gate.
		/// </summary>
		public Flowable TestMatchSuccess(Environment env, Globals globals)
		{
			Sexp expr = MUtils.the_sexecuting(
			LispSymbols.GetModule, env.lookupVariable(
			LispSymbols.SymbolTable)).apply(env.lookupVariable(
			LispSymbols.CompType).crossCons(Compound.nil), (Flowable) null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchCandidate(expr, cframe, env, globals)) != KStream.theEmptyStream)
			return Globals.TRUE;
			else return Globals.FALSE;
		}
		public Flowable MatchCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCandidateChars(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCandidateChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharTilde))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperV))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperI))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperT))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperU))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperA))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperL))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			return AddCandidateSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddCandidateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ReduceFalseCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		public Flowable ReduceDefaultFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// Label 9: on FALSE, tries IsActivexControlArray(CompName) and chains to label 8.
		/// </summary>
		public Flowable ReduceLookupCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return env.lookupVariable(
			LispSymbols.IsActivexControlArray).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(Compound.nil), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }));
			else return arg;
		}
		/// <summary>
		/// Label 8: on FALSE, tries IsActivex(CompName, Item) and chains to label 7.
		/// </summary>
		public Flowable ReduceRecursiveCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return env.lookupVariable(
			LispSymbols.IsActivex).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(
			LispSymbols.Item).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
			else return arg;
		}
		/// <summary>
		/// Label 7: on FALSE, tries EventDefinedInAxHost(EventName, Args) and chains to label 6,
		/// the last link of the chain.
		/// </summary>
		public Flowable ReduceApplyCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return env.lookupVariable(
			LispSymbols.EventDefinedInAxHost).apply(env.lookupVariable(
			LispSymbols.EventName).crossCons(env.lookupVariable(
			LispSymbols.Args).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
			else return arg;
		}
		public Flowable ReduceEmptyCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// Normalizes ObjectType first, then sets Result to GetEventCallMap(ObjectType, EventName,
		/// CompName, Item, ResExp).
		/// </summary>
		public Flowable BuildResultList(Environment env, Globals globals)
		{
			AdvanceCursor(env, globals).forceAllSolutions();
			
			return env.setVariable(
			LispSymbols.Result, env.lookupVariable(
			LispSymbols.GetEventCallMap).apply(env.lookupVariable(
			LispSymbols.ObjectType).crossCons(env.lookupVariable(
			LispSymbols.EventName).crossCons(env.lookupVariable(
			LispSymbols.CompName).crossCons(env.lookupVariable(
			LispSymbols.Item).crossCons(env.lookupVariable(
			LispSymbols.ResExp).crossCons(Compound.nil))))), (Flowable) null, globals));
		}
		
		/// <summary>
		/// If ObjectType is a string starting with the long prefix in MatchCursorChars, ObjectType
		/// is set to StringName of the characters after it. Otherwise nothing changes and nil is
		/// returned.
		/// </summary>
		public Flowable AdvanceCursor(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(LispSymbols.ObjectType).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchCursorItem(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.setVariable(
				LispSymbols.ObjectType, env.lookupVariable(
				LispSymbols.StringName).apply(env.lookupVariable(
				LispSymbols.Rest).crossAppend(Compound.nil), (Flowable) null, globals));
			}
			else return Compound.nil;
		}
		public Flowable MatchCursorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCursorChars(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The prefix has two dot-terminated parts: the same CharTilde to CharDot sequence as
		/// MatchCharPrefix, then CharAtSign and the named uppercase characters up to a second
		/// CharDot.
		/// </summary>
		public Flowable MatchCursorChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharTilde))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperV))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperI))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperT))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperU))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperA))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperL))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharAtSign))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperC))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperO))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperN))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperT))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperO))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperL))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperA))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperR))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperA))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUpperY))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharDot))
			return KStream.theEmptyStream;
			else exp = exp.cdr;
			return AddCursorSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddCursorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Handles an OriginalType of the form (AmpType ControlArrayMarker inner): OriginalType
		/// becomes inner and ResExp is rewritten by ResolveTailPattern. Any other OriginalType
		/// leaves both as they are and returns nil.
		/// </summary>
		public Flowable ResolveHeadPattern(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(LispSymbols.OriginalType).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchHeadPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return AssignHeadSymbol(env, globals);
			}
			return Compound.nil;
		}
		/// <summary>
		/// OriginalType is set first so that later readers, such as ApplyRuleStep, see the inner
		/// type.
		/// </summary>
		public Flowable AssignHeadSymbol(Environment env, Globals globals)
		{
			env.setVariable(
			LispSymbols.OriginalType, env.lookupVariable(
			LispSymbols.InnerType)).forceAllSolutions();
			return env.setVariable(
			LispSymbols.ResExp, ResolveTailPattern(env, globals));
		}
		
		/// <summary>
		/// A ResExp of the form (Call IdFunction Index . RestArgs) loses its Index, which is stored
		/// in CurrentControlArrayIndex; any other ResExp is returned as is.
		/// </summary>
		public Flowable ResolveTailPattern(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(LispSymbols.ResExp).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if ((matchresult = MatchTailPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return BuildTailResult(env, globals);
			}
			else if ((matchresult = BindTailPattern(expr, PairFrame.nil, env, globals)) !=
			KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(LispSymbols.ResExp);
			}
			else throw new OutOfTheLanguageException(MigrationAtoms.MatchCaseMarker);
		}
		public Flowable BindTailPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
			new Binding(LispSymbols.ResExp, expr));
			return cframe;
		}
		/// <summary>
		/// For (Call f 3 a b), CurrentControlArrayIndex becomes 3 and the result is (Call f a b);
		/// DispatchExpression later puts the index back in a form that depends on the Result shape.
		/// </summary>
		public Flowable BuildTailResult(Environment env, Globals globals)
		{
			env.setVariable(
			LispSymbols.CurrentControlArrayIndex, env.lookupVariable(
			LispSymbols.Index)).forceAllSolutions();
			return env.lookupVariable(
			LispSymbols.Call).apply(env.lookupVariable(
			LispSymbols.IdFunction).crossCons(env.lookupVariable(
			LispSymbols.RestArgs).crossAppend(Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null)
			{
				return MatchTailPairs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two arguments; any further ones are collected into RestArgs, possibly
		/// none.
		/// </summary>
		public Flowable MatchTailPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.IdFunction, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.Index, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return AddTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
			new Binding(LispSymbols.RestArgs, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpType)) != null)
			{
				return MatchHeadPairs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, the first equalp to ControlArrayMarker; the second is bound as
		/// InnerType.
		/// </summary>
		public Flowable MatchHeadPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(MigrationAtoms.ControlArrayMarker))
				return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(
					new Binding(LispSymbols.InnerType, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 5: on FALSE, compares CompName with MdiFormName and chains to label 4.
		/// </summary>
		public Flowable ReduceSymbolCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return env.lookupVariable(
			LispSymbols.Equal).apply(env.lookupVariable(
			LispSymbols.CompName).crossCons(MigrationAtoms.MdiFormName.crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			else return arg;
		}
		public Flowable ReduceSymbolFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// Rule 2's match starts from an empty frame, with the whole argument list as the segment
		/// start.
		/// </summary>
		public Flowable MatchRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AddRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchGroupedSegments but binds Anything, and the last element is
		/// taken without checking its shape. An empty argument list never reaches a one-element
		/// tail, so it produces no match. Label 2 resumes the search.
		/// </summary>
		public Flowable AddRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable nterms = null;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(
			new Binding(LispSymbols.Anything, seg));
			
			while (exp != Compound.nil)
			{
				if ((nterms = MatchRuleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nterms.interleave(
				new GenericPromise(this, 2, new object[] { exp, iseg, cframe2, env, globals })
				);
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchRuleTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element tail, binding that element as ResFullInvocation.
		/// </summary>
		public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.ResFullInvocation, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reports UnexpectedArgumentsError with Bag over all arguments (Anything followed by
		/// ResFullInvocation) through ReportErrorToConsole, then returns only the last argument.
		/// </summary>
		public Flowable AssertRuleResult(Environment env, Globals globals)
		{
			env.lookupVariable(LispSymbols.ReportErrorToConsole).apply(MigrationAtoms.UnexpectedArgumentsError.crossCons(env.lookupVariable(LispSymbols.Bag).apply(env.lookupVariable(LispSymbols.Anything).crossAppend(env.lookupVariable(LispSymbols.ResFullInvocation).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(LispSymbols.ResFullInvocation);
		}
		
		/// <summary>
		/// Exactly one argument, which must be an AmpDotWith form with exactly one argument of its
		/// own, bound as Id.
		/// </summary>
		public Flowable MatchAlternativeHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchAlternativeItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchAlternativeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpDotWith)) != null)
			{
				return MatchAlternativeRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.Id, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls DecomposeEventReference2 with the first element of the With stack and Id; rule 0's
		/// body is identical.
		/// </summary>
		public Flowable BuildAlternativeResult(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.DecomposeEventReference2).apply(env.lookupVariable(LispSymbols.GetFirstElementFromWithStack).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Exactly one argument, which must be a DotWith form with exactly one argument of its own,
		/// bound as Id.
		/// </summary>
		public Flowable MatchSecondAlternative(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchSecondItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotWith)) != null)
			{
				return MatchSecondRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(
				new Binding(LispSymbols.Id, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildSecondResult(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.DecomposeEventReference2).apply(env.lookupVariable(LispSymbols.GetFirstElementFromWithStack).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil)), (Flowable) null, globals);
		}
	}
}
