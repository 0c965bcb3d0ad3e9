/*
 * Rewrites an ADODB Command Execute call: apply binds the call's arguments to the Expression
 * variable, and ExecuteCommand tries two alternative matchers in turn, the second of which leads
 * to ResolveAndExecute. ResolveAndExecute pairs the expression with the current statement and
 * dispatches to a rule-set route or a procedure route, or logs the Execute call as not upgraded.
 * The procedure route, RunProcedureBody, runs a fixed sequence of steps: it adds a pre-statement
 * defining an adapter variable, processes the parameter segments, removes the current statement
 * and returns a placeholder identifier. Every matcher returns KStream.theEmptyStream on failure
 * and bindings on success, which are adjoined onto the environment before the next step reads them
 * by name.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public partial class ADODB_Command_Execute:ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base ClosureAtom, and apply later passes it to
		/// MUtils.mmpat as the environment for the argument bindings.
		/// </summary>
		public ADODB_Command_Execute(Environment env):base(env)
		{
		}
		/// <summary>
		/// Entry point when the closure is invoked: the argument list is bound to the Expression
		/// variable, and the exp parameter is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bodyEnv;

			// bodyEnv holds the binding of Expression, which ExecuteCommand reads back through
			// lookupVariable.
			bodyEnv = MUtils.mmpat(ReservedSymbols.Expression, args, env);

			return ExecuteCommand(bodyEnv, globals);
		}
		/// <summary>
		/// Tries two alternatives in order and stops at the first whose result stream is non-empty;
		/// only the first solution's frame is used and later solutions are ignored. If neither
		/// alternative matches, Compound.nil is returned instead of a stream of solutions.
		/// </summary>
		public Flowable ExecuteCommand(Environment env, Globals globals)
		{
			Sexp currSexp = env.lookupVariable(ReservedSymbols.Expression).getHead();
			Flowable queued;
			Frame lstFrame;

			// Each matcher starts from an empty frame, so the only bindings in a successful result
			// are the ones that matcher added.
			if((queued = MatchAllAlternatives(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the head frame puts the matched variables in scope, so ExecuteMainRule
				// can look them up by name.
				env = env.adjoin((Frame) queued.getHead());
				return ExecuteMainRule(env, globals);
			}
			// Reached only when the first alternative produced an empty stream, which makes the
			// first alternative take priority.
			if((queued = ProcessWithContinuation(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) queued.getHead());
				return ResolveAndExecute(env, globals);
			}
			queued = PairFrame.nil;
			return Compound.nil;
		}
		/// <summary>
		/// Dispatches on the pair of the current expression and the current statement: the rule-set
		/// pattern is tried first, then the procedure pattern, and a call that matches neither is
		/// logged as not upgraded.
		/// </summary>
		public Flowable ResolveAndExecute(Environment env, Globals globals)
		{
			// Calls the EPair function with the two-element list (TheExpression CurrentStatement)
			// and takes the head of its result, so both matchers below see the pair and not the
			// expression alone.
			Sexp currSexp = env.lookupVariable(ReservedSymbols.EPair).apply(env.lookupVariable(ReservedSymbols.TheExpression).crossCons(env.lookupVariable(ReservedSymbols.CurrentStatement).crossCons((Flowable) Compound.nil)),null,globals).getHead();
			Flowable queued;
			Frame lstFrame;

			// The rule-set match is checked before the procedure match, so a value that fits both
			// patterns takes the RunRuleSet route.
			if((queued = MatchRuleSetPattern(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) queued.getHead());
				return RunRuleSet(env, globals);
			}
			// Reached only when the rule-set pattern did not match; a success here leads to the
			// procedure rewrite in RunProcedureBody.
			if((queued = MatchProcedurePattern(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) queued.getHead());
				return RunProcedureBody(env, globals);
			}
			queued = PairFrame.nil;
			env = env.adjoin((Frame) queued.getHead());
			// Passes one argument to LogWasNotUpgradedFunc: the result of Segment applied to a
			// one-element list holding ExecuteMethodName. The ?? assignment builds that list on
			// first use and stores it in AdoMappings, so later calls reuse the same Compound.
			return env.lookupVariable(ReservedSymbols.LogWasNotUpgradedFunc).apply(env.lookupVariable(ReservedSymbols.Segment).apply(AdoMappings.ExecuteMethodNameList ?? (AdoMappings.ExecuteMethodNameList = new Compound(AdoMappings.ExecuteMethodName, (Compound) Compound.nil)),null,globals).crossCons((Flowable) Compound.nil),null,globals);
		}
		/// <summary>
		/// Performs the procedure rewrite as ordered side effects. Each step's stream is forced
		/// with forceAllSolutions before the next one starts, so the steps take effect in the order
		/// written, and only the final placeholder is returned.
		/// </summary>
		public Flowable RunProcedureBody(Environment env, Globals globals)
		{
			// The two preparation steps run before any statement is added or removed.
			PrepareFirstStep(env, globals).forceAllSolutions();
			PrepareSecondStep(env, globals).forceAllSolutions();

			((Sexp) Globals.FALSE).flatmap(new ifinternalfunction(130,129,this,env,globals)).forceAllSolutions();

			Flowable lvVariable_tbl1;
			// Resolves the AddPreStats operation on the object bound to StatementsControl;
			// applying it adds the definition built below.
			lvVariable_tbl1 = MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl));
			// The single argument is a DefKeyword form over AdapName, a ConstructorKeyword type
			// built from SqlDataAdapterTypeName, and a NewKeyword initializer. That initializer
			// takes the same constructor type and a ParamKeyword list of two DotKeyword member
			// accesses on CmdArrow, one for CommandTextMemberName and one for
			// ConnectionMemberName. Each name list is cached in AdoMappings by the ?? pattern.
			lvVariable_tbl1.apply(
			                      env.lookupVariable(ReservedSymbols.DefKeyword).apply(
			                                                                          env.lookupVariable(ReservedSymbols.AdapName).crossCons(
			                                                                                                                                 env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(AdoMappings.SqlDataAdapterTypeNameList ?? (AdoMappings.SqlDataAdapterTypeNameList = new Compound(AdoMappings.SqlDataAdapterTypeName, (Compound) Compound.nil)),null,globals).crossCons(
			                                                                                                                                                                                                                                                                                                                        env.lookupVariable(ReservedSymbols.NewKeyword).apply(
			                                                                                                                                                                                                                                                                                                                                                                             env.lookupVariable(ReservedSymbols.ConstructorKeyword).apply(AdoMappings.SqlDataAdapterTypeNameList ?? (AdoMappings.SqlDataAdapterTypeNameList = new Compound(AdoMappings.SqlDataAdapterTypeName, (Compound) Compound.nil)),null,globals).crossCons(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                 env.lookupVariable(ReservedSymbols.ParamKeyword).apply(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                        env.lookupVariable(ReservedSymbols.DotKeyword).apply(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                             env.lookupVariable(ReservedSymbols.CmdArrow).crossCons(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                     env.lookupVariable(ReservedSymbols.IdKeyword).apply(AdoMappings.CommandTextMemberNameList ?? (AdoMappings.CommandTextMemberNameList = new Compound(AdoMappings.CommandTextMemberName, (Compound) Compound.nil)),null,globals).crossCons((Flowable) Compound.nil)),
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                             null,globals).crossCons(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                    env.lookupVariable(ReservedSymbols.DotKeyword).apply(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                         env.lookupVariable(ReservedSymbols.CmdArrow).crossCons(
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                 env.lookupVariable(ReservedSymbols.IdKeyword).apply(AdoMappings.ConnectionMemberNameList ?? (AdoMappings.ConnectionMemberNameList = new Compound(AdoMappings.ConnectionMemberName, (Compound) Compound.nil)),null,globals).crossCons((Flowable) Compound.nil)),
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                         null,globals).crossCons((Flowable) Compound.nil)),
			                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                        null,globals).crossCons((Flowable) Compound.nil)),
			                                                                                                                                                                                                                                                                                                                                                                             null,globals).crossCons((Flowable) Compound.nil))),
			                                                                          null,globals).crossCons((Flowable) Compound.nil),
			                      null,globals)
			           .forceAllSolutions();

			// ProcessSecondSegment runs before ProcessFirstSegment. Each one reassigns only its
			// own env parameter, so bindings made inside one are never visible to the other or to
			// the rest of this method.
			ProcessSecondSegment(env, globals).forceAllSolutions();
			ProcessFirstSegment(env, globals).forceAllSolutions();

			// Calls RemoveCurrentStatement with an empty argument list; it runs only after the
			// pre-statement and both segment steps have been forced.
			MUtils.the_sexecuting(ReservedSymbols.RemoveCurrentStatement, env.lookupVariable(ReservedSymbols.StatementsControl)).apply(
				((Compound) Compound.nil),
				null, globals).forceAllSolutions();

			// The route's result is an identifier built from the cached NadaPlaceholder list.
			return env.lookupVariable(ReservedSymbols.IdKeyword).apply(AdoMappings.NadaPlaceholderList ?? (AdoMappings.NadaPlaceholderList = new Compound(AdoMappings.NadaPlaceholder, (Compound) Compound.nil)),null,globals);
		}
		/// <summary>
		/// When TheParams holds a segment of at least three items, compares TheOptions with the
		/// result of calling AmpDefaultValue with no arguments and feeds that result through two
		/// conditional steps in sequence. Any other value yields an empty sequence from SeqKeyword.
		/// </summary>
		public Flowable ProcessFirstSegment(Environment env, Globals globals)
		{
			// Only the head of the TheParams value is matched.
			Sexp currSexp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Flowable queued;
			Frame lstFrame;

			if((queued = MatchSegmentAtom(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) queued.getHead());
				// TheOptions is the third positional item bound by BindCompoundArguments; the
				// comparison result flows through the first conditional step and then through the
				// second.
				return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheOptions).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply((Compound) Compound.nil,null,globals).crossCons((Flowable) Compound.nil)),null,globals).flatmap(new ifinternalfunction(136,135,this,env,globals)).flatmap(new ifinternalfunction(138,137,this,env,globals));
			}
			queued = PairFrame.nil;
			env = env.adjoin((Frame) queued.getHead());
			// Fallback when TheParams is not a segment or has fewer than three items: SeqKeyword
			// is applied to an empty list.
			return env.lookupVariable(ReservedSymbols.SeqKeyword).apply((Compound) Compound.nil,null,globals);
		}
		/// <summary>
		/// Only a SegmentAtom can match; any other value, including a plain compound list, gives
		/// the empty stream at once.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return BindCompoundArguments(((Sexp) (SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first three items by position and the rest as a segment. For (a b c d e),
		/// TheRecordsAffected is a, TheParameters is b, TheOptions is c, and Rest is a segment of
		/// (d e). With exactly three items Rest is an empty segment.
		/// </summary>
		public Flowable BindCompoundArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A missing element at any of the three checks returns the empty stream, and the
			// bindings already added to the local frame are dropped, so a list of two items never
			// matches.
			if(exp != (Sexp) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheRecordsAffected, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The second item, bound to TheParameters, is the value ProcessSecondSegment compares
			// with AmpDefaultValue.
			if(exp != (Sexp) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheParameters, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The third item is bound to TheOptions, which ProcessFirstSegment compares with
			// AmpDefaultValue.
			if(exp != (Sexp) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TheOptions, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// exp now holds everything after the third item, possibly nil; it is passed as both
			// list arguments.
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Ends the match: the remaining list is wrapped in a new SegmentAtom bound to Rest, and
		/// the extended frame itself is returned as the successful match result.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		/// <summary>
		/// Has the same shape as ProcessFirstSegment, but matches through MatchSecondSegmentAtom
		/// and compares TheParameters with AmpDefaultValue instead of TheOptions.
		/// </summary>
		public Flowable ProcessSecondSegment(Environment env, Globals globals)
		{
			// Reads TheParams from env again; earlier steps in RunProcedureBody did not add
			// bindings to this env.
			Sexp currSexp = env.lookupVariable(ReservedSymbols.TheParams).getHead();
			Flowable queued;
			Frame lstFrame;

			if((queued = MatchSecondSegmentAtom(currSexp, lstFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) queued.getHead());
				// The comparison of TheParameters with the result of calling AmpDefaultValue with
				// no arguments goes through two conditional steps in sequence, the first result
				// feeding the second.
				return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheParameters).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply((Compound) Compound.nil,null,globals).crossCons((Flowable) Compound.nil)),null,globals).flatmap(new ifinternalfunction(132,131,this,env,globals)).flatmap(new ifinternalfunction(134,133,this,env,globals));
			}
			queued = PairFrame.nil;
			env = env.adjoin((Frame) queued.getHead());
			// Fallback when the segment match fails: an empty sequence from SeqKeyword, which
			// RunProcedureBody forces.
			return env.lookupVariable(ReservedSymbols.SeqKeyword).apply((Compound) Compound.nil,null,globals);
		}
	}
}
