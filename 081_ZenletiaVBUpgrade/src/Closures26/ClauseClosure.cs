/*
 * Implements a rule closure whose closureid picks one of four clauses. Each clause checks the
 * shape of its argument list, binds the matched parts in a new frame, and evaluates a body in the
 * closure's environment extended by that frame. Matchers return a Frame on success and
 * KStream.theEmptyStream on failure, and apply uses that sentinel to choose between running the
 * body and its fallback. When exp is CallXOperatorSymbol, bodies run for every match through
 * flatmap, which calls back into call with a numeric label and a captured state array. Labels 5, 4
 * and 3 run clause bodies per frame, label 2 filters a clause guard, and labels 1 and 0 reduce the
 * terms of a condition to a constant.
 */
namespace Zenletia.VBUpgrade.Closures26 {

[System.Serializable()]
	public class ClauseClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
                




//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The argument list matches only if it has exactly one element: it is not nil and its
            // tail is nil. An empty list or two arguments yield theEmptyStream, which apply treats
            // as no match. The single argument goes to the CallExplicitSymbol check, starting from
            // an empty PairFrame.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return BindFunctorArguments((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,tmpframe,env,globals);
        // Zero or several arguments give the no-match sentinel.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArguments (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.CallExplicitSymbol))!=null)return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        // A null result from wfeFunctorCheckExpression counts as a failed check for
        // CallExplicitSymbol. On success only the operands (the cdr) go on, so (CallExplicit x)
        // passes (x) to BindSingleArgument.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.CallExpressionSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          // The operand list must hold exactly one element, which is bound to
          // CallExpressionSymbol. cframe is reassigned to the result of addBinding, and that frame
          // is the match. For example, (CallExplicit x) gives {CallExpressionSymbol: x}.
          return cframe;
        }
        // Zero operands, or more than one, as in (CallExplicit x y), end here as a mismatch.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundArgumentList (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.CallExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);

    }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Uses the same one-argument gate as EvaluateHead, but the single argument is checked
            // against StaticCallSymbol instead.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return CheckOperatorAndBindPair((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,tmpframe,env,globals);
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperatorAndBindPair (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.StaticCallSymbol))!=null)return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        // The operands of a StaticCallSymbol-headed expression go to BindTwoArguments. Any other
        // head, or a null check result, means no match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length()==2){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ItemSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          // The first operand is already bound to ItemSymbol. Advancing exp makes car refer to the
          // second operand.
          exp=exp.cdr;
          // The second operand is bound to IdSymbol. For example, (StaticCall a b) gives the frame
          // {ItemSymbol: a, IdSymbol: b}.
          cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.IdSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp=exp.cdr;
          // The frame with both bindings is the match result.
          return cframe;
        }
        // If Length() is not 2, as in (StaticCall a) or (StaticCall a b c), the clause does not
        // match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedArguments (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.DotAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
    }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any single argument matches, and nothing is bound. The empty PairFrame itself is the
            // match, so the body sees only the closure environment.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return tmpframe;
        // An empty list, or two or more arguments, does not match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

    }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndCheck (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A single argument of any shape is bound to CompleteNameSymbol by BindMatchInput.
            // That frame must then pass the guard in ResolveMatchResult. A failed guard returns
            // theEmptyStream just like a shape mismatch, so apply's fallback handles both in the
            // same way.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return ResolveMatchResult(BindMatchInput((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,tmpframe,env,globals),env,globals);
        // Zero or several arguments fail before the guard runs.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          // An empty matchresult has already been returned unchanged. The guard is
          // ApplyMatchProcedure, which applies the value of IsStringSymbol to the value bound to
          // CompleteNameSymbol.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult=null;
          // Adjoining the candidate frame is what makes CompleteNameSymbol visible to the guard's
          // lookups.
          joinresult=ApplyMatchProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
          // There are three outcomes. An empty guard result rejects the match. A single value
          // accepts it by returning matchresult unless that value is FALSE. A stream of several
          // values is flatmapped through call label 2, which keeps matchresult for each non-FALSE
          // value and drops each FALSE one. For example, a guard value of TRUE returns the frame
          // unchanged, while FALSE yields theEmptyStream.
          if (joinresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)joinresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          else if (joinresult.isSingletonStream())if (joinresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)joinresult=matchresult;
          else joinresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          else joinresult=joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{matchresult}));
// Returns the accepted frame, the flatmapped stream, or theEmptyStream. apply then adjoins the
// head of this result for the body.
return joinresult;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(WellKnownSymbols.IsStringSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);

    }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchInput (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.CompleteNameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        // Binds the whole argument to CompleteNameSymbol without checking it. This binder never
        // fails, so all filtering for clause 0 rests on the guard in ResolveMatchResult.
        return cframe;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(WellKnownSymbols.IsCompleteNameFromOtherProjectSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env,globals})).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.GetLastLeftSideSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.UserLibrariesSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

    }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          // Runs as flatmap label 1 over the values of the first condition in
          // EvaluateNegatedMatch. A symbolic value cannot be decided, so the earlier check throws
          // UnknownErrorException. A FALSE value moves on to the second condition:
          // IsCompleteNameForEventActiveXComponentSymbol applied to the CompleteNameSymbol value,
          // reduced through label 0. The two conditions therefore combine like a short-circuit or.
          if (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)return env.lookupVariable(WellKnownSymbols.IsCompleteNameForEventActiveXComponentSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{env,globals}));
        // A non-FALSE constant already satisfies the or, so the second condition is skipped.
        return arg;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//BEGIN LAMBDA BLOCK
