/*
 * Two closure classes, each acting as four one-argument procedures chosen by a closure id. On
 * apply, the argument list must hold exactly one element; if so, a frame binding
 * SymbolNames.z1239907 to that element is adjoined to the captured environment. The procedure
 * found under SymbolNames.m239938 there is then applied to a one-element list holding a constant
 * from VbConstantMappings. Those lists are built on first use and kept in static
 * VbConstantMappings fields, so all instances share them. If the argument count is wrong, the exp
 * passed to apply decides the outcome: the empty stream, exp itself, or an
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Ids 3, 2, 1 and 0 pass DialogResultIgnore, DialogResultCancel, DialogResultAbort and
    /// FirstWeekOfYearSystemEnum respectively.
    /// </summary>
    [System.Serializable()]
    public class PrimaryStepClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list: (x) gives a frame binding z1239907 to x, while
        /// nil or (x y) give KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Flowable BuildFrameCase3(Compound exp, Environment env, Globals globals)
        {
            // Starting from PairFrame.nil means the returned frame holds only the one binding
            // added below.
            Frame newframe = PairFrame.nil;
            // The nil test is checked before cdr is read, and cdr == nil means there is no second
            // element.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                // Returned instead of throwing so that apply can fall back on its exp parameter.
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up m239938 in the extended environment and applies it to the list holding
        /// DialogResultIgnore, with null as exp.
        /// </summary>
        public Flowable ApplyCase3(Environment env, Globals globals)
        {
            Flowable proc1 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments1;
            // The list is created on the first call and stored in ReservedCompound125, so later
            // calls from any instance reuse the same Compound.
            if ((VbConstantMappings.ReservedCompound125 != null))
                arguments1 = VbConstantMappings.ReservedCompound125;
            else
            {
                // The list captures the constant's value at first use; later changes to
                // DialogResultIgnore are not seen while the field is set.
                arguments1 = new Compound(VbConstantMappings.DialogResultIgnore, Compound.nil);
                VbConstantMappings.ReservedCompound125 = arguments1;
            }
            // Whatever that procedure returns becomes this closure's result unchanged.
            return proc1.apply(arguments1, null, globals);
        }
        
        /// <summary>
        /// Identical to the other builders in this class; only the Apply case that consumes the
        /// frame differs.
        /// </summary>
        public Flowable BuildFrameCase2(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 2 uses the same lookup and call, with DialogResultCancel cached in
        /// ReservedCompound126.
        /// </summary>
        public Flowable ApplyCase2(Environment env, Globals globals)
        {
            Flowable proc2 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments2;
            if ((VbConstantMappings.ReservedCompound126 != null))
                arguments2 = VbConstantMappings.ReservedCompound126;
            else
            {
                arguments2 = new Compound(VbConstantMappings.DialogResultCancel, Compound.nil);
                VbConstantMappings.ReservedCompound126 = arguments2;
            }
            return proc2.apply(arguments2, null, globals);
        }
        
        /// <summary>
        /// Same one-element check and binding as the other builders.
        /// </summary>
        public Flowable BuildFrameCase1(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 1 passes DialogResultAbort, cached in ReservedCompound127.
        /// </summary>
        public Flowable ApplyCase1(Environment env, Globals globals)
        {
            Flowable proc3 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments3;
            if ((VbConstantMappings.ReservedCompound127 != null))
                arguments3 = VbConstantMappings.ReservedCompound127;
            else
            {
                arguments3 = new Compound(VbConstantMappings.DialogResultAbort, Compound.nil);
                VbConstantMappings.ReservedCompound127 = arguments3;
            }
            return proc3.apply(arguments3, null, globals);
        }
        
        /// <summary>
        /// Same one-element check and binding as the other builders.
        /// </summary>
        public Flowable BuildFrameCase0(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 0 passes FirstWeekOfYearSystemEnum, cached in ReservedCompound128; each case owns
        /// its own static field.
        /// </summary>
        public Flowable ApplyCase0(Environment env, Globals globals)
        {
            Flowable proc4 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments4;
            if ((VbConstantMappings.ReservedCompound128 != null))
                arguments4 = VbConstantMappings.ReservedCompound128;
            else
            {
                arguments4 = new Compound(VbConstantMappings.FirstWeekOfYearSystemEnum, Compound.nil);
                VbConstantMappings.ReservedCompound128 = arguments4;
            }
            return proc4.apply(arguments4, null, globals);
        }
        /// <summary>
        /// Selects the case that apply dispatches to; only 0 to 3 are handled.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not used; the environment is kept by the base class and read
        /// back as env in apply.
        /// </summary>
        public PrimaryStepClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Builds the frame from args and runs the case chosen by closureid; exp is consulted only
        /// when args fail the one-element check.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable exps = null;
            // An id outside 0 to 3 matches no case, so exps stays null, the fallback below is
            // skipped, and null is returned.
            switch (closureid)
            {
                case 3:
                    exps = BuildFrameCase3(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        // exps.getHead() is cast to Frame and adjoined to the captured env, so the
                        // case body runs with z1239907 in a new frame on top of that environment.
                        result = ApplyCase3(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 2:
                    exps = BuildFrameCase2(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase2(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 1:
                    exps = BuildFrameCase1(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase1(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 0:
                    exps = BuildFrameCase0(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase0(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
            }
            // Reached only when the argument list was not exactly one element long.
            if ((exps == KStream.theEmptyStream))
            {
                // A match on the z1239929 symbol turns the failed match into the empty stream
                // rather than an error.
                if ((exp == SymbolNames.z1239929))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol atom is handed back as the result itself.
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any exp that is not a symbol atom ends the call with
                        // OutOfTheLanguageException carrying that exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps the closure id but binds to the given environment; globals is passed as
        /// null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PrimaryStepClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Same structure as PrimaryStepClosure; ids 3 to 0 pass FirstWeekOfYearJan1Enum,
    /// FirstWeekOfYearFirstFullWeekEnum, FirstWeekOfYearFirstFourDaysEnum and
    /// FileAttributeVolumeEnum, cached in ReservedCompound129 to 132.
    /// </summary>
    [System.Serializable()]
    public class SecondaryStepClosure : ClosureAtom
    {
        /// <summary>
        /// (x) yields a frame binding z1239907 to x; nil or a longer list yields the empty stream.
        /// </summary>
        public Flowable BuildFrameCase3(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 3 applies the procedure under m239938 to the list holding FirstWeekOfYearJan1Enum,
        /// with null as exp.
        /// </summary>
        public Flowable ApplyCase3(Environment env, Globals globals)
        {
            Flowable proc5 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments5;
            // Built once, then reused from ReservedCompound129 by every instance of this class.
            if ((VbConstantMappings.ReservedCompound129 != null))
                arguments5 = VbConstantMappings.ReservedCompound129;
            else
            {
                arguments5 = new Compound(VbConstantMappings.FirstWeekOfYearJan1Enum, Compound.nil);
                VbConstantMappings.ReservedCompound129 = arguments5;
            }
            return proc5.apply(arguments5, null, globals);
        }
        
        /// <summary>
        /// Same one-element check and binding as the other builders.
        /// </summary>
        public Flowable BuildFrameCase2(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 2 passes FirstWeekOfYearFirstFullWeekEnum, cached in ReservedCompound130.
        /// </summary>
        public Flowable ApplyCase2(Environment env, Globals globals)
        {
            Flowable proc6 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments6;
            if ((VbConstantMappings.ReservedCompound130 != null))
                arguments6 = VbConstantMappings.ReservedCompound130;
            else
            {
                arguments6 = new Compound(VbConstantMappings.FirstWeekOfYearFirstFullWeekEnum, Compound.nil);
                VbConstantMappings.ReservedCompound130 = arguments6;
            }
            return proc6.apply(arguments6, null, globals);
        }
        
        /// <summary>
        /// Same one-element check and binding as the other builders.
        /// </summary>
        public Flowable BuildFrameCase1(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 1 passes FirstWeekOfYearFirstFourDaysEnum, cached in ReservedCompound131.
        /// </summary>
        public Flowable ApplyCase1(Environment env, Globals globals)
        {
            Flowable proc7 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments7;
            if ((VbConstantMappings.ReservedCompound131 != null))
                arguments7 = VbConstantMappings.ReservedCompound131;
            else
            {
                arguments7 = new Compound(VbConstantMappings.FirstWeekOfYearFirstFourDaysEnum, Compound.nil);
                VbConstantMappings.ReservedCompound131 = arguments7;
            }
            return proc7.apply(arguments7, null, globals);
        }
        
        /// <summary>
        /// Same one-element check and binding as the other builders.
        /// </summary>
        public Flowable BuildFrameCase0(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return newframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 0 passes FileAttributeVolumeEnum, cached in ReservedCompound132; as with the
        /// others, the cached list keeps the value read on first use.
        /// </summary>
        public Flowable ApplyCase0(Environment env, Globals globals)
        {
            Flowable proc8 = env.lookupVariable(SymbolNames.m239938);
            Compound arguments8;
            if ((VbConstantMappings.ReservedCompound132 != null))
                arguments8 = VbConstantMappings.ReservedCompound132;
            else
            {
                arguments8 = new Compound(VbConstantMappings.FileAttributeVolumeEnum, Compound.nil);
                VbConstantMappings.ReservedCompound132 = arguments8;
            }
            return proc8.apply(arguments8, null, globals);
        }
        /// <summary>
        /// Chooses among cases 0 to 3 in apply below.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is ignored.
        /// </summary>
        public SecondaryStepClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Works like PrimaryStepClosure.apply: build the frame, run the chosen case, or fall back
        /// on exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable exps = null;
            // Ids other than 0 to 3 leave exps null, so no fallback runs and null is returned.
            switch (closureid)
            {
                case 3:
                    exps = BuildFrameCase3(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase3(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 2:
                    exps = BuildFrameCase2(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase2(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 1:
                    exps = BuildFrameCase1(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase1(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 0:
                    exps = BuildFrameCase0(args, env, globals);
                    if ((exps != KStream.theEmptyStream))
                    {
                        result = ApplyCase0(env.adjoin(((Frame)(exps.getHead()))), globals);
                    }
                    break;
            }
            // Only a rejected argument list reaches the fallback on exp.
            if ((exps == KStream.theEmptyStream))
            {
                // Same outcomes as in PrimaryStepClosure: empty stream for z1239929, exp for other
                // symbol atoms, otherwise OutOfTheLanguageException.
                if ((exp == SymbolNames.z1239929))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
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
        
        /// <summary>
        /// Copies carry the closure id into the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SecondaryStepClosure(closureid, env, null);
        }
    }
}
