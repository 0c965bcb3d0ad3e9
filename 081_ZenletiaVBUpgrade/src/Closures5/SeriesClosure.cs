/*
 * Three closure types share one shape, and each has four behaviours picked by an integer id.
 * Called with no arguments, a closure extends its captured environment, looks up the procedure
 * bound to SymbolTable4.ProcedureVariable there, and applies it to a fixed two-element list of
 * atoms. Called with any arguments, it falls back on the exp parameter: the nil symbol gives the
 * empty stream, a SymbolAtom gives exp itself, and anything else raises OutOfTheLanguageException.
 * The argument lists are built lazily and kept in static AtomConstants slots, so all instances
 * share them, while getcopy rebinds a closure to another environment and keeps its id.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using s = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using ex = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;

namespace Zenletia.VBUpgrade.Closures5
{
    //Closures section
    [Serializable]
    public class SeriesClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which of the four Apply methods apply dispatches to. Only 0 through 3 have
        /// cases, and the id runs opposite to the method order: 0 reaches ApplySeriesFourth and 3
        /// reaches ApplySeriesFirst.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is neither stored nor used here. Only the id and the environment
        /// passed to the base constructor are kept.
        /// </summary>
        public SeriesClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid, then handles the case where arguments were supplied. For
        /// example, with closureid 2 and args equal to Compound.nil, ApplySeriesSecond runs and its
        /// result is returned. With the same id and a non-empty args list, the result depends only
        /// on exp.
        /// </summary>
        public override Flowable apply(Compound args,
                                       Flowable exp,
                                       Globals globals)
        {
            Flowable output = null;
            Flowable val = null;
            // An id outside 0..3 matches no case and leaves both locals null. The fallback check
            // below is then skipped, so apply returns null.
            switch (closureid)
            {
                case 0:
                    {
                        // Only the exact Compound.nil instance counts as an empty argument list,
                        // since the test compares references rather than contents.
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            // val is set to PairFrame.nil rather than theEmptyStream, so the
                            // fallback after the switch does not fire on this path.
                            val = PairFrame.nil;
                            // The head of PairFrame.nil is adjoined to the captured environment.
                            // The Apply method therefore looks up its procedure in this extended
                            // environment rather than in this.env directly.
                            output = ApplySeriesFourth(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 1:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplySeriesThird(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 2:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplySeriesSecond(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 3:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplySeriesFirst(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
            }
            // Fallback for supplied arguments: a nil-symbol exp gives the empty stream and any
            // other SymbolAtom is returned unchanged. Every other value is rejected with
            // OutOfTheLanguageException carrying exp.
            if (Object.ReferenceEquals(val, KStream.theEmptyStream))
                if (Object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
                    output = KStream.theEmptyStream;
                else
                    if (exp is s)
                        output = exp;
                    else
                        throw new ex(exp);

            // Either the Apply method's result, a value chosen by the fallback, or null for an
            // unmatched id.
            return output;
        }

        /// <summary>
        /// Produces a closure with the same id bound to a different environment. Because the
        /// constructor ignores globals, passing null there changes nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        { return new SeriesClosure(this.closureid, env, null); }

        public Flowable ApplySeriesFirst(Environment env, Globals globals)
        {
            // The procedure is resolved at call time in the environment handed in by apply, so
            // whatever ProcedureVariable is bound to there decides the result.
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // The argument list (EmptyStringAtom Integer27Atom) is built on the first call and
            // cached in a static slot. Later calls from any SeriesClosure instance reuse that same
            // Compound object.
            if (AtomConstants.CompoundSlot14327 != null) args = AtomConstants.CompoundSlot14327; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer27Atom, Compound.nil)); AtomConstants.CompoundSlot14327 = args; }
            // exp is passed as null, so the callee receives only the argument list. Nothing here
            // catches exceptions, so a failure in the lookup or this call propagates out of apply.
            return val.apply(args, null, globals);
        }

        public Flowable ApplySeriesSecond(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            if (AtomConstants.CompoundSlot4320 != null) args = AtomConstants.CompoundSlot4320; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer26Atom, Compound.nil)); AtomConstants.CompoundSlot4320 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplySeriesThird(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            if (AtomConstants.CompoundSlot14315 != null) args = AtomConstants.CompoundSlot14315; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer25Atom, Compound.nil)); AtomConstants.CompoundSlot14315 = args; }
            return val.apply(args, null, globals);
        }

        /// <summary>
        /// Reached from closureid 0. It follows the same lookup-and-apply pattern as the other
        /// three methods, differing only in the cached slot and the Integer24Atom element.
        /// </summary>
        public Flowable ApplySeriesFourth(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            if (AtomConstants.CompoundSlot4310 != null) args = AtomConstants.CompoundSlot4310; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer24Atom, Compound.nil)); AtomConstants.CompoundSlot4310 = args; }
            return val.apply(args, null, globals);
        }
    }
    //Closures section
    [Serializable]
    public class PairClosure : ClosureAtom
    {
        /// <summary>
        /// Same dispatch rule as SeriesClosure: 0 maps to ApplyPairFourth, 1 to Third, 2 to Second
        /// and 3 to First. Other values make apply return null.
        /// </summary>
        public int closureid = 0;
        public PairClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Same control flow as SeriesClosure.apply; only the target methods differ. They apply the
        /// looked-up procedure to lists ending in Integer20Atom through Integer23Atom.
        /// </summary>
        public override Flowable apply(Compound args,
                                       Flowable exp,
                                       Globals globals)
        {
            Flowable output = null;
            Flowable val = null;
            switch (closureid)
            {
                case 0:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            // Example: a PairClosure with id 0 called with Compound.nil returns
                            // whatever the procedure bound to ProcedureVariable yields for
                            // (EmptyStringAtom Integer20Atom).
                            output = ApplyPairFourth(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 1:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyPairThird(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 2:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyPairSecond(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 3:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyPairFirst(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
            }
            // Reached only when a case saw non-empty args. exp then decides between the empty
            // stream, exp itself, or an exception.
            if (Object.ReferenceEquals(val, KStream.theEmptyStream))
                if (Object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
                    output = KStream.theEmptyStream;
                else
                    if (exp is s)
                        output = exp;
                    else
                        throw new ex(exp);

            return output;
        }

        /// <summary>
        /// Keeps closureid, so the copy dispatches to the same Apply method but adjoins onto the
        /// new environment instead.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        { return new PairClosure(this.closureid, env, null); }

        public Flowable ApplyPairFirst(Environment env, Globals globals)
        {
            // Lookup happens in the adjoined environment built by apply, not in the environment
            // stored on this closure.
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // CompoundSlot14305 is filled only while it is null. Once it is set, the list is
            // reused as is and this constructor expression is not evaluated again.
            if (AtomConstants.CompoundSlot14305 != null) args = AtomConstants.CompoundSlot14305; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer23Atom, Compound.nil)); AtomConstants.CompoundSlot14305 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyPairSecond(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 2. The cached list pairs EmptyStringAtom with Integer22Atom.
            if (AtomConstants.CompoundSlot4298 != null) args = AtomConstants.CompoundSlot4298; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer22Atom, Compound.nil)); AtomConstants.CompoundSlot4298 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyPairThird(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            if (AtomConstants.CompoundSlot14293 != null) args = AtomConstants.CompoundSlot14293; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer21Atom, Compound.nil)); AtomConstants.CompoundSlot14293 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyPairFourth(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 0, and applies the procedure to (EmptyStringAtom
            // Integer20Atom).
            if (AtomConstants.CompoundSlot4288 != null) args = AtomConstants.CompoundSlot4288; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer20Atom, Compound.nil)); AtomConstants.CompoundSlot4288 = args; }
            return val.apply(args, null, globals);
        }
    }
    //Closures section
    [Serializable]
    public class ListClosure : ClosureAtom
    {
        /// <summary>
        /// Ids 0..3 select ApplyListFourth down to ApplyListFirst, reversed as in the other two
        /// classes.
        /// </summary>
        public int closureid = 0;
        public ListClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Same rules as the other apply methods: no arguments runs the selected Apply method, any
        /// arguments defer to exp, and an id outside 0..3 returns null.
        /// </summary>
        public override Flowable apply(Compound args,
                                       Flowable exp,
                                       Globals globals)
        {
            Flowable output = null;
            Flowable val = null;
            // For example, id 3 with args equal to Compound.nil calls ApplyListFirst, which
            // applies the procedure to (EmptyStringAtom Integer19Atom).
            switch (closureid)
            {
                case 0:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            // The adjoin result is a fresh environment for this call only.
                            // this.env itself is passed to adjoin and then left to the callee.
                            output = ApplyListFourth(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 1:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyListThird(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 2:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyListSecond(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
                case 3:
                    {
                        if (Object.ReferenceEquals(args, Compound.nil))
                        {
                            val = PairFrame.nil;
                            output = ApplyListFirst(this.env.adjoin(val.getHead()), globals);
                        }
                        else
                            val = KStream.theEmptyStream;
                        break;
                    }
            }
            // A SymbolAtom exp other than NilSymbol is returned as the result, so a call with
            // arguments can yield a symbol rather than a stream.
            if (Object.ReferenceEquals(val, KStream.theEmptyStream))
                if (Object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
                    output = KStream.theEmptyStream;
                else
                    if (exp is s)
                        output = exp;
                    else
                        throw new ex(exp);

            return output;
        }

        /// <summary>
        /// Rebinds to env while keeping closureid. The null globals is harmless because the
        /// constructor does not read it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        { return new ListClosure(this.closureid, env, null); }

        public Flowable ApplyListFirst(Environment env, Globals globals)
        {
            // The procedure comes from the environment apply built, so rebinding ProcedureVariable
            // in an enclosing scope changes what this method calls.
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 3. CompoundSlot14283 is static, so every ListClosure shares
            // this one list.
            if (AtomConstants.CompoundSlot14283 != null) args = AtomConstants.CompoundSlot14283; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer19Atom, Compound.nil)); AtomConstants.CompoundSlot14283 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyListSecond(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 2. The cached list pairs EmptyStringAtom with Integer18Atom.
            if (AtomConstants.CompoundSlot4276 != null) args = AtomConstants.CompoundSlot4276; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer18Atom, Compound.nil)); AtomConstants.CompoundSlot4276 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyListThird(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 1. The cached list pairs EmptyStringAtom with Integer17Atom.
            if (AtomConstants.CompoundSlot14271 != null) args = AtomConstants.CompoundSlot14271; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer17Atom, Compound.nil)); AtomConstants.CompoundSlot14271 = args; }
            return val.apply(args, null, globals);
        }

        public Flowable ApplyListFourth(Environment env, Globals globals)
        {
            Flowable val = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound args;
            // Reached from closureid 0. Its cached list ends in Integer16Atom, the lowest numbered
            // atom among the twelve Apply methods in these classes.
            if (AtomConstants.CompoundSlot4266 != null) args = AtomConstants.CompoundSlot4266; else { args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer16Atom, Compound.nil)); AtomConstants.CompoundSlot4266 = args; }
            return val.apply(args, null, globals);
        }
    }
}
