/*
 * Matches a compound accepted by wfeFunctorCheckExpression for DimensionValueMarker and yields one
 * frame for each argument position whose item is not an argument-free EmptyRangeMarker form,
 * binding R1 to the arguments before that position and R2 to those after it. MatchExpression drops
 * the head and InterleaveSegments walks the argument list, widening the R1 segment past items that
 * fail the head test. At the first item that passes, the frame is interleaved with a promise whose
 * label 0 resumes the walk one element further on, from the saved start frame. A walk that reaches
 * the end of the list adds no more results.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using FloatAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom;
using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    /// <summary>
    /// A Property defined under DotnetDimensionsWithMagnitudes; InterleaveSegments and call
    /// together list the split points one after another.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound, and only its cdr,
        /// the list after the head, is matched; null gives no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimensionValueMarker)) != null) {    
                return MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);    
    
            }    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts the walk with the segment start and the current position both at the first
            // argument, so R1 begins as an empty segment.
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// iseg stays fixed at the list start while exp advances. Example with arguments (x y),
        /// neither an EmptyRangeMarker form: the first result binds R1 = () and R2 = (y); label 0
        /// resumes at (y), giving R1 = (x) and R2 = (); resuming at nil ends the walk.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so that each resumed walk binds a fresh R1 on the caller's frame rather than on
            // the frame that already holds the R1 added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;    
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment is bound before the loop and then widened in place by setEnd, so the
            // binding already in cframe sees each new end without rebinding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R1, segment));
            for(;(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);){
                // Only the shared theEmptyStream instance counts as failure, since the test is a
                // reference comparison; any other stream is a match.
                bool noHeadMatch = (headMatches = this.MatchHead(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noHeadMatch) {    
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = headMatches;
                    SegmentMatcher target = this;
                    // call resumes from state[0].cdr, the element after the head just matched, so
                    // each position is tried once.
                    int label = 0;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = startFrame;
                    state[3] = env;
                    state[4] = globals;
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));    
    
                }                
                // Advancing exp before setEnd makes R1 cover the item that just failed the head
                // test; after skipping x in (x y), R1 becomes (x).
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp at nil, where MatchHead gives theEmptyStream.
            return this.MatchHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds when MatchSingleItem does not match the head item; a match there rejects this
        /// position. On success R2 is bound to the tail after the head, and a nil list gives no
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The frame MatchSingleItem would return is thrown away; only whether it is empty
                // matters, and cframe is not extended by it.
                bool noItemMatch = this.MatchSingleItem(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noItemMatch) {    
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
                }                
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds R2 to the segment from exp to the end of the list, which is empty when the head
        /// was the last item; the frame is returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.R2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Passes only for an item accepted by wfeFunctorCheckExpression for EmptyRangeMarker whose
        /// argument list is nil; anything else gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EmptyRangeMarker)) != null) {    
                return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);    
    
            }    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
        }
        /// <summary>
        /// An empty argument list returns the frame unchanged; any argument makes it fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
        }
        /// <summary>
        /// Label 0 is the only label this class builds; any other label leaves _retval null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = null;
            switch (label) {
    
                case 0: 
                    _retval = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); 
                    break; 
            }
            return _retval;
        }
        /// <summary>
        /// Stores the environment and globals, sets type to DotnetDimensionsWithMagnitudes and
        /// defines that symbol in e as this object; a null e throws at defineVariable.
        /// </summary>
        public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e; 
            this.globals = g;
            this.type = SymbolRegistry.DotnetDimensionsWithMagnitudes;    
            this.env.defineVariable(SymbolRegistry.DotnetDimensionsWithMagnitudes, this);    
        }
        /// <summary>
        /// Starts from the empty PairFrame.nil, so R1 and R2 are the only bindings in any frame
        /// produced.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = this.MatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
            return result;
        }
    }
}
