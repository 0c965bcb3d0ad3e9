/*
 * Defines two serializable closure atoms for the Kablok runtime, each of which picks one of four
 * argument-binding and body routines by an integer id fixed at construction. On apply, the
 * selected Bind method accepts an argument list of exactly one element and returns a one-binding
 * frame tying SymbolCatalog.XSymbol to it, or the shared empty stream otherwise. A successful
 * frame is adjoined to the closure's captured environment, and the matching ApplyCollected method
 * makes two calls through functions looked up in that extended environment: EwiLog, forced with
 * forceAllSolutions and its result discarded, then IdKeyword, whose stream becomes the result.
 * When binding fails, apply returns the empty stream for the CallXOperatorSymbol expression,
 * returns any other symbol unchanged, and throws for everything else.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    /// <summary>
    /// Closure atom whose apply behaviour is chosen by closureid; the captured environment lives in
    /// the ClosureAtom base and is the one every Bind result is adjoined to.
    /// </summary>
    [System.SerializableAttribute()]
    public class ExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the switch branch in apply: 3 Head, 2 Tail, 1 Nested, 0 Last. Any other value
        /// matches no case, so eframe and result both stay null; null is not the empty stream, so
        /// the fallback block is skipped and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored or used here, which is why getcopy can
        /// pass null for it.
        /// </summary>
        public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Binding always happens before the body runs, and the body only sees the argument through
        /// the adjoined frame, not through args directly. The exp parameter is used only on the
        /// failure path, to decide between an empty stream, the symbol itself, or an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe;
            eframe = null;
            // Each case pairs one Bind method with its own ApplyCollected method; keep the pairs
            // aligned if ids are added or renumbered, since the id is also copied by getcopy and
            // kept by serialization.
            switch (closureid)
            {
                case 3:
                    eframe = BindHeadArgument(args, env, globals);
                    // Failure is detected by reference comparison against the single
                    // KStream.theEmptyStream instance, so a Bind method must return exactly that
                    // object to signal a mismatch.
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The frame built by the Bind method is taken back out with getHead and
                        // cast to Frame, then adjoined to the captured env, so XSymbol resolves to
                        // the argument while every other name still resolves through the closure's
                        // own environment.
                        result = ApplyCollectedHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 2:
                    eframe = BindTailArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 1:
                    eframe = BindNestedArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedNested(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 0:
                    eframe = BindLastArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedLast(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
            }
            // Runs only when the chosen Bind method rejected the arguments; a successful bind
            // leaves result set by the ApplyCollected call and this block is skipped.
            if ((eframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Reference comparison with the catalogued symbol: applying to this exact symbol
                // with a bad argument count yields no solutions instead of an error.
                if ((exp == SymbolCatalog.CallXOperatorSymbol))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    // Any other symbol is handed back unevaluated as the result stream.
                    result = exp;
                }
                else
                {
                    // Non-symbol expressions with a bad argument count end evaluation here; the
                    // exception carries the offending expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a fresh closure with the same closureid bound to the supplied environment;
        /// globals is passed as null because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ExpansionClosure(closureid, env, null);
        }
        /// <summary>
        /// Accepts only a one-element argument list. Traces: (a) is not nil and its cdr is nil, so
        /// X is bound to a; () is nil and (a b) has a non-nil cdr, so both return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            // Starts from the shared empty PairFrame; addBinding's return value is assigned back,
            // so the frame returned is whatever addBinding produced, not the nil frame itself.
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Negated form of "exp is not nil and exp.cdr is nil", that is, the list has exactly
            // one element.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // Only the first element is bound, under SymbolCatalog.XSymbol; the ApplyCollected
                // bodies use no other parameter name.
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                // Returned instead of null so apply can tell rejection apart by identity with the
                // empty stream singleton.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 3; env here is the closure environment already extended with the X binding,
        /// and both called functions are found by lookup in it rather than held as fields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls EwiLog with a three-element list: the value of UndeclaredConstantLog, then
            // z1244371, then m244372. forceAllSolutions drives that stream to the end before
            // anything is returned, so its effects happen eagerly and its solutions are dropped.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244371.crossCons(MigrationConstants.m244372.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // The single-element argument list (z1244371) is built on the first call and stored in
            // MigrationConstants.z1244373; later calls reuse that same compound. The IdKeyword
            // stream is returned without being forced.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244373 != null ? MigrationConstants.z1244373 : (MigrationConstants.z1244373 = new Compound(MigrationConstants.z1244371, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same one-element rule and XSymbol binding as BindHeadArgument; only the body paired with
        /// it in apply differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 2: same two-step shape as ApplyCollectedHead, with z1244363 as the logged
        /// and returned constant and z1244345 as the second log item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244363.crossCons(MigrationConstants.z1244345.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // First use caches the one-element list (z1244363) in m244364.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244364 != null ? MigrationConstants.m244364 : (MigrationConstants.m244364 = new Compound(MigrationConstants.z1244363, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Identical acceptance rule to the other Bind methods; a list of two or more arguments is
        /// rejected even though the name suggests nesting.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 1: logs UndeclaredConstantLog, z1244357 and z1244345, then returns IdKeyword
        /// applied to (z1244357), cached in m244358.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedNested(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244357.crossCons(MigrationConstants.z1244345.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244358 != null ? MigrationConstants.m244358 : (MigrationConstants.m244358 = new Compound(MigrationConstants.z1244357, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Identical acceptance rule to the other Bind methods; for (p q r) the cdr is non-nil, so
        /// it returns the empty stream rather than binding the last element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 0: logs UndeclaredConstantLog, z1244351 and z1244345, then returns IdKeyword
        /// applied to (z1244351), cached in m244352.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1244351.crossCons(MigrationConstants.z1244345.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244352 != null ? MigrationConstants.m244352 : (MigrationConstants.m244352 = new Compound(MigrationConstants.z1244351, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
    
    /// <summary>
    /// Same dispatch, binding and fallback structure as ExpansionClosure, with four different
    /// bodies whose logged and returned constants are its own.
    /// </summary>
    [System.SerializableAttribute()]
    public class ReductionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply: 3 Sole, 2 Pair, 1 Triple, 0 Quad; other values leave result
        /// null and apply returns null, as in ExpansionClosure.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// As in ExpansionClosure, globals is ignored and the environment goes to the base class.
        /// </summary>
        public ReductionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Binds first, adjoins the frame to the captured env, then runs the paired body; exp
        /// matters only if binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe;
            eframe = null;
            // The method names do not set the accepted count: every case here, Pair, Triple and
            // Quad included, requires exactly one argument.
            switch (closureid)
            {
                case 3:
                    eframe = BindSoleArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedSole(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 2:
                    eframe = BindPairArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 1:
                    eframe = BindTripleArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedTriple(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
                case 0:
                    eframe = BindQuadArgument(args, env, globals);
                    if (eframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyCollectedQuad(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)eframe.getHead())), globals);
                    }
                    break;
            }
            // Same fallback order as ExpansionClosure: CallXOperatorSymbol gives the empty stream,
            // another symbol is returned as is, anything else throws.
            if ((eframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallXOperatorSymbol))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Copies keep closureid and take the new environment; globals is null because the
        /// constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ReductionClosure(closureid, env, null);
        }
        /// <summary>
        /// Binds XSymbol to the single argument of a one-element list and returns the empty stream
        /// for nil or longer lists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSoleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 3: logs UndeclaredConstantLog, m244344 and z1244345, the same second item
        /// used by three ExpansionClosure bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedSole(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions runs the whole EwiLog stream before the IdKeyword call is made, so
            // the logging effects always precede the result.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244344.crossCons(MigrationConstants.z1244345.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // The one-element list (m244344) is built on first use and kept in z1244337's
            // neighbour field m244346 for reuse.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m244346 != null ? MigrationConstants.m244346 : (MigrationConstants.m244346 = new Compound(MigrationConstants.m244344, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Despite its name, a two-element list such as (a b) is rejected here because its cdr is
        /// not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 2: logs UndeclaredConstantLog, m244336 and m244292, then returns IdKeyword
        /// applied to (m244336), cached in z1244337.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244336.crossCons(MigrationConstants.m244292.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244337 != null ? MigrationConstants.z1244337 : (MigrationConstants.z1244337 = new Compound(MigrationConstants.m244336, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same one-element acceptance rule; (a b c) returns the empty stream and sends apply to
        /// its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 1: logs UndeclaredConstantLog, m244330 and m244292, then returns IdKeyword
        /// applied to (m244330), cached in z1244331.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244330.crossCons(MigrationConstants.m244292.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244331 != null ? MigrationConstants.z1244331 : (MigrationConstants.z1244331 = new Compound(MigrationConstants.m244330, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same one-element acceptance rule; a four-element list is rejected like any list longer
        /// than one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newfr;
            newfr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                newfr = newfr.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return newfr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 0: logs UndeclaredConstantLog, m244324 and m244292, then returns IdKeyword
        /// applied to (m244324), cached in z1244325; m244292 is the second log item shared by the
        /// Pair, Triple and Quad bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedQuad(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m244324.crossCons(MigrationConstants.m244292.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1244325 != null ? MigrationConstants.z1244325 : (MigrationConstants.z1244325 = new Compound(MigrationConstants.m244324, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}
