/*
 * Implements four pattern-directed rewrite rules, picked by closureid, that turn type and
 * identifier forms into names or into the unresolved atom. apply matches the single argument
 * against the rule's pattern, building a stream of binding frames. On a direct call it evaluates
 * the rule body in the closure environment extended with the first frame; under CallXOperator it
 * flatmaps the body over every frame. Deferred steps are packed as GenericPromise or
 * GenericInternalFunction objects that carry a label and a state array, and they come back through
 * call, which dispatches on that label. Each body reads names that an earlier match step bound, so
 * match helpers and bodies must agree on binding names.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Evaluation2 {
[System.Serializable]
public class RuleClosure4 : ClosureAtom {
    /// <summary>
    /// Selects the rule that apply runs: 3 unresolved forms, 2 AmpFunType, 1 AmpType or AmpTypeDot,
    /// 0 AmpId; getcopy carries it to the copy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored; only env is passed to the base closure.
    /// </summary>
    public RuleClosure4(int cid, Environment env, Globals globals)
      : base(env) {
      this.closureid = cid;
    }

    /// <summary>
    /// Only the first frame of the match stream is used on a direct call, so later alternatives,
    /// such as a promised second pattern, matter only under CallXOperator.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable result1 = null;

      switch (this.closureid) {

        case 3:
          result1 = ProcessFirstClause(args, this.env, globals);
          // A non-empty match stream means the pattern matched; the test compares by reference
          // against the shared empty-stream instance.
          if (result1 != KStream.theEmptyStream) {
            if (exp != SymbolCatalog.CallXOperator)
              result = ReturnRootStream(this.env.adjoin((Frame)result1.getHead()), globals);
            else
              result = result1.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
          }
          break;

        case 2:
          result1 = ProcessSecondClause(args, this.env, globals);
          if (result1 != KStream.theEmptyStream) {
            if (exp != SymbolCatalog.CallXOperator)
              result = ApplyEmptyConsLookup(this.env.adjoin((Frame)result1.getHead()), globals);
            else
              result = result1.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
          }
          break;

        case 1:
          result1 = ProcessThirdClause(args, this.env, globals);
          if (result1 != KStream.theEmptyStream) {
            if (exp != SymbolCatalog.CallXOperator)
              result = DefineAndApplyChecks(this.env.adjoin((Frame)result1.getHead()), globals);
            else
              result = result1.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
          }
          break;

        case 0:
          result1 = ProcessSixthClause(args, this.env, globals);
          if (result1 != KStream.theEmptyStream) {
            if (exp != SymbolCatalog.CallXOperator)
              result = DelegateMatch(this.env.adjoin((Frame)result1.getHead()), globals);
            else
              result = result1.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
          }
          break;
      }
      // No rule matched: a direct call returns a bare symbol unchanged and rejects any other
      // expression, while a CallXOperator call yields no solutions.
      if (result1 == KStream.theEmptyStream) {
            if (exp != SymbolCatalog.CallXOperator) {
                if (exp is SymbolAtom) {
                  result = exp;
                }
                else {
                  throw new OutOfTheLanguageException(exp);
                }
            }
            else {
                result = KStream.theEmptyStream;
            }
      }
      return result;
    }

    /// <summary>
    /// Continuation dispatcher for labelled callbacks created in this class; each label fixes which
    /// entries the state array holds and in what order, so a creating site and its case here must
    /// change together. Labels 10, 8, 7 and 2 run a rule body per matched frame, 9 and 5 try a
    /// rule's second pattern, 6 and 1 add a whole-expression binding, 4 and 3 reduce conditions,
    /// and 0 filters a frame.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      Environment addjoinresult = null;

      switch (label) {
        case 10:
          addjoinresult = env.adjoin((Frame)arg.getHead());
          result = ReturnRootStream(addjoinresult, (Globals)state[0]);
          break;
        case 9:
          result = EvaluateGuard((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 8:
          addjoinresult = env.adjoin((Frame)arg.getHead());
          result = ApplyEmptyConsLookup(addjoinresult, (Globals)state[0]);
          break;
        case 7:
          addjoinresult = env.adjoin((Frame)arg.getHead());
          result = DefineAndApplyChecks(addjoinresult, (Globals)state[0]);
          break;
        case 6:
          result = BindSingleValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 5:
          result = DelegateFourthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 4:
          result = ConditionalReduce(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 3:
          result = ConditionalFalseOrArg(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 2:
          addjoinresult = env.adjoin((Frame)arg.getHead());
          result = DelegateMatch(addjoinresult, (Globals)state[0]);
          break;
        case 1:
          result = BindSixthValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 0:
          // Keeps the frame captured in state[0] for any check value other than FALSE; a FALSE
          // drops that frame from the stream.
          if (arg != Globals.FALSE)
            result = (Flowable)state[0];
          else
            return KStream.theEmptyStream;
          break;
      }
      return result;
    }

    /// <summary>
    /// Copies the rule with the same id over a different environment; globals is passed as null
    /// because the constructor does not use it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new RuleClosure4(closureid, env, null);
    }

    /// <summary>
    /// Rule 3 accepts exactly one argument; zero, two or more arguments yield the empty stream.
    /// Matching starts from the empty PairFrame.
    /// </summary>
    public Flowable ProcessFirstClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			return ProcessFirstClauseWith(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

    /// <summary>
    /// Tries the AmpUnresolved form now and defers the AmpUnresolvedType form as a promise with
    /// label 9, interleaving their frames so either form matches.
    /// </summary>
    public Flowable ProcessFirstClauseWith(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame initialFrame = cframe;
        Flowable matches = EvaluateRestCheck(exp, cframe, env, globals);
        return matches.interleave(new GenericPromise(this, 9, new object[] { exp, initialFrame, env, globals }));
	}

    public Flowable EvaluateGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return EvaluateGuardBody(exp, cframe, env, globals);
	}

    /// <summary>
    /// The checker's non-null result is used as a Compound whose cdr holds the operands; a null
    /// result means the functor differs and nothing matches.
    /// </summary>
    public Flowable EvaluateGuardBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				SymbolCatalog.AmpUnresolvedType)) != null) {
			return ReturnFrameIfNilTail(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

    /// <summary>
    /// Succeeds with the unchanged frame only when no operands follow the functor.
    /// </summary>
    public Flowable ReturnFrameIfNilTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}

    public Flowable EvaluateRestCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				SymbolCatalog.AmpUnresolved)) != null) {
			return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

    public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}

    /// <summary>
    /// Rule 3 body: any match resolves to the unresolved atom; env and globals are unused.
    /// </summary>
    public Flowable ReturnRootStream(Environment env, Globals globals) {
		return WellKnownAtoms.UnresolvedAtom;
	}

    public Flowable ProcessSecondClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			return ProcessSecondClauseWith(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

    /// <summary>
    /// Matches AmpFunType only when at least one operand follows the functor.
    /// </summary>
    public Flowable ProcessSecondClauseWith(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable result = KStream.theEmptyStream;

		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				SymbolCatalog.AmpFunType)) != null) {
			result = AddBindingAndRecurse(((Compound)exp).cdr, cframe, env, globals);
		} 
		return result;
	}

    /// <summary>
    /// Binds TypeSymbol to the first operand and passes the rest on; with no operands the form does
    /// not match. For operands (A B C), TypeSymbol is A and Rest becomes the segment (B C).
    /// </summary>
    public Flowable AddBindingAndRecurse(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			 {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,
						((Flowable) (exp.car))));
			}
			exp = (Compound) exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}

    /// <summary>
    /// Binds Rest to a SegmentAtom over the remaining operands, which may be empty, so this step
    /// always succeeds; iseg is unused.
    /// </summary>
    public Flowable BindSegmentTail(Compound exp,
			Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding((new Binding(SymbolCatalog.Rest,
				((Flowable) (new SegmentAtom(exp, Compound.nil))))));
	}

    /// <summary>
    /// Rule 2 body: applies the GetLowerCompleteName procedure to a one-element argument list
    /// holding the TypeSymbol binding.
    /// </summary>
    public Flowable ApplyEmptyConsLookup(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);
	}

    /// <summary>
    /// Rule 1 likewise needs exactly one argument.
    /// </summary>
    public Flowable ProcessThirdClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			return FlatMapThirdClause(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

    /// <summary>
    /// Every frame from the two type patterns is extended through label 6 with TypeSymbol bound to
    /// the whole matched expression, so the body sees the full form rather than its parts.
    /// </summary>
    public Flowable FlatMapThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable matches = InterleaveFourthClause(exp, cframe, env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
	}

    public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp));
		return cframe;
	}

    /// <summary>
    /// Tries AmpType first and defers AmpTypeDot through label 5; the promise captures the frame
    /// from before matching, so the second pattern starts from the same bindings.
    /// </summary>
    public Flowable InterleaveFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame initialFrame = cframe;
        Flowable matches = CheckFifthFunctor(exp, cframe, env, globals);
        return matches.interleave(new GenericPromise(this, 5, new object[] { exp, initialFrame, env, globals }));
	}

    public Flowable DelegateFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckFourthFunctor(exp, cframe, env, globals);
	}

    public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				SymbolCatalog.AmpTypeDot)) != null) {
			return BindFourthSegment(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

    public Flowable BindFourthSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindFourthSegmentTail(exp, exp, cframe, env, globals);
	}

    /// <summary>
    /// AmpTypeDot accepts any operand count, including none, and binds R to all of them.
    /// </summary>
    public Flowable BindFourthSegmentTail(Compound exp,
			Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding((new Binding(SymbolCatalog.R,
				((Flowable) (new SegmentAtom(exp, Compound.nil))))));
	}

    public Flowable CheckFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				SymbolCatalog.AmpType)) != null) {
			return BindFifthClause(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

    /// <summary>
    /// AmpType needs at least one operand: Name takes the first and R the rest, so operands (N X Y)
    /// give Name N and R (X Y).
    /// </summary>
    public Flowable BindFifthClause(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, ((Flowable) (exp.car))));
			exp = (Compound) exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return BindFifthSegment(exp, exp, cframe, env, globals);
	}

    public Flowable BindFifthSegment(Compound exp,
			Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding((new Binding(SymbolCatalog.R,
				((Flowable) (new SegmentAtom(exp, Compound.nil))))));
	}

    /// <summary>
    /// Rule 1 body. Defines CompleteTypeName from GetCompleteName of the matched type, then
    /// ParentType from GetAncestorAllSources of that name, forcing each result fully so the defined
    /// variables hold settled values. A FALSE condition returns the lower complete name of the
    /// parent; otherwise CompleteTypeName is returned unless it equals -1, in which case the
    /// unresolved atom is.
    /// </summary>
    public Flowable DefineAndApplyChecks(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(SymbolCatalog.CompleteTypeName, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.ParentType, env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.CompleteTypeName).crossCons(Compound.nil), null, globals))).forceAllSolutions();

		// The condition is the NullP test on ParentType, refined through label 4; getHead below
		// reads only its first value.
		Flowable result = env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ParentType)
				.crossCons(Compound.nil), null, globals)
				.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));

		return (result.getHead()==Globals.FALSE)
				? 
                 env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(env.lookupVariable(SymbolCatalog.ParentType)
				.crossCons(Compound.nil), null, globals)
				: 
                 (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CompleteTypeName)
				.crossCons(((Sexp)WellKnownAtoms.MinusOneAtom)
				.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ?
				 (Flowable)env.lookupVariable(SymbolCatalog.CompleteTypeName)
				:
				WellKnownAtoms.UnresolvedAtom);
	}

    /// <summary>
    /// Label 4 step: a symbolic value cannot be decided and raises an error. A non-null parent
    /// (FALSE) leads to an EqualP comparison of the_sexecuting's result for CompleteName and
    /// ParentType against CompleteTypeName; a non-FALSE null test is returned as is.
    /// </summary>
    public Flowable ConditionalReduce(Sexp arg, Environment env, Globals globals) {
		if ( (arg.symbolicP()) ) {
			throw new
            UnknownErrorException("Condition not reducible to constant");
		}
		if((arg==Globals.FALSE))
		     return env.lookupVariable(SymbolCatalog.EqualP).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName
				    , env.lookupVariable(SymbolCatalog.ParentType)).crossCons(env.lookupVariable(SymbolCatalog.CompleteTypeName).crossCons(
				                                        Compound.nil))
				    , null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));

		return arg;
	}

    /// <summary>
    /// Label 3 step: applies the same symbolic guard, then passes the comparison result through
    /// unchanged in both branches.
    /// </summary>
    public Flowable ConditionalFalseOrArg(Sexp arg, Environment env, Globals globals) {
		if ( (arg.symbolicP()) ) {
			throw new
            UnknownErrorException("Condition not reducible to constant");
		}
		if((arg==Globals.FALSE))
		     return Globals.FALSE;

		return arg;
	}

    /// <summary>
    /// Rule 0 likewise needs exactly one argument.
    /// </summary>
    public Flowable ProcessSixthClause(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			return FlatMapSixthClause(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

    /// <summary>
    /// Each AmpId match is extended through label 1 with Id bound to the whole expression.
    /// </summary>
    public Flowable FlatMapSixthClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable matches = CheckSixthFunctor(exp, cframe, env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	}

    public Flowable BindSixthValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, exp));
		return cframe;
	}

    public Flowable CheckSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable result = KStream.theEmptyStream;

        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
              SymbolCatalog.AmpId)) != null) {
          result = BindSixthBinding(((Compound)exp).cdr, cframe, env, globals);
        } 
        return result;
    }

    /// <summary>
    /// AmpId must carry exactly one operand, bound to Name; none or more than one gives no match.
    /// </summary>
    public Flowable BindSixthBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
          cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, ((Flowable) (exp.car))));
        } else {
          return KStream.theEmptyStream;
        }
        return cframe;
	}

    public Flowable DelegateMatch(Environment env, Globals globals) {
		return MatchAndSubstitute(env, globals);
	}

    /// <summary>
    /// Rule 0 body. Looks up Id through the GetModule procedure built over GlobalSymbolTable,
    /// keeping only the first result, and binds it as Module in a fresh frame. If the filter keeps
    /// that frame, the result is the lower complete name of AmpDot applied to the module's
    /// expression and Id; otherwise the Name operand bound by the match is returned.
    /// </summary>
    public Flowable MatchAndSubstitute(Environment env, Globals globals) {
      Sexp litresult = MUtils.the_sexecuting(SymbolCatalog.GetModule
          , env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil)
          , null, globals).getHead();
      Flowable matchresult = KStream.theEmptyStream;
      Frame cframe = PairFrame.nil;

    if((matchresult = FilterMatchResults(BindMatchResult(litresult, cframe, env, globals), env, globals))!=KStream.theEmptyStream) {
        env = env.adjoin((Frame)matchresult.getHead());
        return env.lookupVariable(SymbolCatalog.GetLowerCompleteName).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.CompleteNameToExp).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(Compound.nil), null, globals)
                      .crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil)), null, globals)
                                    .crossCons(Compound.nil), null, globals);
    }
    else {
        // Fallback path: Name still comes from the match frame that apply or call already adjoined
        // to env.
        cframe = PairFrame.nil;
        env = env.adjoin((Frame)cframe.getHead());
        return env.lookupVariable(SymbolCatalog.Name);
    }

	}

    /// <summary>
    /// Keeps matchresult only when CheckNotFalse, evaluated with its bindings, is not FALSE. A
    /// single value is tested directly; a multi-valued result is flatmapped through label 0, which
    /// keeps the frame once for each non-FALSE value.
    /// </summary>
    public Flowable FilterMatchResults(Flowable matchresult, Environment env, Globals globals) {
		if((matchresult==KStream.theEmptyStream)) {
          return KStream.theEmptyStream;
        }
        else {
          Flowable dd = null;
          dd = CheckNotFalse(env.adjoin((Frame)matchresult), globals);
          if ( (dd==KStream.theEmptyStream) ) {
            dd=KStream.theEmptyStream;
          }
          else if(dd.isSingletonStream()) {
            if( (dd != Globals.FALSE) ) {
              dd = matchresult;
            }
            else {
              dd=KStream.theEmptyStream;
            }
          }
          else {
            dd = dd.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
          }
          return dd;
        }
	}

    /// <summary>
    /// TRUE only when Module is a string that differs from Name; a non-string Module, or one equal
    /// to Name, gives FALSE. Only the first value of each predicate's result is tested.
    /// </summary>
    public Flowable CheckNotFalse(Environment env, Globals globals) {
		Flowable result1;
		if (env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
			if (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Module)
				.crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				result1 = Globals.FALSE;
			else
				result1 = Globals.TRUE;
		} else
			result1 = Globals.FALSE;

		return result1;
	}

	/// <summary>
	/// Binds Module to the lookup result without checking it; a FALSE or other non-string value is
	/// rejected later by CheckNotFalse.
	/// </summary>
	public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Module, exp));
		return cframe;
	}
  }
}