//--------------------------------------------------------------------------------
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          // This is the second term of the or, with the same symbolic check. FALSE stays FALSE,
          // which tells EvaluateNegatedMatch that both terms failed.
          if (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        // Any other constant becomes the value of the condition.
        return arg;
      }
//--------------------------------------------------------------------------------
//END LAMBDA BLOCK
//--------------------------------------------------------------------------------
public int closureid = 0;
/// <summary>
/// closureid picks the clause that apply runs, from 0 to 3. globals is never stored, so getcopy can
/// pass null. env goes to the ClosureAtom base, and the env that apply and call adjoin match frames
/// onto is read from there.
/// </summary>
public ClauseClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
                closureid = cid;
            }
/// <summary>
/// Dispatches on closureid. Each case runs its matcher on args. On a match with exp other than
/// CallXOperatorSymbol, the head of the match is adjoined to the closure environment and the body
/// runs once. With exp equal to CallXOperatorSymbol, flatmap runs the body for every element of the
/// match through call.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
    // If closureid is outside 0 to 3, no case runs and match stays null. Null is not
    // theEmptyStream, so the fallback is skipped and null is returned.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
    switch (closureid) {
      // Clause 3 example: args ((CallExplicit x)) matches with the frame {CallExpressionSymbol:
      // x}.
      case 3: match=EvaluateHead(args,env,globals);
          if (match!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            if (exp!=WellKnownSymbols.CallXOperatorSymbol) {
              // ApplyBoundArgumentList applies the value of IsFromActiveXSymbol to a one-element
              // list holding the CallExpressionSymbol value, built by crossCons onto Compound.nil,
              // and passes null for exp.
              result=ApplyBoundArgumentList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()),globals);
            }
             else result=match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));}
        break; 
      // Clause 2 example: args ((StaticCall a b)) matches with Item a and Id b.
      case 2: match=EvaluateOperands(args,env,globals);
          if (match!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            if (exp!=WellKnownSymbols.CallXOperatorSymbol) {
              // ApplyNestedArguments first applies the DotAmpSymbol value to the list (Item, Id).
              // It then applies the IsFromActiveXSymbol value to that single result. For a and b
              // it computes IsFromActiveX(DotAmp(a, b)).
              result=ApplyNestedArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()),globals);
            }
             else result=match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{globals}));}
        break; 
      // Clause 1 has no CallXOperatorSymbol branch: any one-argument call yields FALSE, whatever
      // exp is.
      case 1: match=ExtractFrame(args,env,globals);
          if (match!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // ReturnFalse ignores the adjoined environment and returns Globals.FALSE.
            result=ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()),globals);
          }
        break; 
      // Clause 0 binds any single argument as CompleteNameSymbol and requires the IsStringSymbol
      // guard to pass.
      case 0: match=MatchAndCheck(args,env,globals);
          if (match!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            if (exp!=WellKnownSymbols.CallXOperatorSymbol) {
              // EvaluateNegatedMatch first reduces IsCompleteNameFromOtherProject(name) or
              // IsCompleteNameForEventActiveXComponent(name) through labels 1 and 0, then takes
              // the head. If that head is FALSE, the result is FALSE. Otherwise it tests
              // SegmentIncludes(GetLastLeftSide(name), UserLibraries) and inverts the outcome. So
              // TRUE comes back only when the or holds and that test is FALSE.
              result=EvaluateNegatedMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()),globals);
            }
             else result=match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{globals}));}
        // No clause matched, either by shape or by guard. Under CallXOperatorSymbol this is an
        // empty result rather than an error.
        break; }if (match==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){if (exp==WellKnownSymbols.CallXOperatorSymbol)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    // A symbol passed as exp is returned unevaluated.
    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)return exp;
     // Any other exp cannot be handled and raises OutOfTheLanguageException.
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
    // Returns the value of the matched clause's body, or the flatmapped stream under
    // CallXOperatorSymbol.
    return result;}
/// <summary>
/// flatmap invokes this callback through GenericInternalFunction. label picks the step, and state
/// holds what the creating site captured: globals in state[0] for labels 5, 4 and 3, the frame for
/// label 2, and env then globals for labels 1 and 0.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label)
        {
        case 5:
            // Labels 5, 4 and 3 mirror clauses 3, 2 and 0. The head of each element is adjoined as
            // a frame to the closure environment and the clause body runs in it. addjoinresult is
            // a static field, so it holds only the most recent adjoin.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = ApplyBoundArgumentList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 4:
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = ApplyNestedArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 3:
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = EvaluateNegatedMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 2:
            // This is the guard filter from ResolveMatchResult. Each non-FALSE guard value keeps
            // the captured frame in state[0]. A FALSE value drops it by returning theEmptyStream.
            if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
              result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
            }
             else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            break;
        case 1:
            // Label 1 reduces the first term of the or in EvaluateNegatedMatch.
            result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
        case 0:
            // Label 0 reduces the second term of the or.
            result = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
        }
    // An unknown label leaves result null.
    return result;
    }

/// <summary>
/// Rebinds the same clause to another environment. Passing null for globals works because the
/// constructor never stores it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    { return new ClauseClosure(closureid,env,null); }
}}
