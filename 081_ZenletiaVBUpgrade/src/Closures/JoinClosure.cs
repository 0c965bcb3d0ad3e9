/*
 * Defines three closures, selected by closureid, that each take exactly one argument expression.
 * Id 1 splits its argument into a head bound to Functor and a remaining segment bound to Rest. It
 * then maps a fresh id 2 closure over that segment and applies the evaluated head to the mapped
 * values. Ids 2 and 0 bind the argument to X and pass it to EvalDepthFirst or Eval. Frames are
 * built from PairFrame.nil and adjoined to the captured environment. Stream continuations come
 * back to call through GenericInternalFunction, carrying a label and a state array.
 */
using System;
namespace Zenletia.VBUpgrade.Closures{
[System.Serializable]
public class JoinClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
		#region  Closure methods 
          /// <summary>
          /// Accepts exactly one argument. The test fails for an empty list or a list whose cdr is
          /// not nil, and returns the empty stream so that apply takes its fallback. For args ((f a
          /// b)), (f a b) is passed on with an empty starting frame.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return FlatMapResults(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
			}
          else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
          }

          /// <summary>
          /// Evaluates exp into a stream of frames, then adds an OriginalStructure binding to each
          /// frame through flatmap with label 0. state[0] keeps exp as received. EvaluateExpression
          /// only reassigns its own parameter, so OriginalStructure holds the expression from
          /// before the check.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            results = EvaluateExpression(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = results;
            JoinClosure target = this;
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
          }

          /// <summary>
          /// Continuation for label 0. The frame extended with OriginalStructure is itself returned
          /// as the stream element.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
          }

          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          // wfeCheckExpression returns null to reject exp. The assignment reuses the parameter, so
          // BindArguments receives the checked value cast to Compound.
          if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null){
             return BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
          } else {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          }

          /// <summary>
          /// Binds Functor to the first element and Rest to everything after it. For (f a b),
          /// Functor is f and Rest is a segment over (a b). An empty list yields the empty stream
          /// instead.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){ 
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Functor,exp.car));
				exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
          return BindSegmentArgument(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
          }

          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          // Wraps the list from exp up to nil in a SegmentAtom. For (f), exp is already nil here,
          // so Rest is bound to an empty segment.
          return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
          }

          /// <summary>
          /// Runs in the environment extended by a frame from ResolveHead, so Functor and Rest are
          /// found there. First NewRest is defined as MapSegment applied to a fresh id 2 closure
          /// and Rest, which sends each segment element through that closure. Then Eval is applied
          /// to Functor and the optimized environment, and its result is applied to NewRest, spread
          /// as the argument list by crossAppend. NewRest must be defined and forced before the
          /// second statement looks it up. For Functor f and Rest (a b), Result is the evaluated f
          /// applied to the two mapped values.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallJoinDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolRegistry.NewRest,(env.lookupVariable(VbSymbolRegistry.MapSegment)).apply(new JoinClosure(2, env, globals).crossCons(env.lookupVariable(VbSymbolRegistry.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolRegistry.Result,(env.lookupVariable(VbSymbolRegistry.Eval)).apply(env.lookupVariable(VbSymbolRegistry.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(VbSymbolRegistry.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
          return env.lookupVariable(VbSymbolRegistry.Result);
          }

          /// <summary>
          /// Entry for closure id 2. Its single argument is bound to X in a new frame, and zero or
          /// several arguments give the empty stream. The frame is returned directly as the frame
          /// stream, and apply reads it with getHead.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.X,exp.car));
				return  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
          }

          /// <summary>
          /// Applies the value bound to EvalDepthFirst to the one-element list (X), built by
          /// consing X onto nil.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(VbSymbolRegistry.EvalDepthFirst).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
          }

          /// <summary>
          /// Entry for closure id 0, with the same one-argument rule and X binding as
          /// BindFirstArgument.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCarArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.X,exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
          }

          /// <summary>
          /// Defines Result as Eval applied to X and the optimized environment, forces it, then
          /// reads Result back from env.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallFirstDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolRegistry.Result,(env.lookupVariable(VbSymbolRegistry.Eval)).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
          return env.lookupVariable(VbSymbolRegistry.Result);
          }

		#endregion
		#region Inherited methods 
      /// <summary>
      /// Continuation entry reached through GenericInternalFunction. The label picks the step, and
      /// state must match what the creating site stored. Label 0 expects exp, env and globals in
      /// slots 0 to 2, and label 1 expects globals in slot 0. arg is the current stream element,
      /// and any other label yields null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable map=null;
          switch(label){
          case  1:
          // Each frame from the stream extends the closure's environment. The extended environment
          // is kept in the static InternalFunction.addjoinresult before being passed on.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          map=InstallJoinDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
          case  0:
          map=BindFrameExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
          }
          return map;
          }

		#endregion
#region constructor
		/// <summary>
		/// Selects which of ids 0, 1 and 2 apply runs; getcopy carries it over.
		/// </summary>
		public int closureid=0;
		public JoinClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
		}
#endregion
#region apply
          public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
          switch(closureid){
          case 2: frames=BindFirstArgument(args,env,globals);if( frames!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
          result=ContinueWithFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);};
          break;
          case 1: frames=ResolveHead(args,env,globals);if( frames!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
          // Outside a CallXOperator context only the first frame is used. Under CallXOperator,
          // every frame from ResolveHead goes through flatmap label 1, which gives a stream of all
          // the results.
          if(exp!=VbSymbolRegistry.CallXOperator){
          result=InstallJoinDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
          } else {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable source=frames;
          JoinClosure target=this;
          int label=1;
          object[] state=new object[1];
          state[0]=globals;
          result=source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
          }};
          break;
          case 0: frames=BindCarArgument(args,env,globals);if( frames!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
          result=InstallFirstDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);};
          break;
          }
          // Reached when the argument count or the checked expression was rejected. Under
          // CallXOperator the result is an empty stream, a symbol exp is returned as is, and
          // anything else raises OutOfTheLanguageException.
          if(frames==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
          if(exp==VbSymbolRegistry.CallXOperator){
                         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                     } else   if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                         return exp;
                     } else{
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          };
          };
          return result;
          }

		#endregion
#region getcopy
          public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
          // Carries the id into a new closure over env; the constructor does not use globals, so
          // passing null changes nothing.
          return new JoinClosure(closureid,env, null);
          }

		#endregion
}
}
