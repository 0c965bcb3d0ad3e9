/*
 * Implements three rewrite rules over VB subroutine declaration terms, and apply picks one by
 * closureid. Rule 2 matches a seven-field VbSubDecl and derives a component name from the method
 * name. When the Handles field matches, it adds handler names to it before rebuilding the
 * declaration. Rule 1 searches a VbSubDecl for a VbArg segment followed later by a Seq, puts a
 * logging call and a Def of that argument at the front of the Seq body, then passes the result to
 * a correction function. Rule 0 logs a message and forwards its single argument to another
 * correction function. The matchers return lazy streams of frames, and call resumes them by
 * numeric label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	#pragma warning disable

	/// <summary>
	/// Each instance runs one rule, picked by closureid. Environment lookups resolve both the
	/// helper functions and the variables bound by the matchers.
	/// </summary>
	[System.Serializable]
	public class RuleClosure5: ClosureAtom
	{
		/// <summary>
		/// Rule 2 entry: accepts exactly one argument. An empty list, or two or more arguments,
		/// yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchFunctorArguments(exp.car, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only if the term's functor is VbSubDecl; the helper returns null otherwise.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return this.BindSevenArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the seven fields in positional order, so a declaration with six or eight fields
		/// fails. The frame is returned directly, and apply reads it back through getHead.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The order matters. ComponentName must be defined before EvaluateBody reads it, and
		/// HandlesName must be updated before the final VbSubDecl call reads it back. Each
		/// forceAllSolutions drives the lazy stream so that its define or set takes effect now.
		/// Example: fields (m, t, Foo, a, i, b, h) give VbSubDecl(m, t, Foo, a, i, b, h'), where h'
		/// is the possibly rewritten Handles clause.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.ComponentName, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			this.EvaluateBody(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), null, globals);
		}
		/// <summary>
		/// Only the first match frame is used. When HandlesName is not a HandlesKeyword term,
		/// nothing is set, and HandlesName keeps the value bound by the seven-field match.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolRegistry.HandlesName).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = this.MatchBodyExpression(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// If IsControlarrayQ returns FALSE for the component, one name built by
				// StringAppend from ComponentName and a constant atom goes after the existing
				// Names. Otherwise the list from GenerateCtrlArrayHandlers is appended, which can
				// add several names.
				return env.lookupVariable(SymbolRegistry.IsControlarrayQ).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.setVariable(SymbolRegistry.HandlesName, env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.Names).crossAppend(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(((Sexp)SymbolAtomTable.z1152249).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)) : env.setVariable(SymbolRegistry.HandlesName, env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.Names).crossAppend(env.lookupVariable(SymbolRegistry.GenerateCtrlArrayHandlers).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(((Sexp)SymbolAtomTable.z1152251).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals));
			}
			else 
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Same functor test as above, here for HandlesKeyword.
		/// </summary>
		public Flowable MatchBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.HandlesKeyword)) != null)
			{
				return this.BindBodySegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable BindBodySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Names is bound to all of the Handles arguments as one segment, so this step succeeds
		/// whenever the functor matches.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Names, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rule 1 entry, with the same one-argument rule as rule 2; the argument is bound to Decl.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Decl, (Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Decl is replaced first, so the correction function receives the rewritten declaration,
		/// or the original one if no argument matched.
		/// </summary>
		public Flowable ResolveSubqueries(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.Decl, this.ResolveGoal(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.RubyEventCorrectionJustChangeToDefaultWfcArguments).apply(env.lookupVariable(SymbolRegistry.Decl).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Uses only the first split found. Example: for VbSubDecl(m, t, n, A, i, Seq(b1, b2), h),
		/// where A is a segment atom holding VbArg(r, T, x), the match binds S1=(m,t,n), S2=(i),
		/// Body=(b1,b2) and S3=(h). It rebuilds with Seq(LogAndGetEwi(LogmEventparamNotupgraded,
		/// x), Def(x, T), b1, b2).
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolRegistry.Decl).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = this.MatchGoalExpression(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmEventparamNotupgraded).crossCons(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(env.lookupVariable(SymbolRegistry.ArgType).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil))))), null, globals);
			}
			else 
			{
				// With no match, Decl is returned unchanged.
				result = PairFrame.nil;
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolRegistry.Decl);
			}
		}
		public Flowable MatchGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return this.MatchGoalArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ProcessGoalList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in turn as the argument element, and S1 covers the elements before
		/// it. itemconsSegment is shared with the frame, so setEnd widens S1 as positions are
		/// skipped. At the first position that matches, its solutions are interleaved with a
		/// label-4 promise that resumes one position later from the saved frame, so later splits
		/// are produced lazily.
		/// </summary>
		public Flowable ProcessGoalList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var oldframe = cframe;
			Flowable result = null;
			var itemconsSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, (Flowable)itemconsSegment));
			while(exp != Compound.nil)
			{
				if ((result = this.ProcessFirstGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, oldframe, env, globals }));
				}
				else 
				{
					exp = exp.cdr;
					itemconsSegment.setEnd(exp);
					continue;
				}
			}
			// Reached only once the list is exhausted; exp is nil here, so this yields the empty
			// stream.
			return this.ProcessFirstGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// After an element matches, label 0 binds Args, then label 3 searches the rest of the list
		/// for the Seq.
		/// </summary>
		public Flowable ProcessFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.EvaluateAtomicGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable ProcessSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ProcessGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as ProcessGoalList, this time for the Seq element. S2 holds the elements
		/// skipped, and label 2 resumes the scan.
		/// </summary>
		public Flowable ProcessGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var oldframe = cframe;
			Flowable result = null;
			var itemconsSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, (Flowable)itemconsSegment));
			while(exp != Compound.nil)
			{
				if ((result = this.ProcessRemainingGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, oldframe, env, globals }));
				}
				else 
				{
					exp = exp.cdr;
					itemconsSegment.setEnd(exp);
					continue;
				}
			}
			return this.ProcessRemainingGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the Seq matches, label 1 binds S3 to everything after it.
		/// </summary>
		public Flowable ProcessRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchTailExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable BindGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 takes the whole remainder, which may be empty.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Seq)) != null)
			{
				return this.MatchTailArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindTailArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Body gets all arguments of Seq, so a Seq with no arguments binds an empty Body.
		/// </summary>
		public Flowable BindTailArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Args is bound to the whole element, segment atom included, not to the inner VbArg.
		/// </summary>
		public Flowable EvaluateAtomicGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = this.ExpandSegmentAtom(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Flowable BindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Only a segment atom qualifies; a plain term in that position fails.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.ExpandSegmentElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must hold exactly one element.
		/// </summary>
		public Flowable ExpandSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchSegmentFunctor(exp.car, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return this.BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ByRefQ, ArgType and ArgName in order; any other count fails.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ByRefQ, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 0 entry, binding the sole argument to Call.
		/// </summary>
		public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Call, (Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The log call runs and is forced before the correction call, and its result is discarded.
		/// </summary>
		public Flowable AssertAndQuery(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmFunctionParameterRemoved).crossCons(((Sexp)SymbolAtomTable.m149530).crossCons(((Sexp)SymbolAtomTable.z1152191).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.RubyCallEventDefaultCorrection).apply(env.lookupVariable(SymbolRegistry.Call).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Resumes the promises and flatmap functions created above, so each label must match the
		/// number passed to GenericPromise or GenericInternalFunction. Labels 4 and 2 restart a
		/// scan one position later with the saved frame. Labels 3, 1 and 0 receive the new frame as
		/// arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 5:
					// Label 5 is the per-frame step of rule 2 under CallXOperator. The adjoined
					// environment passes through the static slot InternalFunction.addjoinresult
					// before RunQuery uses it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.RunQuery((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
					break;
					
				case 4:
					result = this.ProcessGoalList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					
				case 3:
					result = this.ProcessSegmentGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					
				case 2:
					result = this.ProcessGoalSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					
				case 1:
					result = this.BindGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					
				case 0:
					result = this.BindAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					
			}
			return result;
		}
		/// <summary>
		/// Selects the rule in apply; only values 0, 1 and 2 have code.
		/// </summary>
		public int closureid = 0;
		public RuleClosure5(int cid, Environment env, Globals globals): base (env)
		{
			closureid=cid;
		}
		/// <summary>
		/// If the argument pattern fails: under CallXOperator the result is no solutions, a symbol
		/// atom in exp is returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable t = null;
			switch (this.closureid)
			{
				case 2:
					t = (Flowable)this.ProcessFirstArgument(args, this.env, globals);
					if (t != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first match frame is run. Under it, every
						// frame is run through label 5.
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = (Flowable)this.RunQuery(this.env.adjoin((Frame)t.getHead()), globals);
						}
						else 
						{
							result = (Flowable)t.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
					
				case 1:
					t = (Flowable)this.BindSingleArgument(args, this.env, globals);
					if (t != KStream.theEmptyStream)
					{
						result = this.ResolveSubqueries(this.env.adjoin((Frame)t.getHead()), globals);
					}
					break;
					
				case 0:
					t = (Flowable)this.BindRuleHead(args, this.env, globals);
					if (t != KStream.theEmptyStream)
					{
						result = this.AssertAndQuery(this.env.adjoin((Frame)t.getHead()), globals);
					}
					break;
					
			}
			if (t == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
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
		/// The copy keeps the rule id but binds to the given environment. Globals is passed as
		/// null, and the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure5(this.closureid, env, null);
		}
	}
	#pragma warning restore
}
