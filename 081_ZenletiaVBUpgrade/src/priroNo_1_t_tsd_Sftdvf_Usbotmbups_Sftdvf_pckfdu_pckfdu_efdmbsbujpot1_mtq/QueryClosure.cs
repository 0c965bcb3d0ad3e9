/*
 * Implements a closure whose id picks one of two bodies. With id 0 and no arguments, apply runs
 * Execute. Execute applies MapSegment to a new id-1 instance of this class and the Declarations
 * value, and stores the result as TheDeclarations. It then calls ClassSymbolArrow with a list
 * built from the class-related variables. With id 1 and exactly one argument, apply binds that
 * argument to XSymbol and passes it to ConvertSubOptionalArgs. When the arguments don't fit, apply
 * falls back on exp: CallXOperator gives an empty stream, another symbol is returned as is, and
 * anything else throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    
    [global::System.Serializable()]
    public class QueryClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.TheDeclarations, env.lookupVariable(ParserSymbols.MapSegment).apply(new QueryClosure(1, env, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.Declarations).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // Attributes, ClassName and ClassExt are added with crossCons. ClassImp and
            // TheDeclarations go through crossAppend, ahead of a final list holding only
            // Modifiers.
            return env.lookupVariable(ParserSymbols.ClassSymbolArrow).apply(env.lookupVariable(ParserSymbols.Attributes).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.ClassName).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.ClassExt).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.ClassImp).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.TheDeclarations).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.Modifiers).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNext(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads XSymbol, so env must already hold the frame that BuildBindingFrame made. That
            // value is the only argument passed to ConvertSubOptionalArgs.
            return env.lookupVariable(ParserSymbols.ConvertSubOptionalArgs).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ParserSymbols.XSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Selects the body apply runs: 0 leads to Execute, 1 leads to ExpandNext. getcopy carries
        /// it to copies.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not stored; only cid and env, which goes to the base, are used.
        /// </summary>
        public QueryClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame local = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matches only a one-element list: (a) binds XSymbol to a, while nil or (a b) fails.
            // The nil test comes first, so exp.cdr is never read on nil.
            if (((object)(exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? false : ((object)(exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                local = local.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return local;
            }
            // theEmptyStream marks an arity mismatch, and apply checks for it by reference
            // identity.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }
        
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable local = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable local2 = null;
            bool bool3;
            switch(closureid)
            {
                case 1:
                    // Id 1 is the closure that Execute creates and passes to MapSegment.
                    local2 = BuildBindingFrame(args, env, globals);
                    bool3 = !( (object)(local2) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                    if (bool3)
                    {
                        // ExpandNext runs in env extended with the frame taken from
                        // local2.getHead(), so XSymbol resolves to the single argument.
                        local = ExpandNext(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(local2.getHead())))), globals);
                    }
                    break;
                case 0:
                    // Id 0 accepts only the empty argument list. Any other list is treated as a
                    // mismatch below.
                    bool3 = ( (object)(args) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (bool3)
                    {
                        local2 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Execute runs in env adjoined with the frame from PairFrame.nil, so no
                        // argument bindings are added.
                        local = Execute(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(local2.getHead())))), globals);
                    }
                    else
                    {
                        // Setting the empty stream here sends control into the fallback below.
                        local2 = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                default:
                    break;
            }
            // This is true only after a mismatch in case 0 or 1, and then the result depends on
            // exp instead of the arguments.
            bool3 = ( (object)(local2) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if (bool3)
            {
                // The CallXOperator symbol turns a mismatch into an empty stream instead of an
                // error.
                bool3 = ( (object)(exp) == (object)(ParserSymbols.CallXOperator));
                if (bool3)
                {
                    local = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    bool3 = ( (exp) is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (bool3)
                    {
                        // Any other symbol is returned as the result itself.
                        local = exp;
                    }
                    else
                    {
                        // An exp that is neither CallXOperator nor a symbol ends evaluation with
                        // OutOfTheLanguageException.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return local;
        }
        
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Gives the same body, selected by closureid, a new environment. Passing null for
            // globals does not matter, because the constructor never reads it.
            return (new QueryClosure(closureid, env, null));
        }
    }
}
