/*
 * Implements four accessor operations on an object's environment, chosen by closureid: 0 stores
 * its single argument as the ExpSymbol value, 1 reads ExpSymbol, 2 stores its single argument as
 * the TypeSymbol value, and 3 reads TypeSymbol. Setters bind the argument under NewExp or NewType
 * in a fresh frame, extend the closure's environment with it, and copy the value across with
 * setVariable. When the argument count is wrong, apply uses the same fallback for every id.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures22
{
	[System.Serializable]
	public class ObjectAccessorClosure : ClosureAtom
	{
		public Flowable LookupStoredValue(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolCatalog.TypeSymbol);
		}
		
		
		/// <summary>
		/// Accepts exactly one argument, for example (v), and returns a frame binding NewType to v;
		/// an empty list or two or more arguments give the empty stream, which apply treats as a
		/// shape mismatch.
		/// </summary>
		public Flowable BindStoredValue(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				frame = frame.addBinding(new Binding(VbSymbolCatalog.NewType, (Flowable)exp.car));
				return frame;
			}
		}
		
		
		public Flowable StoreValue(Environment env, Globals globals)
		{
			// NewType is found in the frame that apply adjoined, so it must be called on that
			// extended environment rather than on the bare closure environment.
			return env.setVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.NewType));
		}
		
		public Flowable ReadResultList(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolCatalog.ExpSymbol);
		}
		
		
		/// <summary>
		/// Same one-argument rule as BindStoredValue, but binds NewExp for the ExpSymbol setter.
		/// </summary>
		public Flowable BindCandidate(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				frame = frame.addBinding(new Binding(VbSymbolCatalog.NewExp, (Flowable)exp.car));
				return frame;
			}
		}
		
		
		/// <summary>
		/// Replaces the ExpSymbol value with the argument rather than adding to a list.
		/// </summary>
		public Flowable AppendResult(Environment env, Globals globals)
		{
			return env.setVariable(VbSymbolCatalog.ExpSymbol, env.lookupVariable(VbSymbolCatalog.NewExp));
		}
		
		/// <summary>
		/// Selects which of the four operations apply performs; set once by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		public ObjectAccessorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable res = null;
            Flowable frame = null;
            // Every case leaves frame set either to a real frame or to the empty stream, and the
            // check after the switch relies on that.
            switch (closureid)
            {
                case 3:
                    // Getters accept only the empty argument list; anything else is marked as a
                    // mismatch.
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        res = LookupStoredValue(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    frame = BindStoredValue(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {
                        res = StoreValue(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        frame = PairFrame.nil;
                        res = ReadResultList(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    frame = BindCandidate(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {
                        res = AppendResult(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
            }
            // On a mismatch the result depends on the call context: the CallXOperator marker
            // yields the empty stream, any other symbol is returned unchanged, and a non-symbol
            // raises OutOfTheLanguageException.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == VbSymbolCatalog.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Globals are passed as null; the constructor does not store them, so the copy differs
			// only in its environment.
			return new ObjectAccessorClosure(this.closureid, env, null);
		}
	}
}
