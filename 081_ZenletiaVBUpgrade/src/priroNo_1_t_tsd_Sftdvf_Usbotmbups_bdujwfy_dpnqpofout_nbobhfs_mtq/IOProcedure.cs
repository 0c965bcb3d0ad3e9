/*
 * Implements a closure whose behaviour is chosen by closureid: each id pairs an argument matcher
 * with a body that builds its result by calling procedures looked up in the environment. apply
 * matches the arguments, extends the closure's environment with the resulting bindings frame and
 * runs the body; if matching fails it returns an empty stream, echoes a symbol, or throws. Id 0
 * builds a VbSubDecl, id 1 a factory create-instance call, id 2 a factory assign-instance
 * assignment, and id 3 tests the project type and startup module. The id 3 test chains three
 * project-type comparisons through flatmap continuations that re-enter through call with labels 2,
 * 1 and 0. Some argument lists are built on first use and kept in ComponentServerConstants fields,
 * so later calls reuse them.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
	#region ClassClosures 

	[Serializable]
	public class IOProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the matcher and body in apply: 0 sub declaration, 1 create instance, 2 assign
		/// instance, 3 startup check; any other value leaves the result null.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public IOProcedure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
					
		public override Flowable apply(Compound args, Flowable exp,
			Globals globals)
		{
			Flowable _return_value = null;
			Flowable iterator = null;
			switch (closureid)
			{
				case 3:
				// Ids 0 and 3 accept only an empty argument list and bind nothing.
				if (args == Compound.nil)
				{
					iterator = PairFrame.nil;
					_return_value = IsComponentStartupBody(env.adjoin((Frame)iterator.getHead()),globals);
				}
				else
				{
					iterator = KStream.theEmptyStream;
				}
				break;
				case 2:
				// Succeeds only for exactly two arguments, binding ClassType and ClassRef.
				iterator = MatchClassTypeAndRef(args, env, globals);
				if (iterator != KStream.theEmptyStream)
				{
					_return_value = AssignInstanceBody(env.adjoin((Frame)iterator.getHead()),globals);
				}
				break;
				case 1:
				// Succeeds only for exactly one argument, binding ClassType.
				iterator = MatchClassType(args, env, globals);
				if (iterator != KStream.theEmptyStream)
				{
					_return_value = CreateInstanceBody(env.adjoin((Frame)iterator.getHead()),globals);
				}
				break;
				case 0:
				if (args == Compound.nil)
				{
					iterator = PairFrame.nil;
					_return_value = EmptySubDeclBody(env.adjoin((Frame)iterator.getHead()),globals);
				}
				else
				{
					iterator = KStream.theEmptyStream;
				}
				break;
			}
			
			// No match: a CallXOperator caller gets an empty stream so it can try another
			// parameter set, a symbol expression is returned unchanged, and anything else throws.
			if (iterator == KStream.theEmptyStream)
			{

				if (exp == LispSymbols.CallXOperator)
				{
					//Try another set of parameters...
					_return_value = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						_return_value = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}

			//Return value
			return _return_value;
		}

		/// <summary>
		/// Copies keep the same id but close over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new IOProcedure(closureid, env, null);
		}

					/// <summary>
					/// Defines CurProjectType first because the comparisons below read it back from
					/// the environment.
					/// </summary>
					public Flowable IsComponentStartupBody(Environment env, Globals globals)
					{
						((Sexp)env.defineVariable(LispSymbols.CurProjectType, env.lookupVariable(LispSymbols.GetProjectType).apply(
						Compound.nil
						
						, null, globals))).forceAllSolutions()
						;
						// Holds the negation of IsFeatureOn for SwFeatureSkeletons: TRUE when that
						// call's head is FALSE, otherwise FALSE.
						Flowable featureOff=(MUtils.the_sexecuting(LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(
						env.lookupVariable(LispSymbols.SwFeatureSkeletons).crossCons(
						Compound.nil), null, globals).getHead()!=Globals.FALSE?
						Globals.FALSE:
						Globals.TRUE);
						// When featureOff is TRUE, checks ActivexDll, then through OrActivexExe
						// and OrActivexControl the other two types; only if one matches is the
						// project's startup module compared with StartupModuleName. Otherwise the
						// result is FALSE.
						return (featureOff.getHead()!=Globals.FALSE?
						env.lookupVariable(LispSymbols.IsEqual).apply(
						env.lookupVariable(LispSymbols.CurProjectType).crossCons(
						env.lookupVariable(LispSymbols.ActivexDll).crossCons(
						Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals })).getHead()!=Globals.FALSE?
						env.lookupVariable(LispSymbols.IsEqual).apply(
						env.lookupVariable(LispSymbols.QualaraProjectInfoGetStartupModule).apply(
						env.lookupVariable(LispSymbols.GetProject).apply(
						Compound.nil, null, globals).crossCons(
						Compound.nil), null, globals).crossCons(
						ComponentServerConstants.StartupModuleName.crossCons(
						Compound.nil)), null, globals):
						Globals.FALSE:
						Globals.FALSE);
					}


		/// <summary>
		/// Continuation for label 2: a non-FALSE result from the previous comparison passes
		/// through, while FALSE tries ActivexExe and continues with label 1.
		/// </summary>
		public Flowable OrActivexExe(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic value cannot decide the branch, so it is rejected.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(LispSymbols.IsEqual).apply(
				env.lookupVariable(LispSymbols.CurProjectType).crossCons(
				env.lookupVariable(LispSymbols.ActivexExe).crossCons(
				Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
			}
			return arg;
		}


		/// <summary>
		/// Continuation for label 1: on FALSE compares CurProjectType with ActivexControl and
		/// continues with label 0.
		/// </summary>
		public Flowable OrActivexControl(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(LispSymbols.IsEqual).apply(
				env.lookupVariable(LispSymbols.CurProjectType).crossCons(
				env.lookupVariable(LispSymbols.ActivexControl).crossCons(
				Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			return arg;
		}


		/// <summary>
		/// Final continuation for label 0: passes the last comparison on, still rejecting symbolic
		/// values.
		/// </summary>
		public Flowable OrFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}

		
		/// <summary>
		/// Returns the bindings frame on success or the empty stream, which apply checks by
		/// reference.
		/// </summary>
		public Flowable MatchClassTypeAndRef(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.ClassType, exp.car));
				// Advancing exp only walks the local copy; the caller's list is unchanged.
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.ClassRef, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// PrjName is ProjectNameGlobal for a class from the current project, otherwise the last
		/// part of the class's complete name from the global symbol table.
		/// </summary>
		public Flowable AssignInstanceBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbols.PrjName, env.lookupVariable(LispSymbols.IsFromCurrentProject).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals).getHead()==
			Globals.FALSE?
			env.lookupVariable(LispSymbols.GetLastLeftSide).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals):
			env.lookupVariable(LispSymbols.ProjectNameGlobal))).forceAllSolutions()
			;
			((Sexp)env.defineVariable(LispSymbols.FactoryName, env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(ComponentServerConstants.NameSeparator.crossCons(env.lookupVariable(LispSymbols.PrjName).crossCons(ComponentServerConstants.FactorySuffix.crossCons(Compound.nil)))), null, globals))).forceAllSolutions()
			;
			// Builds the assignment ClassRef = Funcall(GenericId(FactoryName +
			// AssignInstanceMethod, ArrowRes(ClassType)), ClassRef).
			return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.ClassRef).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.FactoryName).crossCons(ComponentServerConstants.AssignInstanceMethod.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ClassRef).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// True only for a one-element list: (A) matches, while () and (A B) do not.
		/// </summary>
		public Flowable MatchClassType(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.ClassType, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same PrjName and FactoryName as AssignInstanceBody, but the IsFromCurrentProject result
		/// is kept in IsFromCurPrj for the segment choice below.
		/// </summary>
		public Flowable CreateInstanceBody(Environment env, Globals globals)
		{
			Flowable useRule = MUtils.the_sexecuting(LispSymbols.UseRule, env.lookupVariable(LispSymbols.SelectiveRulesManager));
			// Built once and kept in a shared constants field, so every later call passes the same
			// compound.
			if (ComponentServerConstants.UseRuleArgs == null)
			{
				ComponentServerConstants.UseRuleArgs = new Compound(ComponentServerConstants.UseRuleName, new Compound(ComponentServerConstants.UseRuleArgument, Compound.nil));
			}
			useRule.apply(ComponentServerConstants.UseRuleArgs, null, globals).forceAllSolutions()
			;
			((Sexp)env.defineVariable(LispSymbols.IsFromCurPrj, env.lookupVariable(LispSymbols.IsFromCurrentProject).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals))).forceAllSolutions()
			;
			((Sexp)env.defineVariable(LispSymbols.PrjName, env.lookupVariable(LispSymbols.IsFromCurPrj).getHead()==
			Globals.FALSE?
			env.lookupVariable(LispSymbols.GetLastLeftSide).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals):
			env.lookupVariable(LispSymbols.ProjectNameGlobal))).forceAllSolutions()
			;
			((Sexp)env.defineVariable(LispSymbols.FactoryName, env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(ComponentServerConstants.NameSeparator.crossCons(env.lookupVariable(LispSymbols.PrjName).crossCons(ComponentServerConstants.FactorySuffix.crossCons(Compound.nil)))), null, globals))).forceAllSolutions()
			;
			// Run for its effect before the call is built; its result is not used.
			Flowable classRefStr = MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers));
			if (ComponentServerConstants.ClassRefStrArgs == null)
			{
				ComponentServerConstants.ClassRefStrArgs = new Compound(ComponentServerConstants.ClassRefStrArgument, Compound.nil);
			}
			classRefStr.apply(ComponentServerConstants.ClassRefStrArgs, null, globals).forceAllSolutions()
			;
			Flowable genericId = env.lookupVariable(LispSymbols.GenericIdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.FactoryName).crossCons(ComponentServerConstants.CreateInstanceMethod.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ClassType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable segment;
			// A class from the current project passes FALSE to Segment; one from another project
			// passes no arguments.
			if (env.lookupVariable(LispSymbols.IsFromCurPrj).getHead() != Globals.FALSE)
			{
				if (ComponentServerConstants.SegmentFalseArgs == null)
				{
					ComponentServerConstants.SegmentFalseArgs = new Compound((Sexp)Globals.FALSE, Compound.nil);
				}
				segment = env.lookupVariable(LispSymbols.Segment).apply(ComponentServerConstants.SegmentFalseArgs, null, globals);
			}
			else
			{
				segment = env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals);
			}
			// The segment result is appended after genericId, so the call's argument list is the
			// segment's contents.
			return env.lookupVariable(LispSymbols.FuncallKeyword).apply(genericId.crossCons(segment.crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Arguments to VbSubDecl, in order: a segment holding the Friend modifier, void,
		/// SubDeclName, two empty segments and an empty Seq.
		/// </summary>
		public Flowable EmptySubDeclBody(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.VbSubDecl).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.FriendModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.SubDeclName.crossCons(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}


		#region InternalCall
		/// <summary>
		/// Dispatches flatmap continuations created by IsComponentStartupBody and the Or methods;
		/// state holds the environment and globals in that order.
		/// </summary>
		public override Flowable call(int label, object[] state,
			Sexp arg)
		{
			Flowable _return_value = null;
			switch (label)
			{
			case 2:
				_return_value = OrActivexExe(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 1:
				_return_value = OrActivexControl(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 0:
				_return_value = OrFalse(arg, (Environment)state[0], (Globals)state[1]);
				break;
			}
			// Labels other than 0, 1 and 2 return null.
			return _return_value;
		}

		#endregion
	}


	#endregion

}
