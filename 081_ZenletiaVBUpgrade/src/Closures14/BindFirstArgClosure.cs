/*
 * Two closure types for the Kablok evaluator each send a call to one of four fixed branches,
 * chosen by closureid. On apply, a branch first checks that the argument list holds exactly one
 * element and, if so, binds that element to FirstArgVariable in a new frame. It then adjoins the
 * frame to the captured environment, looks up ShortcutRuleFunction there and calls it with a
 * one-element list holding a fixed UpgradeMarker shortcut value, built once and kept in a static
 * UpgradeMarker field that every instance shares. When the argument list does not have exactly one
 * element, the exp parameter decides: NoMatchSymbol yields the empty stream, another symbol is
 * returned as is, and anything else throws OutOfTheLanguageException. The two classes differ only
 * in which shortcut values and cache fields their branches use.
 */
using System;

namespace Zenletia.VBUpgrade.Closures14
{
    /// <summary>
    /// Marks instances for .NET serialization; the cached argument lists live in static
    /// UpgradeMarker fields, so they are never part of a serialized instance.
    /// </summary>
    [Serializable()]
    public class BindFirstArgClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only closureid is stored here; the captured environment goes to the base constructor,
        /// and globals is not read, which is why getcopy can pass null for it.
        /// </summary>
        public BindFirstArgClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Accepts an argument list only when it has exactly one element. For args (a) the result
        /// is a fresh frame binding FirstArgVariable to a; for () or (a b) it is
        /// KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty frame means the returned frame holds this single binding and
            // nothing else.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The negated test reads as: the list is non-empty and has nothing after its first
            // element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The cast throws InvalidCastException if the single element is not a Flowable;
                // the frame returned is the one addBinding hands back.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                // Sentinel for a failed match; apply compares bind against this same value to
                // choose its fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs in the environment apply built by adjoining the binding frame, so
        /// ShortcutRuleFunction is looked up there. The call passes a list holding only
        /// ShortcutF11, not the bound argument, and null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // The first call builds the list and stores it in PendingCompound201; every later
            // call, from any instance of either closureid-3 path here, passes that same object.
            if (UpgradeMarker.PendingCompound201 != null)
                {arguments = UpgradeMarker.PendingCompound201;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutF11, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound201 = arguments;}
            
