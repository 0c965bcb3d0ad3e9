/*
 * Two closure atoms for the Kablok evaluator, SolveAllClosure2 and SolveFirstClosure, whose apply
 * picks one of four numbered branches by closureid. A branch first checks that the argument list
 * holds exactly one element and, if so, binds SymbolCatalog.XSymbol to it in a fresh frame; that
 * frame is adjoined to the captured environment and handed to the matching SolveAndApply method.
 * SolveAndApply runs a call to the EwiLog value to completion with forceAllSolutions, then applies
 * the IdKeyword value to a one-element list cached in a static MigrationConstants field and
 * returns that stream. When the argument shape does not match, apply decides from exp instead: an
 * empty stream for CallXOperatorSymbol, exp itself for other symbols, an OutOfTheLanguageException
 * otherwise. The two classes differ only in which MigrationConstants values and cache fields their
 * branches use.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    /// <summary>
    /// Marked Serializable for .NET serialization; beyond what ClosureAtom holds, the only state
    /// this class adds is the closureid integer, which getcopy carries over to copies.
    /// </summary>
    [Serializable()]
    public class SolveAllClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches the argument list against a single-parameter pattern: it succeeds only when exp
        /// is not Compound.nil and its cdr is Compound.nil, that is, exactly one element. For args
        /// (a) the result is a new frame binding XSymbol to a; for () or (a b) it returns
        /// KStream.theEmptyStream, which apply treats as a failed match. The frame comes back typed
        /// as Flowable, so callers tell success from failure only by comparing the result against
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reads as exp != nil && exp.cdr == nil; the cdr side casts both
            // operands to object, so it is a plain reference comparison that no overloaded == on
            // Compound can change.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // exp.car is cast through Sexp to Flowable so it can be the binding's value; the
                // return of addBinding is what gets kept, since the new frame is read from it
                // rather than from the starting PairFrame.nil.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of branch 3, run in the environment apply built with the X frame adjoined. It calls
        /// the EwiLog value with a list chained by crossCons from the UndeclaredConstantLog value,
        /// MigrationConstants.z1243781 and z1243715 down to Compound.nil, and drains that call with
        /// forceAllSolutions, discarding its solutions. It then applies the IdKeyword value to the
        /// list (z1243781) and returns that stream as the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Order matters here: the log call is forced eagerly before anything else, whereas the
            // IdKeyword stream below is handed back to the caller without being forced.
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243781).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // The IdKeyword argument list lives in the static MigrationConstants.m243782, so after
            // the first call every later call, from this or any other instance, reuses the same
            // Compound.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243782;
            // The object cast keeps this a reference test untouched by any == overload on
            // Compound; null means the cache has not been filled yet.
            if ((object)idArgs == null)
            {
                // Builds (z1243781) by consing the same constant that went into the log list onto
                // Compound.nil, then stores it so the allocation happens only while the cache is
                // empty.
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243781, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243782 = idArgs;
            }
            // exp is passed as null to IdKeyword's apply, the same way the log call above is made.
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// Same one-element match as BuildFrame3; apply calls it for closureid 2, and a non-empty
        /// result is what lets SolveAndApply2 run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 2: the same log-then-IdKeyword sequence as SolveAndApply3, with
        /// MigrationConstants.z1243773 in both the log list and the IdKeyword argument, and
        /// z1243715 again as the last log element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243773).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // m243774 is this branch's own cache, so the lists for the four branches are held
            // separately and never overwrite one another.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243774;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243773, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243774 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// One-element match used by branch 1; for args (a) it yields a frame with XSymbol bound to
        /// a, for anything else theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 1: forces the EwiLog call on the list chained from the UndeclaredConstantLog
        /// value, z1243767 and z1243715, then returns IdKeyword applied to the cached one-element
        /// list of z1243767.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243767).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Cached in m243768; the null check below fills it on first use only.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243768;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243767, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243768 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// One-element match used by branch 0, identical in logic to the other BuildFrame methods
        /// of this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 0: log call forced first with z1243761 and z1243715 in the list, then IdKeyword
        /// applied to (z1243761) and its stream returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243761).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Cached in m243762, built lazily from z1243761 the first time this branch runs.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243762;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243761, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243762 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }




        /// <summary>
        /// Selects which BuildFrame/SolveAndApply pair apply runs; 0 through 3 have cases, and any
        /// other value matches no case in the switch.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the ClosureAtom base and cid goes to closureid; the globals argument is
        /// not stored, so later calls get globals through apply's own parameter.
        /// </summary>
        public SolveAllClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. The chosen case builds a frame from args; on a match it adjoins
        /// that frame to the captured env and returns what SolveAndApply gives. On a failed match
        /// scpredicate is theEmptyStream and the fallback after the switch decides from exp.
        /// Example: closureid 2 with args (a) runs SolveAndApply2 with X bound to a; with args (a
        /// b) it goes to the fallback. For a closureid outside 0 to 3 scpredicate stays null, the
        /// fallback test does not fire, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Holds the BuildFrame result; it stays null only when closureid has no case, which is
            // what keeps the fallback below from running.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable scpredicate = null;

            switch (closureid)
            {
                case 3:
                    scpredicate = BuildFrame3(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // The head of the returned frame is cast to Frame and adjoined to env to
                        // give SolveAndApply3 its environment; the cast throws
                        // InvalidCastException if getHead does not yield a Frame.
                        result = SolveAndApply3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 2:
                    scpredicate = BuildFrame2(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Same adjoin-then-solve step for branch 2, reached only when BuildFrame2
                        // found exactly one argument.
                        result = SolveAndApply2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 1:
                    scpredicate = BuildFrame1(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Branch 1 runs in env extended with the frame binding XSymbol to the
                        // single argument.
                        result = SolveAndApply1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 0:
                    scpredicate = BuildFrame0(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Branch 0 runs in env extended with the frame binding XSymbol to the
                        // single argument.
                        result = SolveAndApply0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;
            }



            // Fallback for a failed argument match, chosen by exp: exp equal to
            // CallXOperatorSymbol gives the empty stream, meaning no solutions, any other
            // SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException
            // carrying exp.
            if (scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Checked before the SymbolAtom test, so if CallXOperatorSymbol is itself a
                // SymbolAtom it still yields the empty stream rather than being returned as
                // itself.
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.CallXOperatorSymbol) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // When closureid has no case, result is still null at this point.
            return result;
        }
        /// <summary>
        /// Makes a fresh closure with the same closureid bound to the given environment; null goes
        /// in for globals, which the constructor does not keep, so the copy behaves the same apart
        /// from its env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SolveAllClosure2(closureid, env, null);
        }
    }
    /// <summary>
    /// Same shape as SolveAllClosure2, with its own constants: branches 3 to 0 use z1243755,
    /// z1243747, z1243741 and z1243735, cached in m243756, m243748, m243742 and m243736, while
    /// z1243715 again ends every log list.
    /// </summary>
    [Serializable()]
    public class SolveFirstClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Single-element argument match: binds XSymbol to the lone element of exp, or returns
        /// theEmptyStream for an empty or longer list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only for exp != nil with a cdr that is reference-equal to Compound.nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 3: forces the EwiLog call on the list chained from the UndeclaredConstantLog
        /// value, z1243755 and z1243715, then returns IdKeyword applied to the cached (z1243755).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243755).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Shared static cache m243756; filled on first use and reused by every later call of
            // this branch.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243756;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243755, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243756 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// One-element match used by branch 2 of this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 2: log call forced with z1243747 and z1243715, then IdKeyword applied to
        /// (z1243747), with that stream returned unforced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243747).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Cached in m243748, separate from the other branches' caches.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243748;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243747, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243748 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// One-element match used by branch 1 of this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 1: log call forced with z1243741 and z1243715, then IdKeyword applied to
        /// (z1243741).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243741).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Cached in m243742 and built lazily from z1243741.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243742;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243741, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243742 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }
        /// <summary>
        /// One-element match used by branch 0 of this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Branch 0: log call forced with z1243735 and z1243715, then IdKeyword applied to
        /// (z1243735).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndApply0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243735).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243715).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            // Cached in m243736 and built lazily from z1243735.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = Zenletia.VBUpgrade.MigrationConstants.m243736;
            if ((object)idArgs == null)
            {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.MigrationConstants.z1243735, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.MigrationConstants.m243736 = idArgs;
            }
            return idKeyword.apply(idArgs, null, globals);
        }




        /// <summary>
        /// Picks the branch apply runs; only 0 through 3 have cases.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// cid becomes closureid and env goes to the base; globals is not kept.
        /// </summary>
        public SolveFirstClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch as SolveAllClosure2.apply: the chosen BuildFrame either gives a frame,
        /// which is adjoined to env before the matching SolveAndApply runs, or theEmptyStream,
        /// which sends control to the exp-based fallback. A closureid outside 0 to 3 leaves
        /// scpredicate null and returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Stays null only when no case matches closureid, which keeps the fallback from
            // running.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable scpredicate = null;

            switch (closureid)
            {
                case 3:
                    scpredicate = BuildFrame3(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Adjoins the matched frame's head, cast to Frame, so branch 3 sees
                        // XSymbol bound to the single argument.
                        result = SolveAndApply3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 2:
                    scpredicate = BuildFrame2(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = SolveAndApply2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 1:
                    scpredicate = BuildFrame1(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = SolveAndApply1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;

                case 0:
                    scpredicate = BuildFrame0(args, env, globals);
                    if (!(scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = SolveAndApply0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)scpredicate.getHead()), globals);
                    }
                    break;
            }



            // Failed match: exp equal to CallXOperatorSymbol gives no solutions, another
            // SymbolAtom is returned as is, and any other exp raises OutOfTheLanguageException.
            if (scpredicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Tested first, so CallXOperatorSymbol gives the empty stream even if it is also a
                // SymbolAtom.
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.CallXOperatorSymbol) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // Null here when closureid matched no case.
            return result;
        }
        /// <summary>
        /// Copies keep closureid and take the new environment; globals is passed as null since the
        /// constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SolveFirstClosure(closureid, env, null);
        }
    }
}
