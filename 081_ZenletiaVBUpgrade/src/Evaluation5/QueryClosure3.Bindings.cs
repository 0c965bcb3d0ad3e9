/*
 * Pattern matchers and update steps for a closure in a stream-based rule evaluator. Each matcher
 * takes an s-expression and a frame, and returns either a frame (one solution, carrying any new
 * bindings) or KStream.theEmptyStream when nothing matches. The Resolve* methods check for a
 * functor and pass its argument list on to further matchers, chained with flatmap and
 * continuations built from this closure. ExecuteLoop and CollectLoop read a variable's head value
 * and match it. They adjoin the first matching frame to the environment, then rewrite environment
 * variables such as Nf, Bms and the toolbar button-menu list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class QueryClosure3 : ClosureAtom
	{
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly two elements matches: for (a b), Module is bound to a and
			// TheDefinition to b. Lists such as (a) or (a b c) give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Module, (Flowable) exp.car));
				// exp is advanced so the second car read below is the list's second element.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TheDefinition, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}


		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The caller's frame is kept in its own variable, so the deferred branch receives the
			// frame as it was on entry.
			Frame cframe2 = cframe;
			Flowable flowable = null;
			flowable = this.MatchCloseKeyword(exp, cframe, env, globals);
			// The match result is combined with a deferred GenericPromise built from this closure
			// and the same arguments, so the alternative is only set up here, not evaluated.
			return flowable.interleave(new GenericPromise(this, 40, new object[]
			{
				exp,
				cframe2,
				env,
				globals
			}));
		}

		public Flowable MatchOpenKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame passes through unchanged when exp equals IntegerAtom4; no binding is
			// added.
			if (!exp.equalp(SExpressionAtoms.IntegerAtom4))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchCloseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as MatchOpenKeyword but against IntegerAtom3.
			if (!exp.equalp(SExpressionAtoms.IntegerAtom3))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// The result starts from an empty frame, not from a caller frame, so Y is its only
			// binding.
			Frame frame = PairFrame.nil;
			// Only a one-element list matches: (v) binds Y to v, while () or (v w) give the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.Y, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable Execute2(Environment env, Globals globals)
		{
			return this.ExecuteLoop(env, globals);
		}

		public Flowable ExecuteLoop(Environment env, Globals globals)
		{
			// Only the head of Y's value is matched, and the match starts from an empty frame.
			Sexp head = env.lookupVariable(MigrationSymbols.Y).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			if ((flowable = this.ResolveGoalFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined; any further solutions from the match
				// are ignored.
				env = env.adjoin((Frame) flowable.getHead());
				return this.InitializeSearchState(env, globals);
			}
			// With no match, an empty frame is still adjoined so both branches run in a new
			// environment level, and Y's value is appended to Nf as a one-element segment.
			flowable = PairFrame.nil;
			env = env.adjoin((Frame) flowable.getHead());
			return env.setVariable(MigrationSymbols.Nf, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.Nf).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
		}

		public Flowable InitializeSearchState(Environment env, Globals globals)
		{
			// forceAllSolutions makes each step run eagerly, so the assignments happen in order
			// before Nf is rebuilt.
			env.setVariable(MigrationSymbols.ButtonmenusAvailable, Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.Bms, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// IterSegment is applied to a new QueryClosure3 built with 8 and to the value of Bm,
			// which came from the adjoined match frame.
			env.lookupVariable(MigrationSymbols.IterSegment).apply(new QueryClosure3(8, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Bm).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Nf is extended after the iteration, so it receives the value Bms holds once that
			// call has finished.
			return env.setVariable(MigrationSymbols.Nf, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.Nf).crossCons(env.lookupVariable(MigrationSymbols.Bms).crossCons(Compound.nil)), null, globals));
		}

		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Same shape rule as BindSingleArgument, binding W instead of Y.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.W, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable Collect(Environment env, Globals globals)
		{
			return this.CollectLoop(env, globals);
		}

		public Flowable CollectLoop(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.W).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			// When W's head does not match, the environment is left untouched and Compound.nil is
			// returned.
			if ((flowable = this.ResolveFunctor(head, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// As in ExecuteLoop, only the first matching frame is used; it brings Bmn into
				// scope for UpdateCollected.
				env = env.adjoin((Frame) flowable.getHead());
				return this.UpdateCollected(env, globals);
			}
			flowable = PairFrame.nil;
			return Compound.nil;
		}

		public Flowable UpdateCollected(Environment env, Globals globals)
		{
			// The button-menu list is first replaced by PushGlobalStructureElements applied to the
			// current list, Name and Bmn.
			env.setVariable(MigrationSymbols.GlobalToolbarButtonsButtonmenu, env.lookupVariable(MigrationSymbols.PushGlobalStructureElements).apply(env.lookupVariable(MigrationSymbols.GlobalToolbarButtonsButtonmenu).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Bmn).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// W's value is then wrapped as a segment and appended to Bms, and the result of
			// setting Bms is returned.
			return env.setVariable(MigrationSymbols.Bms, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.Bms).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.W).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
		}

		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields the matched compound or null; only its cdr, the
			// argument list, is matched further.
			Compound compound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand);
			if (compound != null)
			{
				return this.ProcessArguments(compound.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ProcessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument must match the TypeAmpersand pattern; each resulting frame is
				// passed with the remaining arguments to a function built from this closure.
				return this.ResolveAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (x y z), Bmn is bound to x and P to a segment holding (y z); for (x), P holds an
			// empty segment; () fails.
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Bmn, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegment2(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The rest of the list is bound as a SegmentAtom, so P holds all remaining elements
			// rather than a single one.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.P, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ResolveAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound compound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand);
			if (compound != null)
			{
				return this.MatchAltKeyword(compound.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAltKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a one-element list whose element equals ButtonMenuName, returning the
			// frame unchanged.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SExpressionAtoms.ButtonMenuName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ResolveGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor as ResolveFunctor, but the arguments go through ProcessGoals, which
			// looks for ButtonMenusName instead of ButtonMenuName.
			Compound compound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand);
			if (compound != null)
			{
				return this.ProcessGoals(compound.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ProcessGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument is matched by ResolveClauseFunctor, and each frame is chained
				// with the remaining arguments.
				return this.ResolveClauseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable CollectGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindGoalSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Bm receives the whole remaining list as one segment, including an empty one.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Bm, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ResolveClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound compound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand);
			if (compound != null)
			{
				return this.MatchClauseKeyword(compound.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchClauseKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a one-element list equal to ButtonMenusName; this is the test
			// ExecuteLoop depends on to reach InitializeSearchState.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SExpressionAtoms.ButtonMenusName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ResolveRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound compound = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand);
			if (compound != null)
			{
				return this.ProcessRuleBody(compound.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ProcessRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Each frame produced for the first argument is passed to a function built from
				// this closure together with the remaining arguments.
				return this.InterleaveBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (n f1 f2), N is bound to n and F to a segment holding (f1 f2); an empty list
			// fails.
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.N, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment3(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.F, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable InterleaveBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = this.EvaluateGoalStream(exp, cframe, env, globals);
			// The original exp is carried into the continuation alongside each frame that
			// EvaluateGoalStream produces.
			return flowable.flatmap(new GenericInternalFunction(this, 36, new object[]
			{
				exp,
				env,
				globals
			}));
		}

		public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// No test is made here: every call succeeds and binds TButton to the whole expression.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TButton, (Flowable) exp));
			return cframe;
		}

		public Flowable EvaluateGoalStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable flowable = null;
			flowable = this.m127540(exp, cframe, env, globals);
			// As in EvaluateInterleaved, the first result is combined with a deferred
			// GenericPromise holding the untouched frame.
			return flowable.interleave(new GenericPromise(this, 35, new object[]
			{
				exp,
				cframe2,
				env,
				globals
			}));
		}

		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.m127542(exp, cframe, env, globals);
		}
	}
}
