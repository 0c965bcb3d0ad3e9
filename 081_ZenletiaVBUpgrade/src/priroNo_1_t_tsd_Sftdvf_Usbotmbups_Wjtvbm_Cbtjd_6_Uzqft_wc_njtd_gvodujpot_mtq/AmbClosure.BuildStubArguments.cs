/*
 * Builds the argument lists for a setter stub and holds the pattern matchers and or-chain steps
 * that feed it. The matchers take apart an assignment whose target is a member access. They bind
 * Obj, Prop, Ref and Val into a Frame, and return the empty stream when there is no match.
 * BuildStubArguments reads those names and SymbolTable from the shared Environment and writes its
 * results back there. Each step is forced before the next one reads what it set. The Or* methods
 * continue a short-circuit or.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
	public partial class AmbClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// StubName is the string-append of SetKeyword and MemberName. ArgType starts as the
		/// symbol-table type of Ref and is rewritten further down, once TmpFullName has been
		/// computed from that first type.
		/// </summary>
		public Flowable BuildStubArguments(Environment env, Globals globals) {
			env.setVariable(SymbolAtoms.TheInstance, MUtils.the_sexecuting(SymbolAtoms.ExpandedItem, env.lookupVariable(SymbolAtoms.Ref))).forceAllSolutions();
			env.setVariable(SymbolAtoms.StubName, env.lookupVariable(SymbolAtoms.StringAppend).@apply(((Sexp)UpgradeConstants.SetKeyword).crossCons(env.lookupVariable(SymbolAtoms.MemberName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.ArgType, MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).@apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.ThisIsEnumElement, env.lookupVariable(SymbolAtoms.IsEnumElement).@apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolAtoms.ThisIsEnumElement).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(SymbolAtoms.EnumMemberValue, ComputeEnumMemberValue(env,globals))).forceAllSolutions();
			env.defineVariable(SymbolAtoms.ThisIsAEnum, env.lookupVariable(SymbolAtoms.ThisIsEnumElement)
				.flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals }))).forceAllSolutions();
			env.setVariable(SymbolAtoms.NotUseInstance, env.lookupVariable(SymbolAtoms.ThisIsAEnum)
				.flatmap(new GenericInternalFunction(this, 19, new object[] { env, globals }))).forceAllSolutions();
			env.defineVariable(SymbolAtoms.TmpFullName, MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).@apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			((((env.lookupVariable(SymbolAtoms.IsAEnum).@apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE)?((env.lookupVariable(SymbolAtoms.TypeHasMapQ).@apply(env.lookupVariable(SymbolAtoms.TmpFullName).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE):Globals.FALSE).getHead()==Globals.FALSE)?env.setVariable(SymbolAtoms.ArgType, env.lookupVariable(SymbolAtoms.StubToPv).@apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals)):env.setVariable(SymbolAtoms.ArgType, env.lookupVariable(SymbolAtoms.ResArrow).@apply(env.lookupVariable(SymbolAtoms.StubAddEnum).@apply(env.lookupVariable(SymbolAtoms.StubToTargetName).@apply(env.lookupVariable(SymbolAtoms.TmpFullName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			env.setVariable(SymbolAtoms.StubArgsList, env.lookupVariable(SymbolAtoms.Segment).@apply(env.lookupVariable(SymbolAtoms.PercentVariable).@apply(env.lookupVariable(SymbolAtoms.PercentByVal).@apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentVar).@apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).@apply(MUtils.the_sexecuting(SymbolAtoms.IdName, env.lookupVariable(SymbolAtoms.Prop)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// Only this last setVariable is returned unforced, so the caller receives its
			// Flowable.
			return env.setVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.Segment).@apply(env.lookupVariable(SymbolAtoms.ForceType).@apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).@apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Val).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Each Or* step gets the previous disjunct's value. A symbolic value throws. Any value
		/// other than Globals.FALSE is returned at once, and FALSE moves on to the next test. Here
		/// that test is IsConst applied to Ref.
		/// </summary>
		public Flowable OrRefIsConst(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return env.lookupVariable(SymbolAtoms.IsConst).@apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { env, globals }));
		}
		/// <summary>
		/// On FALSE, IsGlobalInst is looked up and passed to the continuation as a value, without
		/// being applied.
		/// </summary>
		public Flowable OrIsGlobalInstance(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return env.lookupVariable(SymbolAtoms.IsGlobalInst)
				.flatmap(new GenericInternalFunction(this, 17, new object[] { env, globals }));
		}
		/// <summary>
		/// On FALSE, the symbol table's IsLibrary is applied to Obj.
		/// </summary>
		public Flowable OrObjectIsLibrary(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return MUtils.the_sexecuting(SymbolAtoms.IsLibrary, env.lookupVariable(SymbolAtoms.SymbolTable)).@apply(env.lookupVariable(SymbolAtoms.Obj).crossCons(Compound.nil), null, globals)
				.flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
		}
		/// <summary>
		/// Last link of its chain: the incoming value is returned when it is not FALSE, and
		/// otherwise the whole or is FALSE.
		/// </summary>
		public Flowable FinishOrWithFalse(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return Globals.FALSE;
		}
		/// <summary>
		/// On FALSE, IsAEnum is applied to the symbol-table type of Obj.
		/// </summary>
		public Flowable OrObjectTypeIsEnum(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return env.lookupVariable(SymbolAtoms.IsAEnum).@apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).@apply(env.lookupVariable(SymbolAtoms.Obj).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
				.flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
		}
		public Flowable FinishOtherOrWithFalse(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())throw new UnknownErrorException("Condition not reducible to constant");
			if (!(arg==Globals.FALSE))return arg;
			return Globals.FALSE;
		}
		/// <summary>
		/// EnumElementToValue(OriginalType, MemberName) is reduced to its head. A nil result yields
		/// NegativeOneInteger. Any other value is bound as Value by MatchAnyValue and read back
		/// through a local env extended with that frame, so the caller's env is untouched.
		/// </summary>
		public Flowable ComputeEnumMemberValue(Environment env, Globals globals) {
			var when_x = env.lookupVariable(SymbolAtoms.EnumElementToValue).@apply(env.lookupVariable(SymbolAtoms.OriginalType).crossCons(env.lookupVariable(SymbolAtoms.MemberName).crossCons(Compound.nil)), null, globals).getHead();
			Flowable lookup = null;
			if ((lookup = MatchNil(when_x, PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				return UpgradeConstants.NegativeOneInteger;
			else if ((lookup = MatchAnyValue(when_x, PairFrame.nil, env,globals))!=KStream.theEmptyStream) {
				// The frame is taken from the head of the match result, since MatchAnyValue
				// returns that frame as a single solution.
				env = env.adjoin((Frame)lookup.getHead());
				return env.lookupVariable(SymbolAtoms.Value); }
			else {
				throw new OutOfTheLanguageException(UpgradeConstants.MatchCaseKeyword);}
		}
		/// <summary>
		/// Succeeds for every input, binding Value to expr.
		/// </summary>
		public Flowable MatchAnyValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, expr));
			return cframe;
		}
		/// <summary>
		/// Compares expr with Compound.nil by reference. The unchanged frame counts as a match and
		/// the empty stream as a failure.
		/// </summary>
		public Flowable MatchNil(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr !=  Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else  {
				return cframe;
			}
		}
		/// <summary>
		/// The expression must have the AmpAssign functor. Its argument list, the cdr after the
		/// functor, is matched further.
		/// </summary>
		public Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpAssign))!= null )
			{
				return MatchAssignmentArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is matched as the target. The remaining arguments go to continuation
		/// 13 with env and globals. An empty list fails.
		/// </summary>
		public Flowable MatchAssignmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp !=  Compound.nil)
			{
				return MatchTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For example, (x) binds Val to x, while
		/// nil or (x y) yields the empty stream.
		/// </summary>
		public Flowable MatchAssignedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==  Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe.addBinding(new Binding(SymbolAtoms.Val, exp.car));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The target must first match as a member access. The original exp is then carried into
		/// continuation 12 for each resulting frame.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flow = null;
			flow = MatchMemberAccess(exp, cframe, env, globals);
			return flow.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Binds Ref to the whole target expression, not to its parts.
		/// </summary>
		public Flowable BindRef2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolAtoms.Ref, exp)) ;
		}
		/// <summary>
		/// The expression must have the AmpDot functor, and the operands after it are matched.
		/// </summary>
		public Flowable MatchMemberAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot))!= null )
			{
				return MatchObjectAndProperty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two operands. For example, (a b) binds Obj to a and Prop to b, and any
		/// other length fails.
		/// </summary>
		public Flowable MatchObjectAndProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, exp.car));
				exp = exp.cdr ;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, exp.car));
				exp = exp.cdr ;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
