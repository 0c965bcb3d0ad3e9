/*
 * Implements a closure that takes no arguments. When it is called with an empty argument list, it
 * looks up the value bound to FormName, wraps it in a one-element list and applies whatever is
 * bound to FormCloseFormResult to that list. Any other call goes through the rejection path in
 * apply, which returns the empty stream, returns the expression itself, or throws, depending on
 * exp.
 */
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
	public class CarClosure : ClosureAtom
	{
		public Flowable InvokeCar(Environment env, Globals globals)
		{
			// The argument list is built by consing the FormName value onto nil, and null is
			// passed as the callee's expression.
			return env.lookupVariable(SymbolCatalog.FormCloseFormResult).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Selects the branch in apply; case 0 is the only one with a body.
		/// </summary>
		public int closureid = 0;

		public CarClosure(int cid, Environment env, Globals globals) : 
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
						r = InvokeCar(env.adjoin((Frame)a.getHead()), globals);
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
			return new CarClosure(closureid, env, null);
		}
	}


}
