/*
 * Implements the four accessor methods that AssignType.execbody installs, one instance per method,
 * with closureid choosing what apply runs: 0 sets OriginalType, 1 sets IsInActivexLib, 2 reads
 * IsInActivexLib and 3 sets IsCreateObjectType. Each setter first runs a Match method that accepts
 * exactly one argument and binds it to a pattern variable. It then runs a Body method that looks
 * that variable up in the closure's environment, extended with the match frame, and stores it in
 * the target variable. execbody defines those target variables in the same environment the
 * closures receive. A failed match goes to a shared rule that picks apply's result from exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// Setter and getter methods of the assign type: original type,
    /// ActiveX library membership and create-object flag.
    /// </summary>
    [System.Serializable]
    public class AssignClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply, and its values 0 to 3 must agree with the ids
        /// AssignType.execbody passes. Any other value matches no case and leaves frame null, so
        /// apply skips the fallback and returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not kept, so getcopy's null for it has no effect.
        /// </summary>
        public AssignClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable MatchSetIsCreateObjectType(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Accepts only a one-element argument list. (Foo) binds X to Foo, while an empty list
            // or (Foo Bar), whose cdr is not nil, yields the empty stream that apply treats as no
            // match.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            // X is the name SetIsCreateObjectTypeBody reads back, so the two must stay in step.
            frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
            return frame;
        }

        public Flowable SetIsCreateObjectTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.IsCreateObjectType, env.lookupVariable(SymbolCatalog.X));
        }

        public Flowable GetInActivexLibBody(Environment env, Globals globals)
        {
            // Binds nothing and returns the current flag, which execbody initialises to FALSE.
            return env.lookupVariable(SymbolCatalog.IsInActivexLib);
        }

        public Flowable MatchSetInActivexLib(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
            return frame;
        }

        public Flowable SetInActivexLibBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.IsInActivexLib, env.lookupVariable(SymbolCatalog.X));
        }

        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;

            // Unlike the other two matchers, this one binds NewType rather than X, because NewType
            // is the name SetOriginalTypeBody looks up.
            frame = frame.addBinding(new Binding(SymbolCatalog.NewType, (Flowable)exp.car));
            return frame;
        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;

            switch (closureid)
            {
                case 0:
                    frame = MatchSetOriginalType(args, env, globals);
                    if (!ReferenceEquals(frame, KStream.theEmptyStream))
                        result = SetOriginalTypeBody(env.adjoin((Frame)frame.getHead()), globals);
                    break;
                case 1:
                    frame = MatchSetInActivexLib(args, env, globals);
                    if (!ReferenceEquals(frame, KStream.theEmptyStream))
                        result = SetInActivexLibBody(env.adjoin((Frame)frame.getHead()), globals);
                    break;
                case 2:
                    // The getter takes no arguments. An empty list runs the body against an empty
                    // frame, and anything else counts as a failed match.
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frame = PairFrame.nil;
                        result = GetInActivexLibBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    frame = MatchSetIsCreateObjectType(args, env, globals);
                    if (!ReferenceEquals(frame, KStream.theEmptyStream))
                        result = SetIsCreateObjectTypeBody(env.adjoin((Frame)frame.getHead()), globals);
                    break;
            }

            // Fallback on a failed match: the Callxoperator symbol gives the empty stream, any
            // other symbol is returned unchanged, and any other expression raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(frame, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolCatalog.Callxoperator))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the method id but uses the given environment, so it reads and writes
            // that environment's variables.
            return new AssignClosure2(closureid, env, null);
        }
    }
}
