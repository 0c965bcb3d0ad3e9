/*
 * Implements a closure that matches one argument expression against one of four fixed patterns,
 * chosen by closureid, and yields a type-name atom or a bound value. apply runs the matcher for
 * its id, and each matcher returns a stream of frames: PairFrame.nil or a frame with a binding on
 * a match, KStream.theEmptyStream on a failure. Outside a CallXOperator call, only the first frame
 * is adjoined to env and turned into a result. Under CallXOperator, the frames are flat-mapped
 * through GenericInternalFunction objects that reenter call with a label. Labels and closure ids
 * differ: id 3 maps to label 3, id 2 to 1 and id 1 to 0, while label 2 resumes a deferred
 * alternative.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq{
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
     [Serializable]
     public class SequenceClosure : ClosureAtom { 
            /// <summary>
            /// Accepts only a list of exactly one element; an empty list or one with more elements
            /// yields the empty stream. The element is matched against IntType and ShortType
            /// starting from an empty frame.
            /// </summary>
            public Flowable EvaluateFirst (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Frame arguments = PairFrame.nil;
             
             if((exp != Compound.nil && exp.cdr == Compound.nil))
             return InterleaveFirst(exp.car,arguments,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Tries the IntType pattern now and defers the ShortType pattern in a GenericPromise
            /// with label 2. The promise holds exp, the frame, env and globals in that order, and
            /// call casts them back by position. interleave merges frames from both alternatives,
            /// so either form satisfies closure id 3.
            /// </summary>
            public Flowable InterleaveFirst (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             //Initializing Join results 
             Frame addjoinresult = cframe;
             Flowable res = null; 
             res = EvaluateSecond(exp,cframe,env,globals);
             return res.interleave(new GenericPromise(this, 2, new Object[] { exp,addjoinresult,env,globals }));
            }
            
            public Flowable ResumeFirst (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             return EvaluateFirstRest(exp,cframe,env,globals);
            }
            
            public Flowable EvaluateFirstRest (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             // A non-null result from wfeFunctorCheckExpression is taken as a match on ShortType
             // and cast to Compound. Its cdr, the argument list, is checked next.
             if((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.ShortType))!=null)
             return FinishFirstRest(((Compound)exp).cdr,cframe,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable FinishFirstRest (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             // The pattern takes no arguments, so only an empty argument list keeps the frame. For
             // example, ShortType() matches, while ShortType(x) yields the empty stream.
             if(exp == Compound.nil)
             return cframe;
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable EvaluateSecond (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             // Same shape as EvaluateFirstRest but for IntType; FinishSecondRest likewise requires
             // no arguments.
             if((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.IntType))!=null)
             return FinishSecondRest(((Compound)exp).cdr,cframe,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable FinishSecondRest (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             if(exp == Compound.nil)
             return cframe;
             else
             return KStream.theEmptyStream;
            }
       
            /// <summary>
            /// Result for closure id 3 and label 3. env and globals are not used, so any match
            /// gives IntTypeName.
            /// </summary>
            public Flowable EndAfterAdjoin (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return KnownAtoms.IntTypeName;
            }
            
            /// <summary>
            /// Closure id 2 needs exactly one element, and it must be LongType with no arguments;
            /// otherwise the result is the empty stream.
            /// </summary>
            public Flowable EvaluateThird (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Frame arguments = PairFrame.nil;
             
             if((exp != Compound.nil && exp.cdr == Compound.nil))
             return EvaluateThirdRest(exp.car,arguments,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable EvaluateThirdRest (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             if((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.LongType))!=null)
             return FinishThirdRest(((Compound)exp).cdr,cframe,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable FinishThirdRest (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             if(exp == Compound.nil)
             return cframe;
             else
             return KStream.theEmptyStream;
            }
        
            /// <summary>
            /// Result for closure id 2 and label 1.
            /// </summary>
            public Flowable EndAfterThird (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return KnownAtoms.LongTypeName;
            }
            
            /// <summary>
            /// Closure id 1 needs exactly one element of the form Constructor(x).
            /// </summary>
            public Flowable EvaluateFourth (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Frame arguments = PairFrame.nil;
             
             if((exp != Compound.nil && exp.cdr == Compound.nil))
             return EvaluateFourthRest(exp.car,arguments,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable EvaluateFourthRest (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             if((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Constructor))!=null)
             return BindFourth(((Compound)exp).cdr,cframe,env,globals);
             else
             return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Requires exactly one constructor argument and binds it to SSymbol in the frame.
            /// addBinding's result is assigned back, so the returned frame is the one carrying the
            /// binding. For example, Constructor(Foo) gives a frame with SSymbol bound to Foo,
            /// while Constructor() or Constructor(A, B) gives the empty stream.
            /// </summary>
            public Flowable BindFourth (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             if(exp != Compound.nil && exp.cdr == Compound.nil) 
             {
             // If the argument is not a Flowable, the cast raises InvalidCastException.
             cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable)exp.car));
             
             return cframe;
             }
             else
             return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Reads back the value BindFourth stored, which works only once the matched frame has
            /// been adjoined to env, as apply and call label 0 do.
            /// </summary>
            public Flowable LookupBinding (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(TransformationSymbols.SSymbol);
            }
            
            /// <summary>
            /// Closure id 0 accepts any single element without inspecting it and returns the empty
            /// frame; EndAfterFifth then yields ObjectTypeName.
            /// </summary>
            public Flowable EvaluateFifth (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
             Frame arguments = PairFrame.nil;
             
             if(exp != Compound.nil && exp.cdr == Compound.nil)
             return arguments;
             else
             return KStream.theEmptyStream;
            }
            
            public Flowable EndAfterFifth (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return KnownAtoms.ObjectTypeName;
            }
            /// <summary>
            /// Selects which pattern apply runs, with cases 0 to 3; getcopy carries it over to the
            /// copy.
            /// </summary>
            public int closureid = 0;
             /// <summary>
             /// globals is not stored; only the id and the environment passed to the base class are
             /// kept.
             /// </summary>
             public SequenceClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env){
              closureid = cid;
             }
             /// <summary>
             /// Continuation entry for the GenericInternalFunction and GenericPromise objects
             /// created in this class. For labels 0, 1 and 3, the head of arg is the matched frame.
             /// It is adjoined to env, stored in InternalFunction.addjoinresult and passed to the
             /// result method, with state[0] as globals. Label 2 instead unpacks the four values
             /// saved by InterleaveFirst. An unknown label returns null.
             /// </summary>
             public override Flowable call(int label, System.Object[] state, Sexp arg) {
              Flowable res = null;
              switch (label) {
              case 3:{
              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              res = EndAfterAdjoin(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              break;
              }
              case 2:{
              res = ResumeFirst((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
              break;
              }
              case 1:{
              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              res = EndAfterThird(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              break;
              }
              case 0:{
              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              res = LookupBinding(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              break;
              }
              }
              return res;
             }
             
            /// <summary>
            /// Runs the matcher for closureid on args and turns its frames into a result. When exp
            /// differs from CallXOperator, only the head frame is used, giving a single value. When
            /// exp equals CallXOperator, each frame is mapped through call with the label shown.
            /// </summary>
            public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
             Flowable res = null;
              Flowable iter = null;
             switch (closureid) {
             case 3:{
             iter = EvaluateFirst(args,env,globals);
             if(iter!=KStream.theEmptyStream)
             if(exp!=TransformationSymbols.CallXOperator)
             res = EndAfterAdjoin(env.adjoin((Frame)iter.getHead()),globals);
             else
             res = iter.flatmap(new GenericInternalFunction(this,3,new System.Object[]{globals}));
             break;
             }
             case 2:{
             iter = EvaluateThird(args,env,globals);
             if(iter!=KStream.theEmptyStream)
             if(exp!=TransformationSymbols.CallXOperator)
             res = EndAfterThird(env.adjoin((Frame)iter.getHead()),globals);
             else
             res = iter.flatmap(new GenericInternalFunction(this,1,new System.Object[]{globals}));
             break;
             }
             case 1:{
             iter = EvaluateFourth(args,env,globals);
             if(iter!=KStream.theEmptyStream)
             if(exp!=TransformationSymbols.CallXOperator)
             res = LookupBinding(env.adjoin((Frame)iter.getHead()),globals);
             else
             res = iter.flatmap(new GenericInternalFunction(this,0,new System.Object[]{globals}));
             break;
             }
             case 0:{
             // Case 0 has no CallXOperator branch and always takes the head frame.
             iter = EvaluateFifth(args,env,globals);
             if(iter!=KStream.theEmptyStream)
             res = EndAfterFifth(env.adjoin((Frame)iter.getHead()),globals);
             break;
             }
             }
             
             // When nothing matched, a CallXOperator call gets the empty stream back, a SymbolAtom
             // exp is returned as it is, and any other exp raises OutOfTheLanguageException.
             if(iter == KStream.theEmptyStream)
             {
             if(exp == TransformationSymbols.CallXOperator)
             return KStream.theEmptyStream;
             else if(exp is SymbolAtom)
             return exp;
             else
             throw new OutOfTheLanguageException(exp);
             }
             return res;
            }
            
             /// <summary>
             /// Makes a closure with the same id bound to a new environment; null is passed for
             /// globals, which the constructor ignores.
             /// </summary>
             public override ClosureAtom getcopy (Environment env) {
              return new SequenceClosure(this.closureid,env,null);
             }
             }
}
