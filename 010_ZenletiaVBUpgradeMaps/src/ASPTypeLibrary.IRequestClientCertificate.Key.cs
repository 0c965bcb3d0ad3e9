/*
 * Closure that matches its argument against an instruction form with a fixed functor and exactly
 * two operands. It then expands the first operand into one or more items and runs a fixed sequence
 * of looked-up calls for each item. ApplyPattern drives the match, and ApplyCollectionStep chooses
 * between handling a single item directly and a flatmap over several. The call override lets that
 * flatmap re-enter ApplyCollectionItem with the saved environment and globals. A failed functor
 * match yields an empty list rather than an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps{
    [System.Serializable]
    public class ASPTypeLibrary_IRequestClientCertificate_Key : ClosureAtom{
        public ASPTypeLibrary_IRequestClientCertificate_Key(Environment env):base(env){}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment env = null;
            Flowable result;
            // MUtils.mmpat binds the incoming arguments under the pattern variable that
            // ApplyPattern reads back first.
            env = MUtils.mmpat(xxxx.z14265, args, this.env);
            result = ApplyPattern(env, globals);
            return result;
        }
        public Flowable ApplyPattern(Environment env, Globals globals){
            Sexp _instruction = env.lookupVariable(xxxx.z14265).getHead();
            Flowable result = null;Frame cframe = PairFrame.nil;
            if ((result=MatchFunctor(_instruction, cframe, env, globals))!=KStream.theEmptyStream)
            {env = env.adjoin((Frame)result.getHead());
                return ApplyCollectionStep(env, globals);}
            else{
                return Compound.nil;}
        }
        public Flowable ApplyCollectionStep(Environment env, Globals globals){
            // A looked-up function is applied to the first bound operand, and each solution of the
            // resulting stream becomes one item for the steps below.
            Flowable collectionCaseStep = env.lookupVariable(xxxx.m4472).apply(env.lookupVariable(xxxx.z14247).crossCons( Compound.nil), null, globals).crossCons( Compound.nil);
            // Every solution must be a one-element list. Only the head is checked here, before the
            // singleton test, and any other shape throws.
            Flowable candidate = BindCollectionItem((Compound)collectionCaseStep.getHead(), env, globals); if (!(KStream.theEmptyStream != candidate)){throw new OutOfTheLanguageException(xxxxx.z14473);}
            // A single solution is bound and handled at once. Otherwise flatmap calls back through
            // call with label 0 and the same environment and globals for each element.
            if (collectionCaseStep.isSingletonStream()){
                return ApplyCollectionItem(env.adjoin((Frame)candidate.getHead()), globals);}
            else{ return collectionCaseStep.flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));}
        }
        public Flowable ApplyCollectionItem(Environment env, Globals globals){
            Flowable result = null;
            // The first three calls run only for their effects. Each is forced to evaluate fully
            // before the next one starts, and its result is dropped.
            env.lookupVariable(xxxx.m4462).apply(env.lookupVariable(xxxx.z14463).apply(env.lookupVariable(xxxx.m4464).apply(env.lookupVariable(xxxx.z14461).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z14465).apply(env.lookupVariable(xxxx.m4466).crossCons(((Sexp)xxxxx.m4414).crossCons( Compound.nil)), null, globals).forceAllSolutions();
            Compound emitArgs=(((object)xxxxx.z14467!=null)?(xxxxx.z14467):(xxxxx.z14467=new  Compound(xxxxx.z12705,(Compound)Compound.nil)));
            env.lookupVariable(xxxx.m4462).apply(emitArgs, null, globals).forceAllSolutions();
            Flowable keyCall = env.lookupVariable(xxxx.m4312);
            Flowable target = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons( Compound.nil), null, globals);
            Flowable keyLookup = env.lookupVariable(xxxx.z14313);
            Compound keyArgs=(((object)xxxxx.z14471!=null)?(xxxxx.z14471):(xxxxx.z14471=new  Compound(xxxxx.m4470,(Compound)Compound.nil)));
            // Only this last call produces the returned value, built from the first operand's
            // lookup result and a cached fixed argument list.
            result = keyCall.apply(target.crossCons(keyLookup.apply(keyArgs, null, globals).crossCons( Compound.nil)), null, globals);
            return result;
        }
        public Flowable BindCollectionItem(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {cframe=cframe.addBinding(new Binding(xxxx.z14461,exp.car));return cframe;}
            else{return KStream.theEmptyStream;}
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279))!=null)
            {return BindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);}
            else{return KStream.theEmptyStream;}
        }
        public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            // Both operands are bound only when there are exactly two. Any other length gives the
            // empty stream, and ApplyPattern then returns an empty list.
            if(exp.Length()==2)
            {cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
                exp = exp.cdr;cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
                return cframe;}
            else{return KStream.theEmptyStream;}
        }
        public override Flowable call(int label, object[] state, Sexp arg){
            Flowable result = null;
            // state[0] must be the Environment and state[1] the Globals, in the order
            // ApplyCollectionStep packs them. Any label other than 0 returns null.
            switch (label){case 0:result = ApplyCollectionItem(((Environment)state[0]).adjoin((Frame)BindCollectionItem((Compound)arg,(Environment)state[0],(Globals)state[1]).getHead()),(Globals)state[1]);break;}
            return result;
        }
    }
}
