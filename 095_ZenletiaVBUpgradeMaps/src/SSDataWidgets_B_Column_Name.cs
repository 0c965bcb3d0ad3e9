/*
 * Maps a one-argument call onto a log-not-upgraded handler. apply binds the single argument
 * through BindArgumentFrame and extends the closure's captured environment with that frame. It
 * then calls the segment function on a list holding the name key and passes that result to the log
 * function. Finally it applies what the log function returns to a list holding the argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    
    [Serializable()]
    public class SSDataWidgets_B_Column_Name : ClosureAtom
    {
        #region Constructors
        public SSDataWidgets_B_Column_Name(Environment env) : base(env) {}
        #endregion
        #region Public interface
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Environment env = base.env ; 
            Flowable propList = BindArgumentFrame (args, null, globals);
            // Any argument count other than one yields the empty stream, so zero or two arguments
            // end here with an exception.
            if(propList == KStream.theEmptyStream){
                throw new Exception("Map out the language");
            }
            env = env.adjoin((Frame)propList.getHead());

            // The name-key compound is built on first use and kept in
            // ConstantValues.MappingEntry031, so later calls reuse it.
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol).
                apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).
                    apply(ConstantValues.MappingEntry031 ?? (ConstantValues.MappingEntry031 = (new Compound(ConstantValues.NameKey, Compound.nil))), null, globals).
                    crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).
                    crossCons(Compound.nil), null, globals);
        }


        public Flowable BindArgumentFrame(Compound exp, Environment env, Globals globals) { 
            Frame propList = PairFrame.nil;
            // True only for exactly one argument: (x) binds E to x, while () or (x y) fall to the
            // else branch.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)){

                propList =
                    propList.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
                
                return propList;}
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion
    }
}
