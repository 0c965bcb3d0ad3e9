/*
 * Runs four small procedures behind one closure class, choosing between them by closureid. Each
 * call to apply first binds the argument list to named variables in a new frame, then runs the
 * matching body in the closure's environment extended by that frame. Ids 0 and 1 look up
 * procedures in the global symbol table: one tests whether one class extends another, the other
 * gets the type of a name. Id 2 applies RemoveHash to an element name when the program element
 * equals the event-interface literal. Id 3 builds a typed segment for a module name that the typer
 * classes as a user control or a web class.
 */
using System;
using PAIR = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    using COMPOUND = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using FLOWABLE = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using STREAM = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    
    [Serializable]
    public class SpecialFormClosure3 : ClosureAtom
    {
        public FLOWABLE BindOperand(COMPOUND exp, Environment env, Globals globals)
        {
            // Accepts exactly one argument, meaning a non-nil list whose cdr is nil. For args (M)
            // the frame binds ModNameShort to M. For () or (M N) the empty stream is returned,
            // which apply reads as an argument-count mismatch.
            Frame fargs = PairFrame.nil;
            if (exp != COMPOUND.nil && exp.cdr == COMPOUND.nil)
            {
                fargs = fargs.addBinding(new Binding(SymbolCatalog.ModNameShort, (FLOWABLE)exp.car));
                return fargs;
            }
            else return STREAM.theEmptyStream;
        }
        public FLOWABLE EvaluateConditional( Environment env, Globals globals)
        {
            // Tests TyperIsUserControl first, then TyperIsWebClass, each on the one-element list
            // (ModNameShort). On the first true test it returns Segment(ListStar(name,
            // Segment(Epair(TRUE, Segment(Epair(ModNameShort, TypeType(compound))))))). For a user
            // control, name is UserControlName and compound is WebClassCompound. For a web class,
            // name is WebClassName and compound is FormCompound. Each compound is built once as a
            // one-element list of that name, then cached in TyperConstants. When neither test
            // holds, Segment is applied to the empty list unless the head of Globals.TRUE equals
            // Globals.FALSE.
            return (env.lookupVariable(SymbolCatalog.TyperIsUserControl).apply(env.lookupVariable(SymbolCatalog.ModNameShort).crossCons(COMPOUND.nil), null, globals).getHead() != Globals.FALSE ? ((FLOWABLE)(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(TyperConstants.UserControlName.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(Globals.TRUE.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ModNameShort).crossCons(env.lookupVariable(SymbolCatalog.TypeType).apply((TyperConstants.WebClassCompound == null) ? (TyperConstants.WebClassCompound = new COMPOUND(TyperConstants.UserControlName, (COMPOUND)COMPOUND.nil)) : TyperConstants.WebClassCompound, null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals))) : ((env.lookupVariable(SymbolCatalog.TyperIsWebClass).apply(env.lookupVariable(SymbolCatalog.ModNameShort).crossCons(COMPOUND.nil), null, globals).getHead() != Globals.FALSE ? ((FLOWABLE)(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(TyperConstants.WebClassName.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(Globals.TRUE.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ModNameShort).crossCons(env.lookupVariable(SymbolCatalog.TypeType).apply((TyperConstants.FormCompound == null) ? (TyperConstants.FormCompound = new COMPOUND(TyperConstants.WebClassName, (COMPOUND)COMPOUND.nil)) : TyperConstants.FormCompound, null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals).crossCons(COMPOUND.nil)), null, globals).crossCons(COMPOUND.nil), null, globals))) : ((Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.Segment).apply(COMPOUND.nil, null, globals))))));
        }
        public FLOWABLE BindTwoOperands(COMPOUND exp, Environment env, Globals globals)
        {
            Frame fargs = PairFrame.nil;
            // Needs exactly two arguments. For (P E), ProgramElement is bound to P and then
            // ElementName to E. Any other count returns the empty stream.
            if (exp.Length() == 2)
            {
                fargs = fargs.addBinding(new Binding(SymbolCatalog.ProgramElement, (FLOWABLE)exp.car));
                exp = exp.cdr;
                fargs = fargs.addBinding(new Binding(SymbolCatalog.ElementName, (FLOWABLE)exp.car));
                exp = exp.cdr;
                return fargs;
            }
            else return STREAM.theEmptyStream;
        }
        public FLOWABLE EvaluatePairBody(Environment env, Globals globals)
        {
            return MatchAndApply(env, globals);
        }
        public FLOWABLE MatchAndApply(Environment env, Globals globals)
        {
            // Only the head of the bound program element is compared against the literal.
            Sexp expr = env.lookupVariable(SymbolCatalog.ProgramElement).getHead();
            FLOWABLE cframe = null;
            Frame emptyFrame = PairFrame.nil;
            // On a match MatchLiteral returns the frame it was given, here PairFrame.nil, so
            // adjoining it adds no bindings and only the success of the test matters.
            if ((cframe = MatchLiteral(expr, PairFrame.nil, env, globals)) != STREAM.theEmptyStream)
            {
                env = env.adjoin((Frame)cframe.getHead());
                // The argument list is (ElementName, ActivexEventInterface), built by chaining
                // crossCons onto the empty list.
                return env.lookupVariable(SymbolCatalog.RemoveHash).apply(env.lookupVariable(SymbolCatalog.ElementName).crossCons(env.lookupVariable(SymbolCatalog.ActivexEventInterface).crossCons(COMPOUND.nil)), null, globals);
            }
            else
            {
                cframe = PairFrame.nil;
                // A non-matching element yields the empty list, not the empty stream, so apply
                // does not treat it as a binding failure.
                return COMPOUND.nil;
            }
        }
        public FLOWABLE MatchLiteral(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Uses equalp against EventInterfaceName. The empty stream signals a mismatch, and
            // MatchAndApply tests for that value.
            if (!expr.equalp(TyperConstants.EventInterfaceName))
            {
                return STREAM.theEmptyStream;
            }
            else return cframe;
        }
        public FLOWABLE BindHead(COMPOUND exp, Environment env, Globals globals)
        {
            Frame fargs = PairFrame.nil;
            // Same one-argument rule as BindOperand, but the single value is bound to Name.
            if (exp != COMPOUND.nil && exp.cdr == COMPOUND.nil)
            {
                fargs = fargs.addBinding(new Binding(SymbolCatalog.Name, (FLOWABLE)exp.car));
                return fargs;
            }
            else return STREAM.theEmptyStream;
        }
        public FLOWABLE ApplyHead(Environment env, Globals globals)
        {
            // Fetches GetType from the global symbol table through MUtils.the_sexecuting. It is
            // called with one argument: the result of applying IdType to (Name).
            return MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(COMPOUND.nil), null, globals).crossCons(COMPOUND.nil), null, globals);
        }
        public FLOWABLE BindPair(COMPOUND exp, Environment env, Globals globals)
        {
            Frame fargs = PairFrame.nil;
            // Needs exactly two arguments. For (A B), Class1 is bound to A and Class2 to B.
            if (exp.Length() == 2)
            {
                fargs = fargs.addBinding(new Binding(SymbolCatalog.Class1, (FLOWABLE)exp.car));
                exp = exp.cdr;
                fargs = fargs.addBinding(new Binding(SymbolCatalog.Class2, (FLOWABLE)exp.car));
                exp = exp.cdr;
                return fargs;
            }
            else return STREAM.theEmptyStream;
        }
        public FLOWABLE ApplyPair(Environment env, Globals globals)
        {
            // TypeExtends is fetched from the global symbol table and applied to the list (Class1,
            // Class2).
            return MUtils.the_sexecuting(SymbolCatalog.TypeExtends, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.Class1).crossCons(env.lookupVariable(SymbolCatalog.Class2).crossCons(COMPOUND.nil)), null, globals);
        }
        /// <summary>
        /// Selects which bind step and body apply runs; ids 0 through 3 are handled.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env reaches the base closure.
        /// </summary>
        public SpecialFormClosure3(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        public override FLOWABLE apply(COMPOUND args, FLOWABLE exp, Globals globals)
        {
            FLOWABLE result = (FLOWABLE)null, u = (FLOWABLE)null;
            // Each case binds first and runs its body only if binding produced a frame, so the
            // body always sees its variables bound.
            switch (closureid)
            {
                case 3:
                    u = BindOperand(args, env, globals);
                    if (u != STREAM.theEmptyStream)
                    {
                        result = EvaluateConditional(env.adjoin((Frame)u.getHead()), globals);
                    }
                    break;
                case 2:
                    u = BindTwoOperands(args, env, globals);
                    if (u != STREAM.theEmptyStream)
                    {
                        result = EvaluatePairBody(env.adjoin((Frame)u.getHead()), globals);
                    }
                    break;
                case 1:
                    u = BindHead(args, env, globals);
                    if (u != STREAM.theEmptyStream)
                    {
                        result = ApplyHead(env.adjoin((Frame)u.getHead()), globals);
                    }
                    break;
                case 0:
                    u = BindPair(args, env, globals);
                    if (u != STREAM.theEmptyStream)
                    {
                        result = ApplyPair(env.adjoin((Frame)u.getHead()), globals);
                    }
                    break;
                default:
                    break;
            }
            // u is the empty stream only when a bind step rejected the argument count. An id
            // outside 0 to 3 leaves both u and result null, so null is returned.
            if (u == STREAM.theEmptyStream)
            {
                // The fallback depends on exp. Exactly CallXOperator gives the empty stream, any
                // other symbol atom is returned as is, and anything else throws
                // OutOfTheLanguageException.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    result = STREAM.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override ClosureAtom getcopy (Environment env)
        {
            // Copies keep the same closureid but close over the given environment; null is passed
            // for globals, which the constructor ignores.
            return new SpecialFormClosure3(closureid, env, null);
        }
    }
}
