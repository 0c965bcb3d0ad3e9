/*
 * Implements four small runtime closures, and closureid chooses which one runs: an identity on one
 * argument, a call that combines modifiers, a string replace of every occurrence, and a
 * short-circuit test that consults a feature switch. apply sends the argument list to a matching
 * Parse or Bind method. That method binds each argument to a well-known symbol in a new frame, or
 * returns KStream.theEmptyStream when the argument count is wrong. On a match the frame is
 * adjoined to the closure's environment, and the body method reads its inputs back by looking up
 * those symbols. The exp argument to apply decides whether the modifier body runs later through
 * call, and what a failed match returns.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Marked serializable; an instance holds only closureid and the environment kept by the base
	/// ClosureAtom.
	/// </summary>
	[Serializable()]
	public class StringFunctionAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches exactly one argument, meaning a non-nil list whose cdr is nil, and binds it to
		/// VbExpression. A list with zero or two arguments gives the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.VbExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like a short-circuit and. It applies VbExprWithGenericVar to a one-element list
		/// holding VbExpression. If the head of that result is Globals.FALSE, FALSE is returned and
		/// the feature manager is never called. Otherwise IsFeatureOn runs on the
		/// SwitchableFeatureManager with SwFeatureDynamicVarsOnly, and its result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				return env.lookupVariable(WellKnownSymbols.VbExprWithGenericVar).apply(env.lookupVariable(WellKnownSymbols.VbExpression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Globals.FALSE?Globals.FALSE:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOn,env.lookupVariable(WellKnownSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureDynamicVarsOnly).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);		}
		/// <summary>
		/// Requires exactly three arguments, bound in order to SourceStr, StrToFind and
		/// StrToReplace. Any other length returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.SourceStr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Each step casts cdr back to Compound to reach the next argument.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.StrToFind,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.StrToReplace,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				return cframe;
			}
			else
{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 2; it goes through ExecuteReplaceAsString so the caller gets a
		/// wrapped string rather than the StringBuilder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteReplace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{			return ExecuteReplaceAsString(env, globals);		}
		/// <summary>
		/// Converts the wrapped StringBuilder from ReplaceInBuilder into a wrapped string with
		/// ToString; a result that is not native-typed raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteReplaceAsString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_1 = ReplaceInBuilder(env, globals);
				if (value_1 is NativeTypedExpression)
					return ImportUtils.wrapString(((object)((NativeTypedExpression)value_1).getNativeInstance()).ToString());
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");			}
		/// <summary>
		/// Unwraps SourceStr as a string, copies it into a new StringBuilder, and calls
		/// StringBuilder.Replace to replace every occurrence of StrToFind with StrToReplace. For
		/// example, source "a-b-c" with find "-" and replace "+" gives "a+b+c".
		/// StringBuilder.Replace throws ArgumentException when the find string is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceInBuilder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_1 = ImportUtils.wrapNetObject(new System.Text.StringBuilder(ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.SourceStr))));
				if (value_1 is NativeTypedExpression)
					return ImportUtils.wrapNetObject(((System.Text.StringBuilder)((NativeTypedExpression)value_1).getNativeInstance()).Replace(ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.StrToFind)), ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.StrToReplace))));
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");			}
		/// <summary>
		/// Requires at least two arguments. The first is bound to Modifiers and the second to Mod1,
		/// and whatever remains, possibly nil, becomes RestMods. For (m a b c) this binds
		/// Modifiers=m, Mod1=a and a segment over (b c); with fewer than two arguments the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool v_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(v_1) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}
			else
{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			v_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(v_1) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Mod1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
			}
			else
{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// By this point exp has moved past both bound arguments, so it holds only the
			// remainder.
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom with a nil tail, binds it to RestMods on the
		/// given frame, and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestMods, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));			}
		/// <summary>
		/// Calls AddModifier on the list (Mod1 Modifiers), in that order. AddModifiers is then
		/// applied to a list that starts with that result and continues with the RestMods segment,
		/// appended through crossAppend. With Modifiers=m, Mod1=a and RestMods over (b c),
		/// AddModifiers receives AddModifier's result for (a m), followed by b and c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequenceAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(WellKnownSymbols.AddModifiers).apply(env.lookupVariable(WellKnownSymbols.AddModifier).apply(env.lookupVariable(WellKnownSymbols.Mod1).crossCons(env.lookupVariable(WellKnownSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.RestMods).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);			}
		/// <summary>
		/// Uses the same one-argument test as BindSingleArgument, but binds the single element to
		/// Modifiers for ReturnFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0: returns the bound argument unchanged, so applying this closure to
		/// (x) yields x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{			return env.lookupVariable(WellKnownSymbols.Modifiers);		}
		/// <summary>
		/// Continuation entry used by the GenericInternalFunction that apply builds for closureid
		/// 1. Any label other than 0 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable coroutine_1= null;
			switch(label)
			{
				case 0:
					// Adjoins the frame at the head of arg to this closure's environment and
					// stores the result in InternalFunction.addjoinresult before the body runs
					// with the Globals kept in state[0].
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					coroutine_1 = ExecuteSequenceAppend(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return coroutine_1;
		}
		/// <summary>
		/// Selects the body apply runs: 0 identity, 1 modifier combination, 2 string replace, 3
		/// conditional; other values run no body.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env is passed to the base ClosureAtom, and apply and call later read it as env.
		/// </summary>
		public StringFunctionAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case first tries to bind args. A frame result counts as a match, and the body then
		/// runs in env extended with that frame. exp is not evaluated here: it is compared with
		/// CallXOperator and tested for SymbolAtom to choose the deferred path and the result when
		/// no match occurs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowresult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflowresult = null;
			bool v_1;
			
			switch (closureid)
			{
				case 3:
					iflowresult = BindSingleArgument(args, env, globals);
					v_1 = iflowresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (v_1)
						flowresult = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iflowresult.getHead()), globals);
					break;
				case 2:
					iflowresult = ParseThreeArguments(args, env, globals);
					v_1 = iflowresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (v_1)
						flowresult = ExecuteReplace(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iflowresult.getHead()), globals);
					break;
				case 1:
					iflowresult = ParseTwoArguments(args, env, globals);
					v_1 = iflowresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (v_1)
					{
						// When exp is CallXOperator, flatmap sends the bind result through call
						// with label 0, carrying globals in the state array; otherwise
						// ExecuteSequenceAppend runs at once on the frame.
						v_1 = exp != WellKnownSymbols.CallXOperator;
						if (!(v_1))
							flowresult = iflowresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						else
							flowresult = ExecuteSequenceAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iflowresult.getHead()), globals);
					}
					break;
				case 0:
					iflowresult = ParseSingleArgument(args, env, globals);
					v_1 = iflowresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (v_1)
						flowresult = ReturnFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iflowresult.getHead()), globals);
					break;
				// An unknown closureid leaves iflowresult null, which is not the empty stream, so
				// apply returns the null flowresult.
				default:
					break;
			}
			// When no match occurred, a CallXOperator exp returns the empty stream, a SymbolAtom
			// exp is returned as is, and any other exp throws OutOfTheLanguageException.
			v_1 = iflowresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(v_1) )
			{
				v_1 = exp != WellKnownSymbols.CallXOperator;
				if (!(v_1) )
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					v_1 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (!(v_1) )
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					else
						return exp;
				}
			}
			else return flowresult;
		}
		/// <summary>
		/// Builds a new instance with the same closureid over the given environment, so the same
		/// body runs against that environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StringFunctionAtom(closureid, env, null);
		}
	}
}
