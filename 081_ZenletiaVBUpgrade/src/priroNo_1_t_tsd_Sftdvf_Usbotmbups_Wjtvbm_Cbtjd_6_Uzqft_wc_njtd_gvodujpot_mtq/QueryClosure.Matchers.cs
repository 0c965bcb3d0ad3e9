/*
 * Three nested pattern matchers, which QueryClosure.MatchRuleArguments tries as alternatives on
 * one expression. Each match() entry requires an AmpDot form and walks it step by step.
 * wfeFunctorCheckExpression returns the form only when its functor is the given symbol, and the
 * cdr of that form is its argument list. Each step either extends the incoming Frame with a
 * binding or returns KStream.theEmptyStream to mean no match. The first argument is matched on its
 * own; its frame stream is then flatmapped through GenericInternalFunction label 0, which
 * re-enters call() to match the remaining arguments against each frame. Every successful match
 * binds Obj and Pmev, and FormMatcher also binds Obj0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	public partial class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Accepts only (AmpDot (AmpId a) (AmpId b)), binding a to Obj and b to Pmev. A missing or
		/// extra argument at any level, or a different functor, gives the empty stream instead of a
		/// frame.
		/// </summary>
		[Serializable]
		public class GoalMatcher : SchMatcherFunc
		{
		
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		
			public GoalMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
		
			/// <summary>
			/// Entry point reached through match(). exp is reassigned to the checked form, so its
			/// cdr is the argument list of the AmpDot. A different functor fails at once, before
			/// any binding is made.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
				{
					return MatchGoalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// An AmpDot with no arguments fails here. Otherwise the first argument is matched into
			/// a frame stream, and for each frame it yields, call label 0 matches the remaining
			/// arguments. The state passed to GenericInternalFunction is the rest of the list, env
			/// and globals, in the order the casts in call() expect.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one remaining argument. The test rejects nil and any list whose cdr
			/// is not nil, so (x) passes while () and (x y) fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchGoalTerm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The single remaining argument must itself be an AmpId form; its argument list goes
			/// to BindGoalVariable.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindGoalVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the AmpId's only argument to Pmev. The extended frame itself is returned as
			/// the successful result; zero or several arguments give the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument of the outer AmpDot must be an AmpId form; anything else ends the
			/// match here.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindGoalResult(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the AmpId's only argument to Obj. With zero or two arguments nothing is bound
			/// and the empty stream is returned.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation used by the flatmap in MatchGoalArgs. arg is one frame produced by the
			/// first-argument match, and label 0 resumes with the remaining arguments. Any other
			/// label leaves result null.
			/// </summary>
			public override Flowable call (int label, Object[] state,Sexp arg)
			{
				Flowable result=null;
				switch(label)
				{
					case 0:
						result = MatchGoalSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
				return result;
			}
			/// <summary>
			/// SchMatcherFunc hook: starts the walk at the outer AmpDot check with the caller's
			/// frame.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchGoalForm(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Accepts only (AmpDot (AmpDot o (AmpId a)) (AmpId b)). o is bound to Obj0 with no check
		/// on its shape, a to Obj and b to Pmev. Unlike GoalMatcher, the first argument is a nested
		/// AmpDot pair rather than an AmpId.
		/// </summary>
		[Serializable]
		public class FormMatcher : SchMatcherFunc
		{
		
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		
			public FormMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
		
			/// <summary>
			/// Entry point reached through match(). The outer form must be an AmpDot, and its cdr
			/// becomes the argument list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
				{
					return MatchFormArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same chaining as in GoalMatcher. An empty argument list fails, and call label 0
			/// matches the rest of the list against each frame from the first argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchFormFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one argument must remain after the first: (x) passes, () and (x y) fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchFormTerm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The last outer argument must be an AmpId form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindFormVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the AmpId's single argument to Pmev and returns the frame as the result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first outer argument must itself be an AmpDot form; its own arguments go to
			/// MatchFormRest.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
				{
					return MatchFormRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the first inner argument to Obj0 whatever it is, then requires exactly one
			/// more inner argument. Example: inner arguments (o (AmpId a)) bind Obj0 to o and pass
			/// (AmpId a) on, while (o) alone or (o x y) fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj0, (Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchFormBody(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The second inner argument must be an AmpId form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindFormTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the inner AmpId's single argument to Obj; zero or several arguments fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation used by the flatmap in MatchFormArguments. Label 0 matches the
			/// remaining outer arguments against the frame in arg.
			/// </summary>
			public override Flowable call (int label, Object[] state,Sexp arg)
			{
				Flowable result=null;
				switch(label)
				{
					case 0:
						result = MatchFormSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
				return result;
			}
			/// <summary>
			/// SchMatcherFunc hook: starts at the outer AmpDot check.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctorForm(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Accepts only (AmpDot (AmpWithJoker (AmpId a)) (AmpId b)), binding a to Obj and b to
		/// Pmev. The first argument is wrapped in AmpWithJoker instead of the AmpId used by
		/// GoalMatcher.
		/// </summary>
		[Serializable]
		public class RuleMatcher : SchMatcherFunc
		{
		
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		
			public RuleMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
		
			/// <summary>
			/// Entry point reached through match(). The outer form must be an AmpDot.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
				{
					return MatchRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// An empty argument list fails. Otherwise call label 0 matches the rest of the list
			/// against each frame from the first argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one argument must remain after the first.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchRuleTerm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The last outer argument must be an AmpId form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the AmpId's single argument to Pmev.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first outer argument must be an AmpWithJoker form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpWithJoker)) != null)
				{
					return MatchRuleFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The AmpWithJoker form must have exactly one argument, which is checked further by
			/// MatchRuleSubterm.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchRuleSubterm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// That single argument must be an AmpId form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSubterm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
				{
					return BindRuleResult(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the inner AmpId's single argument to Obj.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation used by the flatmap in MatchRuleArgs. Label 0 resumes with the
			/// remaining outer arguments.
			/// </summary>
			public override Flowable call (int label, Object[] state,Sexp arg)
			{
				Flowable result=null;
				switch(label)
				{
					case 0:
						result = MatchRuleSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
				return result;
			}
			/// <summary>
			/// SchMatcherFunc hook: starts at the outer AmpDot check.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchRuleForm(exp, cframe, env, globals);
			}
		}
	}
}
