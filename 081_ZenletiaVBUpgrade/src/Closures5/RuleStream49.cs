/*
 * Provides four rules, picked by closureid, that fire only when apply receives an empty argument
 * list. On a match, the closure's environment is extended with the head of PairFrame.nil. The
 * ApplyProcedure method tied to that id then applies the procedure named by
 * SymbolTable4.ProcedureVariable to a lazily cached list of EmptyStringAtom and an integer atom.
 * Non-empty arguments fall back to mapping exp to the empty stream, returning a symbol, or
 * throwing. getcopy yields the rule under another environment.
 */
namespace Zenletia.VBUpgrade.Closures5 {
    [System.Serializable]
    public class RuleStream49 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Serves closureid 3. Resolves SymbolTable4.ProcedureVariable and applies it to
        /// (EmptyStringAtom Integer195Atom) with null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure195(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The list is created only when CompoundSlot15251 is still null and is then reused on
            // every later call.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15251!=null)?AtomConstants.CompoundSlot15251:(AtomConstants.CompoundSlot15251=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer195Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Serves closureid 2. Passes Integer194Atom, cached in CompoundSlot5244.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure194(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5244!=null)?AtomConstants.CompoundSlot5244:(AtomConstants.CompoundSlot5244=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer194Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Serves closureid 1. Passes Integer193Atom, cached in CompoundSlot15239.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure193(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15239!=null)?AtomConstants.CompoundSlot15239:(AtomConstants.CompoundSlot15239=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer193Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Serves closureid 0. Passes Integer192Atom, cached in CompoundSlot5234.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure192(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5234!=null)?AtomConstants.CompoundSlot5234:(AtomConstants.CompoundSlot5234=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer192Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Selects the rule run by apply. Values other than 0 to 3 leave result and frame null, so
        /// apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The constructor stores only the id. env goes to the base ClosureAtom, and globals is not
        /// kept.
        /// </summary>
        public RuleStream49(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Example: with closureid 1 and args equal to Compound.nil, the result is whatever the
        /// procedure returns for (EmptyStringAtom Integer193Atom). With any other args, the case
        /// marks frame as theEmptyStream and the checks after the switch decide.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Records whether a case matched. It is PairFrame.nil after a match, theEmptyStream
            // after rejected arguments, and null for an unknown id.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid) {
            case 3:
                // PairFrame.nil's head is cast through object to Frame and adjoined to env before
                // the procedure variable is looked up there.
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure195(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 2:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure194(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 1:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure193(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 0:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure192(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            }
            // Runs only for rejected arguments. A NilSymbol exp yields the empty stream, another
            // SymbolAtom is returned unchanged, and any other exp throws
            // OutOfTheLanguageException.
            if (frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp==SymbolTable4.NilSymbol) { result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { result=exp;
            }else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }return result;
        }
        /// <summary>
        /// Builds a fresh closure with the same closureid bound to env. The null globals is ignored
        /// by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleStream49(closureid,env,null);
        }
    }
}
