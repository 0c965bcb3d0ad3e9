/*
 * Three closure classes each handle a call whose argument list holds one type-name symbol. The
 * instance's closureid picks one of four steps; that step's matcher tests the list against a
 * single type name, and on a match the continuation looks up the paired type variable and applies
 * it with no arguments. The classes differ only in which four type names and variables they pair
 * with ids 0 to 3. When the chosen step does not match, apply falls back on its exp argument: the
 * call operator gives the empty stream, any other symbol atom is returned as is, and anything else
 * throws OutOfTheLanguageException. getcopy rebuilds a closure with the same id over a new
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    #region Closures declarations
    /// <summary>
    /// Steps 3, 2, 1 and 0 of this class match DecimalTypeName, VariantTypeName, ObjectTypeName and
    /// StringTypeName, and look up DecimalType, VariantType, ObjectType and StringType.
    /// </summary>
    [Serializable]
    public class FourStepLookupClosureA : ClosureAtom
    {
        /// <summary>
        /// Only ids 3, 2, 1 and 0 select a step in apply. With any other id no matcher runs and
        /// context keeps its null start value.
        /// </summary>
        public int closureid = 0; // To make multiple instances of closures from the same class.
        // Every inner class has a clone method implemented.
        // This class required the closure identifier, globals reference, and enclosing environment.
        public FourStepLookupClosureA(int cid, Environment env, Globals globals)
            : base(env)
        {
            // Only env is passed to the base and only cid is stored, so the globals argument has
            // no effect here, and getcopy can pass null for it.
            this.closureid = cid;
        }
        /** Specified in the ClosureAtom class is just the application of the closure, since it executes the closure code. */
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // answer stays null unless a step's continuation or the fallback block below assigns
            // it.
            Flowable answer = null;
            // context holds the matcher's result so the fallback block can tell whether the chosen
            // step matched.
            Flowable context = null;
            
            // Exactly one step is tried per call; the id is not a count of steps, and a failed
            // step does not go on to try a lower one.
            switch (closureid)
            {
                // Example: with id 3 and args holding only DecimalTypeName, MatchHeadForStep3
                // returns a frame. The head of that result is cast to Frame and adjoined to the
                // closure's own environment before ContinueAfterStep3 runs.
                case 3:
                    context = MatchHeadForStep3(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep3(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                // Same shape as case 3, but tested against VariantTypeName.
                case 2:
                    context = MatchHeadForStep2(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep2(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                // Same shape, tested against ObjectTypeName.
                case 1:
                    context = MatchHeadForStep1(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep1(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                // Same shape, tested against StringTypeName.
                case 0:
                    context = MatchHeadForStep0(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep0(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
            }
            
            // Infering that if it is not an special form of the Kablok language, then it must be a local code.
            #region Language Skeleton
            if(context == KStream.theEmptyStream)
            {
                // Reached only when the chosen matcher returned the empty stream. The test is a
                // reference comparison with the catalog's CallXOperator, so an operator meets no
                // match and the result is the empty stream.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }else if (exp is SymbolAtom){
                    // Any other symbol is passed back unchanged, as the result of the call.
                    answer = exp;
                }
                else
                {
                    // An exp that is neither the call operator nor a symbol atom, null included,
                    // ends evaluation with this exception.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            #endregion
            // Null only when no step ran; otherwise it is either the continuation's result or the
            // fallback value.
            return answer;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id, so it runs the same step, but it resolves names through the
            // environment it is given.
            return new FourStepLookupClosureA(this.closureid, env, null);
        }
        public Flowable MatchHeadForStep3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Read without the negations, this matches only a list that is not nil, has nothing
            // after its first element, and whose first element equalp the type name. For example,
            // (DecimalTypeName) matches, while (DecimalTypeName x) and the empty list do not. The
            // short-circuit order keeps exp.cdr from being read on the nil list.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.DecimalTypeName))))
            {
                // The returned frame is the context that apply adjoins to env; it carries no
                // bindings taken from exp.
                return frame;
            }
            else
            {
                // The empty stream is the no-match signal that apply compares against by
                // reference.
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep3(Environment env, Globals globals)
        {
            #region RAM
            // The variable is looked up in env after the matched frame was adjoined. Its value is
            // applied with an empty argument list and a null exp, and whatever it returns becomes
            // the closure's answer.
            return env.lookupVariable(SymbolCatalog.DecimalType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same one-element test as step 3, against VariantTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.VariantTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep2(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of VariantType with no arguments, as step 3 does for DecimalType.
            return env.lookupVariable(SymbolCatalog.VariantType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same one-element test, against ObjectTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.ObjectTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep1(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of ObjectType with no arguments.
            return env.lookupVariable(SymbolCatalog.ObjectType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same one-element test, against StringTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.StringTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep0(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of StringType with no arguments.
            return env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals);
            #endregion
        }
    }
    #endregion
    #region Closures declarations
    /// <summary>
    /// Works like the class above; steps 3, 2, 1 and 0 pair DateTypeName, DoubleTypeName,
    /// SingleTypeName and CurrencyTypeName with DateType, DoubleType, SingleType and CurrencyType.
    /// </summary>
    [Serializable]
    public class FourStepLookupClosureB : ClosureAtom
    {
        public int closureid = 0; // To make multiple instances of closures from the same class.
        // Every inner class has a clone method implemented.
        // This class required the closure identifier, globals reference, and enclosing environment.
        public FourStepLookupClosureB(int cid, Environment env, Globals globals)
            : base(env)
        {
            // globals is dropped here as in the class above; only the id and the base environment
            // are kept.
            this.closureid = cid;
        }
        /** Specified in the ClosureAtom class is just the application of the closure, since it executes the closure code. */
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable context = null;
            
            // One step per call, chosen by id; an id outside 0 to 3 leaves both answer and context
            // null.
            switch (closureid)
            {
                case 3:
                    context = MatchHeadForStep3(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep3(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 2:
                    context = MatchHeadForStep2(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep2(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 1:
                    context = MatchHeadForStep1(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep1(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 0:
                    context = MatchHeadForStep0(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep0(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
            }
            
            // Infering that if it is not an special form of the Kablok language, then it must be a local code.
            #region Language Skeleton
            if(context == KStream.theEmptyStream)
            {
                // Same fallback as above: the call operator gives the empty stream, another symbol
                // is echoed back, anything else throws.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }else if (exp is SymbolAtom){
                    answer = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            #endregion
            return answer;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the id and takes the new environment; null globals is harmless because the
            // constructor ignores it.
            return new FourStepLookupClosureB(this.closureid, env, null);
        }
        public Flowable MatchHeadForStep3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Matches only a one-element list whose element equalp DateTypeName; longer or empty
            // lists give the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.DateTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep3(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value bound to DateType in the extended environment, with no arguments
            // and a null exp.
            return env.lookupVariable(SymbolCatalog.DateType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against DoubleTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.DoubleTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep2(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of DoubleType with no arguments.
            return env.lookupVariable(SymbolCatalog.DoubleType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against SingleTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.SingleTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep1(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of SingleType with no arguments.
            return env.lookupVariable(SymbolCatalog.SingleType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against CurrencyTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.CurrencyTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep0(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of CurrencyType with no arguments.
            return env.lookupVariable(SymbolCatalog.CurrencyType).apply(Compound.nil, null, globals);
            #endregion
        }
    }
    #endregion
    #region Closures declarations
    /// <summary>
    /// Works like the classes above; steps 3, 2, 1 and 0 pair LongTypeName, IntegerTypeName,
    /// ShortTypeName and BooleanTypeName with LongType, IntegerType, ShortType and BooleanType.
    /// </summary>
    [Serializable]
    public class FourStepLookupClosureC : ClosureAtom
    {
        public int closureid = 0; // To make multiple instances of closures from the same class.
        // Every inner class has a clone method implemented.
        // This class required the closure identifier, globals reference, and enclosing environment.
        public FourStepLookupClosureC(int cid, Environment env, Globals globals)
            : base(env)
        {
            // As in the other classes, the globals parameter is not kept.
            this.closureid = cid;
        }
        /** Specified in the ClosureAtom class is just the application of the closure, since it executes the closure code. */
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable context = null;
            
            // Example: id 2 with args (IntegerTypeName) runs only step 2 and yields the result of
            // applying IntegerType; args (ShortTypeName) under id 2 fails that match and goes to
            // the fallback.
            switch (closureid)
            {
                case 3:
                    context = MatchHeadForStep3(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep3(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 2:
                    context = MatchHeadForStep2(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep2(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 1:
                    context = MatchHeadForStep1(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep1(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
                case 0:
                    context = MatchHeadForStep0(args, this.env, globals);
                    if (context != KStream.theEmptyStream)
                    {
                        answer = ContinueAfterStep0(env.adjoin((Frame)context.getHead()), globals);
                    }
                    break;
            }
            
            // Infering that if it is not an special form of the Kablok language, then it must be a local code.
            #region Language Skeleton
            if(context == KStream.theEmptyStream)
            {
                // Fallback on a failed match: reference match on the call operator, then symbol
                // echo, then exception.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }else if (exp is SymbolAtom){
                    answer = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            #endregion
            return answer;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Copy with the same id over the given environment.
            return new FourStepLookupClosureC(this.closureid, env, null);
        }
        public Flowable MatchHeadForStep3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against LongTypeName; a nil list fails before its cdr is read.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.LongTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep3(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of LongType with no arguments.
            return env.lookupVariable(SymbolCatalog.LongType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against IntegerTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.IntegerTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep2(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of IntegerType with no arguments.
            return env.lookupVariable(SymbolCatalog.IntegerType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against ShortTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.ShortTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep1(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of ShortType with no arguments.
            return env.lookupVariable(SymbolCatalog.ShortType).apply(Compound.nil, null, globals);
            #endregion
        }
        public Flowable MatchHeadForStep0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // One-element match against BooleanTypeName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(TyperConstants.BooleanTypeName))))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ContinueAfterStep0(Environment env, Globals globals)
        {
            #region RAM
            // Applies the value of BooleanType with no arguments and a null exp; its result is
            // returned unchanged by apply.
            return env.lookupVariable(SymbolCatalog.BooleanType).apply(Compound.nil, null, globals);
            #endregion
        }
    }
    #endregion
}
