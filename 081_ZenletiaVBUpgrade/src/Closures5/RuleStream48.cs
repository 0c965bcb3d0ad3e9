/*
 * Holds four nullary rules, one per closureid value, that accept only an empty argument list. When
 * apply gets one, it adjoins the head of PairFrame.nil to the closure's environment. It then hands
 * off to the ApplyProcedure method for that id, which applies the procedure stored under
 * SymbolTable4.ProcedureVariable to a cached list of EmptyStringAtom and an integer atom. Other
 * argument lists go to a fallback that yields the empty stream, echoes a symbol, or throws.
 * getcopy rebinds the rule to a new environment.
 */
namespace Zenletia.VBUpgrade.Closures5 {
    [System.Serializable]
    public class RuleStream48 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Used for closureid 3. Looks up SymbolTable4.ProcedureVariable and applies it, with a
        /// null exp, to (EmptyStringAtom Integer191Atom).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure191(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // CompoundSlot15229 is filled on the first call only, so later calls reuse the same
            // list object instead of building a new one.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15229!=null)?AtomConstants.CompoundSlot15229:(AtomConstants.CompoundSlot15229=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer191Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Used for closureid 2. Passes Integer190Atom, cached through CompoundSlot5222.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure190(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5222!=null)?AtomConstants.CompoundSlot5222:(AtomConstants.CompoundSlot5222=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer190Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Used for closureid 1. Passes Integer189Atom, cached through CompoundSlot15217.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure189(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot15217!=null)?AtomConstants.CompoundSlot15217:(AtomConstants.CompoundSlot15217=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer189Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Used for closureid 0. Passes Integer188Atom, cached through CompoundSlot5212.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProcedure188(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply((AtomConstants.CompoundSlot5212!=null)?AtomConstants.CompoundSlot5212:(AtomConstants.CompoundSlot5212=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer188Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Chooses the switch case in apply. An id outside 0 to 3 matches nothing, so apply returns
        /// null without touching the fallback.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is handed to the base ClosureAtom. The globals argument is dropped.
        /// </summary>
        public RuleStream48(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Example: with closureid 0 and args equal to Compound.nil, ApplyProcedure188 runs and its
        /// result is returned. With a non-empty args, no procedure runs and exp alone decides the
        /// outcome in the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Tracks the outcome of the switch: PairFrame.nil on a match, theEmptyStream on a
            // rejected argument list, null when the id has no case.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid) {
            case 3:
                // The head of PairFrame.nil, cast through object to Frame, is adjoined to env, and
                // the procedure variable is resolved in the result.
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure191(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 2:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure190(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 1:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure189(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            case 0:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ApplyProcedure188(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                }else{frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }break;
            }
            // Entered only after a rejected argument list. exp equal to NilSymbol becomes the
            // empty stream, another SymbolAtom is passed back as is, and anything else throws
            // OutOfTheLanguageException carrying exp.
            if (frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp==SymbolTable4.NilSymbol) { result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { result=exp;
            }else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }return result;
        }
        /// <summary>
        /// The copy keeps the same closureid but uses the supplied env. globals is null since the
        /// constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleStream48(closureid,env,null);
        }
    }
}
