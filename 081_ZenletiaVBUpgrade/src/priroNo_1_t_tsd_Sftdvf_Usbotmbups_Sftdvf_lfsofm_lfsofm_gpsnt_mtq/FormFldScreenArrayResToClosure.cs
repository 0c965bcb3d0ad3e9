/*
 * Several classes here describe form-field declaration forms for the Kablok runtime. Constructor
 * classes match an argument list into a frame of symbol bindings, and ResTo closures assemble
 * lists from symbols and pass them to arrow values. Each match returns either a Frame, which is
 * the success result, or KStream.theEmptyStream when nothing matches. The screen-array matcher can
 * also yield later matches lazily, through a promise that calls back into its call method.
 * execbody attaches a ResTo method only to an uninitialized environment, and each ResTo closure
 * looks up the same FormSymbols that the matchers bind, resolving them in the environment stored
 * in the closure.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
    /// <summary>
    /// Type constructor for the grid-columns key form. Its matcher accepts any argument list, and
    /// its ResTo method is a ListAppendClosure rather than an arrow builder like the other ResTo
    /// closures here.
    /// </summary>
    [Serializable()]
    public class GridColumnsKeyConstructor : TypeConstructor
    {
        public GridColumnsKeyConstructor(Environment e, Globals g) : base(FormSymbols.GridColumnsKey)
        {
            env = e;
            globals = g;
            type = FormSymbols.RGridColumns;
            // The instance is bound under RGridColumns in e, and Define binds it under its functor
            // as well, so either symbol looks up this constructor.
            e.defineVariable(FormSymbols.RGridColumns, ((Flowable)(this)));
        }
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, ((Flowable)(new GridColumnsKeyConstructor(env, globals))));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // ResTo is attached only while the environment reports itself uninitialized, so
            // running execbody on an initialized environment adds nothing.
            if ((!env.IsInitialized()))
            {
                env.defineMethod(FormSymbols.ResTo, ((Flowable)(new ListAppendClosure(0, env, globals))));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, and the whole argument list is taken as one
            // segment.
            Frame cframe = PairFrame.nil;
            return MatchColumnsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable MatchColumnsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Columns is bound to a segment running from the start of exp to the end of the list,
            // so (x y z) binds Columns over all three elements. The frame itself is returned
            // instead of the empty stream, so this matcher has no failing case, not even for an
            // empty list.
            return cframe = cframe.addBinding(new Binding(FormSymbols.Columns, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
    }
    /// <summary>
    /// ResTo closure for screen-array field declarations, which turns the symbols visible in its
    /// environment into a call on the FormFldScreenArrayArrow value.
    /// </summary>
    [Serializable()]
    public class FormFldScreenArrayResToClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body in apply. Only id 0 has a body; execbody passes 0, and getcopy carries
        /// the id over.
        /// </summary>
        public int closureid = 0;
        public FormFldScreenArrayResToClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frames = null;
            switch (this.closureid)
            {
                case 0:
                    // With no arguments, the body runs against the closure's environment adjoined
                    // with the frame taken from PairFrame.nil. The Build method resolves all its
                    // symbols in that adjoined environment.
                    if ((args == Compound.nil))
                    {
                        frames = PairFrame.nil;
                        retval = BuildScreenArrayArrow(this.env.adjoin(((Frame)frames.getHead())), globals);
                    }
                    else
                    {
                        // Any argument means no clause matched. frames is set to the empty stream
                        // so that the fallback below decides the result.
                        frames = KStream.theEmptyStream;
                        
                    }
                    break;
                }
                // Fallback when no clause matched: the CallxOperator symbol yields the empty
                // stream, any other symbol is returned unchanged, and any non-symbol exp raises
                // OutOfTheLanguageException.
                if ((frames == KStream.theEmptyStream))
                {
                    if ((exp == FormSymbols.CallxOperator))
                    {
                        retval = KStream.theEmptyStream;
                    }
                    else if ((exp is SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                        
                    }
                    
                }
                return retval;
        }
        /// <summary>
        /// Builds the argument list with ScreenArray first, then Refs (joined by crossAppend rather
        /// than crossCons), then GridControl and GridColumns, ending in nil. That list is applied
        /// to FormFldScreenArrayArrow with a null exp.
        /// </summary>
        public Flowable BuildScreenArrayArrow(Environment env, Globals globals)
        {
            return env.lookupVariable(FormSymbols.FormFldScreenArrayArrow).apply(env.lookupVariable(FormSymbols.ScreenArray).crossCons(env.lookupVariable(FormSymbols.Refs).crossAppend(env.lookupVariable(FormSymbols.GridControl).crossCons(env.lookupVariable(FormSymbols.GridColumns).crossCons(Compound.nil)))), ((Flowable)(null)), globals);
        }
        /// <summary>
        /// The copy keeps closureid but binds to the given environment. It passes null globals,
        /// which the constructor does not store anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormFldScreenArrayResToClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for screen-array field declarations. It matches a screen-array element,
    /// then any number of refs, then exactly two grid arguments.
    /// </summary>
    [Serializable()]
    public class FormFldScreenArrayConstructor : TypeConstructor
    {
        public FormFldScreenArrayConstructor(Environment e, Globals g) : base(FormSymbols.FormFldScreenArray)
        {
            env = e;
            globals = g;
            type = FormSymbols.RFieldDeclaration;
            // The screen-record and grid constructors below also define RFieldDeclaration, each
            // pointing it at itself in its own environment.
            e.defineVariable(FormSymbols.RFieldDeclaration, ((Flowable)(this)));
        }
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, ((Flowable)(new FormFldScreenArrayConstructor(env, globals))));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if ((!env.IsInitialized()))
            {
                env.defineMethod(FormSymbols.ResTo, ((Flowable)(new FormFldScreenArrayResToClosure(0, env, globals))));
                
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // An empty list cannot supply ScreenArray, so matching fails with the empty stream.
            // Otherwise the first element is bound and the rest goes to the refs search.
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(FormSymbols.ScreenArray, ((Flowable)(exp.car))));
                exp = exp.cdr;
                
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRefsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for a split of exp into a Refs prefix and a two-element tail. Refs starts empty
        /// as the segment from iseg to exp, and setEnd grows it by one element per loop step.
        /// Example: for (a b c d) after ScreenArray, the tails (a b c d) and (b c d) fail, then
        /// Refs=(a b) and (c d) gives GridControl=c and GridColumns=d.
        /// </summary>
        public Flowable MatchRefsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before Refs was bound, so a resumed search binds Refs afresh
            // rather than on top of this binding.
            Frame svcframe = cframe;
            Flowable res = null;
            SegmentAtom os = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(FormSymbols.Refs, ((Flowable)(os))));
            while ((exp != Compound.nil))
            {
                // On success the frame is returned at once, interleaved with a promise that
                // resumes the search one element further through call label 0. The resumed search
                // builds its own SegmentAtom, and this loop stops here, so the Refs segment in the
                // returned frame is not moved.
                if (((res = (MatchGridArgs(exp, cframe, env, globals))) != (KStream.theEmptyStream)))
                {
                    return res.interleave(((Forzable)(new GenericPromise(((DelayedCallInterface)(this)), 0, new object[] {exp, iseg, svcframe, env, globals}))));
                }
                exp = exp.cdr;
                os.setEnd(exp);
            }
            // Reached only with exp at nil, whose length is not 2, so MatchGridArgs returns the
            // empty stream and the search ends without a match.
            return MatchGridArgs(exp, cframe, env, globals);
        }
        public Flowable MatchGridArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a list of exactly two elements matches: the first is bound as GridControl and
            // the second as GridColumns. The frame is the success result, and any other length
            // gives the empty stream.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(FormSymbols.GridControl, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(FormSymbols.GridColumns, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
                
            }
            else
            {
                return KStream.theEmptyStream;
                
            }
        }
        /// <summary>
        /// Callback for the GenericPromise from MatchRefsSegment. state holds exp, iseg, the saved
        /// frame, env and globals in that order, and label 0 restarts the refs search at exp.cdr
        /// with the original iseg. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 0:
                    retval = MatchRefsSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
            }
            return retval;
        }
    }
    /// <summary>
    /// ResTo closure for screen-record declarations. It uses the same dispatch and fallback as the
    /// screen-array closure but builds a different arrow call.
    /// </summary>
    [Serializable()]
    public class FormFldScreenRecordResToClosure : ClosureAtom
    {
        public int closureid = 0;
        public FormFldScreenRecordResToClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frames = null;
            switch (this.closureid)
            {
                case 0:
                    if ((args == Compound.nil))
                    {
                        frames = PairFrame.nil;
                        retval = BuildScreenRecordArrow(this.env.adjoin(((Frame)frames.getHead())), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                        
                    }
                    break;
                }
                if ((frames == KStream.theEmptyStream))
                {
                    if ((exp == FormSymbols.CallxOperator))
                    {
                        retval = KStream.theEmptyStream;
                    }
                    else if ((exp is SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                        
                    }
                    
                }
                return retval;
        }
        /// <summary>
        /// The list passed to FormFldScreenRecordArrow is ScreenRecord followed by the Refs
        /// segment, joined by crossAppend onto nil, with a null exp.
        /// </summary>
        public Flowable BuildScreenRecordArrow(Environment env, Globals globals)
        {
            return env.lookupVariable(FormSymbols.FormFldScreenRecordArrow).apply(env.lookupVariable(FormSymbols.ScreenRecord).crossCons(env.lookupVariable(FormSymbols.Refs).crossAppend(Compound.nil)), ((Flowable)(null)), globals);
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormFldScreenRecordResToClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for screen-record declarations: the first element is bound as ScreenRecord
    /// and all remaining elements as Refs.
    /// </summary>
    [Serializable()]
    public class FormFldScreenRecordConstructor : TypeConstructor
    {
        public FormFldScreenRecordConstructor(Environment e, Globals g) : base(FormSymbols.FormFldScreenRecord)
        {
            env = e;
            globals = g;
            type = FormSymbols.RFieldDeclaration;
            e.defineVariable(FormSymbols.RFieldDeclaration, ((Flowable)(this)));
        }
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, ((Flowable)(new FormFldScreenRecordConstructor(env, globals))));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if ((!env.IsInitialized()))
            {
                env.defineMethod(FormSymbols.ResTo, ((Flowable)(new FormFldScreenRecordResToClosure(0, env, globals))));
                
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // An empty list fails. A one-element list matches, with Refs bound to a segment that
            // starts and ends at nil.
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(FormSymbols.ScreenRecord, ((Flowable)(exp.car))));
                exp = exp.cdr;
                
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRefsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable MatchRefsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Refs takes every element after ScreenRecord, so the match cannot fail once
            // ScreenRecord is bound. For example, (rec a b) binds Refs to the segment over (a b).
            return cframe = cframe.addBinding(new Binding(FormSymbols.Refs, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
    }
    /// <summary>
    /// ResTo closure for grid fields, which passes Props, Columns and Events, in that order, to
    /// FormFldGridArrow.
    /// </summary>
    [Serializable()]
    public class FormFldGridResToClosure : ClosureAtom
    {
        public int closureid = 0;
        public FormFldGridResToClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frames = null;
            switch (this.closureid)
            {
                case 0:
                    if ((args == Compound.nil))
                    {
                        frames = PairFrame.nil;
                        retval = BuildGridArrow(this.env.adjoin(((Frame)frames.getHead())), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                        
                    }
                    break;
                }
                if ((frames == KStream.theEmptyStream))
                {
                    if ((exp == FormSymbols.CallxOperator))
                    {
                        retval = KStream.theEmptyStream;
                    }
                    else if ((exp is SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                        
                    }
                    
                }
                return retval;
        }
        public Flowable BuildGridArrow(Environment env, Globals globals)
        {
            return env.lookupVariable(FormSymbols.FormFldGridArrow).apply(env.lookupVariable(FormSymbols.Props).crossCons(env.lookupVariable(FormSymbols.Columns).crossCons(env.lookupVariable(FormSymbols.Events).crossCons(Compound.nil))), ((Flowable)(null)), globals);
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormFldGridResToClosure(this.closureid, env, null);
        }
    }
    [Serializable()]
    public class FormFldGridConstructor : TypeConstructor
    {
        public FormFldGridConstructor(Environment e, Globals g) : base(FormSymbols.FormFldGrid)
        {
            env = e;
            globals = g;
            type = FormSymbols.RFieldDeclaration;
            e.defineVariable(FormSymbols.RFieldDeclaration, ((Flowable)(this)));
        }
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, ((Flowable)(new FormFldGridConstructor(env, globals))));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if ((!env.IsInitialized()))
            {
                env.defineMethod(FormSymbols.ResTo, ((Flowable)(new FormFldGridResToClosure(0, env, globals))));
                
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly three arguments are required, bound positionally as Props, Columns and
            // Events; two or four arguments give the empty stream. Columns here is a single
            // element, unlike the segment bound by GridColumnsKeyConstructor.
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(FormSymbols.Props, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(FormSymbols.Columns, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(FormSymbols.Events, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
                
            }
            else
            {
                return KStream.theEmptyStream;
                
            }
        }
    }
    /// <summary>
    /// ResTo closure for text-box fields, with the same no-argument dispatch and symbol fallback as
    /// the other ResTo closures in this namespace.
    /// </summary>
    [Serializable()]
    public class FormFldTextBoxResToClosure : ClosureAtom
    {
        public int closureid = 0;
        public FormFldTextBoxResToClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frames = null;
            switch (this.closureid)
            {
                case 0:
                    if ((args == Compound.nil))
                    {
                        frames = PairFrame.nil;
                        retval = BuildTextBoxArrow(this.env.adjoin(((Frame)frames.getHead())), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                        
                    }
                    break;
                }
                if ((frames == KStream.theEmptyStream))
                {
                    if ((exp == FormSymbols.CallxOperator))
                    {
                        retval = KStream.theEmptyStream;
                    }
                    else if ((exp is SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                        
                    }
                    
                }
                return retval;
        }
        /// <summary>
        /// Makes nested calls before the outer one. FormName is applied to a list holding Name, and
        /// PropertiesKey is applied to that result followed by Props joined with crossAppend.
        /// EventsKey is applied to Events joined with crossAppend. The PropertiesKey and EventsKey
        /// results, in that order, form the list given to FormFldTextBoxArrow, and every apply
        /// receives a null exp.
        /// </summary>
        public Flowable BuildTextBoxArrow(Environment env, Globals globals)
        {
            return env.lookupVariable(FormSymbols.FormFldTextBoxArrow).apply(env.lookupVariable(FormSymbols.PropertiesKey).apply(env.lookupVariable(FormSymbols.FormName).apply(env.lookupVariable(FormSymbols.Name).crossCons(Compound.nil), ((Flowable)(null)), globals).crossCons(env.lookupVariable(FormSymbols.Props).crossAppend(Compound.nil)), ((Flowable)(null)), globals).crossCons(env.lookupVariable(FormSymbols.EventsKey).apply(env.lookupVariable(FormSymbols.Events).crossAppend(Compound.nil), ((Flowable)(null)), globals).crossCons(Compound.nil)), ((Flowable)(null)), globals);
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormFldTextBoxResToClosure(this.closureid, env, null);
        }
    }
}
