/*
 * Implements four rewrite rules as one closure type, and closureid picks the rule that apply runs.
 * Each rule first matches the argument list with a method that returns either a binding frame or
 * KStream.theEmptyStream. It then evaluates its body in the closure environment adjoined with that
 * frame. Two of the rules match their first argument through the nested SchMatcherFunc classes,
 * then chain a second binding step through GenericInternalFunction, whose label is routed back
 * into call. When apply's exp is CodeSymbols.CallXOperator, those two rules run their body over
 * every solution frame instead of only the first.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq
{
	/// <summary>
	/// The closure environment used by apply and call is the inherited env field; getcopy rebinds
	/// it while keeping closureid.
	/// </summary>
	[Serializable]
	public class RuleClosureAtom: ClosureAtom
	{
		/// <summary>
		/// Pattern for rule 3: accepts exactly one argument, and only if that argument is an empty
		/// SegmentAtom; no variables are bound, so the frame stays nil. For example, () or (a b)
		/// give the empty stream, while (s) with s an empty segment gives the nil frame.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// test is true for zero arguments or for two or more, so the inner branch sees only
			// single-element lists.
			bool test = (exp == Compound.nil) || !(exp.cdr == Compound.nil);
			if (!(test))
			{
				test = exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty();
				if (!(test))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Pattern for rule 2: the first argument goes through MatchSchArgs with a CompoundMatcher,
		/// and the resulting frames flow through SchMatcherInternalFunction. The remaining
		/// arguments then reach BindArgument through label 2 of call. An empty argument list fails
		/// at once.
		/// </summary>
		public Flowable ExpandRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable res;
			if (!(exp == Compound.nil))
			{
				res = new MatchSchArgs().apply(new SchMatcherFuncList(new CompoundMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(CodeSymbols.Schema, new SchMatcherFuncList(new CompoundMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for label 2: the arguments left after the first must be exactly one
		/// element, which is bound to LabelNames in the frame produced so far.
		/// </summary>
		public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.LabelNames, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 2, evaluated in the environment holding LabelNames.
		/// </summary>
		public Flowable BuildConsPattern(Environment env, Globals globals)
		{
			// When SegmentLength(LabelNames) > 0 is false, SeqKey gets no arguments; otherwise its
			// arguments come from GetAssignmentsToFalse over LabelNames. The SeqKey call is consed
			// after Schema and passed to CaretSymbol, and TransformOnErrorsIntoVariableAssignments
			// receives that result followed by LabelNames.
			return env.lookupVariable(CodeSymbols.TransformOnErrorsIntoVariableAssignments).apply(env.lookupVariable(CodeSymbols.CaretSymbol).apply(env.lookupVariable(CodeSymbols.Schema).crossCons(env.lookupVariable(CodeSymbols.SeqKey).apply((env.lookupVariable(CodeSymbols.GreaterThanSymbol).apply(env.lookupVariable(CodeSymbols.SegmentLength).apply(env.lookupVariable(CodeSymbols.LabelNames).crossCons(Compound.nil), null, globals).crossCons(((Sexp) LiteralAtoms.ZeroInteger).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(CodeSymbols.GetAssignmentsToFalse).apply(env.lookupVariable(CodeSymbols.LabelNames).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern for rule 1: the same shape as ExpandRuleBody, but the first argument goes
		/// through FirstArgumentMatcher, which binds LabelName, and the rest continues through
		/// label 0 of call.
		/// </summary>
		public Flowable ExpandAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable res;
			if (!(exp == Compound.nil))
			{
				res = new MatchSchArgs().apply(new SchMatcherFuncList(new FirstArgumentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(CodeSymbols.Schema, new SchMatcherFuncList(new FirstArgumentMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for label 0: the remaining arguments must be exactly one element, which is
		/// bound to LabelNames.
		/// </summary>
		public Flowable BindArgumentForMatcher(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.LabelNames, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 1. It first defines OtherLabelNames in the adjoined environment as
		/// LabelNames minus the one-element segment of LabelName, and forces its solutions. It must
		/// run before the SegmentLength test below, which reads OtherLabelNames.
		/// </summary>
		public Flowable BuildRuleOutput(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(CodeSymbols.OtherLabelNames, env.lookupVariable(CodeSymbols.SegmentMinus).apply(env.lookupVariable(CodeSymbols.LabelNames).crossCons(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// SeqKey always starts with an assignment of TRUE to the identifier from
			// GetVarNameFromLabel(LabelName). GetAssignmentsToFalse results follow only when
			// OtherLabelNames is non-empty, and they recompute the same SegmentMinus expression.
			// The Schema, CaretSymbol and Transform wrapping matches BuildConsPattern.
			return env.lookupVariable(CodeSymbols.TransformOnErrorsIntoVariableAssignments).apply(env.lookupVariable(CodeSymbols.CaretSymbol).apply(env.lookupVariable(CodeSymbols.Schema).crossCons(env.lookupVariable(CodeSymbols.SeqKey).apply(env.lookupVariable(CodeSymbols.AssignKey).apply(env.lookupVariable(CodeSymbols.IdKey).apply(env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(CodeSymbols.GreaterThanSymbol).apply(env.lookupVariable(CodeSymbols.SegmentLength).apply(env.lookupVariable(CodeSymbols.OtherLabelNames).crossCons(Compound.nil), null, globals).crossCons(((Sexp) LiteralAtoms.ZeroInteger).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(CodeSymbols.GetAssignmentsToFalse).apply(env.lookupVariable(CodeSymbols.SegmentMinus).apply(env.lookupVariable(CodeSymbols.LabelNames).crossCons(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern for rule 0: exactly two arguments, where the first is bound to TryCode and the
		/// second is ignored. For example, (x y) binds TryCode to x, and (x) fails.
		/// </summary>
		public Flowable ParseTwoArgumentForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.TryCode, (Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 0: the result is the first argument unchanged.
		/// </summary>
		public Flowable ReturnBoundValue(Environment env, Globals globals)
		{
			return env.lookupVariable(CodeSymbols.TryCode);
		}

		/// <summary>
		/// Entry point for the GenericInternalFunction continuations this class creates. Labels 0
		/// and 2 receive a frame as arg and run the binding step that follows a first-argument
		/// match. Labels 1 and 3 receive a solution and run a rule body, one per frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				 case 3 : 
				 {
					 // The adjoined environment is stored in the shared static
					 // InternalFunction.addjoinresult before it is passed on.
					 InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					 result = BuildConsPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					 break;
				 }
				
				 case 2 : 
				 {
					 result = BindArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					 break;
				 }
				
				 case 1 : 
				 {
					 InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					 result = BuildRuleOutput(InternalFunction.addjoinresult, (Globals) state[0]);
					 break;
				 }
				
				 case 0 : 
				 {
					 result = BindArgumentForMatcher((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					 break;
				 }
				
			}
			return result;
		}
		/// <summary>
		/// Selects the rule in apply: 0 to 3 as described there; any other value leaves
		/// matchexpression null and res null.
		/// </summary>
		public int closureid = 0;

		public RuleClosureAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule for closureid. A matched rule returns its body's value. An unmatched rule
		/// returns the empty stream for CallXOperator, returns exp itself when exp is a SymbolAtom,
		/// and otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable matchexpression = null;
			switch (this.closureid)
			{
				 case 3 : 
				 {
					 matchexpression = MatchEmptySegment(args, env, globals);
					 if (!(matchexpression == KStream.theEmptyStream))
					 {
						 res = ReturnFalse(env.adjoin((Frame) matchexpression.getHead()), globals);
					 }
					 
					 break;
				 }
				
				 case 2 : 
				 {
					 matchexpression = ExpandRuleBody(args, env, globals);
					 if (!(matchexpression == KStream.theEmptyStream))
					 {
						 // Outside CallXOperator only the first solution frame (getHead) is used.
						 if (!(exp == CodeSymbols.CallXOperator))
						 {
							 res = BuildConsPattern(env.adjoin((Frame) matchexpression.getHead()), globals);
						 }
						 else
						 {
							 // Under CallXOperator every solution frame is sent through label 3 of
							 // call, so BuildConsPattern runs once per frame.
							 res = matchexpression.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
						 }
					 }
					 
					 break;
				 }
				
				 case 1 : 
				 {
					 matchexpression = ExpandAlternatives(args, env, globals);
					 if (!(matchexpression == KStream.theEmptyStream))
					 {
						 if (!(exp == CodeSymbols.CallXOperator))
						 {
							 res = BuildRuleOutput(env.adjoin((Frame) matchexpression.getHead()), globals);
						 }
						 else
						 {
							 res = matchexpression.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						 }
					 }
					 
					 break;
				 }
				
				 case 0 : 
				 {
					 matchexpression = ParseTwoArgumentForm(args, env, globals);
					 if (!(matchexpression == KStream.theEmptyStream))
					 {
						 res = ReturnBoundValue(env.adjoin((Frame) matchexpression.getHead()), globals);
					 }
					 
					 break;
				 }
				
			}
			
			// Reached also after a rule that matched, but then matchexpression is a frame and this
			// block is skipped.
			if (matchexpression == KStream.theEmptyStream)
			{
				if (exp == CodeSymbols.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return res;
		}
		
		/// <summary>
		/// The globals argument is passed as null because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosureAtom(closureid,env,null);
		}
		
		/// <summary>
		/// Matches a compound whose functor is VbOnErrorGotoKey and whose only argument equals
		/// LiteralAtoms.ZeroString; it returns the incoming frame with nothing added.
		/// </summary>
		[Serializable]
		public class CompoundMatcher: SchMatcherFunc
		{
			private Environment env = null;
			public CompoundMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression returns null when the functor check fails, and
				// otherwise the expression that is cast to Compound here.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CodeSymbols.VbOnErrorGotoKey)) != null)
				{
					return MatchTerminal(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Fails for zero arguments, for more than one, or for a single argument not equalp
				// to ZeroString.
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !(exp.car.equalp((Sexp) LiteralAtoms.ZeroString))))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchCompound(exp, cframe, env, globals);
			}
			
		}
		
		/// <summary>
		/// Matches a compound whose functor is VbOnErrorGotoKey and which has exactly one argument,
		/// binding that argument to LabelName for BuildRuleOutput.
		/// </summary>
		[Serializable]
		public class FirstArgumentMatcher: SchMatcherFunc
		{
			private Environment env = null;
			public FirstArgumentMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) CodeSymbols.VbOnErrorGotoKey)) != null)
				{
					return BindFirstElement(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName, (Flowable) exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFirstArgument(exp, cframe, env, globals);
			}
			
		}
	}
}
