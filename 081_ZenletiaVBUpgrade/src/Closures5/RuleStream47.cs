/*
 * Runs one of four fixed rules, chosen by closureid, each of which accepts only an empty argument
 * list. For a matching call, apply extends the closure's environment with the head of
 * PairFrame.nil. It then calls the ApplyProcedure method paired with that id, which looks up
 * SymbolTable4.ProcedureVariable and applies it to a two-element list of EmptyStringAtom and an
 * integer atom. A non-empty argument list skips the procedure, and a fallback turns exp into the
 * empty stream, returns it as a symbol, or throws. getcopy gives the same rule bound to another
 * environment.
 */
namespace Zenletia.VBUpgrade.Closures5 {
    [System.Serializable]
    public class RuleStream47 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Reached when closureid is 3. Applies the procedure found under
        /// SymbolTable4.ProcedureVariable to the list (EmptyStringAtom Integer187Atom), passing
        /// null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure187(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument list is built on the first call and kept in
            // AtomConstants.CompoundSlot15207, so every later call passes that same instance.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15207!=null)?AtomConstants.CompoundSlot15207:(AtomConstants.CompoundSlot15207=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer187Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Reached when closureid is 2. Same lookup and cache pattern as above, with Integer186Atom
        /// held in CompoundSlot5200.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure186(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5200!=null)?AtomConstants.CompoundSlot5200:(AtomConstants.CompoundSlot5200=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer186Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Reached when closureid is 1. Uses Integer185Atom through CompoundSlot15195.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure185(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15195!=null)?AtomConstants.CompoundSlot15195:(AtomConstants.CompoundSlot15195=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer185Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Reached when closureid is 0. Uses Integer184Atom through CompoundSlot5190.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure184(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5190!=null)?AtomConstants.CompoundSlot5190:(AtomConstants.CompoundSlot5190=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer184Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Picks the case in apply. Only 0 to 3 have cases, so any other id leaves result and frame
        /// null, and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored. Only env reaches the base ClosureAtom, and apply later reads it
        /// as env.
        /// </summary>
        public RuleStream47(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Example: with closureid 2 and args equal to Compound.nil, apply returns what the
        /// looked-up procedure yields for (EmptyStringAtom Integer186Atom). With any other args,
        /// the case only sets frame to theEmptyStream and the fallback below picks the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // frame is the match flag. It holds PairFrame.nil after a match, theEmptyStream after
            // a rejected argument list, and null when no case exists.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid) {
            case 3:
                // The head of PairFrame.nil is cast through object to Frame and adjoined to env,
                // so the procedure variable is looked up in that extended environment.
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure187(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 2:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure186(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 1:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure185(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 0:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure184(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            }
            // Runs only for a rejected argument list. NilSymbol as exp gives the empty stream, any
            // other SymbolAtom is returned unchanged, and every other exp, null included, raises
            // OutOfTheLanguageException.
            if (frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp==SymbolTable4.NilSymbol) { result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { result=exp;
            }else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }return result;
        }
        /// <summary>
        /// Keeps closureid and binds the copy to the given env. Passing null for globals is
        /// harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleStream47(closureid,env,null);
        }
    }
}
