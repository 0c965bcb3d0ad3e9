/*
 * Mirrors GoalClosure2's dispatch. Closure id 0 returns an empty string atom for no arguments, and
 * id 1 binds two arguments to Symbols.m124494 and m124524 and evaluates ApplyRule. ApplyRule
 * builds a core value by calling Symbols.z1124603 on (z1124669(second argument,
 * m124598(AutoScaleBaseSizeName)), m124448). It returns that value either alone or wrapped in a
 * three-argument call, depending on a test.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Closures27 {
	[System.Serializable]
	public class RuleClosure : ClosureAtom {
		/// <summary>
		/// Same two-argument binding as GoalClosure2.MatchArgs, and any other count gives the empty
		/// stream.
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
		public Flowable ApplyRule(Environment env, Globals globals){
			// The wrapped path is taken unless the head of Symbols.m124534 applied to (z1124511
			// value, TRUE) is Globals.FALSE.
			if (env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.z1124511).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				// Arguments are evaluated left to right, so m124488(TRUE) runs before the core
				// computation and m124488(FALSE) after it, and their three results go to
				// Symbols.z1124531. The single-element lists (TRUE), (AutoScaleBaseSizeName) and
				// (FALSE) are built on first use and then reused from static fields.
				return env.lookupVariable(Symbols.z1124531).apply(env.lookupVariable(Symbols.m124488).apply(FormPropertyAtoms.CachedCompound27 != null ? FormPropertyAtoms.CachedCompound27 : (FormPropertyAtoms.CachedCompound27 = new Compound((Sexp) Globals.TRUE, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1124603).apply(env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(FormPropertyAtoms.CachedCompound18 != null ? FormPropertyAtoms.CachedCompound18 : (FormPropertyAtoms.CachedCompound18 = new Compound((Sexp) FormPropertyAtoms.AutoScaleBaseSizeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124448).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124488).apply(FormPropertyAtoms.CachedCompound26 != null ? FormPropertyAtoms.CachedCompound26 : (FormPropertyAtoms.CachedCompound26 = new Compound((Sexp) Globals.FALSE, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				// Computes only the core value, with no calls of m124488 around it.
				return env.lookupVariable(Symbols.z1124603).apply(env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(FormPropertyAtoms.CachedCompound18 != null ? FormPropertyAtoms.CachedCompound18 : (FormPropertyAtoms.CachedCompound18 = new Compound((Sexp) FormPropertyAtoms.AutoScaleBaseSizeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124448).crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Returns the constant empty string atom whatever the environment holds.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals){
			return FormPropertyAtoms.EmptyString;
		}
		public int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches the same way as GoalClosure2.apply, so an argument mismatch follows the same
		/// symbol, empty-stream or exception rules.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable item = null;
			Flowable result = null;
			switch (closureid)
			{
				case 1 : result = MatchArgs(args, env, globals);
						if (result != KStream.theEmptyStream)
						{
							item = ApplyRule(env.adjoin((Frame) result.getHead()), globals);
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
			// Reached when the argument count did not fit the closure id.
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
		/// Keeps closureid and rebinds to env. The constructor ignores globals, so passing null is
		/// harmless.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new RuleClosure(closureid, env, null);
		}
	}
}
