/*
 * Two closure atoms that run one of four fixed handler calls, chosen by an integer closure id set
 * at construction. In apply, the id picks a binder, which accepts only a one-element argument list
 * and turns it into a frame binding that element to the argument symbol. The matching applier then
 * looks up the handler symbol in the extended environment and calls it with a one-element list
 * holding a shortcut value. Those lists are created on first use and cached in static
 * UpgradeMarker fields, one field per applier, so every instance shares them. When binding fails,
 * apply falls back on its exp parameter: it returns the empty stream, returns a symbol unchanged,
 * or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

#pragma warning disable 109
namespace Zenletia.VBUpgrade.Closures14 {
    /// <summary>
    /// Closure atom whose closureid, 0 to 3, selects one of the four BindArgument/ApplyArgument
    /// pairs below; each pair passes the handler its own shortcut value.
    /// </summary>
    [System.Serializable]
    public class StreamClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for exactly one argument. For (x) it returns a frame binding the argument
        /// symbol to x. For () or (x y) it returns KStream.theEmptyStream, which apply treats as a
        /// failed match.
        /// </summary>
        public Flowable BindArgument3(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // The first test rejects the empty list and the second rejects lists longer than one
            // element, so only single-element lists reach the binding.
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            // The empty stream is a failure sentinel that apply compares against by reference, not
            // a real result.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Calls whatever the environment binds to the handler symbol, passing a single-element
        /// list that holds this pair's shortcut value, and returns the handler's result.
        /// </summary>
        public Flowable ApplyArgument3(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            // The argument list is built once and stored in a static field, so later calls from
            // any instance reuse the same Compound instead of allocating a new one.
            if ( (Compound) UpgradeMarker.PendingCompound185 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound185 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF4, Compound.nil);
                UpgradeMarker.PendingCompound185 = compoundargs;
            }
            // Passes null as exp, so the handler gets no source expression to fall back on.
            return evargs.apply(compoundargs, null, globals);
        }

        /// <summary>
        /// Same single-argument rule as BindArgument3; used when closureid is 2.
        /// </summary>
        public Flowable BindArgument2(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same pattern as ApplyArgument3, with its own cache field and shortcut value; runs for
        /// closureid 2.
        /// </summary>
        public Flowable ApplyArgument2(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound186 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound186 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF3, Compound.nil);
                UpgradeMarker.PendingCompound186 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        /// <summary>
        /// Same single-argument rule; used when closureid is 1.
        /// </summary>
        public Flowable BindArgument1(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 1, caching its list in its own static field.
        /// </summary>
        public Flowable ApplyArgument1(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound187 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound187 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF2, Compound.nil);
                UpgradeMarker.PendingCompound187 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        /// <summary>
        /// Same single-argument rule; used when closureid is 0.
        /// </summary>
        public Flowable BindArgument0(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 0, caching its list in its own static field.
        /// </summary>
        public Flowable ApplyArgument0(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound188 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound188 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF12, Compound.nil);
                UpgradeMarker.PendingCompound188 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        /// <summary>
        /// Selects the branch in apply. Only 0 to 3 run a binder; any other value leaves apply
        /// returning null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and hands env to the base ClosureAtom, which apply later reads as env.
        /// </summary>
        public StreamClosureAtom(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Tries the selected binder on args. On success it runs the matching applier in env
        /// extended by the new frame. On failure it resolves exp instead.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returningValue = null;
            Flowable tmp = null;
            bool condition;
            // Each case checks whether binding failed before applying, so a handler is only called
            // for a one-element args list.
            switch(closureid) {
                case 3 :
                    tmp = BindArgument3(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        // The frame's head, cast to Frame, is adjoined to the closure's
                        // environment, so the lookup in the applier sees the new binding ahead of
                        // outer ones.
                        returningValue = ApplyArgument3(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 2 :
                    tmp = BindArgument2(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument2(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 1 :
                    tmp = BindArgument1(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument1(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 0 :
                    tmp = BindArgument0(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument0(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                // tmp stays null here, and null differs from the empty stream, so the fallback
                // below is skipped and null is returned.
                default:
                    break;
            }
            // Reached for every id; only a failed bind enters the fallback. Example: args () with
            // exp bound to the empty-stream symbol yields theEmptyStream; with exp a SymbolAtom
            // such as foo, foo itself is returned.
            condition = tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!condition) {
                condition = exp == WellKnownSymbols.EmptyStreamSymbol;
                if (condition) {
                    returningValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other SymbolAtom is returned unchanged.
                    condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (condition) {
                        returningValue = exp;
                    } else {
                        // Anything else, including a null exp, is rejected as outside the
                        // language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returningValue;
        }
        /// <summary>
        /// Produces an equivalent closure over a new environment; the closureid is kept so the copy
        /// runs the same branch.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamClosureAtom(closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure as StreamClosureAtom, but its four appliers use different shortcut values and
    /// different static cache fields, so the two classes never share an argument list.
    /// </summary>
    [System.Serializable]
    public class StreamClosureAltAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Flowable BindArgument3(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 3 in this class, with its own cached list.
        /// </summary>
        public Flowable ApplyArgument3(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound189 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound189 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF11, Compound.nil);
                UpgradeMarker.PendingCompound189 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        public Flowable BindArgument2(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 2, with its own cached list.
        /// </summary>
        public Flowable ApplyArgument2(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound190 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound190 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutCtrlShiftF1, Compound.nil);
                UpgradeMarker.PendingCompound190 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        public Flowable BindArgument1(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 1, with its own cached list.
        /// </summary>
        public Flowable ApplyArgument1(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound191 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound191 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutShiftF2, Compound.nil);
                UpgradeMarker.PendingCompound191 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        public Flowable BindArgument0(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car)); 
                return frame;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Handler call for closureid 0, with its own cached list.
        /// </summary>
        public Flowable ApplyArgument0(Environment env, Globals globals) {
            Flowable evargs = env.lookupVariable(WellKnownSymbols.HandlerSymbol);
            Compound compoundargs;
            if ( (Compound) UpgradeMarker.PendingCompound192 != null ) {
                compoundargs =  (Compound) UpgradeMarker.PendingCompound192 ;
            } else {
                compoundargs = new Compound(UpgradeMarker.ShortcutF9, Compound.nil);
                UpgradeMarker.PendingCompound192 = compoundargs;
            }
            return evargs.apply(compoundargs, null, globals);
        }

        public int closureid = 0;

        public StreamClosureAltAtom(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches exactly as StreamClosureAtom.apply: a one-element args list calls the
        /// handler, otherwise exp decides between the empty stream, a returned symbol or an
        /// exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returningValue = null;
            Flowable tmp = null;
            bool condition;
            switch(closureid) {
                case 3 :
                    tmp = BindArgument3(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument3(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 2 :
                    tmp = BindArgument2(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument2(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 1 :
                    tmp = BindArgument1(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument1(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 0 :
                    tmp = BindArgument0(args, env, globals);
                    condition = tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!condition) {
                        returningValue = ApplyArgument0(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                default:
                    break;
            }
            // As above: an id outside 0 to 3 returns null, and a failed bind falls back on exp.
            condition = tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!condition) {
                condition = exp == WellKnownSymbols.EmptyStreamSymbol;
                if (condition) {
                    returningValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (condition) {
                        returningValue = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returningValue;
        }
        /// <summary>
        /// The copy keeps closureid and uses the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamClosureAltAtom(closureid, env, null);
        }
    }
}
