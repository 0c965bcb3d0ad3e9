/*
 * Two closure atoms that, when applied, run one of four fixed branches picked by the closure id
 * given at construction. Each branch checks that the argument list holds exactly one element and
 * binds it to XSymbol in a new frame. It then adjoins that frame to the captured environment and
 * runs the matching Expand method. That method applies whatever EwiLog is bound to, then returns
 * the result of applying IdKeyword to a cached one-element list. If the argument check fails,
 * apply picks its result from exp; the two classes differ only in the MigrationConstants they
 * pass.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    using System;
    
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// Closure atom whose behaviour is set entirely by closureid; getcopy keeps that id and swaps
    /// only the environment.
    /// </summary>
    [System.SerializableAttribute()]
    public class AmbAlternativeAtom : ClosureAtom
    {
        /// <summary>
        /// Returns a frame with one binding, XSymbol to the sole argument, or
        /// KStream.theEmptyStream as a failure marker. Both results are Flowable, so apply tells
        /// them apart by reference comparison with theEmptyStream. Example: args (a) has car a and
        /// cdr nil, so X is bound to a; args (a b) or nil returns the empty stream.
        /// </summary>
        public Flowable MakeFirstArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a non-nil list whose cdr is nil passes, meaning exactly one element.
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Makes two calls in a fixed order. First it applies the EwiLog function to the list
        /// (value of UndeclaredConstantLog, z1245057, m245058) and forces every solution at once,
        /// so that call's effects happen before the return value is built; its result is discarded.
        /// Second it applies IdKeyword to a one-element list, and that stream goes back to apply
        /// unforced.
        /// </summary>
        public Flowable ExpandFirstChoice(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245057.crossCons(MigrationConstants.m245058.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // The argument list for IdKeyword is built on first use and stored in
            // MigrationConstants.z1245059, so later calls reuse the same Compound.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.z1245059 != null) ? (MigrationConstants.z1245059) : ((MigrationConstants.z1245059 = new Compound(MigrationConstants.z1245057, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check as MakeFirstArgumentFrame, used by the branch for closureid
        /// 2.
        /// </summary>
        public Flowable MakeSecondArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step shape as ExpandFirstChoice; EwiLog gets z1245049 and z1244567, and
        /// IdKeyword gets a list of z1245049 cached in m245050.
        /// </summary>
        public Flowable ExpandSecondChoice(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245049.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245050 != null) ? (MigrationConstants.m245050) : ((MigrationConstants.m245050 = new Compound(MigrationConstants.z1245049, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check, used by the branch for closureid 1.
        /// </summary>
        public Flowable MakeThirdArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as ExpandFirstChoice; EwiLog gets z1245043 and z1244567, and IdKeyword gets a
        /// list of z1245043 cached in m245044.
        /// </summary>
        public Flowable ExpandThirdChoice(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245043.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245044 != null) ? (MigrationConstants.m245044) : ((MigrationConstants.m245044 = new Compound(MigrationConstants.z1245043, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check, used by the branch for closureid 0.
        /// </summary>
        public Flowable MakeFourthArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as ExpandFirstChoice; EwiLog gets z1245037 and z1244567, and IdKeyword gets a
        /// list of z1245037 cached in m245038.
        /// </summary>
        public Flowable ExpandFourthChoice(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245037.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245038 != null) ? (MigrationConstants.m245038) : ((MigrationConstants.m245038 = new Compound(MigrationConstants.z1245037, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Selects the branch in apply; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not kept; only env reaches the ClosureAtom base and cid goes to
        /// closureid.
        /// </summary>
        public AmbAlternativeAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Builds the argument frame for the selected branch and, if it exists, runs that branch in
        /// the extended environment. Otherwise it falls back on exp. The args list is what the Make
        /// method checks, while exp only matters in the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable response = null;
            Flowable stream = null;
            // Ids map in reverse to the helpers: 3 to First, 2 to Second, 1 to Third, 0 to Fourth.
            // An id outside 0 to 3 matches no case, so stream stays null, the fallback check below
            // is false, and null is returned.
            switch (this.closureid)
            {
                case 3:
                    stream = MakeFirstArgumentFrame(args, env, globals);
                    // The head of stream is cast to Frame and adjoined to the captured env, so the
                    // Expand call sees the new binding over the closure's environment.
                    if (stream != KStream.theEmptyStream) response = ExpandFirstChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 2:
                    stream = MakeSecondArgumentFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandSecondChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 1:
                    stream = MakeThirdArgumentFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandThirdChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 0:
                    stream = MakeFourthArgumentFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandFourthChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
            }
            // Reached only when the argument list was not a single element. Example: exp that is
            // the same object as CallXOperatorSymbol yields the empty stream. Any other SymbolAtom
            // is returned unchanged as the response. Anything else throws
            // OutOfTheLanguageException with exp.
            if (stream == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					response = KStream.theEmptyStream;
				} 
				else if (exp is SymbolAtom)
				{
					response = exp;
				} 
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
            return response;
        }
        /// <summary>
        /// Returns a fresh atom with the same closureid bound to the given env. Passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbAlternativeAtom(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Has the same structure as AmbAlternativeAtom and differs only in the MigrationConstants
    /// passed by its Expand methods. The two classes share no code, so a change to the dispatch or
    /// fallback in one leaves the other as it is.
    /// </summary>
    [System.SerializableAttribute()]
    public class AmbSequenceAtom : ClosureAtom
    {
        /// <summary>
        /// Same single-argument check as in AmbAlternativeAtom, used by the branch for closureid 3.
        /// </summary>
        public Flowable MakeFirstSequenceFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies EwiLog to (value of UndeclaredConstantLog, z1245031, z1244567) and forces it for
        /// its effects only. It then returns IdKeyword applied to a list of z1245031, cached in
        /// m245032.
        /// </summary>
        public Flowable ExpandFirstSequenceStep(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245031.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245032 != null) ? (MigrationConstants.m245032) : ((MigrationConstants.m245032 = new Compound(MigrationConstants.z1245031, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check, used by the branch for closureid 2.
        /// </summary>
        public Flowable MakeSecondSequenceFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step shape; EwiLog gets z1245023 and z1244567, and IdKeyword gets a list of
        /// z1245023 cached in m245024.
        /// </summary>
        public Flowable ExpandSecondSequenceStep(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245023.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245024 != null) ? (MigrationConstants.m245024) : ((MigrationConstants.m245024 = new Compound(MigrationConstants.z1245023, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check, used by the branch for closureid 1.
        /// </summary>
        public Flowable MakeThirdSequenceFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step shape; EwiLog gets z1245017 and z1244567, and IdKeyword gets a list of
        /// z1245017 cached in m245018.
        /// </summary>
        public Flowable ExpandThirdSequenceStep(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245017.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245018 != null) ? (MigrationConstants.m245018) : ((MigrationConstants.m245018 = new Compound(MigrationConstants.z1245017, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same single-argument check, used by the branch for closureid 0.
        /// </summary>
        public Flowable MakeFourthSequenceFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
                return newFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step shape; EwiLog gets z1245011 and z1244567, and IdKeyword gets a list of
        /// z1245011 cached in m245012.
        /// </summary>
        public Flowable ExpandFourthSequenceStep(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1245011.crossCons(MigrationConstants.z1244567.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(((MigrationConstants.m245012 != null) ? (MigrationConstants.m245012) : ((MigrationConstants.m245012 = new Compound(MigrationConstants.z1245011, Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Branch selector for apply; only 0 to 3 are handled.
        /// </summary>
        public int closureid = 0;
        public AmbSequenceAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Dispatch and fallback match AmbAlternativeAtom.apply step for step, so a single-element
        /// args list always reaches one of the sequence-step methods.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable response = null;
            Flowable stream = null;
            // Reverse mapping again: 3 runs the first step and 0 the fourth. An unmatched id
            // leaves stream null and returns null without reaching the fallback.
            switch (this.closureid)
            {
                case 3:
                    stream = MakeFirstSequenceFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandFirstSequenceStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 2:
                    stream = MakeSecondSequenceFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandSecondSequenceStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 1:
                    stream = MakeThirdSequenceFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandThirdSequenceStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
                case 0:
                    stream = MakeFourthSequenceFrame(args, env, globals);
                    if (stream != KStream.theEmptyStream) response = ExpandFourthSequenceStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead()), globals);
                    break;
            }
            // A malformed argument list falls back on exp. CallXOperatorSymbol gives the empty
            // stream, another SymbolAtom is returned itself, and anything else throws.
            if (stream == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					response = KStream.theEmptyStream;
				} 
				else if (exp is SymbolAtom)
				{
					response = exp;
				} 
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
            return response;
        }
        /// <summary>
        /// Copies keep the branch id and take the new environment. Globals is null because the
        /// constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbSequenceAtom(this.closureid, env, null);
        }
    }
}
