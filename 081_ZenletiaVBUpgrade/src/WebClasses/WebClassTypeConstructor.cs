/*
 * Defines the :web-class type constructor. Creating one binds it under r-module-declaration, and
 * execbody installs the res-to method while the environment is not yet initialized. match splits a
 * declaration into web-name and the remaining elems, which res-to later looks up.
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
    public class WebClassTypeConstructor:TypeConstructor{
        /// <summary>
        /// Besides its functor symbol, it records r-module-declaration as its type and binds that
        /// name to itself in e.
        /// </summary>
        public WebClassTypeConstructor(Environment e, Globals g):base(WebClassSymbols.WebClass){
            env = e;
            globals = g;
            type = WebClassSymbols.RModuleDeclaration;
            e.defineVariable(WebClassSymbols.RModuleDeclaration, this);
        }
        /// <summary>
        /// Binds functor to a new constructor, whose constructor also binds r-module-declaration in
        /// the same environment.
        /// </summary>
        public static Flowable topDefinition(SymbolAtom functor, Environment env, Globals globals){
            return env.defineVariable(functor, new WebClassTypeConstructor(env, globals));
            }   
        public override void execbody(Environment env, Globals globals){
            if(!env.IsInitialized())
                env.defineMethod(WebClassSymbols.ResTo, new ResToClosure(0, env, globals));
            }   
        /// <summary>
        /// For (Foo a b), web-name is Foo and elems is the segment (a b). (Foo) gives an empty
        /// elems segment, and () gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env ,Globals globals){
            Frame cframe = PairFrame.nil;
            if((exp != Compound.nil))
                { cframe = cframe.addBinding(new Binding(WebClassSymbols.WebName, exp.car)); exp = exp.cdr; }
            else return KStream.theEmptyStream;
            return MatchElements(exp,exp,cframe, env, globals);
            }   
        public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env ,Globals globals){
            return cframe = cframe.addBinding(new Binding(WebClassSymbols.Elems, (Flowable)new SegmentAtom(exp, Compound.nil)))           ;
            }   
    }//end of class
}
