/*
 * Implements a family of closures for the Kablok runtime in one class, where closureid picks which
 * matcher and body apply runs. Each matcher turns the argument list into a frame of bindings, and
 * the body then evaluates in the closure's environment adjoined with that frame. Closure 0 defines
 * closure 1 and four successive values for m242796 (its own symbol, then closures 2, 3 and 5), and
 * applies m242796 to its argument. Closure 3 splits a checked expression into head and rest and
 * hands closure 4 with the rest to m241792. Only when closure 4 raises a flag does closure 3
 * rebuild the result through closure 1. call is the continuation that flatmap reaches through
 * GenericInternalFunction labels.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	/// <summary>
	/// Every instance runs the same code: closureid chooses the body, and env, held by ClosureAtom,
	/// is the environment each body extends.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure3 : ClosureAtom
	{
		/// <summary>
		/// Values 0 to 6 each have a case in apply; any other id leaves pairs null, so apply
		/// returns null without matching or falling back.
		/// </summary>
		public int closureid = 0;


		/// <summary>
		/// The globals argument is not stored, since bodies receive globals through apply or call
		/// instead.
		/// </summary>
		public SpecialFormClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Continuation entered from GenericInternalFunction, where state holds the values captured
		/// when that function was built. Label 0 finishes ExpandAlternatives with state [exp, env,
		/// globals], and label 1 finishes closure 3's flatmap with state [globals].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{

			Flowable result = null;


			switch (label)
			{

				case 1: 
					// The adjoined environment is also kept in the static
					// InternalFunction.addjoinresult, so it is shared by all instances and
					// overwritten on each call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ProcessBindings(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

				case 0: 
					// Here arg is the frame produced by CheckExpression, not an argument list, so
					// it is cast directly to Frame.
					result = AddExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}

			return result;

		}


		/// <summary>
		/// A frame from the matcher means a match, and the body runs in env adjoined with that
		/// frame's head; theEmptyStream means no match and falls to the rule after the switch. exp
		/// is the fallback for a failed match, not the call's argument.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable pairs = null;

			switch (closureid)
			{

				case 5: 
					pairs = MatchTypedArg(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = EvaluateFrame(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;

				case 4: 
					pairs = MatchNamedArg(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = DefineResult(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;

				case 3: 
					pairs = MatchSingleExpression(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						// Unless exp is the z1241809 symbol, only the first frame is processed;
						// with that symbol, every frame from the stream is processed lazily
						// through call label 1.
						if (!(exp == SymbolTable2.z1241809))
						{
							result = ProcessBindings(env.adjoin((Frame)pairs.getHead()), globals);
						}
						else
						{
							result = pairs.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						}
					}
					break;

				case 2: 
					pairs = MatchArg(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = ReturnVariable(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;

				case 1: 
					pairs = MatchThreeArgs(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = ExecuteSteps(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;

				case 6: 
					pairs = MatchNullary(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = ReturnNil(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;

				case 0: 
					pairs = BindSingleArg(args, env, globals);
					if (!(pairs == KStream.theEmptyStream))
					{
						result = RunDefinitions(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;
			}

			// With no match, the z1241809 symbol yields an empty stream, and any other symbol is
			// returned as given. Anything else, including a null exp, throws
			// OutOfTheLanguageException.
			if ((pairs == KStream.theEmptyStream))
			{
				if (exp == SymbolTable2.z1241809)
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
		/// The copy keeps closureid but closes over the given env; the constructor does not use
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new SpecialFormClosure3(closureid, env,null);

		}


		/// <summary>
		/// Uses the same test as the other single-argument matchers, so it succeeds only for a list
		/// of exactly one element and binds nothing.
		/// </summary>
		public Flowable MatchNullary(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil: (x) matches, while () and (x y)
			// fail.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Body of closure 6; it ignores the bindings and returns the empty list.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{

			return Compound.nil;

		}

		/// <summary>
		/// Matcher for closure 0; it binds z1242495 to the sole argument.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{

				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242495, exp.car));

				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;

			}

		}

		public Flowable RunDefinitions(Environment env, Globals globals)
		{

			return DefineClosures(env, globals);

		}

		/// <summary>
		/// Body of closure 0. Each define is forced at once so that it takes effect before the next
		/// line reads the environment, and every closure created here is built over this same env.
		/// </summary>
		public Flowable DefineClosures(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m242788, new SpecialFormClosure3(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, SymbolTable2.m242796)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new SpecialFormClosure3(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new SpecialFormClosure3(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new SpecialFormClosure3(5, env, globals))).forceAllSolutions();
			// Passes the bound argument as a one-element list with a null exp. If the value found
			// is one of these closures and its matcher fails, apply therefore throws.
			return env.lookupVariable(SymbolTable2.m242796).apply(env.lookupVariable(SymbolTable2.z1242495).crossCons(Compound.nil),null,globals);

		}

		/// <summary>
		/// Matcher for closure 5: it accepts one argument that AMHelper.isType accepts for z1242869
		/// and binds it to m242744. A wrong type fails just like a wrong count.
		/// </summary>
		public Flowable MatchTypedArg(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{


				if (AMHelper.isType(SymbolTable2.z1242869, exp.car, env, globals))
				{

					cframe = cframe.addBinding(new Binding(SymbolTable2.m242744, exp.car));

				}
				else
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

		public Flowable EvaluateFrame(Environment env, Globals globals)
		{

			return ApplyAndReturn(env, globals);

		}

		/// <summary>
		/// Calls z1242577 on the argument only for its effect, forcing all solutions first, then
		/// returns the argument itself.
		/// </summary>
		public Flowable ApplyAndReturn(Environment env, Globals globals)
		{

			env.lookupVariable(SymbolTable2.z1242577).apply(env.lookupVariable(SymbolTable2.m242744).crossCons(Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m242744);

		}

		/// <summary>
		/// Matcher for closure 3: the sole argument is the expression to split, and the result is a
		/// stream of frames rather than a single frame.
		/// </summary>
		public Flowable MatchSingleExpression(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return ExpandAlternatives(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Example: for (f x y), CheckExpression yields a frame with z1241797 = f and m241796 = a
		/// segment over (x y). The flatmap then adds m241804 = (f x y) through call label 0.
		/// </summary>
		public Flowable ExpandAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Flowable result = CheckExpression(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));

		}

		public Flowable AddExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolTable2.m241804, exp));
			return cframe;

		}

		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression means no match; a non-null result is
		/// cast to Compound, so it must be a list.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if ((exp != null))
			{
				return BindHead((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// An empty list has no head to bind, so it fails the match.
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241797, exp.car));
				exp = exp.cdr;
			}

			Compound iseg = exp;

			return BindSegment(exp, iseg, cframe, env, globals);

		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// The rest is wrapped as a SegmentAtom from exp to nil, covering all remaining
			// elements, possibly none.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241796, new SegmentAtom(exp, (Compound) Compound.nil)));

		}

		/// <summary>
		/// Body used by closure 3. z1242801 starts as FALSE and only closure 4 (DefineResult),
		/// created over this env and passed with the segment to m241792, sets it to TRUE; m241792's
		/// result is stored as z1242791.
		/// </summary>
		public Flowable ProcessBindings(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z1242801, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z1242791, env.lookupVariable(SymbolTable2.m241792).apply(new SpecialFormClosure3(4, env, globals).crossCons(env.lookupVariable(SymbolTable2.m241796).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// If no call of closure 4 raised the flag, the original expression m241804 is returned
			// unchanged. Otherwise m242788 is applied to the expression, its head and z1242791,
			// which fills the three slots of MatchThreeArgs.
			return env.lookupVariable(SymbolTable2.z1242801).getHead() == Globals.FALSE ? env.lookupVariable(SymbolTable2.m241804) : env.lookupVariable(SymbolTable2.m242788).apply(env.lookupVariable(SymbolTable2.m241804).crossCons(env.lookupVariable(SymbolTable2.z1241797).crossCons(env.lookupVariable(SymbolTable2.z1242791).crossCons(Compound.nil))),null,globals);

		}

		/// <summary>
		/// Matcher for closure 4; it binds z1241787 to the sole argument, the same way MatchArg
		/// does.
		/// </summary>
		public Flowable MatchNamedArg(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{

				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241787, exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Body of closure 4: it applies m242796 to the argument and stores the result as z1242803.
		/// If m242804 applied to the argument and that value returns FALSE, it sets z1242801 to
		/// TRUE. The computed value is returned either way.
		/// </summary>
		public Flowable DefineResult(Environment env, Globals globals)
		{

			((Sexp)env.defineVariable(SymbolTable2.z1242803, env.lookupVariable(SymbolTable2.m242796).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			//in the if expression ...
			if ((env.lookupVariable(SymbolTable2.m242804).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(env.lookupVariable(SymbolTable2.z1242803).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE))
			{
				((Sexp)env.setVariable(SymbolTable2.z1242801, Globals.TRUE)).forceAllSolutions();
			}

			return env.lookupVariable(SymbolTable2.z1242803);

		}

		/// <summary>
		/// Matcher for closure 2, whose body ReturnVariable returns the bound argument unchanged.
		/// </summary>
		public Flowable MatchArg(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{

				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241787, exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable ReturnVariable(Environment env, Globals globals)
		{

			return env.lookupVariable(SymbolTable2.z1241787);

		}

		/// <summary>
		/// Matcher for closure 1: it needs exactly three arguments, bound in order to m242792,
		/// z1241797 and z1242791. For example, (a b c) matches, while two or four arguments fail.
		/// </summary>
		public Flowable MatchThreeArgs(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{

				cframe = cframe.addBinding(new Binding(SymbolTable2.m242792, exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241797, exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242791, exp.car));

				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Body of closure 1. When z1241877 applied to the optimized env returns FALSE, m241786 is
		/// applied to the head and that env, and the result is applied to the arguments; otherwise
		/// the head is applied directly. Both branches build the argument list by appending
		/// z1242791 to nil rather than consing it as one element.
		/// </summary>
		public Flowable ExecuteSteps(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m242790, env.lookupVariable(SymbolTable2.z1241877).apply(((Sexp)env.optimize()).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE ?

										env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241797).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(SymbolTable2.z1242791).crossAppend(Compound.nil),null,globals) :

										env.lookupVariable(SymbolTable2.z1241797).apply(env.lookupVariable(SymbolTable2.z1242791).crossAppend(Compound.nil),null,globals))).forceAllSolutions();

			//in the quote expression
			UpgradeConstants.UnsetCompound = ((UpgradeConstants.UnsetCompound == null)? (UpgradeConstants.UnsetCompound = new Compound((Sexp)Compound.nil, (Compound)Compound.nil)) : UpgradeConstants.UnsetCompound);

			// UnsetCompound is created once on first use and then reused: a one-element list
			// holding nil. When z1241877 applied to it returns FALSE, m242790 is replaced by
			// applying nil to m242792 and the current m242790.
			if ((env.lookupVariable(SymbolTable2.z1241877).apply(UpgradeConstants.UnsetCompound,null,globals).getHead() == Globals.FALSE))
			{
				((Sexp)env.setVariable(SymbolTable2.m242790, ((Sexp)Compound.nil).apply(env.lookupVariable(SymbolTable2.m242792).crossCons(env.lookupVariable(SymbolTable2.m242790).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			}

			//in the variable name
			return env.lookupVariable(SymbolTable2.m242790);

		}

	}

}
