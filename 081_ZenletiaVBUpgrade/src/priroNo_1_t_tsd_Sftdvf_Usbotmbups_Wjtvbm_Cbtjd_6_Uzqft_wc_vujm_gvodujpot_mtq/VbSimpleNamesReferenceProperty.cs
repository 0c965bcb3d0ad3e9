/*
 * Matches a simple names reference in one of two shapes. The first is an IdSymbol form with
 * exactly one argument. The second is a DotSymbol form with exactly two arguments, the first of
 * which has the Vb6NamesReference type according to AMHelper.isType. smatch starts from the empty
 * PairFrame, and MatchExpression interleaves the Id test with a promise for call label 0, which
 * runs the Dot test. Neither shape adds bindings, so a success yields the starting frame.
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
    /// The constructor registers this property in the environment under
    /// Symbols.VbSimpleNamesReference.
    /// </summary>
    [System.Serializable()]
    public class VbSimpleNamesReferenceProperty : Property
    {
        public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The frame is stored in the promise state so the Dot alternative starts from the same
            // frame as the Id test.
            Frame L1__env = cframe;
            Flowable L1__rstream = null;
            L1__rstream = this.MatchIdSymbol(exp, cframe, env, globals);
            return L1__rstream.interleave(new GenericPromise(this, 0, new object[] {
                        exp, 
                        L1__env, 
                        env, 
                        globals}));
        }
        
        public Flowable MatchDotAlternative(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return this.MatchDotSymbol(exp, cframe, env, globals);
        }
        
        public Flowable MatchDotSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp passes the check for DotSymbol as
            // its functor; the arguments are the cdr after that head.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
            {
                return this.MatchDotArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchDotArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only the first argument is type-checked, and the second is accepted as is. For
            // (DotSymbol a b), a must have the Vb6NamesReference type, while (DotSymbol a) or
            // (DotSymbol a b c) fails on length.
            if ((exp.Length() == 2))
            {
                if ((AMHelper.isType(Symbols.Vb6NamesReference, exp.car, env, globals) == false))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
            {
                return this.MatchIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIdArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Requires exactly one argument: (IdSymbol x) matches, while (IdSymbol) and (IdSymbol
            // x y) yield nothing.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 is the only one used. It resumes the Dot alternative with the expression and
        /// frame saved by MatchExpression. arg is ignored, and any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case (0):
                    return this.MatchDotAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Registers this instance in e under Symbols.VbSimpleNamesReference as a side effect of
        /// construction.
        /// </summary>
        public VbSimpleNamesReferenceProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = Symbols.VbSimpleNamesReference;
            this.env.defineVariable(Symbols.VbSimpleNamesReference, this);
        }
        
        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable L1__rstream = null;
            Frame L1__env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            L1__rstream = this.MatchExpression(exp, L1__env, env, globals);
            return L1__rstream;
        }
    }
}
