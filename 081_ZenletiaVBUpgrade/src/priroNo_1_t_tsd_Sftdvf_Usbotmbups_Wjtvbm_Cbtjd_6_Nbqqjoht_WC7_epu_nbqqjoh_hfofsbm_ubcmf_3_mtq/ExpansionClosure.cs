#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
   /// <summary>
   /// Marked for .NET serialization, so the public closureid field is included when an instance is
   /// serialized.
   /// </summary>
   [Serializable]
   public class ExpansionClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      /// <summary>
      /// Accepts the argument list only when it holds exactly one element, binding that element to
      /// z1228431 in a new frame. The frame itself is returned as the match, and apply reads it
      /// back via getHead. Any other count yields theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentXArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Starts from the empty PairFrame, so the only binding later layered over env is the
         // argument.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // The negated test means exp is non-empty and its cdr is nil: for (a) the binding is
         // made, while () and (a b) both fall through to the empty stream.
         if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // The frame returned by addBinding, not the empty one, is the one handed back.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
         }
         // theEmptyStream marks a failed match; apply compares against this exact object.
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Entry for closure id 3; env must already hold the z1228431 binding made by
      /// BindCurrentXArguments.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCurrentX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return this.ExpandCurrentXRules(env, globals);
      }
      
      /// <summary>
      /// Tries two rules in a fixed order, read first and then write, against the bound argument,
      /// and returns the first rewrite that applies. If neither form matches, Compound.nil is
      /// returned rather than theEmptyStream, so apply's fallback for bad argument lists is not
      /// triggered.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCurrentXRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // getHead takes the first element of the stream bound to z1228431, which is the single
         // argument expression.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(SymbolRegistry.z1228431).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
         // Both rules start from this same empty frame, so no binding from a failed read attempt
         // leaks into the write attempt.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // Read form is (z1228417 a b) with exactly two operands; it binds a to z1228365 and b to
         // m228414.
         bool failed = (match = this.MatchCurrentXRead(argument, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         if (!failed) {
            // Only the first frame of the match stream is used; it is layered over env so the
            // lookups below find z1228365 next to the helper closures.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
            // Builds the three-element list (ControlHelperTypeName GetCurrentXName r), where r is
            // the z1228401 closure applied to the one-element list holding the bound first
            // operand. That list is passed to the executor MUtils.the_sexecuting returns for
            // m229162 and the z1228561 closure.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.ControlHelperTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.GetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
         }
         // Write form is (m228438 (z1228417 a b) v), tried only after the read form failed; it
         // also binds v to z1228567.
         failed = (match = this.MatchCurrentXWrite(argument, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         if (!failed) {
            // The first frame from the flatmapped stream supplies z1228365 and z1228567 for the
            // build below.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
            // Builds (ControlHelperTypeName SetCurrentXName r w). Here r is computed as in the
            // read rule, and w is m228476 applied to a two-element list. That list holds m228402
            // applied to the cached compound (TwipsToPixelsXName), then z1228501 applied to the
            // list of z1229163's result on no arguments and the bound value v. ReservedCompound50
            // is created on first use and reused by every later call.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.ControlHelperTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.SetCurrentXName).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound50 ?? (VbPropertyNames.ReservedCompound50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.TwipsToPixelsXName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
         }
         // Neither rule matched, so nil is the expansion.
         return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      
      /// <summary>
      /// Checks that exp is headed by the m228438 functor; a non-null result from
      /// wfeFunctorCheckExpression is treated as a compound whose cdr is the operand list, while
      /// null means the head differs and the rule fails.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrentXWrite(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m228438)) != null)
         {
            return this.MatchCurrentXWriteOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Matches the first operand as the target and, for each frame that yields, goes on with the
      /// remaining operands under label 2 of call, which runs BindCurrentXWriteValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrentXWriteOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // An empty operand list has no target, so the rule fails.
         if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable targets = this.MatchCurrentXWriteTarget(exp.car, cframe, env, globals);
            // The label 2 and the state order rest, env, globals must agree with case 2 in call,
            // which reads state by index 0, 1 and 2.
            return targets.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new System.Object[]{exp.cdr, env, globals}));
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Receives the operands after the target and the frame built so far; exactly one must
      /// remain. For (m228438 (z1228417 a b) v) the rest is (v) and v is bound to z1228567; a
      /// missing or extra value fails the match.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentXWriteValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            // The extended frame, still holding the target bindings, is returned as the match
            // result for flatmap.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// The target must be a z1228417 form, the same shape the read rule accepts, and its operands
      /// are bound by BindCurrentXWriteTargetOperands.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrentXWriteTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417)) != null)
         {
            return this.BindCurrentXWriteTargetOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Requires exactly two operands, for example (a b): a goes to z1228365 and b to m228414,
      /// both added onto the frame passed in so earlier bindings remain. Any other length fails
      /// with theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentXWriteTargetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            // Steps past the first operand so the second is read from car.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Applies the z1228417 functor test to the whole argument, so a read match needs the
      /// argument itself to be that form.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrentXRead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417)) != null)
         {
            return this.BindCurrentXReadOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Same two-operand binding as BindCurrentXWriteTargetOperands; here cframe arrives empty
      /// from ExpandCurrentXRules.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentXReadOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Closure id 2: binds exactly one argument to z1228431, the same variable the current-X
      /// rules read; an empty or longer list fails.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRefreshArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Entry for closure id 2; env must hold the z1228431 binding from BindRefreshArguments.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRefresh(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return this.ExpandRefreshRules(env, globals);
      }
      
      /// <summary>
      /// Has a single rule. The argument must be a z1228845 form whose first operand is a z1228417
      /// target and whose second operand is an m228842 segment form, with any further operands
      /// accepted. A non-matching argument yields Compound.nil.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRefreshRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(SymbolRegistry.z1228431).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if((match = this.MatchRefreshCall(argument, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         {
            // Layers the first match frame over env so z1228365, z1229209 and z1229101 can be
            // looked up.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
            // Applies m228476 to a one-element list holding the m228400 closure's result on (r s).
            // Here r is z1228401 applied to the bound target operand and s is m228402 applied to
            // the cached compound (RefreshMemberName). ReservedCompound47 is built once and then
            // reused.
            return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound47 ?? (VbPropertyNames.ReservedCompound47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.RefreshMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
         }
         
         return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      
      /// <summary>
      /// Accepts only a z1228845-headed form and passes its operand list on.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228845)) != null)
         {
            return this.MatchRefreshCallOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Matches the first operand as a target, then continues with the rest under label 1, which
      /// runs MatchRefreshRest; an empty operand list fails.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshCallOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable targets = this.MatchRefreshTarget(exp.car, cframe, env, globals);
            // Label 1 and the state order rest, env, globals must agree with case 1 in call.
            return targets.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new System.Object[]{exp.cdr, env, globals}));
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Needs at least one operand after the target; that operand must be an m228842 form, and
      /// everything after it goes to MatchRefreshTail via label 0. Example: for the rest ((m228842
      /// p q) t u), the segment binds (p q) and the tail binds (t u).
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segments = this.MatchRefreshSegment(exp.car, cframe, env, globals);
            return segments.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new System.Object[]{exp.cdr, env, globals}));
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Accepts whatever list remains, including nil, so this step does not fail.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return this.BindRefreshTail(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Wraps the whole remaining list in a SegmentAtom ending at nil and binds it to z1229101;
      /// the extended frame, as the value of the assignment, is returned.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRefreshTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229101, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
      
      /// <summary>
      /// Requires the m228842 functor; its operand list, of any length, becomes the segment.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m228842)) != null)
         {
            return this.MatchRefreshSegmentOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Passes the same operand list as both list arguments of BindRefreshSegment.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return this.BindRefreshSegment(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Binds the segment form's operands, wrapped in a SegmentAtom ending at nil, to z1229209; no
      /// length check is made, so an empty operand list is accepted too.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRefreshSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229209, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
      
      /// <summary>
      /// Same z1228417 target shape as in the current-X rules, with its two operands bound to
      /// z1228365 and m228414.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefreshTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417)) != null)
         {
            return this.BindRefreshTargetOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Exactly two operands are bound; any other count gives theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRefreshTargetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp.Length() == 2)
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Closure id 1: exactly one argument, bound to z1228471.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindYArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228471, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Applies the z1229191 closure to the two-element list (argument YMemberName); no pattern is
      /// checked, so any single argument is rewritten.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandToYMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return env.lookupVariable(SymbolRegistry.z1229191).apply(env.lookupVariable(SymbolRegistry.z1228471).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.YMemberName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      
      /// <summary>
      /// Closure id 0: the same check as BindYArguments, binding to the same z1228471 variable.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228471, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame;
         }
         
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Same as ExpandToYMember, with XMemberName as the second element.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandToXMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return env.lookupVariable(SymbolRegistry.z1229191).apply(env.lookupVariable(SymbolRegistry.z1228471).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.XMemberName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      
      /// <summary>
      /// Continuation for flatmap: it receives the label and state array given to
      /// GenericInternalFunction, plus arg, the frame built by the previous matching step. state[0]
      /// holds the operands still to match, state[1] the environment and state[2] the globals. A
      /// label with no case returns null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
         switch (label) {
            // From MatchCurrentXWriteOperands: binds the value that follows the write target.
            case 2:
               result = this.BindCurrentXWriteValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
            // From MatchRefreshCallOperands: matches the segment and tail after the refresh
            // target.
            case 1:
               result = this.MatchRefreshRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
            // From MatchRefreshRest: binds whatever follows the segment form.
            case 0:
               result = this.MatchRefreshTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
         }
         return result;
      }
      
      /// <summary>
      /// Selects the rewrite in apply: 3 runs ExpandCurrentX, 2 ExpandRefresh, 1 ExpandToYMember
      /// and 0 ExpandToXMember.
      /// </summary>
      public int closureid = 0;
      
      /// <summary>
      /// The environment is handed to the base ClosureAtom and is the env that apply extends with
      /// argument frames.
      /// </summary>
      public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
                this.closureid = cid;
      }
      
      /// <summary>
      /// Works in two stages: the Bind method for closureid checks the argument list and yields a
      /// frame, then the Expand method runs in env extended with that frame. When binding fails,
      /// exp decides the result.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
         // An id outside 0 to 3 matches no case and leaves match and result null, so the fallback
         // below is skipped and null is returned.
         switch (this.closureid) {
            case 3:
               match = this.BindCurrentXArguments(args, env, globals);
               if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
               {
                  // Extends the closure's environment with the frame holding the single argument
                  // before expanding.
                  result = this.ExpandCurrentX(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
               }
               break;
            case 2:
               match = this.BindRefreshArguments(args, env, globals);
               if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
               {
                  result = this.ExpandRefresh(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
               }
               break;
            case 1:
               match = this.BindYArguments(args, env, globals);
               if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
               {
                  result = this.ExpandToYMember(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
               }
               break;
            case 0:
               match = this.BindXArguments(args, env, globals);
               if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
               {
                  result = this.ExpandToXMember(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
               }
               break;
         }
         
         // Reached only when the argument list had the wrong length; a rule mismatch inside an
         // Expand method returns nil and is not handled here.
         if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         {
            // Reference comparison with the registry's z1228387 object; that exact object yields
            // an empty stream.
            if ((object)exp == (object)SymbolRegistry.z1228387)
            {
               result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
            {
               // Any other symbol is returned unchanged as the result.
               result = exp;
            }
            else
            {
               // Every other exp raises OutOfTheLanguageException carrying exp.
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
         }
         
         return result;
      }
      
      /// <summary>
      /// A copy keeps the rewrite chosen by closureid but closes over the given env.
      /// </summary>
      public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
         return new ExpansionClosure(this.closureid, env, null);
      }
   
   }

}
