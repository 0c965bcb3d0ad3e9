/*
 * Implements a rule manager: ScopeTypeConstructor installs four SpecialFormAtom closures and
 * several relation and solver closures as methods, then gives each instance a category label, a
 * rules hash table and a priorities segment. Each SpecialFormAtom call binds its argument list
 * into a Frame by arity and, on success, evaluates a body in its environment extended with that
 * frame. Registering stores a rule lambda by id unless the id is taken. Applying gathers rules
 * from the scope info manager and passes them through ResolveRulePriorities to ApplyRulesInternal.
 * The two use forms add a bag of rule id and parameters to a scope.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.PatternMatching
{
	#region Closure Atoms


	/// <summary>
	/// One class serves four special forms, and closureid picks both the argument binder and the
	/// body that runs after it.
	/// </summary>
	[Serializable()]
	public class SpecialFormAtom : ClosureAtom
	{
	
		/// <summary>
		/// execbody creates ids 0 to 3 for UseRule, UseRuleInScope, ApplyRules and RegisterRule.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// globals is not stored; only the id is kept here, and the environment goes to the base.
		/// </summary>
		public SpecialFormAtom(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable test = null;
			// An id outside 0 to 3 matches no case, so test and result stay null and apply returns
			// null.
			switch(closureid)
			{
			
				case 3:
					test = BindTwoOperands(args, env, globals);
					if (test!=KStream.theEmptyStream)
					{result = EvaluateConditional(env.adjoin((Frame)test.getHead()), globals);}
					break;
				
				case 2:
					test = BindSingleOperand(args, env, globals);
					if (test!=KStream.theEmptyStream)
					{result = RunAllSolutions(env.adjoin((Frame)test.getHead()), globals);}
					break;
				
				case 1:
					test = BindOperandPair(args, env, globals);
					// After a successful bind, a CallXOperator call flat-maps every frame in the
					// binding stream through call with label 1. Any other exp evaluates only the
					// head frame.
					if (test!=KStream.theEmptyStream)
					{if(exp!=RuleSymbols.CallXOperator){result = EvaluateNegation(env.adjoin(((Frame)test.getHead())), globals);}else{result = test.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));}}
					break;
				
				case 0:
					test = BindHeadAndRest(args, env, globals);
					// Same split as case 1, routed to call label 0 and EvaluateNegatedSolutions.
					if (test!=KStream.theEmptyStream)
					{if(exp!=RuleSymbols.CallXOperator){result = EvaluateNegatedSolutions(env.adjoin((Frame)test.getHead()), globals);}else{result = test.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}}
					break;
				
			}
			// When the bind fails, the result depends on exp. A CallXOperator call returns the
			// empty stream, a symbol exp is returned as it is, and anything else throws
			// OutOfTheLanguageException.
			if (test==KStream.theEmptyStream)
			{if(exp==RuleSymbols.CallXOperator)
			{result = KStream.theEmptyStream;}
			else{
			if (exp is SymbolAtom)
			{result = exp;}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
			}}
			return result;
		}
	
		/// <summary>
		/// Callback for the flatmap in apply. The label equals the closureid, state[0] holds the
		/// Globals captured there, and the head of arg is the frame to adjoin.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 1:
					// The extended environment is written to the static
					// InternalFunction.addjoinresult before evaluation, so that field holds the
					// most recent adjoin from any instance.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateNegation(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateNegatedSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
	
		/// <summary>
		/// A copy keeps the form id but uses the given environment. Passing null for globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormAtom(closureid, env, null);
		}
	
		/// <summary>
		/// Requires exactly two arguments: (id lambda) binds RuleId and RuleLambda. Any other
		/// length yields the empty stream, and on success the Frame itself is returned.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length()==2)
			{	frame = frame.addBinding(new Binding(RuleSymbols.RuleId, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				frame = frame.addBinding(new Binding(RuleSymbols.RuleLambda, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			return frame;}  
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Registers only when NullPredicate on GetHash(RuleId, RulesTable) is not FALSE, through
		/// PutHash(RuleId, RulesTable, RuleLambda). Otherwise the duplicate message and the id are
		/// reported to the console.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			return (env.lookupVariable(RuleSymbols.NullPredicate).apply(
					env.lookupVariable(RuleSymbols.GetHash).apply(
						env.lookupVariable(RuleSymbols.RuleId).crossCons(
						env.lookupVariable(RuleSymbols.RulesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead()!= Globals.FALSE? 
			(env.lookupVariable(RuleSymbols.PutHash).apply(env.lookupVariable(RuleSymbols.RuleId).crossCons(
					env.lookupVariable(RuleSymbols.RulesTable).crossCons(
					env.lookupVariable(RuleSymbols.RuleLambda).crossCons(Compound.nil))), null, globals)):
			(env.lookupVariable(RuleSymbols.ReportErrorToConsole).apply(((Sexp)RuleMessages.DuplicateRuleMessage).crossCons(
					env.lookupVariable(RuleSymbols.RuleId).crossCons(
					Compound.nil)), null, globals)));
		}
	
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only for a one-element list: (blk) binds BlockKeyword to blk, while nil or a
			// longer list gives the empty stream.
			if (!((exp==Compound.nil?true:!(exp.cdr==Compound.nil))))
			{	frame = frame.addBinding(new Binding(RuleSymbols.BlockKeyword, (Flowable)exp.car));
				return frame;}  
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Rules is defined from the top-scope info for CategoryId, and all its solutions are
		/// forced before the lookup below. BlockKeyword and the priority-resolved rules are then
		/// passed to ApplyRulesInternal.
		/// </summary>
		public Flowable RunAllSolutions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.Rules, MUtils.theexecuting(new Compound((Sexp)RuleSymbols.TopScope, new Compound((Sexp)RuleSymbols.GetInfo, Compound.nil)), (Flowable)env.lookupVariable(RuleSymbols.ScopeInfoManager)).apply(
					env.lookupVariable(RuleSymbols.CategoryId).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return (env.lookupVariable(RuleSymbols.ApplyRulesInternal).apply(env.lookupVariable(RuleSymbols.BlockKeyword).crossCons(
					env.lookupVariable(RuleSymbols.ResolveRulePriorities).apply(
					env.lookupVariable(RuleSymbols.Rules).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
		}
	
		/// <summary>
		/// Needs at least two arguments: (s r a b) binds ScopeKeyword to s, RuleId to r and
		/// ParamsKeyword to a segment over (a b). Fewer arguments yield the empty stream, and
		/// exactly two give an empty segment.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{	frame = frame.addBinding(new Binding(RuleSymbols.ScopeKeyword, (Flowable)exp.car));
				exp = (Compound)exp.cdr;}
			else{
			return KStream.theEmptyStream;}
			if (exp!=Compound.nil)
			{	frame = frame.addBinding(new Binding(RuleSymbols.RuleId, (Flowable)exp.car));
				exp = (Compound)exp.cdr;}
			else{
			return KStream.theEmptyStream;}
			return BindSegment(exp, exp, frame, env, globals);
		}
	
		/// <summary>
		/// Always succeeds: the remaining list, which may be nil, becomes a SegmentAtom bound to
		/// ParamsKeyword.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.ParamsKeyword, (Flowable)(new SegmentAtom(exp, Compound.nil)))); 
		}
	
		/// <summary>
		/// A null scope yields TRUE and changes nothing. Otherwise the scope gets AddInfoUnique
		/// with CategoryId and a Bag made from RuleId followed by the parameter elements.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			return (env.lookupVariable(RuleSymbols.NullPredicate).apply(env.lookupVariable(RuleSymbols.ScopeKeyword).crossCons(Compound.nil), null, globals).getHead()!= Globals.FALSE? 
			Globals.TRUE:
			MUtils.the_sexecuting(RuleSymbols.AddInfoUnique, (Flowable)env.lookupVariable(RuleSymbols.ScopeKeyword)).apply(
					env.lookupVariable(RuleSymbols.CategoryId).crossCons(
					env.lookupVariable(RuleSymbols.Bag).apply(
						env.lookupVariable(RuleSymbols.RuleId).crossCons(
						env.lookupVariable(RuleSymbols.ParamsKeyword).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}
	
		/// <summary>
		/// Same shape as BindOperandPair, but the first argument binds TypeKeyword instead of a
		/// scope.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{	frame = frame.addBinding(new Binding(RuleSymbols.TypeKeyword, (Flowable)exp.car));
				exp = (Compound)exp.cdr;}
			else{
			return KStream.theEmptyStream;}
			if (exp!=Compound.nil)
			{	frame = frame.addBinding(new Binding(RuleSymbols.RuleId, (Flowable)exp.car));
				exp = (Compound)exp.cdr;}
			else{
			return KStream.theEmptyStream;}
			return BindRestSegment(exp, exp, frame, env, globals);
		}
	
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.ParamsKeyword, (Flowable)(new SegmentAtom(exp, Compound.nil)))); 
		}
	
		/// <summary>
		/// Resolves the scope first by defining ScopeKeyword as the manager's first scope for
		/// TypeKeyword. The same null check and AddInfoUnique as in EvaluateNegation follow.
		/// </summary>
		public Flowable EvaluateNegatedSolutions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ScopeKeyword, MUtils.the_sexecuting(RuleSymbols.GetFirstScope, (Flowable)env.lookupVariable(RuleSymbols.ScopeInfoManager)).apply(env.lookupVariable(RuleSymbols.TypeKeyword).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return (env.lookupVariable(RuleSymbols.NullPredicate).apply(env.lookupVariable(RuleSymbols.ScopeKeyword).crossCons(Compound.nil), null, globals).getHead()!= Globals.FALSE? 
			Globals.TRUE:MUtils.the_sexecuting(RuleSymbols.AddInfoUnique, (Flowable)env.lookupVariable(RuleSymbols.ScopeKeyword)).apply(env.lookupVariable(RuleSymbols.CategoryId).crossCons(
					env.lookupVariable(RuleSymbols.Bag).apply(
					env.lookupVariable(RuleSymbols.RuleId).crossCons(
					env.lookupVariable(RuleSymbols.ParamsKeyword).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}
	}


	[Serializable()]
	public class ScopeTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor, which also defines itself under ManagerClassSymbol
		/// in the same environment.
		/// </summary>
		public static Flowable DefineScopeType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ScopeTypeConstructor(env, globals));
		}
	
		public ScopeTypeConstructor(Environment e, Globals g): base(RuleSymbols.SelectiveRulesManagerKeyword)
		{
			env = e;
			globals = g;
			type = RuleSymbols.ManagerClassSymbol;
			e.defineVariable(RuleSymbols.ManagerClassSymbol, this);
		}
	
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are installed only while the environment is not initialized.
			// ApplyRulesInternal and ResolveRulePriorities each receive several definitions in a
			// row, in the order shown.
			if(!env.IsInitialized()){
				env.defineMethod(RuleSymbols.UseRule, (Flowable)new SpecialFormAtom(0, env, globals));
				env.defineMethod(RuleSymbols.UseRuleInScope, (Flowable)new SpecialFormAtom(1, env, globals));
				env.defineMethod(RuleSymbols.ApplyRules, (Flowable)new SpecialFormAtom(2, env, globals));
				env.defineMethod(RuleSymbols.RegisterRule, (Flowable)new SpecialFormAtom(3, env, globals));
				env.defineMethod(RuleSymbols.AddPriority, (Flowable)new RelationClosure(0, env, globals));
				env.defineMethod(RuleSymbols.ApplyRulesInternal, (Flowable)new RelationClosure(1, env, globals));
				env.defineMethod(RuleSymbols.ApplyRulesInternal, (Flowable)new RelationClosure(2, env, globals));
				env.defineMethod(RuleSymbols.ResolveRulePriorities, (Flowable)new RelationClosure(3, env, globals));
				env.defineMethod(RuleSymbols.ResolveRulePriorities, (Flowable)new SolverProcedure(0, env, globals));
				env.defineMethod(RuleSymbols.ResolveRulePriorities, (Flowable)new SolverProcedure(1, env, globals));
			}
			// These three variables are defined on every execbody call, so each run gets a new
			// rules table and priorities segment.
			env.defineVariable(RuleSymbols.CategoryId, (Flowable)RuleMessages.SelectiveRulesLabel);
			env.defineVariable(RuleSymbols.RulesTable, env.lookupVariable(RuleSymbols.MakeHashEqual).apply(Compound.nil, null, globals));
			env.defineVariable(RuleSymbols.Priorities, env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals));
		}
	
		/// <summary>
		/// Construction takes no arguments: only an empty list matches and yields an empty frame,
		/// and anything else gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{return frame;}
			return KStream.theEmptyStream;
		}
	}


	#endregion Closure Atoms
	
}
