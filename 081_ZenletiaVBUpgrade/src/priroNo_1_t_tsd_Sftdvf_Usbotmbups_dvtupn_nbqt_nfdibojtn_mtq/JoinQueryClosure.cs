/*
 * Recognises type-descriptor argument lists and turns each into a type value by calling procedures
 * looked up in the closure's environment. Each closure's closureid picks one accepted form, and
 * apply drives a fixed sequence. A Match method checks the argument list's shape and returns
 * either a frame of bindings or the empty stream. On success, the first frame is adjoined to the
 * environment and the matching Evaluate method builds the result. On failure, apply falls back on
 * the kind of `exp` it was given. The array form is nested and goes through continuations that
 * re-enter the closure via `call` with a label and a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {

            /// <summary>
            /// Handles four descriptor forms, chosen by closureid: 3 for array, 2 for any other
            /// single value, 1 for the date atom and 0 for the string atom. The date and string
            /// forms both produce the value of the StringKeyword procedure.
            /// </summary>
            [System.Serializable]
    public class JoinQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    /// <summary>
    /// Entry matcher for the array form; it accepts only a one-element argument list and passes
    /// that element on. For example, `(x)` goes on to MatchArrayFunctor, while `()` or `(x y)`
    /// yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    // Matching starts from an empty frame, so the only binding the array form can
                    // produce is the TypeName binding added later.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { return MatchArrayFunctor(exp.car,cframe,env,globals); }
                    else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Checks that the single argument is a compound headed by ArrayKeyword and passes its tail on;
    /// anything else fails with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchArrayFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
         // The checker's result is written back into `exp` and is non-null only on success, so the
         // cast to Compound happens only after a successful check.
         if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.ArrayKeyword)) != null) { return MatchArrayBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
         else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Matches the array's tail: its first element must be the dimensions form, and the remaining
    /// elements are handed to BindTypeName. An empty tail fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchArrayBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    // Each frame from the dimensions match flows into label 0 of `call`, together
                    // with the remaining tail, env and globals in that order. That order is how
                    // the label 0 case unpacks `state`.
                    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { return MatchDimensionsFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals })); }
                    else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Last step of the array match: the rest must be exactly one element, which is bound to
    /// TypeName. Example: for the tail `((dims) T)`, the rest is `(T)`, so TypeName is bound to T;
    /// an empty rest or two elements fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    BindTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                     // addBinding gives back the extended frame, so the result is reassigned and
                     // that frame is returned as the single solution.
                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TypeName, exp.car));
                     return cframe;
                    }
                    else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Checks that the element is headed by DimensionsKeyword, then requires that it has no further
    /// parts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchDimensionsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
         if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.DimensionsKeyword)) != null) { return MatchEmptyDimensions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
         else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Succeeds, returning the incoming frame unchanged, only when the dimensions form carries
    /// nothing after its keyword; any listed dimension makes the array form fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchEmptyDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { return cframe; }
                    else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Reads TypeName from the adjoined environment and wraps it in a one-element list. That list
    /// is passed to GetAsAmpersandTypes, whose result is wrapped in a one-element list again and
    /// passed to AmpArray. Example: with TypeName bound to T, this computes
    /// AmpArray((GetAsAmpersandTypes((T)))).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.AmpArray).apply(env.lookupVariable(CustomMappingSymbols.GetAsAmpersandTypes).apply(env.lookupVariable(CustomMappingSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals);
                  }
    /// <summary>
    /// Fallback form: any single argument is accepted and bound to OtherType; an empty or longer
    /// list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchOtherTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                     cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.OtherType, exp.car));
                     return cframe;
                    }
         else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// Reports the unexpected value and then returns the value of AmpUnresolvedType called with no
    /// arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateOtherType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    // The report call gets the list `(UnexpectedAmpersandTypeAtom value)`.
                    // forceAllSolutions makes it run now, since its result stream is otherwise
                    // discarded.
                    env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.UnexpectedAmpersandTypeAtom).crossCons(env.lookupVariable(CustomMappingSymbols.OtherType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null , globals).forceAllSolutions();
                    return env.lookupVariable(CustomMappingSymbols.AmpUnresolvedType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    /// <summary>
    /// Succeeds with an empty frame only for exactly one argument that equalp DateTypeAtom. For
    /// example, `(DateTypeAtom)` matches, while `()`, `(DateTypeAtom x)` or any other single atom
    /// fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchDateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.DateTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// The date form yields the same value as the string form: the StringKeyword procedure called
    /// with no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateDateType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    /// <summary>
    /// Same single-atom test as MatchDateArgs, but against StringTypeAtom.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.StringTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateStringType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    /// <summary>
    /// Continuation dispatcher for GenericInternalFunction; the label selects which step to resume,
    /// and `state` holds what that step captured. An unlisted label leaves the result null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
              switch(label){
                // Label 1 is used on the array path under CallXOperator. The frame carried by
                // `arg` is adjoined onto the closure's own environment, kept in the shared static
                // InternalFunction.addjoinresult, and then evaluated with the globals from
                // state[0].
                case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()) ; res = EvaluateArrayType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                // Label 0 resumes from MatchArrayBody. Here `arg` is the frame from the dimensions
                // match, and state holds the remaining tail, env and globals in that order.
                case 0: res = BindTypeName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                default:
                 break;
              }
              return res;
      }
    /// <summary>
    /// Selects which descriptor form this instance accepts; see the switch in apply.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; each apply call receives its own globals.
    /// </summary>
    public JoinQueryClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
      closureid = cid;
            }
    /// <summary>
    /// Runs the match chosen by closureid. On success it evaluates in the environment extended with
    /// the first matching frame. If the match returns the empty stream, the outcome depends on
    /// `exp`: for CallXOperator it returns the empty stream, for a SymbolAtom it returns that
    /// symbol, and otherwise it throws OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            switch(closureid){
              case 3:
              tmp = MatchArrayArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              // Normally only the first match frame is used, and it is evaluated at once. When
              // `exp` is CallXOperator, every match frame is instead passed lazily through label 1
              // of `call`.
              if ((object)exp != (object)CustomMappingSymbols.CallXOperator){ result = EvaluateArrayType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals); }
              else { result = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals })); }
              }
              break;
              case 2:
              tmp = MatchOtherTypeArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateOtherType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              case 1:
              tmp = MatchDateArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateDateType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              case 0:
              tmp = MatchStringArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateStringType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              default:
              break;
            }
            // This test sees only the empty-stream sentinel returned by the Match methods, so it
            // is reached exactly when the selected form rejected `args`.
            if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              // Comparison is by reference, so only the CallXOperator object itself selects a
              // quiet empty result.
              if ((object)exp == (object)CustomMappingSymbols.CallXOperator){
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
              else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
    /// <summary>
    /// Makes a copy that keeps the same form selector and is bound to the given environment;
    /// globals can be null because the constructor ignores them.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                    getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
                    return new JoinQueryClosure(closureid,env,null);
                  }
}
            /// <summary>
            /// Same mechanism as JoinQueryClosure for four scalar descriptors, chosen by closureid:
            /// 3 for bool, 2 for char, 1 for decimal and 0 for double. Each matches exactly one
            /// atom and yields the value of the corresponding keyword procedure called with no
            /// arguments.
            /// </summary>
            [System.Serializable]
    public class FilterQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    /// <summary>
    /// Succeeds with an empty frame only for a one-element list whose element equalp BoolTypeAtom;
    /// CharTypeAtom, DecimalTypeAtom and DoubleTypeAtom below follow the same test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchBoolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.BoolTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    /// <summary>
    /// A bool descriptor maps to BooleanKeyword; the frame adjoined by apply adds no bindings, so
    /// lookup sees the closure's environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateBoolType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.BooleanKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchCharArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.CharTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateCharType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.CharKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchDecimalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.DecimalTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateDecimalType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.DecimalKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    MatchDoubleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxAtoms.DoubleTypeAtom))) { return cframe; }
                  else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    EvaluateDoubleType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals){
                    return env.lookupVariable(CustomMappingSymbols.DoubleKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null , globals);
                  }
    /// <summary>
    /// Selects the scalar form; a value outside 0 to 3 matches none of the switch cases.
    /// </summary>
    public int closureid = 0;
    public FilterQueryClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
      closureid = cid;
            }
    /// <summary>
    /// Same flow as JoinQueryClosure.apply, with no multi-solution branch. Every successful match
    /// uses only its first frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                    apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            switch(closureid){
              case 3:
              tmp = MatchBoolArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateBoolType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              case 2:
              tmp = MatchCharArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateCharType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              case 1:
              tmp = MatchDecimalArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateDecimalType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              case 0:
              tmp = MatchDoubleArgs(args,env,globals);
              if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              result = EvaluateDoubleType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmp.getHead()),globals);
              }
              break;
              default:
              break;
            }
            // Reached only when the chosen scalar test rejected `args`: CallXOperator gives the
            // empty stream, a SymbolAtom `exp` is returned as is, and anything else throws.
            if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
              if ((object)exp == (object)CustomMappingSymbols.CallXOperator){
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
              else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
    /// <summary>
    /// Copies the form selector onto the new environment, so the copy recognises the same scalar
    /// descriptor.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                    getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
                    return new FilterQueryClosure(closureid,env,null);
                  }
}
}
