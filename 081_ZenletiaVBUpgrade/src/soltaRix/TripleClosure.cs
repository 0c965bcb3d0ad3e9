using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable]
	public class TripleClosure : ClosureAtom
	{
		public Flowable InvokeTriple(Environment env, Globals globals)
		{
			// The nested crossCons calls build (Grid I J) from the inside out, starting from nil.
			// Example: Grid=g, I=1, J=2 gives (g 1 2).
			return env.lookupVariable(SymbolCatalog.FormClearGridIjFieldResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.I).crossCons(env.lookupVariable(SymbolCatalog.J).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Selects the branch in apply; case 0 is the only one with a body.
		/// </summary>
		public int closureid = 0;

		public TripleClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r = null, a = null;
			switch (this.closureid)
			{
				case 0:
					// The body runs only for an empty argument list; a records whether the call
					// was accepted.
					if (args == (Compound)Compound.nil)
					{
						a = PairFrame.nil;
						r = InvokeTriple(env.adjoin((Frame)a.getHead()), globals);
					}
					else a = KStream.theEmptyStream;
					break;
			}
			
			// On rejection, the callx operator gets the empty stream, a symbol expression comes
			// back unchanged, and anything else raises OutOfTheLanguageException.
			if (a == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator) return KStream.theEmptyStream;
				if(exp is SymbolAtom) r = exp;
				else 
                    throw new OutOfTheLanguageException(exp);
			}
			return r;
		}

		/// <summary>
		/// The copy keeps closureid but captures the given environment; the constructor ignores the
		/// null globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new TripleClosure(closureid, env, null);
		}
	}


}
