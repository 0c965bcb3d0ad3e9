/*
 * Matches a call's arguments against a stored pattern, then checks that pattern's first element
 * for a fixed shape: a head form holding a loop form with exactly two arguments, then a
 * list-marker form, then any further items. Each part is bound into a frame. Each matching stage
 * returns either a frame or the empty stream. Stages are chained with flatmap continuations that
 * re-enter through call, using a numeric label and a state array of the remaining expression,
 * environment and globals. On success the result is built by applying functions looked up in the
 * environment to the bound first element and to a cached one-element list.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{

    [System.Serializable]public class SSDataWidgets_B_SelBookmarks_RemoveAll : ClosureAtom
    {
        public SSDataWidgets_B_SelBookmarks_RemoveAll(Environment env):base(env){}

        
        /// <summary>
        /// mmpat matches the arguments against AddPattern in the closure's environment, and
        /// ApplyBody reads the bound AddPattern back from the environment it returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment topEnv=null;
            topEnv = MUtils.mmpat(SymbolCatalogs.PatternKeys.AddPattern,args,env);
            return ApplyBody(topEnv, globals);
        }
        
        public Flowable ApplyBody(Environment env, Globals globals)
        {
            
            // Only the first element of the bound pattern is examined; anything after it plays no
            // part in the match.
            Sexp exp = env.lookupVariable(SymbolCatalogs.PatternKeys.AddPattern).getHead();
            
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            
            // Any result other than the empty stream means the shape matched; only the head frame
            // is adjoined, so FirstKey and the other keys resolve to its bindings.
            if((res = ExpandHead(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(res.getHead())));
                // Reads inside out: CombineKey is applied to the one-element list of the bound
                // first item, BodyKey to the cached list holding ClearName, Combiner to the two
                // results as a list, and FinishKey to Combiner's result wrapped in a list; the
                // cache is filled on first use and reused afterwards.
                return ((Flowable)env.lookupVariable(SymbolCatalogs.PatternKeys.FinishKey)).apply((env.lookupVariable(SymbolCatalogs.PatternKeys.Combiner)).apply((env.lookupVariable(SymbolCatalogs.PatternKeys.CombineKey)).apply((env.lookupVariable(SymbolCatalogs.PatternKeys.FirstKey)).crossCons(Compound.nil),null,globals).
                crossCons(((Flowable)env.lookupVariable(SymbolCatalogs.PatternKeys.BodyKey)).apply(SymbolCatalogs.GridTypeMappings.GridMapCompound03!=null?SymbolCatalogs.GridTypeMappings.GridMapCompound03:(SymbolCatalogs.GridTypeMappings.GridMapCompound03 = new Compound(SymbolCatalogs.GridTypeMappings.ClearName,Compound.nil)),null,globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else{
                
                res = PairFrame.nil;
                // A failed match returns the empty list instead of null.
                return Compound.nil;
            }
            
        }

        
        public Flowable ExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalogs.PatternKeys.HeadFunctorKey))!=null) {
                
                // Everything after the head functor is handed on; for (H (L a b) (M x) p q) that
                // is ((L a b) (M x) p q).
                return MapRemaining(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
            
        }

        
        public Flowable MapRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp!=Compound.nil){
                // The loop form binds FirstKey and SecondKey; label 1 then continues with the
                // rest, ((M x) p q) in the example.
                return ExpandLoop(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
            }else{
                return KStream.theEmptyStream;
            }
        }

        
        public Flowable EvaluateAndMap(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp!=Compound.nil){
                // The list-marker form binds ListName to its arguments, (x) in the example; label
                // 0 then binds the leftover (p q).
                return ExpandTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }else{
                return KStream.theEmptyStream;
            }
        }

        
        public Flowable BindItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {return AddItemsBinding(exp,exp,cframe,env,globals);}
        
        public Flowable AddItemsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // ItemsKey receives every element after the list-marker form as a segment; with
            // nothing left it holds the empty list.
            return cframe=cframe.addBinding(new Binding(SymbolCatalogs.PatternKeys.ItemsKey,new SegmentAtom(exp,Compound.nil)));
        }

        
        public Flowable ExpandTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalogs.PatternKeys.ListMarker))!=null) {
                
                return BindTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
            
        }

        
        public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {return AddTailBinding(exp,exp,cframe,env,globals);}
        
        public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(SymbolCatalogs.PatternKeys.ListName,new SegmentAtom(exp,Compound.nil)));
        }

        
        public Flowable ExpandLoop(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalogs.PatternKeys.LoopFunctorKey))!=null) {
                
                return BindFirstAndSecond(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
            
        }

        
        public Flowable BindFirstAndSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The loop form must have exactly two arguments; (L a) or (L a b c) yields the empty
            // stream and ends the match.
            if(exp.Length()==2){
                cframe = ((Frame)cframe.addBinding(new Binding(SymbolCatalogs.PatternKeys.FirstKey,(Flowable)(exp.car) ) ) );
                exp=exp.cdr;
                cframe = ((Frame)cframe.addBinding(new Binding(SymbolCatalogs.PatternKeys.SecondKey,(Flowable)(exp.car) ) ) );
                exp=exp.cdr;
                
            }else{
                return KStream.theEmptyStream;
            }
            return cframe;
            
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Label 1 moves from the loop stage to the list-marker stage, and label 0 moves from
            // the list-marker stage to binding the remaining items; arg is the frame produced by
            // the previous stage.
            switch(label){
                case 1:
                    result = EvaluateAndMap((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
                    break;
                case 0:
                    result = BindItems((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
                    break;
            }
            // Any label other than 0 or 1 returns null.
            return result;
        }
    }
}
