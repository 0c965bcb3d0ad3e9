/*
 * Rewrites a call with exactly one argument. MakeRebindArgFrame binds it to EMarkerSymbol in a
 * fresh frame, and apply adjoins that frame to the closure environment. A cached one-element list
 * holding RebindName goes through the segment function and then the function bound to
 * LogWasNotUpgradedFuncSymbol. The function returned is then applied to a list holding the bound
 * argument, and any other arity raises an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Maps
{
    
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBDropDown_Rebind : ClosureAtom
    {
        public SSDataWidgets_B_SSDBDropDown_Rebind(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment name_frames = null;
            Flowable temp_name = this.MakeRebindArgFrame(args, name_frames, globals);
            // Raised when the argument list is empty or longer than one, because the frame builder
            // then returns the empty stream.
            if ((object)temp_name == (object)KStream.theEmptyStream)
            {
                //The patter was not found
                throw new System.Exception("Map out the language");
            }
            //At this point we have a list of name frames (Environments)
            //We proceed to choose the first valid solution to the pattern
            name_frames = env.adjoin((Frame)temp_name.getHead());
            Flowable log_func = name_frames.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol);
            Flowable segment_func = name_frames.lookupVariable(SymbolCatalog.SegmentSymbol);
            // The static GridMappingCompound02 slot is created lazily on the first call and shared
            // by all later calls.
            Compound call_exp = UltraGridSexpressionLibrary.GridMappingCompound02;
            if ((object)call_exp == null)
            {
                call_exp = new Compound((Sexp)UltraGridSexpressionLibrary.RebindName, (Compound)Compound.nil);
                UltraGridSexpressionLibrary.GridMappingCompound02 = call_exp;
            }
            // The log function receives the cross-appended segment output, and whatever it returns
            // is applied to (argument).
            return log_func.apply(segment_func.apply(call_exp, (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).apply(name_frames.lookupVariable(SymbolCatalog.EMarkerSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);

        }



        /// <summary>
        /// For args (r) it returns a frame binding EMarkerSymbol to r; otherwise it returns
        /// KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Flowable MakeRebindArgFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frm = PairFrame.nil;
            //We check if the pattern matches.
            if (
                (object)exp != (object)Compound.nil &&
                (object)exp.cdr == (object)Compound.nil
                )
            {
                //The pattern was an exact match
                frm = frm.addBinding(new Binding(SymbolCatalog.EMarkerSymbol, (Flowable)exp.car));
                return frm;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }//</Rebind_Environment>


    }//End of SSDataWidgets_B_SSDBDropDown_Rebind
    
}//End of namespace Zenletia.VBUpgrade.Maps
