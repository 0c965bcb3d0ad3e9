/*
 * Defines a one-argument closure that calls the AddMultiple procedure on two type-map lookups for
 * the Outlook recipient type. apply checks its arguments through BuildArgumentFrame, then resolves
 * each procedure by name through the closure's captured environment.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MAPI_Recipient:ClosureAtom
	{
        public MAPI_Recipient(Environment env)
			: base(env)
		{
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
            // A result other than the empty stream means exactly one argument arrived; any other
            // count makes apply throw.
            Flowable results = BuildArgumentFrame(args, env, globals);
			if (results == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The argument frame is layered over the captured environment, so the lookups below
			// see ExpA plus the closure's own bindings.
			env = this.env.adjoin((Frame) results.getHead());
            Flowable _bind9_8 = env.lookupVariable(OutlookSymbols.AddMultiple);
            Flowable _bind13_16 = env.lookupVariable(OutlookSymbols.TypeMapLookup);
            // Built on first use and then reused from the shared slot; slot 58 below works the
            // same way.
            Compound _bind12_15 = (OutlookMapAtoms.CompoundSlot59 != null) ? OutlookMapAtoms.CompoundSlot59 : (OutlookMapAtoms.CompoundSlot59 = new Compound(OutlookMapAtoms.ActiveXToIntrinsic, new Compound(OutlookMapAtoms.OutlookRecipientType, Compound.nil)));
            Flowable _bind11_14 = _bind13_16.apply(_bind12_15, null, globals);
            Flowable _bind10_12 = env.lookupVariable(OutlookSymbols.TypeMapLookup);
            Flowable _bind14_18 = env.lookupVariable(OutlookSymbols.NewCollectionVar);
            Compound _bind15_20 = (OutlookMapAtoms.CompoundSlot58 != null) ? OutlookMapAtoms.CompoundSlot58 : (OutlookMapAtoms.CompoundSlot58 = new Compound(OutlookMapAtoms.OutlookRecipientType, Compound.nil));
            Flowable _bind16_22 = _bind14_18.apply(_bind15_20, null, globals);
            // This second lookup receives the two-element list (TypeMaps, new collection result).
            Flowable _bind17_24 = _bind10_12.apply(((Sexp) OutlookMapAtoms.TypeMaps).crossCons(_bind16_22.crossCons((Flowable) Compound.nil)), null, globals);
            return _bind9_8.apply(_bind11_14.crossCons(_bind17_24.crossCons((Flowable) Compound.nil)), null, globals);
		}
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			// Example: args (x) has a nil cdr and gives one binding, ExpA to x; args () or (x y)
			// give the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				binds = binds.addBinding(new Binding(OutlookSymbols.ExpA, (Flowable) exp.car));
				return binds;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}
}
