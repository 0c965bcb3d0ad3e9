/*
 * Implements four Kablok closure forms, selected by closureid, that turn argument lists into
 * output built by procedures looked up in the environment. Case 3 builds a parameter declaration
 * from seven fields, and case 2 builds a parameter-array declaration from a name and a type. Cases
 * 0 and 1 accept a SingleSymbol functor followed by a number; case 1 wants the number wrapped in a
 * MinusKeywordSymbol functor. Each form first matches its arguments into a Frame, or into
 * KStream.theEmptyStream on mismatch, then evaluates its body in env adjoined with that frame. The
 * numeric forms chain steps through flatmap continuations, which come back through call with a
 * label and a state array.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
  /// <summary>
  /// Marked serializable, so closureid and the state held by ClosureAtom travel with an instance.
  /// </summary>
  [System.Serializable]
  public class SpecialFormClosure:ClosureAtom
  {

    /// <summary>
    /// Selects the branch in apply; only the values 0 to 3 have a branch.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored, so getcopy can pass null for it.
    /// </summary>
    public SpecialFormClosure(int cid, Environment env, Globals globals): base (env) {
      
      closureid = cid;
    }

    
    /// <summary>
    /// Dispatches on closureid. Each branch binds args, and if the binder did not return the empty
    /// stream, evaluates the form's body in env extended with the first matched frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      
      Flowable result = null;
      Flowable temp = null;
      switch (closureid) {
         // Seven-field form: the arguments must number exactly seven, and the definition is built
         // from the bound fields.
         case 3: temp = this.BindSevenArguments(args, env, globals); if(temp != KStream.theEmptyStream) result = this.EvaluateDefinition(env.adjoin((Frame)temp.getHead()), globals); break;    
         // Two-field form: a name and a type, turned into a parameter-array declaration.
         case 2: temp = this.BindTwoArguments(args, env, globals); if(temp != KStream.theEmptyStream) result = this.ApplyPairForm(env.adjoin((Frame)temp.getHead()), globals); break;    
         // Numeric form with a minus wrapper. When exp is CallXOperatorSymbol, every matched frame
         // is mapped through label 5. Otherwise only the head frame is used, to build the result
         // directly.
         case 1: temp = this.BuildBindingsFrame(args, env, globals); if(temp != KStream.theEmptyStream) if (exp != SymbolRegistry.CallXOperatorSymbol) result = this.BuildNestedJoin(env.adjoin((Frame)temp.getHead()), globals); else return temp.flatmap(new GenericInternalFunction(this, 5, new object[]{globals})); break;    
         // Same split as case 1, but the number appears bare and the continuation label is 2.
         case 0: temp = this.ProcessListElements(args, env, globals); if(temp != KStream.theEmptyStream) if (exp != SymbolRegistry.CallXOperatorSymbol) result = this.BuildJoinList(env.adjoin((Frame)temp.getHead()), globals); else return temp.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); break;    
      };
      // Only runs its checks on a failed match. Under CallXOperatorSymbol it yields no solutions,
      // a bare SymbolAtom comes back unchanged, and any other exp raises
      // OutOfTheLanguageException.
      if (temp == KStream.theEmptyStream && exp == SymbolRegistry.CallXOperatorSymbol) return KStream.theEmptyStream; else if (temp == KStream.theEmptyStream && exp is SymbolAtom) return exp; else if (temp == KStream.theEmptyStream) throw new OutOfTheLanguageException(exp);
      return result;
    }

    /// <summary>
    /// Binds positional arguments to fixed symbols in a fresh frame. Any length other than seven
    /// gives the empty stream, so apply falls through to its failure handling.
    /// </summary>
    public Flowable BindSevenArguments(Compound exp, Environment env, Globals globals) {
      
      Frame res = PairFrame.nil;
      if(exp.Length() == 7){
           // The binding order fixes the meaning of each position: first ByrefQuery, then Type,
           // Name, OriginalType, OptionalArgInfo, IsOutArg and DefaultValueFromVb6.
           res = res.addBinding(new Binding(SymbolRegistry.ByrefQuerySymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.OriginalTypeSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.OptionalArgInfoSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.IsOutArgSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.DefaultValueFromVb6Symbol, exp.car));
           exp = exp.cdr;
           return res;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Builds the declaration in several steps that share state through env. First, if
    /// NeedsStringMarshallingForApi applied to OriginalType is not FALSE, ByrefQuery is forced to
    /// TRUE. This affects the by-value or by-reference choice made at the end.
    /// </summary>
    public Flowable EvaluateDefinition(Environment env, Globals globals) {
      
      (env.lookupVariable(SymbolRegistry.NeedsStringMarshallingForApiSymbol).apply(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(
           Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.ByrefQuerySymbol, 
           Globals.TRUE)).forceAllSolutions();
      // True only when IsConvertingComVisible yields a non-FALSE value and NullQuery on
      // OptionalArgInfo yields FALSE.
      bool addsOptionalAttribute = env.lookupVariable(SymbolRegistry.IsConvertingComVisibleSymbol).apply(Compound.nil, null, globals).getHead() 
           != Globals.FALSE && env.lookupVariable(SymbolRegistry.NullQuerySymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgInfoSymbol).crossCons(
           Compound.nil), null, globals).getHead() == Globals.FALSE;
      Flowable attributes;
      if (addsOptionalAttribute) {
           // The one-element compound holding OptionalAttribute is built once and cached in
           // WellKnownAtoms.CachedCompound05, so later calls reuse the same node.
           Compound optionalAttribute = WellKnownAtoms.CachedCompound05;
           if (optionalAttribute == null) {
                optionalAttribute = new Compound(WellKnownAtoms.OptionalAttribute, Compound.nil);
                WellKnownAtoms.CachedCompound05 = optionalAttribute;
           }
           // Builds a segment from the marked optional attribute, followed by a default-value
           // part. That part is an empty segment when DefaultValueFromVb6 is FALSE. Otherwise it
           // is GenerateDefaultValueForOptional applied to Type, OptionalArgInfo, the value of
           // DefaultValueQuerySymbol and FALSE.
           attributes = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.AttributeMarkerSymbol).apply(
                env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(optionalAttribute, null, globals).crossCons(Compound.nil), null, 
                globals).crossCons((env.lookupVariable(SymbolRegistry.DefaultValueFromVb6Symbol).getHead() == Globals.FALSE ? 
                env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals) : env.lookupVariable(
                SymbolRegistry.GenerateDefaultValueForOptionalSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
                env.lookupVariable(SymbolRegistry.OptionalArgInfoSymbol).crossCons(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(
                ((Sexp)Globals.FALSE).crossCons(Compound.nil)))), null, globals)).crossAppend(Compound.nil)), null, globals);
      }
      else attributes = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals);
      ((Sexp)env.defineVariable(SymbolRegistry.OptionalArgAttributesSymbol, attributes)).forceAllSolutions();
      // Appends the output of GenerateMarshallingAttribute, built from IsConvertingComVisible and
      // OriginalType, to the attribute segment. The next statement wraps the result in
      // AttributeListMarker, but only when EmptySegment reports it non-empty.
      env.setVariable(SymbolRegistry.OptionalArgAttributesSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossAppend(
           env.lookupVariable(SymbolRegistry.GenerateMarshallingAttributeSymbol).apply(env.lookupVariable(SymbolRegistry.IsConvertingComVisibleSymbol).apply(Compound.nil, null, globals).crossCons(
           env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), 
           null, globals)).forceAllSolutions();
      (env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossCons(Compound.nil), null, globals).getHead() 
           != Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.OptionalArgAttributesSymbol, env.lookupVariable(
           SymbolRegistry.AttributeListMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
      // Emits Variable over the attributes, followed by a direction, Var(Name) and ResArrow(Type).
      // Out is chosen only when GenerateCsharp and IsOutArg are both non-FALSE. Otherwise a FALSE
      // ByrefQuery gives Byval and any other value gives Byref. For example, with GenerateCsharp
      // FALSE and ByrefQuery TRUE, Byref is chosen.
      return env.lookupVariable(SymbolRegistry.VariableSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossAppend(((env.lookupVariable(
           SymbolRegistry.GenerateCsharpSymbol).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsOutArgSymbol)).
           getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.ByrefQuerySymbol).getHead() == Globals.FALSE ? 
           env.lookupVariable(SymbolRegistry.ByvalSymbol).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolRegistry.ByrefSymbol).apply(
           Compound.nil, null, globals) : env.lookupVariable(SymbolRegistry.OutSymbol).apply(Compound.nil, null, globals)).crossCons(
           env.lookupVariable(SymbolRegistry.VarSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, 
           globals).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), 
           null, globals).crossCons(Compound.nil)))), null, globals);
    }

    /// <summary>
    /// Like BindSevenArguments, but for exactly two arguments, bound to Name and Type in that
    /// order.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
      
      Frame res = PairFrame.nil;
      if(exp.Length() == 2){
           res = res.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
           exp = exp.cdr;
           res = res.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
           exp = exp.cdr;
           return res;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Produces Variable applied to ParamArray(), Var(Name) and the raw Type value, with no
    /// attribute segment.
    /// </summary>
    public Flowable ApplyPairForm(Environment env, Globals globals) {
      
      return env.lookupVariable(SymbolRegistry.VariableSymbol).apply(env.lookupVariable(SymbolRegistry.ParamArraySymbol).apply(Compound.nil, null, globals).
           crossCons(env.lookupVariable(SymbolRegistry.VarSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), 
           null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil))), null, globals);
    }

    /// <summary>
    /// First step of case 1. The head argument must match the SingleSymbol functor with no
    /// operands. Each resulting frame then goes through label 4 with the remaining arguments, and
    /// an empty list fails at once.
    /// </summary>
    public Flowable BuildBindingsFrame(Compound exp, Environment env, Globals globals) {
      
      Frame result = PairFrame.nil;
      if(exp != Compound.nil) return this.CheckFunctorFrame(exp.car, result, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The remaining arguments must be exactly one element, which is matched against the minus
    /// functor.
    /// </summary>
    public Flowable CheckSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
      
      if(exp != Compound.nil && exp.cdr == Compound.nil) return this.MatchFunctorExpression(exp.car, cframe, env, globals);
      return KStream.theEmptyStream;
    }

    public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      // WfeHelper.wfeFunctorCheckExpression gives null when exp is not a MinusKeywordSymbol form.
      // Otherwise its operand list is passed on.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusKeywordSymbol)) != null) return this.MatchCdrExpression(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The minus form must have exactly one operand, which gets bound to NumSymbol before the
    /// numeric test.
    /// </summary>
    public Flowable MatchCdrExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
      
      if(exp != Compound.nil && exp.cdr == Compound.nil) return this.ContinueMatch(this.AddFrameBinding(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Keeps the frame only if NumberQuery accepts the bound value.
    /// </summary>
    public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals) {
      
      if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable evaluated = null;
      evaluated = this.EvaluateMatchedFrame(env.adjoin((Frame)matchresult), globals);
      // A non-stream result is compared with FALSE directly. A singleton stream is checked through
      // label 3, which returns the frame when the element is not FALSE. For example, binding 5 and
      // getting TRUE keeps the frame.
      if(evaluated == KStream.theEmptyStream) evaluated = KStream.theEmptyStream; else if(!evaluated.isSingletonStream()) evaluated = evaluated == Globals.FALSE ? KStream.theEmptyStream : matchresult; else evaluated = evaluated.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
      return evaluated;
    }

    /// <summary>
    /// Asks the NumberQuery procedure in env whether the value bound to NumSymbol is numeric.
    /// </summary>
    public Flowable EvaluateMatchedFrame(Environment env, Globals globals) {
      
      return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Adds the NumSymbol binding to the frame passed in and returns the extended frame.
    /// </summary>
    public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
      return cframe;
    }

    /// <summary>
    /// Matches the SingleSymbol functor and requires it to have no operands.
    /// </summary>
    public Flowable CheckFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SingleSymbol)) != null) return this.FinishEmptyFrame(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds with the unchanged frame only when the operand list is empty.
    /// </summary>
    public Flowable FinishEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
      
      if(exp == Compound.nil) return cframe;
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Converts Num with NumberToString, wraps it in SngValue, then in MinusMarker.
    /// </summary>
    public Flowable BuildNestedJoin(Environment env, Globals globals) {
      
      return env.lookupVariable(SymbolRegistry.MinusMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.SngValueSymbol).apply(env.lookupVariable(
           SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals).crossCons(
           Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// First step of case 0. It works like BuildBindingsFrame, but continues through label 1, which
    /// expects the number itself rather than a minus form.
    /// </summary>
    public Flowable ProcessListElements(Compound exp, Environment env, Globals globals) {
      
      Frame result = PairFrame.nil;
      // A non-empty argument list is required; the tail is carried in the continuation state for
      // label 1.
      if(exp != Compound.nil) return this.CheckJoinFunctor(exp.car, result, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The tail must hold exactly one element, which is bound to NumSymbol and then tested.
    /// </summary>
    public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
      
      if(exp != Compound.nil && exp.cdr == Compound.nil) return this.ContinueJoin(this.AddJoinBinding(exp.car, cframe, env, globals), env, globals);
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Mirrors ContinueMatch, but routes the singleton-stream case through label 0.
    /// </summary>
    public Flowable ContinueJoin(Flowable matchresult, Environment env, Globals globals) {
      
      if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable evaluated = null;
      evaluated = this.EvaluateJoinFrame(env.adjoin((Frame)matchresult), globals);
      // Label 0 returns the frame for a non-FALSE element and the empty stream for FALSE.
      if(evaluated == KStream.theEmptyStream) evaluated = KStream.theEmptyStream; else if(!evaluated.isSingletonStream()) evaluated = evaluated == Globals.FALSE ? KStream.theEmptyStream : matchresult; else evaluated = evaluated.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
      return evaluated;
    }

    /// <summary>
    /// Same numeric test as EvaluateMatchedFrame, applied to the case-0 binding.
    /// </summary>
    public Flowable EvaluateJoinFrame(Environment env, Globals globals) {
      
      return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Binds the bare number to NumSymbol in the frame passed in.
    /// </summary>
    public Flowable AddJoinBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
      return cframe;
    }

    /// <summary>
    /// Same SingleSymbol check as CheckFunctorFrame, used for case 0.
    /// </summary>
    public Flowable CheckJoinFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SingleSymbol)) != null) return this.FinishJoinFrame(((Compound)exp).cdr, cframe, env, globals);
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts only a SingleSymbol form with no operands and returns the frame as is.
    /// </summary>
    public Flowable FinishJoinFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
      
      if(exp == Compound.nil) return cframe;
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Like BuildNestedJoin but without the MinusMarker wrapper: SngValue(NumberToString(Num)).
    /// </summary>
    public Flowable BuildJoinList(Environment env, Globals globals) {
      
      return env.lookupVariable(SymbolRegistry.SngValueSymbol).apply(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).
           crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Continuation entry for GenericInternalFunction: label picks the step and state holds what
    /// the caller captured. Labels 5 to 3 belong to case 1 and labels 2 to 0 to case 0.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
       switch(label)
       {
          // Adjoins the head of each solution frame to this closure's env and builds the minus
          // form. The extended environment passes through the shared static
          // InternalFunction.addjoinresult.
          case 5:InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                 return this.BuildNestedJoin(InternalFunction.addjoinresult, (Globals) state[0]);
          case 4:return this.CheckSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          // Returns the captured frame when the numeric test element is not FALSE.
          case 3:if(arg != Globals.FALSE) return (Flowable) state[0]; else return KStream.theEmptyStream;
          case 2:InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                 return this.BuildJoinList(InternalFunction.addjoinresult, (Globals) state[0]);
          // Continues case 0 with the captured tail, environment and globals, plus the frame
          // produced by the SingleSymbol match.
          case 1:return this.MatchSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          case 0:if(arg != Globals.FALSE) return (Flowable) state[0]; else return KStream.theEmptyStream;
       }
       return null;
    }

    /// <summary>
    /// Returns a closure with the same form selector bound to the given env.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      
      return new SpecialFormClosure(closureid, env, null);
    }
    
  }//end of SpecialFormClosure

}
