/*
 * Registers a statement-type constructor in an environment and uses it to match one-element
 * statement forms. Building an instance defines it under StatementSymbol, and DefineProcedureType
 * also binds it under the given functor, so one instance can be reached by two names. execbody
 * installs the three SegmentClosure procedures in an environment not yet initialized. match turns
 * a single-element argument list into a frame that binds TemporalStatementSymbol.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
    [System.Serializable]
    public class ProcedureTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Flowable DefineProcedureType(SymbolAtom functor,Environment env,Globals globals) {
            // The constructor has already defined the new instance under StatementSymbol before
            // this defineVariable binds it under functor. The caller receives whatever
            // defineVariable returns.
            return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ProcedureTypeConstructor(env,globals));
        }
        public override void execbody(Environment env,Globals globals) {
            // Because of the IsInitialized guard, an environment already marked initialized keeps
            // its existing method definitions. Ids 0, 1 and 2 select which SegmentClosure branch
            // each name runs.
            if ( !env.IsInitialized()  ) {
                env.defineMethod(ReservedSymbols.ChangeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentClosure(0,env,globals)); 
                env.defineMethod(ReservedSymbols.GetStrSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentClosure(1,env,globals)); 
                env.defineMethod(ReservedSymbols.ResToSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentClosure(2,env,globals)); 
            }  
        }
        public override Flowable match(Compound exp,Environment env,Globals globals) {
            Frame cframe = PairFrame.nil;
            // Only a list of exactly one element matches. For (s) the frame binds
            // TemporalStatementSymbol to s, while () or (s t) yields the empty stream, meaning no
            // match.
            if ( exp==Compound.nil || exp.cdr!=Compound.nil  ) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ReservedSymbols.TemporalStatementSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
        /// <summary>
        /// RemoveSymbol is the name handed to the base type constructor, while type is set to
        /// StatementSymbol. Because the instance registers itself, merely constructing one changes
        /// e.
        /// </summary>
        public ProcedureTypeConstructor(Environment e,Globals g) : base(ReservedSymbols.RemoveSymbol) {
            env = e;
            globals = g;
            type = ReservedSymbols.StatementSymbol;
            e.defineVariable(ReservedSymbols.StatementSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        }
}
