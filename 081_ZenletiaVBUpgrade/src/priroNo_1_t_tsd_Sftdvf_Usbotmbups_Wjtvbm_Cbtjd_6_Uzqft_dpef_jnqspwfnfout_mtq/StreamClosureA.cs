/*
 * Defines two closure types, each of whose instances runs one of four stages picked by an id from
 * 0 to 3. apply accepts only an argument list of exactly one element. On a match, apply calls the
 * value bound to SymbolCatalog.ColonConstructor with a one-element list holding a fixed
 * VbNameMappings text. Each list is built on first use and kept in a static VbNameMappings field,
 * so every instance and call shares it. On a mismatch, the caller's exp decides the result: the
 * empty stream, the symbol itself, or an OutOfTheLanguageException. getcopy rebinds the same stage
 * to another environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;

    /// <summary>
    /// Stage by closureid: 0 passes FirstWeekOfYearTypeText, 1 FirstDayOfWeekTypeText, 2
    /// VbDateFormatTypeText and 3 ProcessWindowStyleTypeText to the ColonConstructor binding.
    /// </summary>
    [Serializable]
    public class StreamClosureA : ClosureAtom {
        /// <summary>
        /// The negated test is true only when exp is not nil and its cdr is nil, so only a
        /// one-element list matches. For (x) it returns the empty PairFrame.nil, which binds no
        /// names, and x itself is never read. For () or (x y) it returns KStream.theEmptyStream,
        /// which apply treats as no match.
        /// </summary>
        public Flowable CheckArgsStage3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                // The frame is returned as a Flowable; apply takes its head and casts it to Frame
                // before extending the environment.
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Looks up ColonConstructor in the environment that apply extended and applies it to a
        /// one-element list holding ProcessWindowStyleTypeText. It passes null as exp and returns
        /// whatever that call yields.
        /// </summary>
        public Flowable ApplyStage3(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            // Built on the first call and stored in the static PendingCompound68, so later calls
            // from any instance reuse the same Compound object. Each cache field must keep
            // pointing at one text only.
            if (VbNameMappings.PendingCompound68 != null) args = VbNameMappings.PendingCompound68; else {
                args = new Compound(VbNameMappings.ProcessWindowStyleTypeText, Compound.nil);
                VbNameMappings.PendingCompound68 = args;
            }
            return operands.apply(args, null, globals);
        }

        /// <summary>
        /// Same one-element check as stage 3; the stages differ only in the text their ApplyStage
        /// method sends.
        /// </summary>
        public Flowable CheckArgsStage2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same lookup and call as stage 3, with VbDateFormatTypeText cached in PendingCompound69.
        /// </summary>
        public Flowable ApplyStage2(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            if (VbNameMappings.PendingCompound69 != null) args = VbNameMappings.PendingCompound69; else {
                args = new Compound(VbNameMappings.VbDateFormatTypeText, Compound.nil);
                VbNameMappings.PendingCompound69 = args;
            }
            return operands.apply(args, null, globals);
        }

        /// <summary>
        /// Same one-element check as the other stages.
        /// </summary>
        public Flowable CheckArgsStage1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses FirstDayOfWeekTypeText, cached in PendingCompound70.
        /// </summary>
        public Flowable ApplyStage1(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            if (VbNameMappings.PendingCompound70 != null) args = VbNameMappings.PendingCompound70; else {
                args = new Compound(VbNameMappings.FirstDayOfWeekTypeText, Compound.nil);
                VbNameMappings.PendingCompound70 = args;
            }
            return operands.apply(args, null, globals);
        }

        /// <summary>
        /// Same one-element check as the other stages.
        /// </summary>
        public Flowable CheckArgsStage0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses FirstWeekOfYearTypeText, cached in PendingCompound71.
        /// </summary>
        public Flowable ApplyStage0(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            if (VbNameMappings.PendingCompound71 != null) args = VbNameMappings.PendingCompound71; else {
                args = new Compound(VbNameMappings.FirstWeekOfYearTypeText, Compound.nil);
                VbNameMappings.PendingCompound71 = args;
            }
            return operands.apply(args, null, globals);
        }

        /// <summary>
        /// Selects the stage that apply runs; only 0 through 3 have a case.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only the environment reaches the base class, which is why getcopy
        /// can pass null.
        /// </summary>
        public StreamClosureA(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the check for the stage picked by closureid and, on a match, that stage's
        /// ApplyStage method in env extended with the check's frame. An id outside 0 to 3 matches
        /// no case, so subexp stays null, the fallback below is skipped and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable subexp = null;

            switch (closureid)
            {
                case 3:
                    subexp = CheckArgsStage3(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage3(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 2:
                    subexp = CheckArgsStage2(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage2(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 1:
                    subexp = CheckArgsStage1(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage1(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 0:
                    subexp = CheckArgsStage0(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage0(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
            }

            // Reached only when the argument count was wrong, since a matched check never returns
            // the empty stream.
            if (subexp == KStream.theEmptyStream)
            {
                // Compared by reference and tested before the SymbolAtom case, so this one object
                // yields the empty stream even if it is itself a symbol.
                if ((object)exp == (object)SymbolCatalog.CallxOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    ret = exp;
                }
                else
                {
                    // Any exp that is neither CallxOperator nor a SymbolAtom ends here, including
                    // the null that the ApplyStage methods pass when a closure like this is their
                    // callee.
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return ret;
        }

        /// <summary>
        /// Keeps the stage id but binds it to the given environment; the caches in VbNameMappings
        /// stay shared with the original.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosureA(closureid, env, null);
        }
    }

    /// <summary>
    /// Same structure as StreamClosureA with other texts: stage 0 passes FileAttributeTypeText, 1
    /// VariantTypeTypeText, 2 CompareMethodTypeText and 3 TriStateTypeText.
    /// </summary>
    [Serializable]
    public class StreamClosureB : ClosureAtom {
        /// <summary>
        /// Matches only a one-element list, returning the empty PairFrame.nil; anything else gives
        /// KStream.theEmptyStream.
        /// </summary>
        public Flowable CheckArgsStage3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Looks up ColonConstructor in the extended environment and applies it with null as exp.
        /// </summary>
        public Flowable ApplyStage3(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            // Cached in PendingCompound72 on first use and then shared by every StreamClosureB
            // instance.
            if (VbNameMappings.PendingCompound72 != null) args = VbNameMappings.PendingCompound72; else {
                args = new Compound(VbNameMappings.TriStateTypeText, Compound.nil);
                VbNameMappings.PendingCompound72 = args;
            }
            return operands.apply(args, null, globals);
        }

        public Flowable CheckArgsStage2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyStage2(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            // TriState and CompareMethod use neighbouring fields 72 and 73; the numbering does not
            // follow the stage order.
            if (VbNameMappings.PendingCompound73 != null) args = VbNameMappings.PendingCompound73; else {
                args = new Compound(VbNameMappings.CompareMethodTypeText, Compound.nil);
                VbNameMappings.PendingCompound73 = args;
            }
            return operands.apply(args, null, globals);
        }

        public Flowable CheckArgsStage1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyStage1(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            // Stage 1 caches in PendingCompound76 and stage 0 in PendingCompound74. A field shared
            // by two stages would hand one stage the other's text once filled.
            if (VbNameMappings.PendingCompound76 != null) args = VbNameMappings.PendingCompound76; else {
                args = new Compound(VbNameMappings.VariantTypeTypeText, Compound.nil);
                VbNameMappings.PendingCompound76 = args;
            }
            return operands.apply(args, null, globals);
        }

        public Flowable CheckArgsStage0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyStage0(Environment env, Globals globals)
        {
            Flowable operands = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound args;
            if (VbNameMappings.PendingCompound74 != null) args = VbNameMappings.PendingCompound74; else {
                args = new Compound(VbNameMappings.FileAttributeTypeText, Compound.nil);
                VbNameMappings.PendingCompound74 = args;
            }
            return operands.apply(args, null, globals);
        }

        /// <summary>
        /// Stage selector for apply; values other than 0 to 3 make apply return null.
        /// </summary>
        public int closureid = 0;

        public StreamClosureB(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// A stage's ApplyStage method runs only after its check returns a frame, never the empty
        /// stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable subexp = null;

            switch (closureid)
            {
                case 3:
                    subexp = CheckArgsStage3(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage3(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 2:
                    subexp = CheckArgsStage2(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage2(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 1:
                    subexp = CheckArgsStage1(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage1(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
                case 0:
                    subexp = CheckArgsStage0(args, env, globals);
                    if (subexp != KStream.theEmptyStream)
                    {
                        ret = ApplyStage0(env.adjoin((Frame)subexp.getHead()), globals);
                    }
                    break;
            }

            // Wrong argument count: CallxOperator gives the empty stream, another SymbolAtom is
            // returned as is, and anything else throws.
            if (subexp == KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolCatalog.CallxOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return ret;
        }

        /// <summary>
        /// Copies the stage id onto a new environment; the constructor ignores the null globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosureB(closureid, env, null);
        }
    }
}