            // The callee's result is returned unchanged as the result of the closureid 3 branch.
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// Same one-element check and FirstArgVariable binding as BuildFrame3; used for closureid
        /// 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 2 branch: calls ShortcutRuleFunction with a list holding ShortcutF1, cached in
        /// PendingCompound202.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // When the static field is already set, no new Compound is allocated and the shared
            // instance is reused.
            if (UpgradeMarker.PendingCompound202 != null)
                {arguments = UpgradeMarker.PendingCompound202;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutF1, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound202 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// Same one-element check as the other BuildFrame methods; used for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 1 branch: calls ShortcutRuleFunction with a list holding ShortcutDel, cached
        /// in PendingCompound203.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // Built once on first use; later calls reuse the stored list.
            if (UpgradeMarker.PendingCompound203 != null)
                {arguments = UpgradeMarker.PendingCompound203;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutDel, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound203 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// One-element check and binding for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 0 branch: calls ShortcutRuleFunction with a list holding ShortcutCtrlZ, cached
        /// in PendingCompound204.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // Lazy cache as in the other branches; the Compound is created only while
            // PendingCompound204 is null.
            if (UpgradeMarker.PendingCompound204 != null)
                {arguments = UpgradeMarker.PendingCompound204;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlZ, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound204 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// Chooses the branch in apply and is carried over by getcopy; it is public and writable,
        /// so a change after construction changes which branch later calls take.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Works in two phases: the switch builds a frame and, on success, runs the branch; then,
        /// only when the frame step returned the empty stream, exp decides the result. Example:
        /// closureid 1 with args (x) returns the result of calling ShortcutRuleFunction on
        /// (ShortcutDel); with args () and exp NoMatchSymbol it returns the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // result stays null until a branch or the fallback sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bind = null;

            // Values other than 0 to 3 match no case, so bind and result both stay null after the
            // switch.
            switch (closureid)
            {
                // The frame is built against the captured this.env, and the whole argument list is
                // passed, so the one-element check happens inside BuildFrame3.
                case 3: bind = BuildFrame3(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                // The head of the returned frame is cast back to Frame before adjoining; env here
                // is the same captured field as this.env, so the closure's own environment is
                // extended, and adjoin's result is what the branch sees.
                result = ApplyCached3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 2: bind = BuildFrame2(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 1: bind = BuildFrame1(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 0: bind = BuildFrame0(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
            }

            // Only a failed one-element check leads here; a successful branch skips all of this.
            if (bind == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // NoMatchSymbol as exp asks for a silent failure: the empty stream comes back
                // instead of an error.
                if (exp == WellKnownSymbols.NoMatchSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
            else 
            {if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is returned itself as the result.
                    result = exp;
                } 
            else 
            
                {

// An exp that is neither NoMatchSymbol nor a SymbolAtom ends the call with
// OutOfTheLanguageException carrying that exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
}
            
            }

            // Holds the branch result, the fallback value, or null when closureid matched no case.
            return result;
        }

        /// <summary>
        /// Makes a new closure with the same closureid over the supplied environment; globals is
        /// null because the constructor ignores it. The cached argument lists are static, so the
        /// copy shares them with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Closures14.BindFirstArgClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure as BindFirstArgClosure, but its four branches pass ShortcutCtrlY,
    /// ShortcutCtrlX, ShortcutCtrlW and ShortcutCtrlV and use cache fields 205 to 208.
    /// </summary>
    [Serializable()]
    public class BindFirstArgClosureAlt : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// As in the first class, only closureid is stored and globals is not read.
        /// </summary>
        public BindFirstArgClosureAlt(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Returns a one-binding frame for a one-element list and KStream.theEmptyStream for an
        /// empty list or a list of two or more; used for closureid 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3Alt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Throws InvalidCastException if the element is not a Flowable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 3 branch of this class: calls ShortcutRuleFunction, found in the adjoined
        /// environment, with a list holding ShortcutCtrlY and null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached3Alt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // PendingCompound205 is filled on the first call and the same list is passed on every
            // later one.
            if (UpgradeMarker.PendingCompound205 != null)
                {arguments = UpgradeMarker.PendingCompound205;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlY, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound205 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// One-element check and binding for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2Alt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 2 branch: calls ShortcutRuleFunction with a list holding ShortcutCtrlX, cached
        /// in PendingCompound206.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached2Alt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // A new Compound is made only while PendingCompound206 is null.
            if (UpgradeMarker.PendingCompound206 != null)
                {arguments = UpgradeMarker.PendingCompound206;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlX, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound206 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// One-element check and binding for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1Alt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 1 branch: calls ShortcutRuleFunction with a list holding ShortcutCtrlW, cached
        /// in PendingCompound207.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached1Alt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // Shared static cache: all instances of this class on this branch pass the same list
            // object.
            if (UpgradeMarker.PendingCompound207 != null)
                {arguments = UpgradeMarker.PendingCompound207;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlW, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound207 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// One-element check and binding for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame0Alt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FirstArgVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// closureid 0 branch: calls ShortcutRuleFunction with a list holding ShortcutCtrlV, cached
        /// in PendingCompound208.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCached0Alt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(WellKnownSymbols.ShortcutRuleFunction);

            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // Lazily built once, then reused as in the other branches.
            if (UpgradeMarker.PendingCompound208 != null)
                {arguments = UpgradeMarker.PendingCompound208;} 
            else 
            {arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlV, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); UpgradeMarker.PendingCompound208 = arguments;}
            
            return function.apply(arguments, null, globals);
        }

        /// <summary>
        /// Picks the branch in apply; getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Same two-phase logic as BindFirstArgClosure.apply. Example: closureid 2 with args (y)
        /// returns the result of calling ShortcutRuleFunction on (ShortcutCtrlX); with args (y z)
        /// and a symbol as exp it returns that symbol.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bind = null;

            // closureid values outside 0 to 3 leave bind and result null.
            switch (closureid)
            {
                // The whole argument list goes to the frame builder, which decides whether there
                // is exactly one element.
                case 3: bind = BuildFrame3Alt(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                // The frame's head is cast to Frame and adjoined to the captured environment
                // before the branch runs.
                result = ApplyCached3Alt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 2: bind = BuildFrame2Alt(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached2Alt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 1: bind = BuildFrame1Alt(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached1Alt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
                case 0: bind = BuildFrame0Alt(args, this.env, globals);
                                    if (bind != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                    {
                result = ApplyCached0Alt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bind.getHead())), globals);
                                    }
                                
            break;
            }

            // Reached only when the frame builder rejected the argument list.
            if (bind == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // NoMatchSymbol turns the mismatch into an empty-stream result.
                if (exp == WellKnownSymbols.NoMatchSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } 
            else 
            {if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol exp is handed back as the result.
                    result = exp;
                } 
            else 
            
                {

// Anything else as exp is rejected with OutOfTheLanguageException.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
}
            
            }

            // Null only when closureid matched no case.
            return result;
        }

        /// <summary>
        /// Copies the closure onto a new environment with the same closureid; the static argument
        /// caches stay shared with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Closures14.BindFirstArgClosureAlt(closureid, env, null);
        }
    }
}
