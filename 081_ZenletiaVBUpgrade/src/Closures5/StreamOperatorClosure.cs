/*
 * Defines three closure atom types, each built with an integer id from 0 to 3 that picks one of
 * four fixed calls it can make. When apply gets an empty argument list, it adjoins the head of
 * PairFrame.nil onto the captured environment. It then looks up the procedure bound to
 * SymbolTable4.ProcedureVariable there and applies it to a two-element list of EmptyStringAtom and
 * an integer atom that differs per class and id. Each such list is built once and kept in a static
 * AtomConstants slot, so later calls through any instance reuse the same Compound. A non-empty
 * argument list instead falls through to a check on exp that returns the empty stream, returns exp
 * itself, or throws.
 */
namespace Zenletia.VBUpgrade.Closures5 {
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
using Zenletia.Kablok.Runtime.evaluator;

    
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid: ids 3, 2, 1 and 0 run InvokeFirstTerm,
    /// InvokeSecondTerm, InvokeThirdTerm and InvokeFourthTerm, which pass Integer87Atom,
    /// Integer86Atom, Integer85Atom and Integer84Atom respectively.
    /// </summary>
    [global::System.Serializable]
    public class StreamOperatorClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        // cid: 3
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFirstTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // The procedure is resolved by name in env at call time, so the environment apply
                // built (captured environment plus the adjoined frame) is what gets searched; the
                // value of applying it is returned unchanged.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                // The slot is a static field shared by every instance and caller; null means the
                // list has not been built yet.
                if ((AtomConstants.CompoundSlot14657 != null)) {
                    arguments = AtomConstants.CompoundSlot14657;
                }
                else {
                    // Builds the list (EmptyStringAtom Integer87Atom) as nested Compound cells
                    // ending in Compound.nil, so the procedure receives exactly two arguments.
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer87Atom, Compound.nil));
                    // Once stored, every later call from this or any other id-3
                    // StreamOperatorClosure passes this same Compound instance instead of
                    // allocating a new one.
                    AtomConstants.CompoundSlot14657 = arguments;
                }
                // The procedure is applied with null in the expression position, so no fallback
                // expression is handed on.
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 2
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Same lookup-and-apply path as InvokeFirstTerm, used for id 2, with Integer86Atom
                // as the second argument and CompoundSlot4650 as its shared cache.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4650 != null)) {
                    arguments = AtomConstants.CompoundSlot4650;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer86Atom, Compound.nil));
                    AtomConstants.CompoundSlot4650 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 1
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThirdTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 1 variant: applies the looked-up procedure to (EmptyStringAtom
                // Integer85Atom), built on first use and then kept in CompoundSlot14645.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot14645 != null)) {
                    arguments = AtomConstants.CompoundSlot14645;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer85Atom, Compound.nil));
                    AtomConstants.CompoundSlot14645 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
         // cid: 0
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFourthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 0 variant: applies the looked-up procedure to (EmptyStringAtom
                // Integer84Atom), built on first use and then kept in CompoundSlot4640.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4640 != null)) {
                    arguments = AtomConstants.CompoundSlot4640;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer84Atom, Compound.nil));
                    AtomConstants.CompoundSlot4640 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        /// <summary>
        /// Selects which Invoke method apply runs. It is set by the constructor and carried over by
        /// getcopy. With a value outside 0 to 3, apply matches no branch, runs no Invoke method,
        /// and leaves frame null.
        /// </summary>
        public global::System.Int32 closureid = 0;
        

        /// <summary>
        /// Only cid and env are kept: env goes to the ClosureAtom base as the captured environment,
        /// and globals is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public StreamOperatorClosure(global::System.Int32 cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) :
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid. An empty argument list runs the matching Invoke method. Any
        /// other argument list sets frame to theEmptyStream, and the check after the branches then
        /// picks the result from exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // frame works as a marker: PairFrame.nil once an Invoke method ran, theEmptyStream
            // when the arguments were rejected, and null when no id matched.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            if ((( this.closureid == 3) 
                        && true)) {
                // The closure takes no parameters, so only the Compound.nil instance itself counts
                // as a match; a list with any element goes to the mismatch branch.
                if ((args == Compound.nil)) {
                    frame = PairFrame.nil;
                    // The environment handed to the Invoke method is env extended through adjoin
                    // with the head of PairFrame.nil cast to Frame; the procedure lookup searches
                    // that extended environment.
                    result = this.InvokeFirstTerm(env.adjoin((Frame)frame.getHead()), globals);
                }
                else {
                    // Marks the call as a mismatch; result stays null here and is set or replaced
                    // by a throw in the exp check below.
                    frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((( this.closureid == 2) 
                            && true)) {
                    if ((args == Compound.nil)) {
                        frame = PairFrame.nil;
                        result = this.InvokeSecondTerm(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else {
                        frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    if ((( this.closureid == 1) 
                                && true)) {
                        if ((args == Compound.nil)) {
                            frame = PairFrame.nil;
                            result = this.InvokeThirdTerm(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else {
                            frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        if ((( this.closureid == 0) 
                                    && true)) {
                            if ((args == Compound.nil)) {
                                frame = PairFrame.nil;
                                result = this.InvokeFourthTerm(env.adjoin((Frame)frame.getHead()), globals);
                            }
                            else {
                                frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                }
            }
            // Reached with this marker only after non-empty arguments. Example: id 3 called with a
            // one-element list and exp equal to NilSymbol returns theEmptyStream; with a
            // SymbolAtom exp it returns that symbol; with any other expression it throws
            // OutOfTheLanguageException.
            if ((frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolTable4.NilSymbol)) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol expression is passed back as the result as is, without calling the
                    // procedure.
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // The exception is built from exp, the expression that matched neither
                        // accepted case.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Holds the Invoke method's value on a match, or the value chosen from exp on a
            // mismatch.
            return result;
        }

        /// <summary>
        /// Returns a new closure with the same id bound to env. It dispatches to the same Invoke
        /// method and reuses the same static argument lists, but resolves the procedure from the
        /// new environment.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new StreamOperatorClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure as StreamOperatorClosure. Ids 3, 2, 1 and 0 run InvokeFifthTerm through
    /// InvokeEighthTerm, whose integer arguments run from Integer83Atom down to Integer80Atom.
    /// </summary>
    [global::System.Serializable]
    public class StreamAccessorClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        // cid: 3
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFifthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Looks up the procedure in the environment apply built and applies it to
                // (EmptyStringAtom Integer83Atom) with a null expression.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                // The first call fills CompoundSlot14635; after that every id-3
                // StreamAccessorClosure shares that one list.
                if ((AtomConstants.CompoundSlot14635 != null)) {
                    arguments = AtomConstants.CompoundSlot14635;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer83Atom, Compound.nil));
                    AtomConstants.CompoundSlot14635 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 2
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSixthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 2 variant: the second argument is Integer82Atom and the list is cached in
                // CompoundSlot4628.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4628 != null)) {
                    arguments = AtomConstants.CompoundSlot4628;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer82Atom, Compound.nil));
                    AtomConstants.CompoundSlot4628 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 1
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSeventhTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 1 variant: the second argument is Integer81Atom and the list is cached in
                // CompoundSlot14623.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot14623 != null)) {
                    arguments = AtomConstants.CompoundSlot14623;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer81Atom, Compound.nil));
                    AtomConstants.CompoundSlot14623 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
         // cid: 0
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEighthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 0 variant: the second argument is Integer80Atom and the list is cached in
                // CompoundSlot4618.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4618 != null)) {
                    arguments = AtomConstants.CompoundSlot4618;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer80Atom, Compound.nil));
                    AtomConstants.CompoundSlot4618 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        /// <summary>
        /// The id is only meaningful within this class: id 3 here runs InvokeFifthTerm, not
        /// InvokeFirstTerm, so the same number gives a different argument list per class.
        /// </summary>
        public global::System.Int32 closureid = 0;
        

        /// <summary>
        /// Stores cid and passes env to the base as the captured environment; globals is accepted
        /// but not kept.
        /// </summary>
        public StreamAccessorClosure(global::System.Int32 cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) :
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Same rules as StreamOperatorClosure.apply: empty arguments run the Invoke method for the
        /// id, other arguments fall to the exp check.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            if ((( this.closureid == 3) 
                        && true)) {
                if ((args == Compound.nil)) {
                    frame = PairFrame.nil;
                    // Trace for id 3 with args Compound.nil: frame becomes PairFrame.nil and
                    // InvokeFifthTerm runs. Its value is returned, because frame is then not
                    // theEmptyStream and the exp check is skipped.
                    result = this.InvokeFifthTerm(env.adjoin((Frame)frame.getHead()), globals);
                }
                else {
                    // A non-empty argument list never reaches the procedure; the outcome depends
                    // on exp alone.
                    frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((( this.closureid == 2) 
                            && true)) {
                    if ((args == Compound.nil)) {
                        frame = PairFrame.nil;
                        result = this.InvokeSixthTerm(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else {
                        frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    if ((( this.closureid == 1) 
                                && true)) {
                        if ((args == Compound.nil)) {
                            frame = PairFrame.nil;
                            result = this.InvokeSeventhTerm(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else {
                            frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        if ((( this.closureid == 0) 
                                    && true)) {
                            if ((args == Compound.nil)) {
                                frame = PairFrame.nil;
                                result = this.InvokeEighthTerm(env.adjoin((Frame)frame.getHead()), globals);
                            }
                            else {
                                frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                }
            }
            // Example: id 1 called with a one-element list and exp bound to a SymbolAtom returns
            // that symbol and never looks up the procedure.
            if ((frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolTable4.NilSymbol)) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and takes the new env; its calls share the static argument
            // slots with the original.
            return new StreamAccessorClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure again. Ids 3, 2, 1 and 0 run InvokeNinthTerm through InvokeTwelfthTerm, with
    /// integer arguments from Integer79Atom down to Integer76Atom.
    /// </summary>
    [global::System.Serializable]
    public class StreamSelectorClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        // cid: 3
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNinthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Applies the procedure found in env to (EmptyStringAtom Integer79Atom) and
                // returns its value directly.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                // CompoundSlot14613 starts null and is filled on first use, then shared by every
                // id-3 StreamSelectorClosure.
                if ((AtomConstants.CompoundSlot14613 != null)) {
                    arguments = AtomConstants.CompoundSlot14613;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer79Atom, Compound.nil));
                    AtomConstants.CompoundSlot14613 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 2
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTenthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 2 variant with Integer78Atom as the second argument, cached in
                // CompoundSlot4606.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4606 != null)) {
                    arguments = AtomConstants.CompoundSlot4606;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer78Atom, Compound.nil));
                    AtomConstants.CompoundSlot4606 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        // cid: 1
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEleventhTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 1 variant with Integer77Atom as the second argument, cached in
                // CompoundSlot14601.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot14601 != null)) {
                    arguments = AtomConstants.CompoundSlot14601;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer77Atom, Compound.nil));
                    AtomConstants.CompoundSlot14601 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
         // cid: 0
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTwelfthTerm(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
                // Id 0 variant with Integer76Atom as the second argument, cached in
                // CompoundSlot4596.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
                Compound arguments;
                if ((AtomConstants.CompoundSlot4596 != null)) {
                    arguments = AtomConstants.CompoundSlot4596;
                }
                else {
                    arguments = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer76Atom, Compound.nil));
                    AtomConstants.CompoundSlot4596 = arguments;
                }
                return procedure.apply(arguments, null, globals);
        }
        
        /// <summary>
        /// Chooses among InvokeNinthTerm (3), InvokeTenthTerm (2), InvokeEleventhTerm (1) and
        /// InvokeTwelfthTerm (0); no other value reaches an Invoke method.
        /// </summary>
        public global::System.Int32 closureid = 0;
        

        public StreamSelectorClosure(global::System.Int32 cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) :
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Same dispatch and exp fallback as the other two classes; only the Invoke methods and
        /// their integer arguments differ.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            if ((( this.closureid == 3) 
                        && true)) {
                if ((args == Compound.nil)) {
                    frame = PairFrame.nil;
                    // The procedure is looked up only on this matching path, so an unbound
                    // procedure name affects calls with empty arguments and not the exp fallback.
                    result = this.InvokeNinthTerm(env.adjoin((Frame)frame.getHead()), globals);
                }
                else {
                    // Rejected arguments leave result null until the exp check below sets it or
                    // throws.
                    frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((( this.closureid == 2) 
                            && true)) {
                    if ((args == Compound.nil)) {
                        frame = PairFrame.nil;
                        result = this.InvokeTenthTerm(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else {
                        frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    if ((( this.closureid == 1) 
                                && true)) {
                        if ((args == Compound.nil)) {
                            frame = PairFrame.nil;
                            result = this.InvokeEleventhTerm(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else {
                            frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        if ((( this.closureid == 0) 
                                    && true)) {
                            if ((args == Compound.nil)) {
                                frame = PairFrame.nil;
                                result = this.InvokeTwelfthTerm(env.adjoin((Frame)frame.getHead()), globals);
                            }
                            else {
                                frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                }
            }
            // Example: id 0 called with a two-element list and exp equal to NilSymbol returns
            // theEmptyStream; a non-symbol, non-NilSymbol exp throws OutOfTheLanguageException.
            if ((frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolTable4.NilSymbol)) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The new closure keeps the id and uses env as its captured environment, so later
            // procedure lookups follow that environment.
            return new StreamSelectorClosure(this.closureid, env, null);
        }
    }
}
