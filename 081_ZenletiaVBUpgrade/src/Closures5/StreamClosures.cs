/*
 * Three serializable closure classes share one shape: each keeps an integer id set at
 * construction, and apply uses it to pick one of four helper methods. Called with an empty
 * argument list, apply adjoins the head of PairFrame.nil to the captured environment and passes
 * the result to the chosen helper. The helper looks up the procedure variable in that environment
 * and applies it to a cached two-element list: the empty-string atom, then an integer atom. Called
 * with any arguments, apply skips the helpers and answers from exp: the nil symbol gives the empty
 * stream, another symbol is returned as is, and anything else throws. getcopy rebinds the same id
 * to a new environment.
 */
namespace Zenletia.VBUpgrade.Closures5 {
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    /// <summary>
    /// Ids 3, 2, 1 and 0 route to the Left, Right, Head and Tail helpers in that order. Any other
    /// id matches no case, so tmpret and ret stay null, the fallback check is skipped, and apply
    /// returns null.
    /// </summary>
    [System.Serializable()]
    public class StreamCombineClosure : ClosureAtom {
        
        /// <summary>
        /// Reads the procedure from env, so env must bind SymbolTable4.ProcedureVariable; a bound
        /// value that is not a Flowable makes the cast throw. The call passes null as exp.
        /// </summary>
        public Flowable ApplyToLeftPairCombine(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
// The list is built only on the first call, while the slot is null, and is stored back so later
// calls reuse the same Compound. It holds the empty-string atom, then Integer207Atom, ending in
// Compound.nil.
Compound _args1 = AtomConstants.CompoundSlot15317 ?? (AtomConstants.CompoundSlot15317 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer207Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        /// <summary>
        /// Works like the left helper and differs only in its cache slot and integer atom, as do
        /// the head and tail helpers below.
        /// </summary>
        public Flowable ApplyToRightPairCombine(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5310 ?? (AtomConstants.CompoundSlot5310 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer206Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToHeadPairCombine(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot15305 ?? (AtomConstants.CompoundSlot15305 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer205Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToTailPairCombine(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5300 ?? (AtomConstants.CompoundSlot5300 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer204Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        /// <summary>
        /// Read on every apply call rather than fixed at dispatch, so assigning this public field
        /// after construction redirects later calls.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env reaches the base closure and only cid is
        /// kept here.
        /// </summary>
        public StreamCombineClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// tmpret records which path ran: the empty stream means arguments were supplied, and
        /// PairFrame.nil means a helper ran. The check after the switch reads only tmpret and exp,
        /// so a helper's result is never replaced.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable tmpret = null;
    switch( closureid ) {
case 3:
            // A non-empty argument list is never bound into a frame; the result is decided from
            // exp after the switch.
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                // The head of PairFrame.nil is cast with as, so a head that is not a Frame reaches
                // adjoin as null.
                tmpret = PairFrame.nil;
                ret = ApplyToLeftPairCombine(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 2:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToRightPairCombine(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 1:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToHeadPairCombine(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 0:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToTailPairCombine(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
    }

    // Example: with arguments present and exp the nil symbol, apply returns the empty stream. With
    // exp any other SymbolAtom, that same atom is returned. Any exp that is not a SymbolAtom, null
    // included, throws OutOfTheLanguageException carrying exp.
    if ( tmpret == KStream.theEmptyStream )
    {
                // The nil test comes first so that, if the nil symbol is itself a SymbolAtom, it
                // still maps to the empty stream rather than being returned unchanged.
                if ( exp == SymbolTable4.NilSymbol )
                {
                    ret = KStream.theEmptyStream;
                }				
                else if ( exp is SymbolAtom )
                {
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
    }
    
            return ret;
        }
        /// <summary>
        /// The copy keeps the id and binds to the given env. The null globals is harmless because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamCombineClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Uses the same dispatch as the combine closure: ids 3 to 0 map to the Left, Right, Head and
    /// Tail select helpers, whose integer atoms run from Integer203Atom down to Integer200Atom.
    /// </summary>
    [System.Serializable()]
    public class StreamSelectClosure : ClosureAtom {
        
        public Flowable ApplyToLeftPairSelect(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
// The list is cached lazily in its own slot, so this helper never shares a list with the combine
// or transform helpers.
Compound _args1 = AtomConstants.CompoundSlot15295 ?? (AtomConstants.CompoundSlot15295 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer203Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToRightPairSelect(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5288 ?? (AtomConstants.CompoundSlot5288 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer202Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToHeadPairSelect(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot15283 ?? (AtomConstants.CompoundSlot15283 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer201Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToTailPairSelect(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5278 ?? (AtomConstants.CompoundSlot5278 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer200Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        /// <summary>
        /// Must be 0 to 3 for apply to reach a helper; other values make apply return null.
        /// </summary>
        public int closureid = 0;
        public StreamSelectClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// The steps and results match the combine closure: an empty args list runs a helper, and
        /// any other list falls through to the exp check below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable tmpret = null;
    switch( closureid ) {
case 3:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                // The adjoined frame is the same for every id here, so the id decides only which
                // helper, and so which integer atom, the procedure receives.
                tmpret = PairFrame.nil;
                ret = ApplyToLeftPairSelect(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 2:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToRightPairSelect(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 1:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToHeadPairSelect(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 0:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToTailPairSelect(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
    }

    // This branch runs only when arguments were given. A helper call leaves tmpret as
    // PairFrame.nil and skips it.
    if ( tmpret == KStream.theEmptyStream )
    {
                if ( exp == SymbolTable4.NilSymbol )
                {
                    ret = KStream.theEmptyStream;
                }				
                else if ( exp is SymbolAtom )
                {
                    ret = exp;
                }
                else
                {
                    // This is reached for an exp that is neither the nil symbol nor a SymbolAtom;
                    // nothing has been computed yet, so no helper side effects precede the throw.
                    throw new OutOfTheLanguageException(exp);
                }
    }
    
            return ret;
        }
        /// <summary>
        /// Rebinding to a new env changes which procedure the helpers find, since each looks the
        /// procedure variable up at call time.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamSelectClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Follows the same pattern again, with transform helpers and integer atoms from Integer199Atom
    /// down to Integer196Atom for ids 3 to 0.
    /// </summary>
    [System.Serializable()]
    public class StreamTransformClosure : ClosureAtom {
        
        public Flowable ApplyToLeftPairTransform(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
// The first call stores the list in the slot, and later calls reuse that instance, so the
// procedure sees the same Compound each time.
Compound _args1 = AtomConstants.CompoundSlot15273 ?? (AtomConstants.CompoundSlot15273 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer199Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToRightPairTransform(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5266 ?? (AtomConstants.CompoundSlot5266 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer198Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToHeadPairTransform(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot15261 ?? (AtomConstants.CompoundSlot15261 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer197Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public Flowable ApplyToTailPairTransform(Environment env, Globals globals) {
Flowable _func1 = (Flowable)env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound _args1 = AtomConstants.CompoundSlot5256 ?? (AtomConstants.CompoundSlot5256 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer196Atom, Compound.nil)));
return _func1.apply(_args1, null, globals);
        }
        public int closureid = 0;
        public StreamTransformClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// An empty args list calls the helper for closureid, and any other list is answered from
        /// exp after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable tmpret = null;
    switch( closureid ) {
case 3:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                // Setting tmpret before the helper call keeps the fallback check after the switch
                // from running for this path.
                tmpret = PairFrame.nil;
                ret = ApplyToLeftPairTransform(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 2:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToRightPairTransform(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 1:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToHeadPairTransform(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
        case 0:
            if ( args != Compound.nil )
            {
                tmpret = KStream.theEmptyStream;
            }
            else
            {
                tmpret = PairFrame.nil;
                ret = ApplyToTailPairTransform(env.adjoin(tmpret.getHead() as Frame), globals);
            }
            break;
    }

    // Example: non-empty args with exp null fails the is test and throws, while exp equal to the
    // nil symbol returns the empty stream.
    if ( tmpret == KStream.theEmptyStream )
    {
                if ( exp == SymbolTable4.NilSymbol )
                {
                    ret = KStream.theEmptyStream;
                }				
                else if ( exp is SymbolAtom )
                {
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
    }
    
            // Holds the helper result, the empty stream, or exp, depending on the path taken; it
            // is null only for an id outside 0 to 3.
            return ret;
        }
        public override ClosureAtom getcopy(Environment env) {
            // Only the id carries over; the environment comes solely from the caller's argument.
            return new StreamTransformClosure(closureid, env, null);
        }
    }
}
