/*
 * Matches an expression that the runtime's check returns as a compound list. Its first item must
 * be one of six symbols, and any items may follow it. smatch starts from the empty PairFrame, and
 * MatchSequence and MatchSequenceItems match the head. Each frame the head yields is passed
 * through call label 6 to MatchRest, which walks the remaining items and finishes in MatchEnd. The
 * head alternatives form a chain of interleaved streams, and labels 4 down to 0 in call continue
 * that chain one symbol at a time. No step adds bindings, so every success yields the starting
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    
    
    /// <summary>
    /// The constructor registers this property under Symbols.Vb6Ref and sets the inherited env and
    /// globals fields, but the matching methods use the env and globals passed to them.
    /// </summary>
    [System.Serializable()]
    public class Vb6RefProperty : Property
    {
        public Flowable MatchSequence(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // wfeCheckExpression returns null when the expression does not pass, and then the
            // match yields no frames; otherwise its result is cast to Compound, so it must be one.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchSequenceItems(((Compound)exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSequenceItems(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // An empty list fails here, so a sequence needs at least its head item.
            if ((exp != Compound.nil))
            {
                Flowable L1__rstream = null;
                L1__rstream = this.MatchFirstItem(exp.car, cframe, env, globals);
                // Each frame from the head match resumes in call label 6 with the tail, env and
                // globals saved in state, and the frame itself arrives as call's arg.
                return L1__rstream.flatmap(new GenericInternalFunction(this, 6, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRestStart(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The remaining list is passed both as the cursor and as iseg, which is carried along
            // unchanged through label 5.
            return this.MatchRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the tail item by item in a loop while each item gives a single frame, and switches
        /// to a flatmap over label 5 only when an item yields several. For (IdSymbol a b), the head
        /// matches, a and b are each accepted, exp reaches nil, and MatchEnd returns the frame.
        /// </summary>
        public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable stream = null;
            Frame L1__env = cframe;
            while ((exp != Compound.nil))
            {
                // An item that yields no frames stops the walk, and MatchEnd then fails because
                // exp is not yet nil.
                if ((stream = this.MatchAnyItem(exp.car, L1__env, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result is unwrapped into the next frame so the loop can continue in
                    // place.
                    if (stream.isSingletonStream())
                    {
                        L1__env = ((Frame)(stream.getHead()));
                    }
                    else
                    {
                        // exp has already been advanced, so the continuation resumes with the item
                        // after the one that produced these frames.
                        return stream.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals}));
                    }
                }
                else
                {
                    return this.MatchEnd(exp, cframe, env, globals);
                }
            }
            return this.MatchEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Returns the frame it is given, so any item in the tail is accepted without adding
        /// bindings.
        /// </summary>
        public Flowable MatchAnyItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only once the whole tail has been consumed.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries the IdSymbol test first and interleaves it with a promise for label 4, which
        /// continues with the Dot, DotWith, Type, TypeDot and Me tests in that order.
        /// </summary>
        public Flowable MatchFirstItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The frame is saved in the promise state so each later alternative starts from the
            // same frame as the first.
            Frame L1__env = cframe;
            Flowable L1__rstream = null;
            L1__rstream = this.MatchIdSymbol(exp, cframe, env, globals);
            return L1__rstream.interleave(new GenericPromise(this, 4, new object[] {
                        exp, 
                        L1__env, 
                        env, 
                        globals}));
        }
        
        /// <summary>
        /// Each of the six symbol tests works the same way. If the item is not the symbol but is a
        /// typed expression, it is unwrapped once with getExpression and compared again. A match
        /// returns the frame unchanged, and a miss returns the empty stream.
        /// </summary>
        public Flowable MatchMeSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.MeSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.MeSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.TypeDotSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.TypeDotSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.TypeSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.TypeSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchDotWithSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.DotWithSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.DotWithSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchDotSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.DotSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.DotSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// This is the first head alternative tried by MatchFirstItem; the other five follow
        /// through call labels 4 to 0.
        /// </summary>
        public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (((exp.equalp(Symbols.IdSymbol) == false) 
                        && (exp.typedExpressionp() == true)))
            {
                exp = exp.getExpression();
            }
            if ((exp.equalp(Symbols.IdSymbol) == false))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Resumes a deferred step by label, with state holding the arguments captured where the
        /// promise or function was built. Labels 6 and 5 take the current frame from arg. Labels 4
        /// to 0 use the frame stored in state[1] and ignore arg. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case (6):
                    return this.MatchRestStart(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                case (5):
                    return this.MatchRest(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                case (4):
                    // Each of labels 4 to 1 runs one symbol test and interleaves it with a promise
                    // for the next lower label, passing the same state on.
                    return this.MatchDotSymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 3, new object[] {
                                (Sexp)state[0], 
                                (Frame)state[1], 
                                (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                (Globals)state[3]}));
                case (3):
                    return this.MatchDotWithSymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 2, new object[] {
                                (Sexp)state[0], 
                                (Frame)state[1], 
                                (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                (Globals)state[3]}));
                case (2):
                    return this.MatchTypeSymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 1, new object[] {
                                (Sexp)state[0], 
                                (Frame)state[1], 
                                (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                (Globals)state[3]}));
                case (1):
                    return this.MatchTypeDotSymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 0, new object[] {
                                (Sexp)state[0], 
                                (Frame)state[1], 
                                (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                                (Globals)state[3]}));
                case (0):
                    // Label 0 ends the chain with the Me test and creates no further promise.
                    return this.MatchMeSymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Registers this instance in e under Symbols.Vb6Ref, so constructing it has the side
        /// effect of defining that variable.
        /// </summary>
        public Vb6RefProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = Symbols.Vb6Ref;
            this.env.defineVariable(Symbols.Vb6Ref, this);
        }
        
        /// <summary>
        /// Every match starts from the empty PairFrame, and the frames returned carry no bindings
        /// added by this class.
        /// </summary>
        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable L1__rstream = null;
            Frame L1__env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            L1__rstream = this.MatchSequence(exp, L1__env, env, globals);
            return L1__rstream;
        }
    }
}
