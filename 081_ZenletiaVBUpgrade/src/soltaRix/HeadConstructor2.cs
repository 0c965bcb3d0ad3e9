/*
 * Defines a statement form under FormClearGrid. Creating the constructor defines RStatement in the
 * given environment as this instance. match accepts exactly one argument and binds it to Grid.
 * execbody installs a HeadClosure under ResTo whenever the environment reports it is not
 * initialized. That closure later reads the Grid binding.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable]
	public class HeadConstructor2 : TypeConstructor
	{
		/// <summary>
		/// The constructor is bound under the caller's functor, in addition to the RStatement
		/// definition made inside the constructor itself.
		/// </summary>
		public static Flowable DefineHead(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new HeadConstructor2(env, globals));
		}


		public override void execbody(Environment env, Globals globals)
		{
			// The guard stops the ResTo method from being redefined once the environment is
			// initialized.
			if(! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new HeadClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Example: (g) binds Grid to g, while () or (g h) returns the empty stream instead of
			// a frame.
			if (exp == (Compound)Compound.nil || exp.cdr != (Compound)Compound.nil) return KStream.theEmptyStream;
			else
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Grid, exp.car));

				return frame;
			}
		}		
        
        public HeadConstructor2(Environment e, Globals g)
            : base(SymbolCatalog.FormClearGrid)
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
