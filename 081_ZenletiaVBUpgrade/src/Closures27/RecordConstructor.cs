/*
 * Defines a type constructor that, when built, registers itself under the Type symbol. Through
 * execbody it installs eval and intensionalEval as QueryClosure2 instances 0 and 1 on an
 * uninitialized environment. Its match accepts exactly two arguments, binding the first to Untyped
 * and the second to E, the variables QueryClosure2.Solve reads.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable]
	public class RecordConstructor : TypeConstructor
	{
		/// <summary>
		/// Creates the constructor in env and binds it to functor; the constructor also defines
		/// Type in the same env.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RecordConstructor(env, globals));
		}
		
		public RecordConstructor(Environment e, Globals g) : base(Symbols._symbol_tC)
		{
			env = e;
			globals = g;
			type = Symbols._symbol_Type;
			e.defineVariable(Symbols._symbol_Type, this);
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined only while env reports itself uninitialized.
			if (! env.IsInitialized())
			{
				env.defineMethod(Symbols._symbol_eval, new QueryClosure2(0, env, globals));
				env.defineMethod(Symbols._symbol_intensionalEval, new QueryClosure2(1, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Any other length fails with the empty stream. For (x y) the frame binds Untyped to x
			// and E to y.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols._symbol_Untyped, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols._symbol_E, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
