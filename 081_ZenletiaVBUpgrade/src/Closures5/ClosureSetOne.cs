/*
 * Three serializable closure types each hold a small integer that picks one of four fixed bodies,
 * so one class stands in for four procedures. A call enters through apply, which runs a body only
 * when given the shared empty argument list. In that case it extends the captured environment with
 * the head of PairFrame.nil and runs the chosen EvaluateSlot method. Each slot method looks up
 * whatever SymbolTable4.ProcedureVariable is bound to and calls it with a two-element list of
 * EmptyStringAtom and one integer atom; that list is built on first use and cached in a static
 * AtomConstants field shared by every instance. Any other argument list makes apply fall back on
 * its exp parameter instead.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
    /// <summary>
    /// Marked serializable so instances, together with their public closureid field, can be written
    /// and read by .NET serialization.
    /// </summary>
    [Serializable()]
    public class ClosureSetOne: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body 0 of this class, reached only from apply. It receives the environment that apply
        /// extended, not the captured one, so the procedure lookup below runs against that extended
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The procedure is resolved on every call rather than at construction, so whatever the
            // environment binds to ProcedureVariable at that moment is what gets called.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The argument list lives in a static field, so one list object is shared by every
            // call of this slot in every ClosureSetOne instance; a null field means it has not
            // been built yet.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6356;
            // The object casts make this a reference test, so any overloaded == on Compound plays
            // no part.
            if ((object)arguments==null)
            {
                // Builds a proper two-element list as two nested Compound cells: EmptyStringAtom
                // first, then Integer396Atom, whose tail is Compound.nil. The cast on nil only
                // fits the constructor's parameter type.
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer396Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Caches the list so later calls skip construction. If Compound can be changed in
                // place, anything the called procedure changes in this list is seen by every later
                // call of the slot.
                AtomConstants.CompoundSlot6356=arguments;
            }
            // Passes null as exp, so the called procedure gets no fallback expression; its result
            // is this slot's result and apply returns it unchanged.
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 1: the same lookup, lazy build and call as body 0, but using CompoundSlot16361 and
        /// Integer397Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16361;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer397Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16361=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 2: the same steps with CompoundSlot6366 and Integer398Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6366;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer398Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot6366=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 3: the same steps with CompoundSlot16373 and Integer399Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16373;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer399Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16373=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Selects the body in apply: 0 through 3 pick EvaluateSlotZero through EvaluateSlotThree.
        /// Any other value matches no case, so no body runs and returnFlowable stays null.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The environment goes to the base ClosureAtom, and apply later reads it as env. cid is
        /// stored as given, with no range check.
        /// </summary>
        public ClosureSetOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid=cid;
        
        }
        
        /// <summary>
        /// The result is either the selected body's result, when args is the shared empty list, or
        /// a value derived from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            // returnFlowable is what gets handed back. answerFlowable only marks the path taken:
            // PairFrame.nil when a body ran, theEmptyStream when the arguments were rejected, and
            // null when closureid matched no case.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable=null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answerFlowable=null;
            switch (closureid)
                {
                    case 0:
                        // This is an identity test against Compound.nil, so only that shared
                        // empty-list object counts as no arguments. Any non-empty list or other
                        // object takes the else branch.
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            // PairFrame.nil serves both as the path marker and as the source of
                            // the new frame. Its head, cast to Frame, is adjoined to the captured
                            // environment. The cast throws InvalidCastException if the head is not
                            // a Frame.
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The body's result becomes apply's result. The fallback after the
                            // switch runs only when answerFlowable is theEmptyStream.
                            returnFlowable=EvaluateSlotZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            // Rejected arguments: no body runs, and this marker sends control to
                            // the exp fallback after the switch.
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                    // Case 1 mirrors case 0 but runs EvaluateSlotOne.
                    case 1:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    // Case 2 mirrors case 0 but runs EvaluateSlotTwo.
                    case 2:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    // Case 3 mirrors case 0 but runs EvaluateSlotThree.
                    case 3:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                }
            
            
            // Fallback for rejected arguments. For example, with a non-empty args: if exp is
            // NilSymbol, the result is theEmptyStream; if exp is some other SymbolAtom, that
            // symbol is returned unchanged; if exp is null or any non-symbol,
            // OutOfTheLanguageException is thrown carrying exp.
            if ((object)answerFlowable==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // NilSymbol is compared by reference before the type test, so it yields the empty
                // stream even if it is itself a SymbolAtom.
                if ((object)exp==(object)SymbolTable4.NilSymbol)
                {
                    returnFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // The symbol is handed back as it is.
                    returnFlowable=exp;
                }
                else
                {
                    // Any exp that is not a SymbolAtom, including null, ends the call here.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            
            }
            
            // Yields the body's result, theEmptyStream, exp itself, or null when closureid matched
            // no case.
            return returnFlowable;
        }
        /// <summary>
        /// The copy keeps the same closureid but binds the given environment, so it runs the same
        /// bodies against new bindings. The cached argument lists are static, so the copy still
        /// shares them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new ClosureSetOne(this.closureid,env,null); }
    }
    
    /// <summary>
    /// Same shape as ClosureSetOne; only the cache fields and integer atoms in its slot methods
    /// differ. A change to the dispatch or fallback logic has to be made in all three classes for
    /// them to keep behaving alike.
    /// </summary>
    [Serializable()]
    public class ClosureSetTwo: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body 0 of this class: it looks up ProcedureVariable in the extended environment and
        /// calls it with EmptyStringAtom followed by Integer392Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            // CompoundSlot6334 is distinct from the cache fields of the other slots and classes,
            // so this list is built once and then reused, unless something else resets the field.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6334;
            if ((object)arguments==null)
            {
                // Two nested cells ending in Compound.nil give exactly two elements.
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer392Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot6334=arguments;
            }
            // null is passed as exp, as in every slot method.
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 1: the same steps with CompoundSlot16339 and Integer393Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16339;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer393Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16339=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 2: the same steps with CompoundSlot6344 and Integer394Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6344;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer394Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot6344=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 3: the same steps with CompoundSlot16351 and Integer395Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16351;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer395Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16351=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Same rule as in ClosureSetOne: values 0 to 3 select a body, and anything else leaves
        /// apply returning null.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The environment is stored through the base constructor, and cid is kept without a check.
        /// </summary>
        public ClosureSetTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid=cid;
        
        }
        
        /// <summary>
        /// Traced example: with closureid 2 and args equal to Compound.nil, apply adjoins the frame
        /// and runs EvaluateSlotTwo. That method calls the bound procedure with EmptyStringAtom and
        /// Integer394Atom, and apply returns whatever it yields.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable=null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answerFlowable=null;
            switch (closureid)
                {
                    // Only the shared empty list runs a body; any other args is rejected in every
                    // case.
                    case 0:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The adjoined environment is built fresh for each call from the
                            // captured env.
                            returnFlowable=EvaluateSlotZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            // The marker routes control to the exp fallback below.
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                    case 1:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    case 2:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    case 3:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                }
            
            
            // Same fallback as ClosureSetOne: NilSymbol gives the empty stream, another symbol is
            // returned as is, and anything else throws.
            if ((object)answerFlowable==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp==(object)SymbolTable4.NilSymbol)
                {
                    returnFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    returnFlowable=exp;
                }
                else
                {
                    // A null or non-symbol exp ends the call with this exception.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            
            }
            
            // A null result means closureid matched no case.
            return returnFlowable;
        }
        /// <summary>
        /// Returns a ClosureSetTwo with the same closureid bound to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new ClosureSetTwo(this.closureid,env,null); }
    }

    /// <summary>
    /// The third copy of the same shape; its slots use Integer388Atom through Integer391Atom and
    /// their own cache fields.
    /// </summary>
    [Serializable()]
    public class ClosureSetThree: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body 0: it calls the procedure bound to ProcedureVariable with EmptyStringAtom and
        /// Integer388Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The static cache means each ClosureSetThree instance reuses the same list object.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6312;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer388Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot6312=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 1: the same steps with CompoundSlot16317 and Integer389Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16317;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer389Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16317=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 2: the same steps with CompoundSlot6322 and Integer390Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot6322;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer390Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot6322=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Body 3: the same steps with CompoundSlot16329 and Integer391Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSlotThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure=env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments=AtomConstants.CompoundSlot16329;
            if ((object)arguments==null)
            {
                arguments=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer391Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot16329=arguments;
            }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Values 0 to 3 select a body; others leave returnFlowable null.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The environment is passed to the base ClosureAtom for apply to extend; cid is kept as
        /// given.
        /// </summary>
        public ClosureSetThree(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            closureid=cid;
        
        }
        
        /// <summary>
        /// Dispatch and fallback match the other two classes exactly. For example, closureid 0 with
        /// Compound.nil runs EvaluateSlotZero, while closureid 0 with a non-empty list and a
        /// SymbolAtom exp returns that exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable=null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answerFlowable=null;
            switch (closureid)
                {
                    // The case values must match the closureid values that instances are created
                    // with.
                    case 0:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                    case 1:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    case 2:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;

                    // The last case; no default exists, so an out-of-range closureid falls through
                    // with both locals null.
                    case 3:
                        if ((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnFlowable=EvaluateSlotThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)answerFlowable.getHead()),globals);
                        }
                        else
                        {
                            answerFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    
                }
            
            
            // Entered only after rejected arguments, because that is the only path that sets
            // answerFlowable to theEmptyStream.
            if ((object)answerFlowable==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp==(object)SymbolTable4.NilSymbol)
                {
                    returnFlowable=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    returnFlowable=exp;
                }
                else
                {
                    // Thrown for any exp that is neither NilSymbol nor a SymbolAtom.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            
            }
            
            // The slot result, theEmptyStream, exp, or null.
            return returnFlowable;
        }
        /// <summary>
        /// Makes a ClosureSetThree with the same closureid over the supplied environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new ClosureSetThree(this.closureid,env,null); }
    }

}
