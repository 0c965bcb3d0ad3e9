/*
 * Implements the res-to method that WebClassTypeConstructor installs. Called with no arguments, it
 * looks up web-name and elems, runs gen-wfc-imports on object-type and res-> on elems, and passes
 * those results to :web-class->. Any other call goes to a fallback that returns an empty stream,
 * returns the symbol itself, or throws.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.WebClasses
{
    [Serializable()]
    public class ResToClosure:ClosureAtom{
        /// <summary>
        /// Selects the body in apply, and only id 0 has a case in the switch.
        /// </summary>
        public int closureid = 0;
        public ResToClosure(int cid, Environment env, Globals globals):base(env){
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Flowable vresult = null;
            Flowable _result = null;
            switch(closureid){
                case 0:
                    // Only an empty argument list matches. Any argument makes _result the empty
                    // stream and sends the call to the fallback below.
                    if((args == Compound.nil)){
                        _result = PairFrame.nil;
                        vresult = GenerateWebClass(env.adjoin(((Frame)_result.getHead())), globals);
                    }
                    else _result = KStream.theEmptyStream;
                    break;
                }
            // On a failed match, callxoperator yields no solutions, a bare symbol is returned
            // unevaluated, and any other expression is rejected.
            if(_result == KStream.theEmptyStream)
              if((exp == WebClassSymbols.CallXOperator))
                  vresult = KStream.theEmptyStream;
              else
                  if((exp is SymbolAtom))
                      vresult = exp;
                    else throw new OutOfTheLanguageException(exp);
            return vresult;
        }
        public override ClosureAtom getcopy(Environment env){ return new ResToClosure(closureid,env,null);}
        /// <summary>
        /// Builds the argument list (imports result, web-name, res-&gt; result appended as the
        /// tail) with crossCons, then applies :web-class-&gt; to it.
        /// </summary>
        public Flowable GenerateWebClass(Environment env ,Globals globals){
            return env.lookupVariable(WebClassSymbols.WebClassArrow).apply(env.lookupVariable(WebClassSymbols.GenWfcImports).apply(env.lookupVariable(WebClassSymbols.ObjectType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WebClassSymbols.WebName).crossCons(env.lookupVariable(WebClassSymbols.ResArrow).apply(env.lookupVariable(WebClassSymbols.Elems).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
            }   
    }//end of class
}
