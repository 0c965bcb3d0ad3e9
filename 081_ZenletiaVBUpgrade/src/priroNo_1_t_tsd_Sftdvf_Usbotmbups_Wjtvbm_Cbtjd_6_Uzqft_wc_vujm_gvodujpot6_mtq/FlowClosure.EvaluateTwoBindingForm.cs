/*
 * Matches s-expression patterns against an input form and extends a binding frame when they fit.
 * Each Evaluate method tests whether the expression is headed by one marker symbol from
 * SymbolCatalog, and if so passes the argument list to a companion method that checks the argument
 * count and adds bindings. Every method returns a Flowable: the extended frame on success, or
 * KStream.theEmptyStream on failure, so a caller sees zero or one result. Some matchers chain
 * further: the constructor-dot form checks a nested Id form, and the string form scans a string's
 * characters for a marker and hands what follows to EvaluateSequence, interleaving a promise for
 * later results.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    public partial class FlowClosure:ClosureAtom
    {
        /// <summary>
        /// Matches a form headed by DivideMarker and binds its two arguments to XSymbol and
        /// YSymbol; any other form yields the empty stream.
        /// </summary>
        public Flowable EvaluateTwoBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check's result is assigned back to exp and, when non-null, is treated as a
            // Compound whose cdr is the argument list.
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DivideMarker)) != null ) )
            {
                return BindTwoSymbolsInFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                // The empty stream is the failure value used throughout, so a non-matching head
                // gives no bindings.
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Succeeds only for exactly two arguments: for (a b) it binds XSymbol to a and YSymbol to
        /// b; for (a) or (a b c) it returns the empty stream.
        /// </summary>
        public Flowable BindTwoSymbolsInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp.Length() == 2 ) )
            {
                // Each addBinding result replaces cframe, so the second binding is added to the
                // frame that already holds the first.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                // The extended frame is itself the Flowable result, standing for one successful
                // match.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern as EvaluateTwoBindingForm, but the head must be
        /// MultiplyMarker.
        /// </summary>
        public Flowable EvaluateTwoBindingFormAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.MultiplyMarker)) != null ) )
            {
                return BindTwoSymbolsInFrameAlt(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Same rule as BindTwoSymbolsInFrame: exactly two arguments, bound in order to XSymbol and
        /// YSymbol.
        /// </summary>
        public Flowable BindTwoSymbolsInFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp.Length() == 2 ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern, headed by MinusMarker.
        /// </summary>
        public Flowable EvaluateTwoBindingFormThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.MinusMarker)) != null ) )
            {
                return BindTwoSymbolsInFrameThird(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Exactly two arguments, bound to XSymbol then YSymbol; any other count fails.
        /// </summary>
        public Flowable BindTwoSymbolsInFrameThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp.Length() == 2 ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern, headed by PlusMarker.
        /// </summary>
        public Flowable EvaluateTwoBindingFormFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PlusMarker)) != null ) )
            {
                return BindTwoSymbolsInFrameFourth(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Exactly two arguments, bound to XSymbol then YSymbol; any other count fails.
        /// </summary>
        public Flowable BindTwoSymbolsInFrameFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp.Length() == 2 ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by NothingMarker that has no arguments, adding no bindings.
        /// </summary>
        public Flowable EvaluateEmptyListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.NothingMarker)) != null ) )
            {
                return ReturnFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Returns the frame unchanged only when the argument list is the shared Compound.nil
        /// instance; a form with any argument fails.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( object.ReferenceEquals(exp, Compound.nil) ) )
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by FixStringMarker with one argument, bound to NSymbol.
        /// </summary>
        public Flowable EvaluateSingleBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.FixStringMarker)) != null ) )
            {
                return BindSingleValueIfProper(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        public Flowable BindSingleValueIfProper(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // True only for a one-element list: for (a) the list is not nil and its cdr is nil;
            // for () or (a b) the negated test is false and the empty stream is returned.
            if( !( ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !object.ReferenceEquals(exp.cdr, Compound.nil) ) ) ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NSymbol,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by ValInArrayMarker with two arguments, bound to Item and Index.
        /// </summary>
        public Flowable EvaluateTwoNamedBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ValInArrayMarker)) != null ) )
            {
                return BindTwoNamedValues(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Exactly two arguments: the first goes to Item, the second to Index; any other count
        /// fails.
        /// </summary>
        public Flowable BindTwoNamedValues(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp.Length() == 2 ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Item,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Index,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by FuncallMarker with at least one argument, separating the first
        /// argument from the rest.
        /// </summary>
        public Flowable EvaluateRestBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.FuncallMarker)) != null ) )
            {
                return BindHeadAndRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// An empty argument list fails; otherwise the first argument is bound to FunctionRef and
        /// the remaining list, which may be empty, is bound as a segment.
        /// </summary>
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( !object.ReferenceEquals(exp, Compound.nil) ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionRef,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
                // exp now points past the first argument, so for (f x y) the segment starts at (x
                // y).
                return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom runs from exp to Compound.nil, so Params covers every remaining
            // argument; a call with only f binds Params to an empty segment.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// Same head-and-rest pattern as EvaluateRestBindingForm, but headed by CallMarker.
        /// </summary>
        public Flowable EvaluateRestBindingFormAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMarker)) != null ) )
            {
                return BindHeadAndRestAlt(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Binds the first argument to FunctionRef and the rest as a segment, failing on an empty
        /// argument list.
        /// </summary>
        public Flowable BindHeadAndRestAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( !object.ReferenceEquals(exp, Compound.nil) ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionRef,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
                return BindRestSegmentAlt(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a segment from exp to the end of the list.
        /// </summary>
        public Flowable BindRestSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// Matches a form headed by ConstructorDotMarker whose arguments are an item followed by
        /// exactly one nested form that must itself match the Id pattern.
        /// </summary>
        public Flowable EvaluateSegmentBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ConstructorDotMarker)) != null ) )
            {
                return BindHeadAndValidateTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Two guarded steps in order: a first argument must exist and is bound to Item, then
        /// exactly one argument must remain.
        /// </summary>
        public Flowable BindHeadAndValidateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool condition = object.ReferenceEquals(exp, Compound.nil);
            if( ( !condition ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Item,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the first argument is consumed, the rest must be a one-element list, so (item
            // (Id n)) continues while (item) or (item a b) fails.
            condition = ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !object.ReferenceEquals(exp.cdr, Compound.nil) ) );
            if( !condition )
            {
                // The lone remaining element is matched on its own, so the overall success depends
                // on it being an Id form with one argument.
                return EvaluateTailForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by IdMarker with one argument, bound to IdName.
        /// </summary>
        public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMarker)) != null ) )
            {
                return BindSingleTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Exactly one argument is accepted and bound to IdName; zero or several fail.
        /// </summary>
        public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !( ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !object.ReferenceEquals(exp.cdr, Compound.nil) ) ) ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by ConstructorMarker with one argument, bound to IdName.
        /// </summary>
        public Flowable EvaluateSingleTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ConstructorMarker)) != null ) )
            {
                return BindSingleTailAlt(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// One-element argument list only; its element becomes IdName.
        /// </summary>
        public Flowable BindSingleTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !( ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !object.ReferenceEquals(exp.cdr, Compound.nil) ) ) ) )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Also headed by ConstructorMarker, but here the single argument must be a string atom
        /// whose characters are then scanned.
        /// </summary>
        public Flowable EvaluateSingleTailFormAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ConstructorMarker)) != null ) )
            {
                return EvaluateSingleTailGuard(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Requires exactly one argument and passes that element, not the list, on for the string
        /// check.
        /// </summary>
        public Flowable EvaluateSingleTailGuard(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !( ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !object.ReferenceEquals(exp.cdr, Compound.nil) ) ) ) )
            {
                return EvaluateStringAtomForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a StringAtom continues; any other atom or compound fails.
        /// </summary>
        public Flowable EvaluateStringAtomForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( ( exp is StringAtom ) )
            {
                // The string is turned into a list of characters so the following steps can walk
                // it like any other list.
                return BindStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The character list is passed as both the scan position and the segment start, so
            // scanning begins with an empty prefix.
            return BindStringSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S1 to a growing prefix of the character list and tries, at each position, to match
        /// the marker there; for characters a, marker, b, the first try fails on a, the segment is
        /// widened to cover a, and the second try matches.
        /// </summary>
        public Flowable BindStringSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before S1 is bound, so the promise below starts from that
            // frame.
            Frame frame = cframe;
            Flowable flowable = null;
            // The segment starts at iseg and ends at exp; since both are equal at first, it starts
            // empty.
            SegmentAtom segment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,(Flowable)segment));
            while( !( object.ReferenceEquals(exp, Compound.nil) ) )
            {
                // A non-empty result means the marker sits at the current position.
                if( !( object.ReferenceEquals(flowable = EvaluateQuotedForm(exp, cframe, env, globals), KStream.theEmptyStream) ) )
                {
                    // The found result is interleaved with a promise holding the current position,
                    // the segment start and the earlier frame, so further results can be drawn
                    // from it later.
                    return flowable.interleave(new GenericPromise(this, 28, new object[]{exp, iseg, frame, env, globals}));
                }
                else
                {
                    // On a miss the position moves one character on and the segment's end follows
                    // it, adding that character to the prefix.
                    exp = exp.cdr;
                    segment.setEnd((Compound)exp);
                }
            }
            // Here exp is nil, and EvaluateQuotedForm rejects nil, so reaching the end without
            // finding the marker gives the empty stream.
            return EvaluateQuotedForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the list is not empty and its first element equals
        /// VisualBasicNameTable.QuoteMarker, compared with equalp.
        /// </summary>
        public Flowable EvaluateQuotedForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The nil test comes first, so exp.car is read only on a non-empty list.
            if( !( ( ( object.ReferenceEquals(exp, Compound.nil) ) || ( !exp.car.equalp(VisualBasicNameTable.QuoteMarker) ) ) ) )
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
                // The list after the marker is passed to EvaluateSequence as both its position and
                // its start.
                return EvaluateSequence(exp, exp, cframe, env, globals);
        }
    }
}
