using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable]
	public class TripleConstructor : TypeConstructor
	{
		/// <summary>
		/// The constructor is bound under the caller's functor, in addition to the RStatement
		/// definition made inside the constructor itself.
		/// </summary>
		public static Flowable DefineTriple(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new TripleConstructor(env, globals));
		}


		public override void execbody(Environment env, Globals globals)
		{
			// The guard stops the ResTo method from being redefined once the environment is
			// initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new TripleClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Any length other than three, including an empty list, returns the empty stream
			// instead of a frame.
			if (exp.Length() == 3)
			{
				// Positions map in order, so (g 1 2) binds Grid=g, I=1 and J=2; exp is advanced
				// after each binding.
				frame = frame.addBinding(new Binding(SymbolCatalog.Grid, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.I, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.J, exp.car));
				exp = exp.cdr;

				return frame;
			}
			else return KStream.theEmptyStream;
		}		
        
        public TripleConstructor(Environment e, Globals g)
            : base(SymbolCatalog.FormClearGridIjField)
        {
            // type and the RStatement definition mark this instance as a statement constructor in
            // e.
            this.env = e;
            this.globals = g;
            type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement,this);
        }
	
	
	}

}
