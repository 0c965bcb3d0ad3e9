/*
 * Defines three primitive type descriptors, under the functors AmpFixString, AmpDecimal and
 * AmpAny, each as a TypeConstructor paired with a ClosureAtom subclass. When a constructor's
 * execbody runs, it registers four closures numbered 0 to 3 as the methods SetOriginalType,
 * GetStr, Lprint and ToResult of the type's environment, and it resets OriginalType to nil. A
 * closure's apply switches on its id and matches the call arguments into a frame. On a match, it
 * runs the chosen body in the closure's environment extended with that frame. On a mismatch, it
 * falls back on its exp argument: the call operator symbol yields the empty stream, any other
 * symbol is returned as it stands, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;   
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// One class serves all four FixString methods, and closureid picks which body apply runs. The
    /// ids assigned in FixStringTypeConstructor.execbody must therefore stay in step with the
    /// switch cases in apply.
    /// </summary>
    [Serializable]
    public class FixStringTypeClosure : ClosureAtom
    {
        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Wraps the Size value into a one-element list and passes it to ToRes. The result, run
            // through crossAppend with nil, becomes the argument list of FixStringKeyword. Size
            // and both functions are looked up in env, so they must be reachable from the
            // closure's environment chain.
            return env.lookupVariable(SymbolCatalog.FixStringKeyword).apply(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.Size).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Ignores its environment: the Lprint form of this type is always the fixed atom
        /// FixedStringTypeName.
        /// </summary>
        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.FixedStringTypeName;
        }

        /// <summary>
        /// Builds the GetStr text by calling StringAppend on a list that starts with the
        /// StringPointerTypeName atom. When the Size segment is empty, only that atom is passed.
        /// Otherwise the first element of the segment is formatted through the GetExpr operation
        /// taken from FormatExpression and follows the atom. For example, a type expression with no
        /// arguments gives an empty Size segment and yields just the pointer type name.
        /// </summary>
        public Flowable GetStrBody(Environment env, Globals globals)
        {
            Flowable stringAppend = env.lookupVariable(SymbolCatalog.StringAppend);
            StringAtom pointerType = UpgradeAtoms.StringPointerTypeName;
            // IsEmptySegment answers FALSE for a segment with elements, so the test is inverted:
            // hasSize is TRUE exactly when Size holds at least one expression.
            Flowable hasSize = (Flowable)(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Size).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
                                    ? Globals.FALSE 
                                    : Globals.TRUE);
            // When hasSize is FALSE, the nil tail leaves the pointer type name as the only list
            // element. Otherwise the formatted first size expression becomes the second element.
            return stringAppend.apply(((Sexp)pointerType).crossCons(
                                        (Flowable)(hasSize.getHead() == Globals.FALSE
                                            ? (Compound)Compound.nil 
                                            : MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Size).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Accepts only a one-element argument list and binds NewType to that element in a fresh
        /// frame. The test reads exp.cdr only after ruling out nil. Both a zero-argument call and a
        /// call with two or more arguments return the empty stream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {

            Frame frame = PairFrame.nil;

            if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Runs in the environment extended with the NewType binding and copies that value into
        /// OriginalType, the variable that execbody defines as nil.
        /// </summary>
        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        /// <summary>
        /// Selects the body that apply dispatches to: 0 is SetOriginalType, 1 is GetStr, 2 is
        /// Lprint and 3 is ToResult, matching the registrations in execbody.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the environment goes to the base ClosureAtom, and it becomes the env that apply
        /// extends. The globals argument is not stored.
        /// </summary>
        public FixStringTypeClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid. Each case sets env_extended to the frame its arguments matched
        /// into, or to the empty stream on a mismatch. On a match it runs the body in env adjoined
        /// with that frame. The code after the switch then settles a mismatch from exp alone.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,Globals globals)
        {
            Flowable v_result_1 = null;
            Flowable env_extended = null;

            bool sw_nonvoid;
            switch (this.closureid)
            {
                case 3:
                    // Ids 1 to 3 take no arguments: only an empty argument list matches, and it is
                    // bound as an empty frame.
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        // The head of the empty frame is what gets adjoined, so the body runs in a
                        // new scope layered over the closure's environment.
                        v_result_1 = ToResultBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        // Any argument makes this zero-argument method fail. The empty stream
                        // stored here sends control to the checks on exp after the switch.
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 2:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = LprintBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 1:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = GetStrBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 0:
                    // Id 0 uses MatchSetOriginalType. A call with the single argument x binds
                    // NewType to x, and SetOriginalTypeBody then stores x into OriginalType.
                    env_extended = MatchSetOriginalType(args,env,globals);
                    sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
                    if(sw_nonvoid)
                    {
                        v_result_1 = SetOriginalTypeBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
         
                    break;
                 
            }
            // A failed match does not throw at once. If exp is the call operator symbol, the
            // result is the empty stream, so the caller sees no match. Any other symbol is
            // returned as it stands.
            sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
            if (!sw_nonvoid)
            {
                sw_nonvoid = ! object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
                 if (!sw_nonvoid)
                 {
                     v_result_1 = KStream.theEmptyStream;
                 }
                 else
                 {
                     sw_nonvoid = ! (exp is SymbolAtom);

                     if (!sw_nonvoid)
                     {
                         v_result_1 = exp;
                     }
                     else
                     {
                         // Reached only when the arguments did not match and exp is neither the
                         // call operator nor a symbol.
                         throw new OutOfTheLanguageException(exp);
                     }
                 }
            }


            return v_result_1;
        }

        /// <summary>
        /// Rebinds the same method to another environment by building a new closure with the same
        /// id. Globals is passed as null, which the constructor does not keep anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FixStringTypeClosure(this.closureid,env,null);
        }

    }

    /// <summary>
    /// Type constructor under the AmpFixString functor. Its match takes every argument of the type
    /// expression as the Size segment that the closure bodies read.
    /// </summary>
    [Serializable]
    public class FixStringTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Creates a constructor over env, binds functor to it there, and returns what
        /// defineVariable returns.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,new FixStringTypeConstructor(env,globals));
        }

        /// <summary>
        /// The four methods are registered only while the environment reports that it is not
        /// initialized, so a repeat run does not define them again. OriginalType sits outside that
        /// guard and is redefined as nil on every run.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
				env.defineMethod(SymbolCatalog.SetOriginalType,new FixStringTypeClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.GetStr,new FixStringTypeClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.Lprint,new FixStringTypeClosure(2,env,globals));
				env.defineMethod(SymbolCatalog.ToResult,new FixStringTypeClosure(3,env,globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
        }
        
        /// <summary>
        /// Succeeds for any argument list, because MatchSizeSegment never returns the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return this.MatchSizeSegment(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Binds Size to a segment that wraps the whole argument list exp with a nil end, so Size
        /// is empty when exp is nil. The iseg, env and globals parameters are not read.
        /// </summary>
        public Flowable MatchSizeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding(SymbolCatalog.Size, new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }

        /// <summary>
        /// Stores the environment and globals for the base class, marks the type as
        /// VbPrimitiveType, and binds VbPrimitiveType in e to this new instance.
        /// </summary>
        public FixStringTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.AmpFixString)
        {
		    this.env = e;
		    this.globals = g;
            this.type =  SymbolCatalog.VbPrimitiveType;
		    e.defineVariable(SymbolCatalog.VbPrimitiveType,this);
        }

    }

    /// <summary>
    /// Follows the same id scheme and dispatch as FixStringTypeClosure, but none of its bodies
    /// reads a Size segment.
    /// </summary>
    [Serializable]
    public class DecimalTypeClosure : ClosureAtom
    {
        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Calls the DecimalKeyword function with an empty argument list, so no matched value
            // feeds into the result.
            return env.lookupVariable(SymbolCatalog.DecimalKeyword).apply(Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.DecimalTypeName;
        }

        /// <summary>
        /// Picks the type name by the GenerateCsharp flag. Any head other than FALSE selects
        /// DecimalLowerTypeName, and FALSE selects DecimalTypeName, the same atom that Lprint
        /// returns.
        /// </summary>
        public Flowable GetStrBody(Environment env, Globals globals)
        {
            Flowable typeName;
            if(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
            {
                Flowable decimalLower = UpgradeAtoms.DecimalLowerTypeName;
                typeName = decimalLower;
            }
            else
                typeName = UpgradeAtoms.DecimalTypeName;
            return typeName;
        }

        /// <summary>
        /// Same rule as the FixString version: exactly one argument, which is bound as NewType;
        /// otherwise the result is the empty stream.
        /// </summary>
        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        public int closureid = 0;

        public DecimalTypeClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same control flow as FixStringTypeClosure.apply. Cases 1 to 3 need an empty argument
        /// list, case 0 needs exactly one argument, and mismatches fall through to the checks on
        /// exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,Globals globals)
        {
            Flowable v_result_1 = null;
            Flowable env_extended = null;

            bool sw_nonvoid;
            switch (this.closureid)
            {
                case 3:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = ToResultBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 2:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = LprintBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 1:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = GetStrBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 0:
                    // SetOriginalType is the only method here that takes an argument, so it is the
                    // only case whose match can bind anything.
                    env_extended = MatchSetOriginalType(args,env,globals);
                    sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
                    if(sw_nonvoid)
                    {
                        v_result_1 = SetOriginalTypeBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
         
                    break;
                 
            }
            sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
            if (!sw_nonvoid)
            {
                sw_nonvoid = ! object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
                 if (!sw_nonvoid)
                 {
                     v_result_1 = KStream.theEmptyStream;
                 }
                 else
                 {
                     sw_nonvoid = ! (exp is SymbolAtom);

                     if (!sw_nonvoid)
                     {
                         v_result_1 = exp;
                     }
                     else
                     {
                         throw new OutOfTheLanguageException(exp);
                     }
                 }
            }


            return v_result_1;
        }

        /// <summary>
        /// Copies the method into another environment under the same id, with globals left null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new DecimalTypeClosure(this.closureid,env,null);
        }

    }

    /// <summary>
    /// Constructor under the AmpDecimal functor. Unlike the FixString constructor, it accepts no
    /// arguments in its type expression.
    /// </summary>
    [Serializable]
    public class DecimalTypeConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,new DecimalTypeConstructor(env,globals));
        }

        /// <summary>
        /// Besides the shared method registrations and the nil OriginalType, this one defines
        /// CoerceFunction as the CDecFunctionName atom on every run, outside the initialization
        /// guard.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
				env.defineMethod(SymbolCatalog.SetOriginalType,new DecimalTypeClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.GetStr,new DecimalTypeClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.Lprint,new DecimalTypeClosure(2,env,globals));
				env.defineMethod(SymbolCatalog.ToResult,new DecimalTypeClosure(3,env,globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
            env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CDecFunctionName);
        }
        
        /// <summary>
        /// Matches only an empty argument list and returns an empty frame. Any argument makes the
        /// type expression fail with the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Same setup as the FixString constructor: it stores env and globals, sets the type to
        /// VbPrimitiveType, and binds VbPrimitiveType in e to this instance.
        /// </summary>
        public DecimalTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.AmpDecimal)
        {
		    this.env = e;
		    this.globals = g;
            this.type =  SymbolCatalog.VbPrimitiveType;
		    e.defineVariable(SymbolCatalog.VbPrimitiveType,this);
        }

    }

    /// <summary>
    /// Same dispatch scheme again. GetStr and Lprint both return the AnyTypeName atom, so the two
    /// printed forms of this type never differ.
    /// </summary>
    [Serializable]
    public class AnyTypeClosure : ClosureAtom
    {
        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Calls the AnyKeyword function with no arguments, so nothing matched flows into the
            // result.
            return env.lookupVariable(SymbolCatalog.AnyKeyword).apply(Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.AnyTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.AnyTypeName;
        }

        /// <summary>
        /// Same single-argument rule as the other two closures: exactly one element, which is bound
        /// as NewType.
        /// </summary>
        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        public int closureid = 0;

        public AnyTypeClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same switch as the other closures. Ids 1 to 3 run only on an empty argument list, and id
        /// 0 needs exactly one argument.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,Globals globals)
        {
            Flowable v_result_1 = null;
            Flowable env_extended = null;

            bool sw_nonvoid;
            switch (this.closureid)
            {
                case 3:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = ToResultBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 2:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = LprintBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 1:
                    sw_nonvoid = ! object.ReferenceEquals(args, Compound.nil);
                    if(!sw_nonvoid)
                    {
                        env_extended = PairFrame.nil;
                        v_result_1 = GetStrBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
                    else
                    {
                        env_extended = KStream.theEmptyStream;
                    }
         
                    break;
                 case 0:
                    env_extended = MatchSetOriginalType(args,env,globals);
                    sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
                    if(sw_nonvoid)
                    {
                        v_result_1 = SetOriginalTypeBody((Environment)env.adjoin((Frame)env_extended.getHead()),globals);
                    }
         
                    break;
                 
            }
            // On a mismatch, exp decides the result: the call operator gives the empty stream,
            // another symbol is returned, and anything else throws.
            sw_nonvoid = ! object.ReferenceEquals(env_extended, KStream.theEmptyStream);
            if (!sw_nonvoid)
            {
                sw_nonvoid = ! object.ReferenceEquals(exp, SymbolCatalog.Callxoperator);
                 if (!sw_nonvoid)
                 {
                     v_result_1 = KStream.theEmptyStream;
                 }
                 else
                 {
                     sw_nonvoid = ! (exp is SymbolAtom);

                     if (!sw_nonvoid)
                     {
                         v_result_1 = exp;
                     }
                     else
                     {
                         throw new OutOfTheLanguageException(exp);
                     }
                 }
            }


            return v_result_1;
        }

        /// <summary>
        /// Builds a fresh closure with the same id over the given environment, with globals passed
        /// as null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AnyTypeClosure(this.closureid,env,null);
        }

    }

    /// <summary>
    /// Constructor under the AmpAny functor. Like the decimal one, it matches only an empty
    /// argument list, and it defines no variables beyond OriginalType.
    /// </summary>
    [Serializable]
    public class AnyTypeConstructor : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor,new AnyTypeConstructor(env,globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only on an uninitialized environment, while OriginalType below
            // is reset to nil on every run.
            if (!env.IsInitialized())
            {
				env.defineMethod(SymbolCatalog.SetOriginalType,new AnyTypeClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.GetStr,new AnyTypeClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.Lprint,new AnyTypeClosure(2,env,globals));
				env.defineMethod(SymbolCatalog.ToResult,new AnyTypeClosure(3,env,globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Same setup as the other constructors: it records env and globals, sets the type to
        /// VbPrimitiveType, and binds VbPrimitiveType in e to this instance.
        /// </summary>
        public AnyTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.AmpAny)
        {
		    this.env = e;
		    this.globals = g;
            this.type =  SymbolCatalog.VbPrimitiveType;
		    e.defineVariable(SymbolCatalog.VbPrimitiveType,this);
        }

    }


}
