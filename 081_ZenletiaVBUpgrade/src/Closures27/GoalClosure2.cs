/*
 * Serves as a callable closure whose behaviour is picked by closureid. Id 0 takes no arguments and
 * returns an empty string atom. Id 1 takes exactly two arguments, binds them, and runs ApplyGoal,
 * which first runs SolveGoal for its effects and then calls the function bound to Symbols.z1124531
 * with no arguments. SolveGoal keeps its working value in the environment variable
 * Symbols.z1124709, and ExtractTarget reshapes that value through the Match helpers. Every Match
 * helper returns either a Frame or KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures27 {
	[System.Serializable]
	public class GoalClosure2 : ClosureAtom {
		/// <summary>
		/// Binds the first argument to Symbols.m124494 and the second to Symbols.m124524. Any count
		/// other than two gives the empty stream.
		/// </summary>
		public Flowable MatchArgs(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyGoal(Environment env, Globals globals){
			// The solutions are forced only for their effects; the returned value comes from the
			// zero-argument call that follows.
			SolveGoal(env, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.z1124531).apply(Compound.nil, null, globals);
		}
		public Flowable SolveGoal(Environment env, Globals globals){
			((Sexp) env.defineVariable(Symbols.z1124709, env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Replaces the value with the extracted target, or Compound.nil if neither pattern
			// matched.
			env.setVariable(Symbols.z1124709, ExtractTarget(env, globals)).forceAllSolutions();
			// Calls Symbols.z1124719 with (target, m124720, z1124703), and the next line calls it
			// again with z1124721 in the middle slot. Both results are forced and then discarded.
			env.lookupVariable(Symbols.z1124719).apply(env.lookupVariable(Symbols.z1124709).crossCons(env.lookupVariable(Symbols.m124720).crossCons(env.lookupVariable(Symbols.z1124703).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z1124719).apply(env.lookupVariable(Symbols.z1124709).crossCons(env.lookupVariable(Symbols.z1124721).crossCons(env.lookupVariable(Symbols.z1124703).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// If the head of the Symbols.m124724 call on [z1124725(target, FALSE),
			// m124726(z1124727(z1124703), OneAtom)] is FALSE, the result is Globals.TRUE.
			// Otherwise it is Symbols.m124722 applied to the list (z1124723 value, target).
			return env.lookupVariable(Symbols.m124724).apply(env.lookupVariable(Symbols.z1124725).apply(env.lookupVariable(Symbols.z1124709).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124726).apply(env.lookupVariable(Symbols.z1124727).apply(env.lookupVariable(Symbols.z1124703).crossCons(Compound.nil), null, globals).crossCons(((Sexp) FormPropertyAtoms.OneAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.m124722).apply(env.lookupVariable(Symbols.z1124723).crossCons(env.lookupVariable(Symbols.z1124709).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Looks at the head of Symbols.z1124709 and tries the direct pattern first, then the
		/// wrapper pattern. For example, a form shaped (z1124651 x) yields x, (m124650 a (z1124651
		/// x)) also yields x, and anything else yields Compound.nil.
		/// </summary>
		public Flowable ExtractTarget(Environment env, Globals globals){
			Sexp exp = null;
			exp = env.lookupVariable(Symbols.z1124709).getHead();
			Flowable item = null;
			Frame cframe = null;
			cframe = PairFrame.nil;
			bool test = (item = MatchValueDirect(exp, cframe, env, globals)) == KStream.theEmptyStream;
			if (!test)
			{
				// The matched frame is adjoined only to read back Symbols.m124626; the caller's
				// environment is not changed.
				env = env.adjoin((Frame) item.getHead());
				return env.lookupVariable(Symbols.m124626);
			}
			else
			{
				test = (item = MatchWrapper(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if (!test)
				{
					env = env.adjoin((Frame) item.getHead());
					return env.lookupVariable(Symbols.m124626);
				}
				else
				{
					item = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// A null from wfeFunctorCheckExpression means the functor check failed, which is reported
		/// as the empty stream.
		/// </summary>
		public Flowable MatchWrapper(Sexp exp, Frame cframe, Environment env, Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m124650);
			if (exp != null)
			{
				return MatchWrapperArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchWrapperArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			bool test = exp == Compound.nil;
			if (!test)
			{
				// The wrapper's first argument is bound to Symbols.m124716 before the remaining
				// arguments are checked.
				cframe = cframe.addBinding(new Binding(Symbols.m124716, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Fails when zero or more than one arguments remain, so the wrapper must have exactly
			// two arguments.
			test = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!test)
			{
				// The bindings gathered so far travel on in cframe, so a successful nested match
				// returns a frame holding both m124716 and m124626.
				return MatchValueNested(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueNested(Sexp exp, Frame cframe, Environment env, Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z1124651);
			if (exp != null)
			{
				return MatchValueNestedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchValueNestedArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// The condition holds only for exactly one argument.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124626, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueDirect(Sexp exp, Frame cframe, Environment env, Globals globals){
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z1124651);
			if (exp != null)
			{
				return MatchValueDirectArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchValueDirectArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124626, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The environment passed in is ignored; the result is always the same constant atom.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals){
			return FormPropertyAtoms.EmptyString;
		}
		/// <summary>
		/// Set at construction and kept by getcopy; values 0 and 1 are the ones dispatched in
		/// apply.
		/// </summary>
		public int closureid = 0;
		public GoalClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable item = null;
			Flowable result = null;
			switch (closureid)
			{
				case 1 : result = MatchArgs(args, env, globals);
						if (result != KStream.theEmptyStream)
						{
							// The matched frame extends the closure's captured environment, not
							// the caller's.
							item = ApplyGoal(env.adjoin((Frame) result.getHead()), globals);
						}
						break;
				case 0 : if (args == Compound.nil)
						{
							result = PairFrame.nil;
							item = EmptyResult(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							result = KStream.theEmptyStream;
						}
						break;
			}
			// On an argument mismatch, Symbols.z1124441 as exp turns into the empty stream, any
			// other symbol is returned as is, and any non-symbol raises OutOfTheLanguageException.
			if (result == KStream.theEmptyStream)
			{
				if (exp == Symbols.z1124441)
				{
					item = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					item = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return item;
		}
		/// <summary>
		/// The copy keeps closureid but captures the new environment. Passing null for globals is
		/// harmless because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new GoalClosure2(closureid, env, null);
		}
	}
}
