/*
 * Implements four closures, picked by closureid, that each match a one-element argument list, bind
 * that element in a fresh frame and compute a value through functions looked up in the
 * environment. Ids 3, 2 and 1 bind StrKey or StrType and keep the binding only where IsString
 * yields a non-FALSE value. Id 3 then derives a managed name, id 2 an interface name, and id 1 a
 * Segment built from a type library or a type. Id 0 binds PTypeInfo when it has the
 * TvbsldVbTypeInfo type and pairs it with its type kind. Where a step yields a multi-valued
 * stream, methods pass flatmap a GenericInternalFunction carrying a label and a state array, and
 * call dispatches that label back into the matching method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

	[Serializable()]
	public class LogicClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the closure body that apply runs (3, 2, 1 or 0); getcopy carries it into the
		/// copy, so a copy behaves the same against its new environment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is kept here; env goes to the base ClosureAtom, and every method below reads
		/// it from there as env or this.env.
		/// </summary>
		public LogicClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			
			this.closureid = cid;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction objects built in this class. The label
		/// picks the step, and state holds what the creating method packed: {matchresult} for
		/// labels 0, 4 and 8, {globals} for 1, 5 and 9, {env, globals} for 2, 3, 6 and 7. An
		/// unknown label leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			System.Boolean test;
			switch(label)
			{
				case 9:
					// Each element reaching label 9 is a match whose head is a Frame. The adjoined
					// environment is stored in the static InternalFunction.addjoinresult, which
					// all instances share, and then read straight back, so nothing may run between
					// the two lines.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					// state[0] is the globals that apply packed for closure 3.
					result = this.ReduceSecondPhase(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 8:
					// Filter step of ContinueWithMatch: an IsString value of FALSE drops the
					// candidate by returning the empty stream, and any other value yields the
					// frame held in state[0].
					test = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 7:
					// Label 7 comes from ReduceSecondPhase; arg is one IsNull(ManagedName) value.
					result = this.EvaluateConditionBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 6:
					// Label 6 comes from EvaluateConditionBranch; arg is one IsEqual(ManagedName,
					// EmptyAtom) value.
					result = this.ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 5:
					// Same adjoin-then-expand as label 9, but for closure 2 and its
					// ExpandSecondFilter body.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = this.ExpandSecondFilter(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 4:
					// Filter step of ContinueSecondMatch, with the same FALSE-drops,
					// otherwise-keep-frame rule as label 8.
					test = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 3:
					// Label 3 comes from ExpandSecondFilter; arg is one IsNull(InterfaceName)
					// value.
					result = this.EvaluateSecondCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 2:
					// Label 2 comes from EvaluateSecondCondition; arg is one
					// IsEqual(InterfaceName, EmptyAtom) value.
					result = this.ReduceSecondCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1:
					// Adjoin-then-expand for closure 1, feeding ExpandThirdGoal.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = this.ExpandThirdGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// Filter step of ContinueThirdMatch, applied to IsString(StrType) values.
					test = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;

			} // end switch
			return result;
		}
		/// <summary>
		/// Matches args, then evaluates the body in env extended by the matched frame. For ids 3, 2
		/// and 1, any exp other than CallXOperator uses only the head of the match stream.
		/// CallXOperator flatmaps the body over every match through labels 9, 5 and 1. Id 0 uses
		/// the head in both cases.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Starts null, so for a closureid outside 0 to 3 it stays null. Null differs from the
			// empty stream, so the check after the switch treats it as a match and apply returns
			// null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable processMatch = null;
			System.Boolean test;
			switch(closureid)
			{
				case 3:
					processMatch = this.ProcessFirstGoal(args, env, globals);
					// The empty stream is the only no-match signal; any other value, including a
					// bare frame, counts as a match.
					test = processMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( test )
					{
						test = exp != LispSymbolCatalog.CallXOperator;
						if ( test )
						{
							// The head of the match is the frame holding the StrKey binding;
							// adjoining it lets ReduceSecondPhase look StrKey up.
							result = this.ReduceSecondPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)processMatch.getHead()) , globals);
						}
						else
						{
							// globals is packed into state[0] because call label 9 needs it and
							// the continuation receives only the element.
							result = processMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{globals}));

						}
					}
					break;
				case 2:
					processMatch = this.ProcessSecondGoal(args, env, globals);
					test = processMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( test )
					{
						test = exp != LispSymbolCatalog.CallXOperator;
						if ( test )
						{
							result = this.ExpandSecondFilter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)processMatch.getHead()) , globals);
						}
						else
						{
							result = processMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals}));

						}
					}
					break;
				case 1:
					processMatch = this.ProcessThirdGoal(args, env, globals);
					test = processMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( test )
					{
						test = exp != LispSymbolCatalog.CallXOperator;
						if ( test )
						{
							result = this.ExpandThirdGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)processMatch.getHead()) , globals);
						}
						else
						{
							result = processMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));

						}
					}
					break;
				case 0:
					processMatch = this.BindHeadGoal(args, env, globals);
					test = processMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ( test )
					{
						// Closure 0 needs no CallXOperator branch; BindHeadGoal yields one frame
						// or the empty stream.
						result = this.CollectHeadSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)processMatch.getHead()) , globals);
					}
					break;

			} // end switch
			// No-match handling. For example, an empty or two-element args gives the empty stream
			// from every Process method and lands here.
			test = processMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				// With no match, CallXOperator yields the empty stream, a SymbolAtom exp is
				// returned unchanged, and any other exp throws OutOfTheLanguageException.
				test = exp == LispSymbolCatalog.CallXOperator;
				if ( test )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					test = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if ( test )
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Builds a new closure with the same id bound to the supplied environment; the globals
			// argument is passed as null.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq.LogicClosure2(this.closureid, env, null);
		}
		/// <summary>
		/// Body of closure 0. env must already hold PTypeInfo, which apply provides by adjoining
		/// the frame from BindHeadGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectHeadSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Calls PTypeInfo's GetTypeKind with no arguments through the_sexecuting, then applies
			// CreateTypeInfoEpair to the two-element list (PTypeInfo kind) that crossCons builds
			// onto nil.
			return env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpair).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals);
		}
		/// <summary>
		/// Pattern of closure 0: exactly one argument, which must have the TvbsldVbTypeInfo type
		/// according to AMHelper.isType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Fails unless exp is a one-element list. For example, () and (a b) fail, while (a)
			// proceeds with exp.car = a.
			System.Boolean test = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ! test )
			{
				test = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbolCatalog.TvbsldVbTypeInfo,exp.car,env,globals);
				if ( test )
				{
					// The returned frame binds only PTypeInfo, to the argument itself.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PTypeInfo,exp.car));
				}
				else
				{
					// A type mismatch is reported as the empty stream, the same as a wrong
					// argument count.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				// A Frame is returned as the Flowable, and apply takes its head before adjoining.
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. It first defines PTypelib as TypeLibManager's SearchForVbLib result
		/// for StrType and forces that value with forceAllSolutions before the next statement reads
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.PTypelib,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.SearchForVbLib,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals)))).forceAllSolutions();

			// Applies GreaterOp to (proxy-of-PTypelib ZeroAtom) and looks only at the head. FALSE
			// there falls back to ExpandThirdFallback; otherwise the result is Segment applied to
			// CreateTypelibEpair of PTypelib.
			return env.lookupVariable(LispSymbolCatalog.GreaterOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PTypelib)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?this.ExpandThirdFallback(env ,globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.CreateTypelibEpair).apply(env.lookupVariable(LispSymbolCatalog.PTypelib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
		}
		/// <summary>
		/// Fallback of closure 1. It defines VbType as TypeLibManager's GetFirstVbType result for
		/// StrType, forcing it before use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.VbType,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetFirstVbType,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals)))).forceAllSolutions();

			// Applies DiamondSymbol to (proxy-of-VbType ZeroAtom). A FALSE head yields nil, so
			// closure 1 returns nil when both tests give FALSE; otherwise the result is Segment of
			// CreateTypeInfoEpair of VbType.
			return env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.VbType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpair).apply(env.lookupVariable(LispSymbolCatalog.VbType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
		}
		/// <summary>
		/// Pattern of closure 1: one argument bound as StrType and kept only where IsString accepts
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element rule as BindHeadGoal: nil or a list with a second element gives the
			// empty stream.
			System.Boolean test = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ! test )
			{
				// AddThirdGoalBinding builds the candidate frame, and ContinueThirdMatch decides
				// whether it survives.
				return this.ContinueThirdMatch(this.AddThirdGoalBinding(exp.car ,cframe ,env ,globals) ,env ,globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters the candidate frame with IsString. An empty test stream or a single FALSE gives
		/// the empty stream, and a single other value gives the frame. Several values flatmap
		/// through label 0, keeping one copy of the frame per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThirdMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			System.Boolean test = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			result = null;
			// Adjoining the candidate frame makes StrType visible to CollectThirdSolutions.
			result = this.CollectThirdSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ,globals);
			test = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A singleton stream is compared directly with Globals.FALSE, so in this branch
				// the stream object itself stands for its single value.
				test = ! result.isSingletonStream();
				if ( ! test )
				{
					test = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

				}
				else
				{
					// matchresult travels in state[0] so label 0 can return the frame for each
					// accepted value.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{matchresult}));
				}

			}

			return result;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectThirdSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Applies the IsString function found in env to the one-element list (StrType).
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThirdGoalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// The cast requires the argument to be a Flowable; any other Sexp makes this line
			// throw InvalidCastException.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Handles one IsNull(InterfaceName) value. A symbolic value cannot be decided and throws.
		/// A non-FALSE value (null) is returned as the condition. FALSE (not null) goes on to
		/// IsEqual(InterfaceName, EmptyAtom) through label 2, so the combined test is "null or
		/// equal to EmptyAtom".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			System.Boolean test = arg.symbolicP();
			if ( test )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			test = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ( ! test )
			{
				// env and globals are packed for label 2, which hands them to
				// ReduceSecondCondition.
				return env.lookupVariable(LispSymbolCatalog.IsEqual).apply(env.lookupVariable(LispSymbolCatalog.InterfaceName).crossCons(SexpressionAtoms.EmptyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{env ,globals}));

			}

			return arg;
		}
		/// <summary>
		/// Body of closure 2. It defines PTypeInfo from GetTypeInfoFromCompleteName(StrKey), then
		/// InterfaceName from PTypeInfo's KGetInterfaceName when IsNull(PTypeInfo) has a FALSE
		/// head, else nil. Each definition is forced before the next statement reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.PTypeInfo,env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals)))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.InterfaceName,env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetInterfaceName,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();

			// Only the head of the condition stream is checked. If IsNull(InterfaceName) is
			// non-FALSE, label 3 returns it, the head is not FALSE, and nil comes back. If both
			// IsNull and IsEqual give FALSE, the head is FALSE and InterfaceName is returned.
			return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.InterfaceName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{env ,globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(LispSymbolCatalog.InterfaceName) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Reduces one IsEqual value: a symbolic value throws, and a constant comes back unchanged;
		/// FALSE is returned as Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSecondCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			System.Boolean test = arg.symbolicP();
			if ( test )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			test = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

			return arg;
		}
		/// <summary>
		/// Pattern of closure 2: one argument bound as StrKey and kept only where IsString accepts
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element rule as the other Process methods.
			System.Boolean test = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ! test )
			{
				return this.ContinueSecondMatch(this.AddSecondGoalBinding(exp.car ,cframe ,env ,globals) ,env ,globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Applies IsString to (StrKey) in the environment extended by the candidate frame.
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondGoalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Binds StrKey to the argument in the empty frame; the same cast rule as
			// AddThirdGoalBinding applies.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrKey,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Same filtering as ContinueThirdMatch, driven by CollectSecondSolutions and continuing
		/// through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			System.Boolean test = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			result = null;
			// Adjoining the frame makes StrKey visible to CollectSecondSolutions.
			result = this.CollectSecondSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ,globals);
			test = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A single value is tested directly against FALSE; several values are filtered one
				// by one through label 4.
				test = ! result.isSingletonStream();
				if ( ! test )
				{
					test = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

				}
				else
				{
					// matchresult goes into state[0] for label 4 to return.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{matchresult}));
				}

			}

			return result;
		}
		/// <summary>
		/// Body of closure 3. It mirrors ExpandSecondFilter, deriving ManagedName through
		/// KGetManagedName when IsNull(PTypeInfo) has a FALSE head, else nil, and forcing each
		/// definition before use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSecondPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.PTypeInfo,env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals)))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbolCatalog.ManagedName,env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetManagedName,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null ,globals) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();

			// Returns ManagedName when the head of the "null or equal to EmptyAtom" test is FALSE,
			// and nil otherwise. The test runs through labels 7 and 6.
			return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.ManagedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{env ,globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(LispSymbolCatalog.ManagedName) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Same three-way handling as EvaluateSecondCondition, applied to IsNull(ManagedName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			System.Boolean test = arg.symbolicP();
			if ( test )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			test = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ( ! test )
			{
				// FALSE (not null) continues to IsEqual(ManagedName, EmptyAtom); env and globals
				// are packed for label 6.
				return env.lookupVariable(LispSymbolCatalog.IsEqual).apply(env.lookupVariable(LispSymbolCatalog.ManagedName).crossCons(SexpressionAtoms.EmptyAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{env ,globals}));

			}

			return arg;
		}
		/// <summary>
		/// Same reduction as ReduceSecondCondition, for the ManagedName equality test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			System.Boolean test = arg.symbolicP();
			if ( test )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			test = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

			return arg;
		}
		/// <summary>
		/// Pattern of closure 3: one argument bound as StrKey, matched exactly as closure 2 but
		/// continued through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Nil or a list with more than one element gives the empty stream.
			System.Boolean test = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ! test )
			{
				// The frame from AddGoalBinding is filtered by ContinueWithMatch.
				return this.ContinueWithMatch(this.AddGoalBinding(exp.car ,cframe ,env ,globals) ,env ,globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddGoalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Binds StrKey to the argument in the empty frame; a non-Flowable argument fails at
			// this cast.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrKey,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Filters the closure 3 candidate with IsString(StrKey). An empty result or a single FALSE
		/// drops it, and a single other value keeps the frame. Several values go through label 8,
		/// one frame per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			System.Boolean test = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			result = null;
			// Adjoining the candidate frame makes StrKey visible to CollectEnvironmentSolutions.
			result = this.CollectEnvironmentSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ,globals);
			test = result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ( ! test )
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				test = ! result.isSingletonStream();
				if ( ! test )
				{
					// In this branch the singleton stream is compared directly with FALSE, as in
					// the other Continue methods.
					test = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ( ! test )
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

				}
				else
				{
					// matchresult travels in state[0] so label 8 can return it for each accepted
					// value.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{matchresult}));
				}

			}

			return result;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectEnvironmentSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals    globals)
		{
			// Applies IsString to (StrKey), the same test closure 2 uses.
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
		}
	}
}
