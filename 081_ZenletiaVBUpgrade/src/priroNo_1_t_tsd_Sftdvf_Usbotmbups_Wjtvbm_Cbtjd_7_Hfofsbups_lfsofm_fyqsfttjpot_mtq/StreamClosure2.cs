/*
 * Matches an argument list against one of four fixed shapes, picked by closureid, and returns the
 * results as a lazy Flowable stream. Each shape starts from an empty PairFrame and fills it with
 * bindings. Three shapes bind ExprSymbol to the first argument and then search the rest for a
 * prefix segment followed by a last element of a given functor form. A matching frame is adjoined
 * to the closure's environment, and a result is built by applying looked-up variables. Deferred
 * steps are GenericPromise or GenericInternalFunction objects that hold a label and a state array
 * and re-enter through call, so each label must agree with the array layout its creator builds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

    /// <summary>
    /// Closure whose behaviour is chosen by closureid; env is the environment inherited from
    /// ClosureAtom and is the base for every adjoin below.
    /// </summary>
    [System.Serializable]public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
   
   /// <summary>
   /// Re-entry point for deferred work. Labels 0, 2, 4 and 7 resume a segment search one element
   /// further on; 5 continues shape 2 after its first argument matched; 1, 3, 6 and 8 finish a
   /// matched frame for shapes 0 to 3. The state indices read here must match the object arrays
   /// built where each label is created.
   /// </summary>
   public override Flowable call ( int label,  object[] state, Sexp arg) 
   {
      Flowable res = null;
      switch (label) 
      {
         case 8: 
   
   
   // Here the frame is the head of arg. It is adjoined to env, kept in
   // InternalFunction.addjoinresult and then passed straight on.
   InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg.getHead()));
   
   
   
   res =
   BuildAnswerStream(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
   
   break;

         
         case 7: 
   
   
   // Resumes after the element that last matched: state holds {exp, iseg, oldcframe, env,
   // globals}, and passing exp.cdr moves the end of the segment past that element.
   res =
   EvaluateSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
   
   break;

         case 6: 
   
   
   InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg.getHead()));
   
   
   
   res =
   ApplyLookupToNil(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
   
   break;

         case 5: 
   
   
   // Unlike labels 1, 3, 6 and 8, arg itself is cast to Frame here and not its head; state holds
   // {rest of args, env, globals}.
   res =
   EvaluateRestSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
   
   break;

         case 4: 
   
   
   res =
   EvaluateSegmentsInFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
   
   break;

         case 3: 
   
   
   InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg.getHead()));
   
   
   
   res =
   ApplyNilLookup(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
   
   break;

         
         case 2: 
   
   
   res =
   EvaluateBindingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
   
   break;

         case 1: 
   
   
   InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg.getHead()));
   
   
   
   res =
   ApplyInitialLookup(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
   
   break;

         case 0: 
   
   
   res =
   EvaluateAnswerSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
   
   break;

      }
      return res;
   }

   /// <summary>
   /// Selects which shape apply matches, 0 to 3; getcopy carries it over to the copy.
   /// </summary>
   public int closureid = 0;
   
   /// <summary>
   /// Keeps only the id; env goes to the base class, and globals is not stored.
   /// </summary>
   public StreamClosure2(int cid, Environment env, Globals globals): base(env) 
   
   {
      closureid = cid;
   }
     

   /// <summary>
   /// Runs the shape's matcher to get a stream of frames in temp. If exp is CallXOperatorSymbol,
   /// every frame is mapped through flatmap; otherwise only the head frame is finished. An id
   /// outside 0 to 3 matches no case, so res stays null.
   /// </summary>
   public override Flowable apply (Compound args, Flowable exp, Globals globals) 
   {
      Flowable res = null;
      Flowable temp = null;
      switch (closureid) 
      {
         
         case 3: 
   
   
   temp =
   EvaluateLetBody(args, env, globals);
   
   // Identity comparison with the shared empty-stream object decides whether anything matched; the
   // empty case is handled after the switch.
   if (!(temp == KStream.theEmptyStream)) {
   if (!(exp == Symbols.CallXOperatorSymbol)) {
   
   
   
   res =
   BuildAnswerStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
   
   
   } else {
   
   
   
   // Label 8 sends each frame back through call, which adjoins it and builds the answer the same
   // way as the branch above.
   res =
   temp.flatmap(new GenericInternalFunction(this, 8, new object[]{ globals}));
   
   }
   } break;

         
         case 2: 
   
   
   temp =
   EvaluateOrderedPairs(args, env, globals);
   
   if (!(temp == KStream.theEmptyStream)) {
   if (!(exp == Symbols.CallXOperatorSymbol)) {
   
   
   
   res =
   ApplyLookupToNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
   
   
   } else {
   
   
   
   res =
   temp.flatmap(new GenericInternalFunction(this, 6, new object[]{ globals}));
   
   }
   } break;

         
         case 1: 
   
   
   temp =
   EvaluateBindingBody(args, env, globals);
   
   if (!(temp == KStream.theEmptyStream)) {
   if (!(exp == Symbols.CallXOperatorSymbol)) {
   
   
   
   res =
   ApplyNilLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
   
   
   } else {
   
   
   
   res =
   temp.flatmap(new GenericInternalFunction(this, 3, new object[]{ globals}));
   
   }
   } break;

         
         case 0: 
   
   
   temp =
   EvaluateAnswerBody(args, env, globals);
   
   if (!(temp == KStream.theEmptyStream)) {
   if (!(exp == Symbols.CallXOperatorSymbol)) {
   
   
   
   res =
   ApplyInitialLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
   
   
   } else {
   
   
   
   res =
   temp.flatmap(new GenericInternalFunction(this, 1, new object[]{ globals}));
   
   }
   } break;

      }

      // No match: with CallXOperatorSymbol the result is an empty stream, a SymbolAtom exp is
      // returned unchanged, and any other exp raises OutOfTheLanguageException.
      if (temp == KStream.theEmptyStream) {
   
   
   
   if (exp == Symbols.CallXOperatorSymbol) {
   
   
   
   res = KStream.theEmptyStream;
   
   
   } else
	  if (exp is SymbolAtom) {
   
   
   
   res = exp;
   
   
   } else
   
   
   throw (new OutOfTheLanguageException(exp));
   
   
   }
   
   return res;
   }

   /// <summary>
   /// The copy is bound to the given environment and keeps the same closureid, so it matches the
   /// same shape.
   /// </summary>
   public override ClosureAtom getcopy (Environment env) 
   {
      return new StreamClosure2(closureid, env, null);
   }
  
   /// <summary>
   /// Shape 3: an empty list gives the empty stream. Otherwise ExprSymbol is bound to the first
   /// element, cast to Flowable, and the segment search starts at the second element with an empty
   /// segment.
   /// </summary>
   public Flowable EvaluateLetBody (Compound exp, Environment env, Globals globals) 
   {

   
   
   Frame frame = PairFrame.nil;
   
   if (!(exp == Compound.nil)) {
   
   
   
   frame =
   frame.addBinding(new Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
   
   
   
   exp =
   exp.cdr;
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

		
	   
      return
EvaluateSegmentSequence(exp, exp, frame, env, globals);
      



   }

   /// <summary>
   /// Binds TypeSymbol to a segment running from iseg up to, not including, exp. It then moves exp
   /// forward one element at a time until the last-element test succeeds. Example: for the
   /// remaining list (a b X), where X is a UintegerTargetSymbol form with no operands, the tests on
   /// a and b fail and the segment grows to (a b); X matches, and the frame is returned.
   /// </summary>
   public Flowable EvaluateSegmentSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {

   
   
   // The frame without the TypeSymbol binding is saved, so a resumed search adds a fresh segment
   // rather than a second binding.
   Frame oldcframe = cframe;
   
   Flowable temp = null;

   // The segment object is mutated in place by setEnd, so the frame built next always sees the
   // current end.
   SegmentAtom currentvalues = new SegmentAtom(iseg, exp);
   
   cframe =
   cframe.addBinding(new Binding(Symbols.TypeSymbol, currentvalues));
   
   while (!(exp == Compound.nil)) {
   	
   
   
   if (!((temp = EvaluateLastExpression(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
      // The first match is returned at once, and the promise resumes the search lazily with label
      // 7. Interleave merges the two streams.
      return 
      temp.interleave(new GenericPromise(this, 7, new object[]{ exp, iseg, oldcframe, env, globals}));
   }

   
   exp =
   exp.cdr;
   
   
   // Extends the segment to cover the element just rejected.
   currentvalues.setEnd(exp);
   
   } 
   // After the loop exp is nil, so this test returns the empty stream, which ends the search.
   return
EvaluateLastExpression(exp, cframe, env, globals);
   


   }

   /// <summary>
   /// Succeeds only when exp holds exactly one element, so only the last element of the list is
   /// ever tested.
   /// </summary>
   public Flowable EvaluateLastExpression (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
   	
   return 
   EvaluateFunctorOperand(exp.car, cframe, env, globals);
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   public Flowable EvaluateFunctorOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
   {
   Sexp matchexpr = null;
   
   
   // A non-null result from wfeFunctorCheckExpression means the element has the
   // UintegerTargetSymbol functor form; its cdr holds the operands.
   if ((matchexpr = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, Symbols.UintegerTargetSymbol))!= null) {
   	return 
   	
   
   
   ReturnFrameIfEnd(((Compound) matchexpr).cdr, cframe, env, globals);
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   /// <summary>
   /// The form must have no operands; any operand gives the empty stream.
   /// </summary>
   public Flowable ReturnFrameIfEnd (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (exp == Compound.nil) {
   return 
   
   
   
   cframe;
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
  
   /// <summary>
   /// Builds the shape 3 result. The Call variable is given two arguments: Id applied to
   /// CutUnsecureNamespace of (FALSE, UnsecureNamespaceName), and Param applied to ResArrow applied
   /// to the value of ExprSymbol.
   /// </summary>
   public Flowable BuildAnswerStream (Environment env, Globals globals) 
   {

   Compound cutArgs;
   // The argument list is built once and kept in CachedCompounds.CutUnsecureNamespaceArgs for
   // reuse on later calls.
   if (CachedCompounds.CutUnsecureNamespaceArgs != null) cutArgs = CachedCompounds.CutUnsecureNamespaceArgs; else {
      cutArgs = new Compound(Globals.FALSE, new Compound(CachedCompounds.UnsecureNamespaceName, Compound.nil));
      CachedCompounds.CutUnsecureNamespaceArgs = cutArgs;
   }
   
   // crossCons with nil wraps each result as a one-element argument list. The outer crossCons puts
   // the Id result in front of the Param list, giving Call its two arguments.
   return
   env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.CutUnsecureNamespaceSymbol).apply(cutArgs, null, globals).crossCons(Compound.nil), null, globals)
   .crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(
   env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
   }

   /// <summary>
   /// Shape 2: the first argument must be a ParenTargetSymbol form with exactly one operand. Each
   /// resulting frame is passed by label 5 to a segment search over the remaining arguments.
   /// </summary>
   public Flowable EvaluateOrderedPairs (Compound exp, Environment env, Globals globals) 
   {

   
   
   Frame frame = PairFrame.nil;
   
   if (!(exp == Compound.nil)) {
   	
   	
   
   
   
   
   // flatmap keeps all frames and not only the first. exp.cdr is captured now because call
   // receives only the frame.
   return
   EvaluateFirstFunctorOperand(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{ exp.cdr, env, globals}));
   
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }

   /// <summary>
   /// Starts the search with an empty segment in the frame already holding ExprSymbol.
   /// </summary>
   public Flowable EvaluateRestSegments (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   	return 
   	
   
   EvaluateSegmentsInFrame(exp, exp, cframe, env, globals);
   
   }

   /// <summary>
   /// Same search as EvaluateSegmentSequence, but the last element must be a
   /// ConstructorTargetSymbol form, and the search resumes with label 4.
   /// </summary>
   public Flowable EvaluateSegmentsInFrame (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {

   
   
   Frame oldcframe = cframe;
   
   Flowable temp = null;

   SegmentAtom currentvalues = new SegmentAtom(iseg, exp);
   
   cframe =
   cframe.addBinding(new Binding(Symbols.TypeSymbol, currentvalues));
   
   while (!(exp == Compound.nil)) {
   	
   
   
   // The first match is returned at once, with label 4 continuing the search lazily.
   if (!((temp = EvaluateLastOperand(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
      return 
      temp.interleave(new GenericPromise(this, 4, new object[]{ exp, iseg, oldcframe, env, globals}));
   }

   
   exp =
   exp.cdr;
   
   
   currentvalues.setEnd(exp);
   
   } 
   return
EvaluateLastOperand(exp, cframe, env, globals);
   


   }

   /// <summary>
   /// Only a list of exactly one element, the last one, reaches the functor test.
   /// </summary>
   public Flowable EvaluateLastOperand (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
   return 
   
   
   
	EvaluateSymbolOperand(exp.car, cframe, env, globals);
	
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   /// <summary>
   /// A non-null check result means a ConstructorTargetSymbol form; its operands go to
   /// EvaluateOperandTail.
   /// </summary>
   public Flowable EvaluateSymbolOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
   {
   Sexp matchexpr = null;
   
   
   if ((matchexpr = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ConstructorTargetSymbol))!= null) {
   	return 
   	
   
   
   EvaluateOperandTail(((Compound) matchexpr).cdr, cframe, env, globals);
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   public Flowable EvaluateOperandTail (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   	return 
   	
   
   BindRemainingSegment(exp, exp, cframe, env, globals);
   
   }

   /// <summary>
   /// Binds UserTypeNameSymbol to a segment covering all the form's operands; an empty operand list
   /// gives an empty segment, not a failure.
   /// </summary>
   public Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {
   return 
   
   
   
   cframe =
   cframe.addBinding(new Binding(Symbols.UserTypeNameSymbol, new SegmentAtom(exp, Compound.nil)));
   
   }
   
   /// <summary>
   /// A non-null check result means a ParenTargetSymbol form, whose operands must then number
   /// exactly one.
   /// </summary>
   public Flowable EvaluateFirstFunctorOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
   {
   Sexp matchexpr = null;
   
   
   if ((matchexpr = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenTargetSymbol))!= null) {
   	return 
   	
   
   
   BindSingleOperand(((Compound) matchexpr).cdr, cframe, env, globals);
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   /// <summary>
   /// Zero operands, or two or more, give the empty stream.
   /// </summary>
   public Flowable BindSingleOperand (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
   
   
   
   
   // The single operand becomes ExprSymbol, which the final step later looks up and passes to
   // ResArrowSymbol.
   cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
   
   
   return cframe;
   
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
  
   /// <summary>
   /// Shape 2 result: ResArrowSymbol's value applied to a one-element list holding ExprSymbol's
   /// value, looked up in the adjoined environment.
   /// </summary>
   public Flowable ApplyLookupToNil (Environment env, Globals globals) 
   {

   
   
   return
   env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals);
   }

   /// <summary>
   /// Shape 1: binds ExprSymbol to the first element like shape 3 does. An empty list gives the
   /// empty stream.
   /// </summary>
   public Flowable EvaluateBindingBody (Compound exp, Environment env, Globals globals) 
   {

   
   
   Frame frame = PairFrame.nil;
   
   if (!(exp == Compound.nil)) {
   	
   	
   
   
   
   frame =
   frame.addBinding(new Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
   
   
   
   exp =
   exp.cdr;
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

		
	   
      return
EvaluateBindingSegments(exp, exp, frame, env, globals);
      



   }

   /// <summary>
   /// Segment search for shape 1. The last element must be a ConstructorTargetSymbol form, and the
   /// search resumes with label 2.
   /// </summary>
   public Flowable EvaluateBindingSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {

   
   
   Frame oldcframe = cframe;
   
   Flowable temp = null;

   SegmentAtom currentvalues = new SegmentAtom(iseg, exp);
   
   cframe =
   cframe.addBinding(new Binding(Symbols.TypeSymbol, currentvalues));
   
   while (!(exp == Compound.nil)) {
   	
   
   
   // The first match is returned at once, with label 2 continuing the search lazily.
   if (!((temp = EvaluateBindingLast(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
      return 
      temp.interleave(new GenericPromise(this, 2, new object[]{ exp, iseg, oldcframe, env, globals}));
   }

   
   exp =
   exp.cdr;
   
   
   currentvalues.setEnd(exp);
   
   } 
   return
EvaluateBindingLast(exp, cframe, env, globals);
   


   }

   /// <summary>
   /// Only the last element, reached when exp has exactly one item, is tested.
   /// </summary>
   public Flowable EvaluateBindingLast (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
   return 
   
   
   
   EvaluateBindingOperand(exp.car, cframe, env, globals);
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   /// <summary>
   /// A non-null check result means a ConstructorTargetSymbol form; its operands pass to
   /// EvaluateBindingTail.
   /// </summary>
   public Flowable EvaluateBindingOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
   {
   Sexp matchexpr = null;
   
   
   if ((matchexpr = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ConstructorTargetSymbol))!= null) {
   	return 
   	
   
   
   EvaluateBindingTail(((Compound) matchexpr).cdr, cframe, env, globals);
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   public Flowable EvaluateBindingTail (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   	return 
   	
   
   BindRestSegment(exp, exp, cframe, env, globals);
   
   }

   /// <summary>
   /// All operands become the UserTypeNameSymbol segment, running to nil.
   /// </summary>
   public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {
   return 
   
   
   
   cframe =
   cframe.addBinding(new Binding(Symbols.UserTypeNameSymbol, new SegmentAtom(exp, Compound.nil)));
   
   }
  
   /// <summary>
   /// Shape 1 result, computed the same way as ApplyLookupToNil: ResArrowSymbol applied to the
   /// value of ExprSymbol.
   /// </summary>
   public Flowable ApplyNilLookup (Environment env, Globals globals) 
   {

   
   
   return
   env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals);
   }

   /// <summary>
   /// Shape 0: ExprSymbol is bound to the first element, and the rest is searched. An empty list
   /// gives the empty stream.
   /// </summary>
   public Flowable EvaluateAnswerBody (Compound exp, Environment env, Globals globals) 
   {

   
   
   Frame frame = PairFrame.nil;
   
   if (!(exp == Compound.nil)) {
   	
   	
   
   
   
   frame =
   frame.addBinding(new Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
   
   
   
   exp =
   exp.cdr;
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

		
	   
      return
EvaluateAnswerSegments(exp, exp, frame, env, globals);
      



   }

   /// <summary>
   /// Segment search for shape 0. The last element must be an ArrayTargetSymbol form, and the
   /// search resumes with label 0.
   /// </summary>
   public Flowable EvaluateAnswerSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {

   
   
   Frame oldcframe = cframe;
   
   Flowable temp = null;

   SegmentAtom currentvalues = new SegmentAtom(iseg, exp);
   
   cframe =
   cframe.addBinding(new Binding(Symbols.TypeSymbol, currentvalues));
   
   while (!(exp == Compound.nil)) {
   	
   
   
   if (!((temp = EvaluateAnswerLast(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
      return 
      temp.interleave(new GenericPromise(this, 0, new object[]{ exp, iseg, oldcframe, env, globals}));
   }

   
   exp =
   exp.cdr;
   
   
   currentvalues.setEnd(exp);
   
   } 
   return
EvaluateAnswerLast(exp, cframe, env, globals);
   


   }

   public Flowable EvaluateAnswerLast (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
   return 
   
   
   
   EvaluateAnswerOperand(exp.car, cframe, env, globals);
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   /// <summary>
   /// A non-null check result means an ArrayTargetSymbol form; its operands pass to
   /// EvaluateAnswerTail.
   /// </summary>
   public Flowable EvaluateAnswerOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
   {
   Sexp matchexpr = null;
   
   
   if ((matchexpr = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayTargetSymbol))!= null) {
   	return 
   	
   
   
   EvaluateAnswerTail(((Compound) matchexpr).cdr, cframe, env, globals);
   
   
   
   
   } else {
   
   
   return KStream.theEmptyStream;
   }

   }
   
   public Flowable EvaluateAnswerTail (Compound exp, Frame cframe, Environment env, Globals globals) 
   {
   	return 
   	
   
   BindAnswerSegment(exp, exp, cframe, env, globals);
   
   }

   /// <summary>
   /// Shape 0 binds its operands under SSymbol, not UserTypeNameSymbol.
   /// </summary>
   public Flowable BindAnswerSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
   {
   return 
   
   
   
   cframe =
   cframe.addBinding(new Binding(Symbols.SSymbol, new SegmentAtom(exp, Compound.nil)));
   
   }
  
   /// <summary>
   /// Shape 0 result: ResArrowSymbol applied to a one-element list holding the value of ExprSymbol.
   /// </summary>
   public Flowable ApplyInitialLookup (Environment env, Globals globals) 
   {

   
   
   return
   env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals);
   }
  }
}
