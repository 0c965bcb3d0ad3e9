/*
 * Defines three closure atoms for the Kablok runtime. Each one runs one of four bodies, chosen by
 * the integer closureid it was built with. When apply gets no arguments, it adds a frame taken
 * from PairFrame.nil to the captured environment and runs the chosen body. That body looks up
 * SymbolTable4.ProcedureVariable and applies it to a two-element list made of
 * AtomConstants.EmptyStringAtom and one integer atom. When arguments are present, the body is
 * skipped and exp is mapped instead: the nil symbol becomes the empty stream, another symbol is
 * returned unchanged, and anything else throws OutOfTheLanguageException.
 */
using System;
using System.Runtime.CompilerServices;


namespace Zenletia.VBUpgrade.Closures5
{
    #region Closure: 
    /// <summary>
    /// Closure whose closureid values 0, 1, 2 and 3 select ApplyToInteger180, ApplyToInteger181,
    /// ApplyToInteger182 and ApplyToInteger183. The attribute marks the type for .NET
    /// serialization.
    /// </summary>
    [Serializable]
    public class PairAccessorAtomA:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The new modifier hides an inherited member named closureid, so the switch in apply reads
        /// only this field. Code that holds the object as a ClosureAtom reference sees the base
        /// member instead, and this constructor does not set that member.
        /// </summary>
        public new int closureid = 0;
        /// <summary>
        /// cid is stored without a range check, and only 0 to 3 match a case in apply. env is
        /// passed to the base constructor and becomes the env that apply extends.
        /// </summary>
        public PairAccessorAtomA(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Returns the body's result for an empty argument list, the mapped exp when arguments are
        /// given, or null when closureid matches no case.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // result stays null for a closureid outside 0 to 3, because no case assigns it and the
            // fallback block after the switch is skipped.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
            // f_env also works as a marker. It is PairFrame.nil on the no-argument path,
            // theEmptyStream when arguments were supplied, and null when no case matched. Only
            // theEmptyStream triggers the exp handling after the switch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_env=null;
            // Example: closureid 2 with args equal to Compound.nil runs ApplyToInteger182, while
            // closureid 2 with a non-empty list falls through to the exp handling.
            switch (closureid)
            {
                // Each case accepts only the empty argument list. args is compared with
                // Compound.nil, and any other list, even a one-element one, counts as arguments
                // supplied.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // f_env is set to PairFrame.nil, so the check after the switch, which
                        // looks for theEmptyStream, does not replace the body's result.
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The head of PairFrame.nil is cast to Frame and adjoined to the captured
                        // env, so the body runs in env plus that frame. The duplicated cast has
                        // the same effect as one cast, and a head that is not a Frame would throw
                        // InvalidCastException.
                        result = ApplyToInteger183(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        // Any supplied argument skips the body and sends the call to the exp
                        // handling below.
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Same shape as case 3, running ApplyToInteger182.
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger182(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Same shape, running ApplyToInteger181.
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger181(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Same shape, running ApplyToInteger180 for the default closureid of 0.
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger180(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }if (f_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // This branch runs only when arguments were supplied. The nil symbol maps to the
                // empty stream rather than being returned itself.
                if (exp==SymbolTable4.NilSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other SymbolAtom is returned unchanged as the result.
                    result= exp;
                }
                else
                {
                    // A non-symbol exp ends here. A null exp also fails the is test, so it reaches
                    // this throw unless it equals NilSymbol.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // result holds the body's value, the mapped exp, or null for an unmatched closureid.
            return result;
        }

        /// <summary>
        /// Creates a new instance that keeps this closureid but captures the given env, passing
        /// null for globals. This closure is left as it was.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairAccessorAtomA(closureid,env,null);
        }

        #region monadic body 
        /// <summary>
        /// Looks up ProcedureVariable in the env built by apply and applies it to the list of
        /// EmptyStringAtom and Integer183Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger183(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot15185 is filled on the first call and reused afterwards, so every call
            // passes the same list object. The callee receives null as exp.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15185 != null ? AtomConstants.CompoundSlot15185: (AtomConstants.CompoundSlot15185=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer183Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 2. It works like ApplyToInteger183 but passes Integer182Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger182(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is built once into CompoundSlot5178 and reused after that. exp is null.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5178 != null ? AtomConstants.CompoundSlot5178: (AtomConstants.CompoundSlot5178=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer182Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 1. The argument list ends with Integer181Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger181(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot15173 caches this list after the first call.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15173 != null ? AtomConstants.CompoundSlot15173: (AtomConstants.CompoundSlot15173=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer181Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for the default closureid 0. The argument list ends with Integer180Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger180(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot5168 holds the list after the first call, and each later call reuses it.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5168 != null ? AtomConstants.CompoundSlot5168: (AtomConstants.CompoundSlot5168=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer180Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

    }
    #endregion Closure: 
}

namespace Zenletia.VBUpgrade.Closures5
{
    #region Closure: 
    /// <summary>
    /// Works like PairAccessorAtomA, but closureid 0 to 3 select ApplyToInteger176 to
    /// ApplyToInteger179. For example, closureid 3 with no arguments runs ApplyToInteger179.
    /// </summary>
    [Serializable]
    public class PairAccessorAtomB:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Hides the inherited closureid member. Only this field decides the case in apply.
        /// </summary>
        public new int closureid = 0;
        /// <summary>
        /// cid is kept as given. A value outside 0 to 3 makes apply return null.
        /// </summary>
        public PairAccessorAtomB(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same three outcomes as in PairAccessorAtomA: the body's value for an empty list, the
        /// mapped exp when arguments are given, and null for an unmatched closureid.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
            // Marker for the path taken. Only theEmptyStream, set when arguments are present,
            // leads to the exp handling.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_env=null;
            switch (closureid)
            {
                // Case 3 runs ApplyToInteger179 only when args is Compound.nil.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // PairFrame.nil keeps the fallback check from overwriting the body's
                        // result.
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The body runs in the captured env with the head of PairFrame.nil
                        // adjoined as a Frame.
                        result = ApplyToInteger179(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        // Arguments were supplied, so this call skips the body and maps exp.
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 2 runs ApplyToInteger178.
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger178(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 1 runs ApplyToInteger177.
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger177(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 0, the field's default, runs ApplyToInteger176.
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger176(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }if (f_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The nil symbol becomes the empty stream.
                if (exp==SymbolTable4.NilSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Other symbols are returned unchanged.
                    result= exp;
                }
                else
                {
                    // Anything that is not a symbol is rejected with OutOfTheLanguageException
                    // carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies closureid into a fresh closure bound to env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairAccessorAtomB(closureid,env,null);
        }

        #region monadic body 
        /// <summary>
        /// Body for closureid 3. It applies the procedure found under ProcedureVariable to the list
        /// of EmptyStringAtom and Integer179Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger179(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot15163 is built on the first call and reused afterwards. exp is null.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15163 != null ? AtomConstants.CompoundSlot15163: (AtomConstants.CompoundSlot15163=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer179Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 2, with Integer178Atom as the second list element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger178(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is cached in CompoundSlot5156.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5156 != null ? AtomConstants.CompoundSlot5156: (AtomConstants.CompoundSlot5156=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer178Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 1, with Integer177Atom as the second list element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger177(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is cached in CompoundSlot15151 after the first call.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15151 != null ? AtomConstants.CompoundSlot15151: (AtomConstants.CompoundSlot15151=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer177Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 0, with Integer176Atom as the second list element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger176(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is cached in CompoundSlot5146.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5146 != null ? AtomConstants.CompoundSlot5146: (AtomConstants.CompoundSlot5146=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer176Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

    }
    #endregion Closure: 
}

namespace Zenletia.VBUpgrade.Closures5
{
    #region Closure: 
    /// <summary>
    /// Works like the other two classes, but closureid 0 to 3 select ApplyToInteger172 to
    /// ApplyToInteger175. For example, closureid 1 with no arguments runs ApplyToInteger173.
    /// </summary>
    [Serializable]
    public class PairAccessorAtomC:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Hides the inherited closureid member, and apply switches on this field.
        /// </summary>
        public new int closureid = 0;
        /// <summary>
        /// Stores cid with no check and hands env to the base constructor.
        /// </summary>
        public PairAccessorAtomC(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid and handles argument lists and exp in the same way as
        /// PairAccessorAtomA.apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
            // null here after the switch means no case matched, so apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f_env=null;
            switch (closureid)
            {
                // Case 3 runs ApplyToInteger175 for an empty argument list.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The frame from PairFrame.nil is adjoined to env before the body runs.
                        result = ApplyToInteger175(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        // Non-empty args lead to the exp mapping below.
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 2 runs ApplyToInteger174.
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger174(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 1 runs ApplyToInteger173.
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger173(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Case 0 runs ApplyToInteger172.
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        f_env=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyToInteger172(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)f_env.getHead()), globals);
                    }
                    else
                    {
                        f_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }if (f_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The nil symbol maps to the empty stream.
                if (exp==SymbolTable4.NilSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is returned unchanged.
                    result= exp;
                }
                else
                {
                    // Non-symbol input throws, carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Returns the body's value, the mapped exp, or null.
            return result;
        }

        /// <summary>
        /// Returns a new closure with the same closureid, bound to the given env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairAccessorAtomC(closureid,env,null);
        }

        #region monadic body 
        /// <summary>
        /// Body for closureid 3. It applies the procedure bound to ProcedureVariable to the list of
        /// EmptyStringAtom and Integer175Atom.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger175(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot15141 holds the list after its first construction. exp is passed as
            // null.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15141 != null ? AtomConstants.CompoundSlot15141: (AtomConstants.CompoundSlot15141=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer175Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 2, with Integer174Atom as the second element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger174(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot5134 caches this list.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5134 != null ? AtomConstants.CompoundSlot5134: (AtomConstants.CompoundSlot5134=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer174Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 1, with Integer173Atom as the second element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger173(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot15129 caches this list after the first call.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot15129 != null ? AtomConstants.CompoundSlot15129: (AtomConstants.CompoundSlot15129=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer173Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

        #region monadic body 
        /// <summary>
        /// Body for closureid 0, with Integer172Atom as the second element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToInteger172(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CompoundSlot5124 is filled once and reused on every later call.
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(AtomConstants.CompoundSlot5124 != null ? AtomConstants.CompoundSlot5124: (AtomConstants.CompoundSlot5124=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer172Atom,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        #endregion monadic body 

    }
    #endregion Closure: 
}
