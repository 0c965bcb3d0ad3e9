/*
 * Binds the single argument under XSymbol in a new frame placed over the closure's captured
 * environment. It then looks up the values of ExtendSymbol and PairSymbol in that environment and
 * calls them with a fixed two-atom list, which is built once and cached in CalendarAtomTable.
 * CreateArgumentFrame checks the arity, so any argument list that does not have exactly one
 * element makes apply throw before any lookup.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade.Maps.CalendarControl;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
    public class SSCalendarWidgets_A___Library__ : ClosureAtom
    {
        public SSCalendarWidgets_A___Library__(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
              Environment oldEnv = this.env;

            Flowable newStre = CreateArgumentFrame(args, oldEnv, globals);
            // This branch runs for zero arguments or for two or more; for example, the list (a b)
            // has a non-nil cdr and lands here.
            if (newStre == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // The lookups below go through this adjoined environment, so they run with this call's
            // XSymbol binding in scope.
            oldEnv = this.env.adjoin((Frame)newStre.getHead());

            Flowable mr_resToUpper = oldEnv.lookupVariable(SymbolConstants.ExtendSymbol);
            Flowable mr_litSequence = oldEnv.lookupVariable(SymbolConstants.PairSymbol);
            Compound syll1 = CalendarAtomTable.CompoundSlot01;
            // The list is built on the first call only and stored in the shared table slot, so
            // every later call reuses the same compound instance.
            if (syll1 == null)
                syll1 = CalendarAtomTable.CompoundSlot01 = new Compound(CalendarAtomTable.ActiveXToIntrinsicAtom, new Compound(CalendarAtomTable.MappedAtom, Compound.nil));

            return mr_resToUpper.apply(mr_litSequence.apply(syll1, null, globals).crossCons(Compound.nil), null, globals);
}

        public Flowable CreateArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            // One argument means a non-nil list whose cdr is nil; its car becomes the value of
            // XSymbol in a frame started from PairFrame.nil.
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                bindings = bindings.addBinding(new Binding(SymbolConstants.XSymbol, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                
                return KStream.theEmptyStream;
            }
        }
    }
}
