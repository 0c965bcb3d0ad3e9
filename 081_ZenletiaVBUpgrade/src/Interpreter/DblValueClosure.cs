/*
 * Defines interpreter values for three type constructors, DblValueType, SngValueType and
 * DecValueType, and four closure classes (Dbl, Sng, Dec, Lng) that hold the method bodies. A
 * type's match splits an argument list into its first element, bound to SymbolX, and the rest,
 * bound to IsType as a SegmentAtom, and returns that frame; an empty list gives the empty stream.
 * The first time a type's body runs in an uninitialized environment, it registers two closures
 * there: id 0 under ExpressionType and id 1 under ResTo. Applied with no arguments, a closure runs
 * the body chosen by its id in its captured environment, looking up SymbolX and IsType; given
 * arguments, it declines instead.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Interpreter
{
    /// <summary>
    /// Closure whose behaviour depends only on closureid: 0 runs ExpressionTypeBody and 1 runs
    /// ResToBody, both in the environment handed to the base constructor.
    /// </summary>
    [Serializable]
    public class DblValueClosure : ClosureAtom
    {
        /// <summary>
        /// Applies whatever DblValueArrow is bound to in env, passing a one-argument list built by
        /// crossCons from the value of SymbolX onto Compound.nil, with a null exp.
        /// </summary>
        public Flowable ResToBody(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.DblValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Flowable)(Compound.nil))), null, globals);
        } //end of method ResToBody
        
        /// <summary>
        /// Chooses the expression type in two steps. It first applies IsEmptySegment to the value
        /// of IsType. If the head of that result is the Globals.FALSE object, it returns
        /// SegmentFirst applied to IsType. For any other head, it applies DoubleValue with no
        /// arguments.
        /// </summary>
        public Flowable ExpressionTypeBody(Environment env, Globals globals)
        {
            // The test is by reference against Globals.FALSE, so only that exact object selects
            // the SegmentFirst branch. For example, if match was given (a b), IsType holds a
            // segment over (b).
            return ((((object)(env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals).getHead())) == ((object)(Globals.FALSE))) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals) : env.lookupVariable(LispSymbols.DoubleValue).apply(((Compound)(Compound.nil)), null, globals));
        } //end of method ExpressionTypeBody
        
        /// <summary>
        /// Selects the body run by apply: 0 for ExpressionType, 1 for ResTo. Any other value makes
        /// apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; env goes to the base class and is the environment the bodies
        /// run in. The globals argument is not stored.
        /// </summary>
        public DblValueClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// With an empty argument list, the body for closureid runs in env extended by adjoin, and
        /// its value is returned. With a non-empty list, aux is set to the empty stream and the
        /// fallback below picks the result from exp instead.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            // Ids other than 0 and 1 leave both aux and result null, so the fallback is skipped
            // and null is returned.
            switch (closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        // Both cases build the body environment the same way, so any change to how
                        // frames are adjoined has to be made in both branches.
                        result = ResToBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        // Marking aux with the empty stream is the only thing that triggers the
                        // fallback after the switch.
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ExpressionTypeBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
            } //end of switch
            // Reached only when arguments were supplied. The empty stream then means "no result"
            // to a caller that passed Callxoperator.
            if ((aux == KStream.theEmptyStream))
            {
                if ((exp == LispSymbols.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                } //end of if
                else
                {
                    // A symbol exp is handed back unchanged. Every other exp, including null, is
                    // rejected with OutOfTheLanguageException.
                    if (((exp is SymbolAtom)))
                    {
                        result = exp;
                    } //end of if
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    } //end of else
                } //end of else
            } //end of if
            return result;
        } //end of method apply
        
        /// <summary>
        /// Rebinds the same body id to another environment. For example, a copy of closure 1 still
        /// runs ResToBody, but looks up SymbolX in the new env.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
            ClosureAtom result = null;
            result = new DblValueClosure(this.closureid, env, null);
            return result;
        } //end of method getcopy
    }
    /// <summary>
    /// Type constructor whose instances match argument lists and install the ExpressionType and
    /// ResTo methods built from DblValueClosure.
    /// </summary>
    [Serializable]
    public class DblValueType : TypeConstructor
    {
        /// <summary>
        /// Builds the type, which also binds RescueVbExpression during construction, then binds
        /// functor to it as well. It returns whatever defineVariable returns.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new DblValueType(env, globals));
        } //end of method Define
        
        /// <summary>
        /// The IsInitialized guard means the two methods are defined only once per environment. The
        /// closures capture this env, so they later resolve SymbolX and IsType in it.
        /// </summary>
        public override void execbody (Environment env, Globals globals)
        {
            if (!System.Convert.ToBoolean(env.IsInitialized()))
            {
                env.defineMethod(LispSymbols.ExpressionType, new DblValueClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new DblValueClosure(1, env, globals));
            } //end of if
        } //end of method execbody
        
        /// <summary>
        /// Builds the frame by consuming the first element and handing the remainder to
        /// MatchSegment. For exp = (a b c), SymbolX is bound to a and IsType to a segment over (b
        /// c). For (a), IsType is a segment over Compound.nil.
        /// </summary>
        public override Flowable match (Compound exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.SymbolX, exp.car));
                exp = exp.cdr;
            } //end of if
            else
            {
                // An empty argument list cannot supply SymbolX, so the match fails with the empty
                // stream instead of a frame.
                return KStream.theEmptyStream;
            } //end of else
            result = MatchSegment(exp, exp, cframe, env, globals);
            return result;
        } //end of method match
        
        /// <summary>
        /// Wraps all of the remaining list, from exp to Compound.nil, in one SegmentAtom, adds it
        /// to cframe as IsType, and returns the extended frame.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, ((Compound)(Compound.nil))))));
        } //end of method MatchSegment
        
        /// <summary>
        /// The base class receives DblValue, while type is set to RescueVbExpression. The instance
        /// also binds itself to RescueVbExpression in e, so constructing it changes e.
        /// </summary>
        public DblValueType(Environment e, Globals g) : 
                base(LispSymbols.DblValue)
        {
            this.env = e;
            this.globals = g;
            this.type = LispSymbols.RescueVbExpression;
            // SngValueType and DecValueType bind this same symbol in the environment they are
            // given. Which type it names depends on what defineVariable does when the symbol is
            // already defined.
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        } //end of constructor DblValueType
    }
    /// <summary>
    /// Same dispatch as DblValueClosure, with id 0 for ExpressionType and 1 for ResTo. Only the
    /// symbols looked up in the two bodies differ.
    /// </summary>
    [Serializable]
    public class SngValueClosure : ClosureAtom
    {
        /// <summary>
        /// Applies SngValueArrow, as found in env, to a list built by crossCons from SymbolX's
        /// value.
        /// </summary>
        public Flowable ResToBody(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.SngValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Flowable)(Compound.nil))), null, globals);
        } //end of method ResToBody
        
        /// <summary>
        /// Same test on IsEmptySegment's head as the Dbl version. When the head is not
        /// Globals.FALSE, the fallback applies Single with no arguments.
        /// </summary>
        public Flowable ExpressionTypeBody(Environment env, Globals globals)
        {
            return ((((object)(env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals).getHead())) == ((object)(Globals.FALSE))) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals) : env.lookupVariable(LispSymbols.Single).apply(((Compound)(Compound.nil)), null, globals));
        } //end of method ExpressionTypeBody
        
        public int closureid = 0;
        
        public SngValueClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// An empty argument list runs the body chosen by closureid. A non-empty list falls through
        /// to the exp check below. Unknown ids return null.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            switch (closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ResToBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ExpressionTypeBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
            } //end of switch
            // The fallback gives the empty stream for Callxoperator, returns exp if it is a
            // SymbolAtom, and throws for anything else.
            if ((aux == KStream.theEmptyStream))
            {
                if ((exp == LispSymbols.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                } //end of if
                else
                {
                    if (((exp is SymbolAtom)))
                    {
                        result = exp;
                    } //end of if
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    } //end of else
                } //end of else
            } //end of if
            return result;
        } //end of method apply
        
        /// <summary>
        /// Keeps closureid and swaps in the given environment.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
            ClosureAtom result = null;
            result = new SngValueClosure(this.closureid, env, null);
            return result;
        } //end of method getcopy
    }
    /// <summary>
    /// Registers SngValueClosure methods and matches argument lists the same way DblValueType does.
    /// </summary>
    [Serializable]
    public class SngValueType : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SngValueType(env, globals));
        } //end of method Define
        
        public override void execbody (Environment env, Globals globals)
        {
            // Guarded so that a second run in an initialized environment does not redefine
            // ExpressionType or ResTo.
            if (!System.Convert.ToBoolean(env.IsInitialized()))
            {
                env.defineMethod(LispSymbols.ExpressionType, new SngValueClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new SngValueClosure(1, env, globals));
            } //end of if
        } //end of method execbody
        
        /// <summary>
        /// For example, (x) binds SymbolX to x and IsType to a segment over Compound.nil. An empty
        /// list returns the empty stream.
        /// </summary>
        public override Flowable match (Compound exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.SymbolX, exp.car));
                exp = exp.cdr;
            } //end of if
            else
            {
                return KStream.theEmptyStream;
            } //end of else
            result = MatchSegment(exp, exp, cframe, env, globals);
            return result;
        } //end of method match
        
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, ((Compound)(Compound.nil))))));
        } //end of method MatchSegment
        
        /// <summary>
        /// Passes SngValue to the base class, but still binds the shared RescueVbExpression symbol
        /// to this instance.
        /// </summary>
        public SngValueType(Environment e, Globals g) : 
                base(LispSymbols.SngValue)
        {
            this.env = e;
            this.globals = g;
            this.type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        } //end of constructor SngValueType
    }
    /// <summary>
    /// Dispatches on closureid like the other closures. Its bodies use DecValueArrow and Decimal.
    /// </summary>
    [Serializable]
    public class DecValueClosure : ClosureAtom
    {
        public Flowable ResToBody(Environment env, Globals globals)
        {
            // Result of applying DecValueArrow to a one-element list holding SymbolX's value.
            return env.lookupVariable(LispSymbols.DecValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Flowable)(Compound.nil))), null, globals);
        } //end of method ResToBody
        
        public Flowable ExpressionTypeBody(Environment env, Globals globals)
        {
            // When IsEmptySegment's head is Globals.FALSE, this returns the segment's first
            // element via SegmentFirst. Otherwise it applies Decimal to an empty list.
            return ((((object)(env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals).getHead())) == ((object)(Globals.FALSE))) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals) : env.lookupVariable(LispSymbols.Decimal).apply(((Compound)(Compound.nil)), null, globals));
        } //end of method ExpressionTypeBody
        
        public int closureid = 0;
        
        public DecValueClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// An empty argument list is the only input that runs a body. Otherwise the result comes
        /// from exp, as in the other closures.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            switch (closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ResToBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ExpressionTypeBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
            } //end of switch
            if ((aux == KStream.theEmptyStream))
            {
                if ((exp == LispSymbols.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                } //end of if
                else
                {
                    if (((exp is SymbolAtom)))
                    {
                        result = exp;
                    } //end of if
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    } //end of else
                } //end of else
            } //end of if
            return result;
        } //end of method apply
        
        /// <summary>
        /// The copy runs the same body against env. Its null globals is not retained.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
            ClosureAtom result = null;
            result = new DecValueClosure(this.closureid, env, null);
            return result;
        } //end of method getcopy
    }
    /// <summary>
    /// Type constructor for DecValueClosure methods, using the same two-part match as the other
    /// types.
    /// </summary>
    [Serializable]
    public class DecValueType : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new DecValueType(env, globals));
        } //end of method Define
        
        public override void execbody (Environment env, Globals globals)
        {
            // ExpressionType gets id 0 and ResTo gets id 1. Swapping the ids would swap the bodies
            // the two methods run.
            if (!System.Convert.ToBoolean(env.IsInitialized()))
            {
                env.defineMethod(LispSymbols.ExpressionType, new DecValueClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new DecValueClosure(1, env, globals));
            } //end of if
        } //end of method execbody
        
        /// <summary>
        /// The first element becomes SymbolX, and the rest, possibly empty, becomes the IsType
        /// segment.
        /// </summary>
        public override Flowable match (Compound exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.SymbolX, exp.car));
                exp = exp.cdr;
            } //end of if
            else
            {
                return KStream.theEmptyStream;
            } //end of else
            result = MatchSegment(exp, exp, cframe, env, globals);
            return result;
        } //end of method match
        
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(LispSymbols.IsType, new SegmentAtom(exp, ((Compound)(Compound.nil))))));
        } //end of method MatchSegment
        
        /// <summary>
        /// Passes DecValue to the base class, sets type to RescueVbExpression, and rebinds that
        /// symbol in e to this instance.
        /// </summary>
        public DecValueType(Environment e, Globals g) : 
                base(LispSymbols.DecValue)
        {
            this.env = e;
            this.globals = g;
            this.type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        } //end of constructor DecValueType
    }
    /// <summary>
    /// Closure with the same id-based dispatch. Its bodies use LngValueArrow and Long.
    /// </summary>
    [Serializable]
    public class LngValueClosure : ClosureAtom
    {
        public Flowable ResToBody(Environment env, Globals globals)
        {
            // Applies LngValueArrow to a one-element list holding SymbolX's value.
            return env.lookupVariable(LispSymbols.LngValueArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Flowable)(Compound.nil))), null, globals);
        } //end of method ResToBody
        
        public Flowable ExpressionTypeBody(Environment env, Globals globals)
        {
            // A head of Globals.FALSE from IsEmptySegment selects SegmentFirst on IsType. Any
            // other head selects Long with no arguments.
            return ((((object)(env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals).getHead())) == ((object)(Globals.FALSE))) ? env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.IsType).crossCons(((Flowable)(Compound.nil))), null, globals) : env.lookupVariable(LispSymbols.Long).apply(((Compound)(Compound.nil)), null, globals));
        } //end of method ExpressionTypeBody
        
        public int closureid = 0;
        
        public LngValueClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Ids 0 and 1 run ExpressionTypeBody and ResToBody only when args is Compound.nil. Other
        /// ids return null.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            switch (closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ResToBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        aux = PairFrame.nil;
                        result = ExpressionTypeBody(env.adjoin(((Frame)((object)(aux.getHead())))), globals);
                    } //end of if
                    else
                    {
                        aux = KStream.theEmptyStream;
                    } //end of else
                    break;
            } //end of switch
            // Callxoperator gives the empty stream, a symbol is returned as is, and any other exp
            // throws OutOfTheLanguageException.
            if ((aux == KStream.theEmptyStream))
            {
                if ((exp == LispSymbols.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                } //end of if
                else
                {
                    if (((exp is SymbolAtom)))
                    {
                        result = exp;
                    } //end of if
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    } //end of else
                } //end of else
            } //end of if
            return result;
        } //end of method apply
        
        /// <summary>
        /// Creates a closure with the same id bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
            ClosureAtom result = null;
            result = new LngValueClosure(this.closureid, env, null);
            return result;
        } //end of method getcopy
    }
}
