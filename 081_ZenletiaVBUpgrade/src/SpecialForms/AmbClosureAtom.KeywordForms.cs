using System;

namespace Zenletia.VBUpgrade.SpecialForms
{
public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	/// <summary>
	/// Succeeds only when the argument list holds exactly one element and that element is equalp to
	/// CachedLists.VbUseDefault. For (VbUseDefault) the frame comes back. For nil, for a
	/// two-element list, or for any other single element, the empty stream comes back.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLoneKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// Read the negation as: the list is non-nil, its cdr is nil, and its car equalp the
		// keyword. Because || short-circuits, the nil test runs first, so cdr and car are never
		// read on the empty list.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbUseDefault)))
		{
			// The frame itself serves as the Flowable result, and no binding is added.
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Matches functor SymbolCatalog.AmpId with the single argument VbTrue, by handing the argument
	/// list to CheckLoneSymbolTail.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// The matcher's result overwrites the exp parameter, and null means no match. A non-null
		// result is cast to Compound so that its cdr, the argument list, can be read.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
		{
			return CheckLoneSymbolTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Uses the same one-element test as CheckLoneKeywordTail, but against CachedLists.VbTrue.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLoneSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbTrue)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Merges two alternatives with interleave. The first is computed here by DispatchDefineForm.
	/// The second is passed as a GenericPromise built from this object, selector 15 and the
	/// original four arguments.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// cframe is never reassigned in this method, so memberCtx and cframe hold the same frame.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame memberCtx = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstResult = null;
		// No failure test is made: interleave is called on firstResult even when it is the empty
		// stream.
		firstResult = DispatchDefineForm(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStatement = firstResult;
		AmbClosureAtom genericPromiseContextReference = this;
		// The argument array follows this method's parameter order: exp, frame, env, globals.
		return retStatement.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)genericPromiseContextReference,(int)15,
			new object[] {exp, memberCtx, env, globals}));
	}
	
	/// <summary>
	/// Adds no logic of its own; the result is exactly what DispatchSymbolForm returns.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchSymbolForm(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Adds no logic of its own; the result is exactly what DispatchKeywordAlt returns.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchKeywordAlt(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Adds no logic of its own; the result is exactly what DispatchOperatorForm returns.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchOperatorForm(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Matches functor SymbolCatalog.AmpNeg with the single argument CachedLists.Value2, through
	/// CheckKeywordTail.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNeg)) != null)
		{
			return CheckKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// For (Value2) the frame is returned. For (Value2 Value2) the non-nil cdr makes the test fail.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.Value2)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Uses the same AmpNeg functor test as DispatchSymbolForm, but the tail must be
	/// CachedLists.Value1 instead.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchKeywordAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNeg)) != null)
		{
			return CheckAltKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Applies the one-element test against CachedLists.Value1.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAltKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.Value1)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// DispatchKeywordForm and DispatchDefineForm also match functor AmpId. These three differ only
	/// in the keyword their tail checkers require, which here is VbUseDefault.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null)
		{
			return CheckOperatorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Applies the same test as CheckLoneKeywordTail, against VbUseDefault.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbUseDefault)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Accepts the same pattern as DispatchKeywordForm, functor AmpId with the single argument
	/// VbTrue. InterleaveWithPromise calls this method for its immediate alternative.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null)
		{
			return CheckDefineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Applies the one-element test against CachedLists.VbTrue.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbTrue)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Matches functor SymbolCatalog.AmpParamList and passes its argument list to BindTwoArguments.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList)) != null)
		{
			return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// p9 is reused for each test, and true always means that step failed.
		Boolean p9 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!p9)
		{
			// The raw element, cast to Flowable, becomes P's value. The frame returned by
			// addBinding replaces cframe for all later steps.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.
		p9 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!p9)
		{
			p9 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals);
			if (!p9)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.I, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 	// end of if.
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.
		// exp is passed both as the loop cursor and as iseg; iseg is only forwarded into the
		// deferred argument array.
		return EvaluateSequenceFlatmap(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Walks the list, running EvaluateHead on each element and carrying a frame (atom) into the
	/// next step. An empty-stream result stops the walk while exp is still non-nil, so
	/// ReturnFrameIfEmpty yields the empty stream. For an empty list the loop body never runs, and
	/// cframe is returned.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStatementExpression2 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame atom = cframe;
		while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// Failure is detected by reference equality with KStream.theEmptyStream.
			if (!((retStatementExpression2 = EvaluateHead(exp.car, atom, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// exp advances before the branch, so the flatmap call below receives only the
				// elements after the one just evaluated.
				exp = exp.cdr;
				// If the result is not a singleton stream, its head is cast to Frame and used for
				// the next element. If it is a singleton, the remaining tail goes to flatmap.
				if (!retStatementExpression2.isSingletonStream())
				{
					atom = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retStatementExpression2.getHead();
				}
				else
				{
					// The GenericInternalFunction carries this object, selector 12 and the array
					// (rest, iseg, env, globals); no frame is placed in the array.
					return retStatementExpression2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,(int)12,
						new object[] {exp, iseg, env, globals}));
				} 	// end of if.
			}
			else
			{
				return ReturnFrameIfEmpty(exp, cframe, env, globals);
			} 	// end of if.
		} 	// end of while
		// Reached only with exp at nil, so this returns cframe, the frame the method was called
		// with.
		return ReturnFrameIfEmpty(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Delegates to DispatchEmptyForm, so each element after the second argument must be an
	/// AmpDefaultValue form with no arguments.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchEmptyForm(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Converts the loop's final cursor into a result: the frame when the list was fully consumed,
	/// the empty stream when an element failed.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Matches functor SymbolCatalog.AmpDefaultValue and, through CheckEmptyTail, requires an empty
	/// argument list.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDefaultValue)) != null)
		{
			return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Unlike the keyword checkers, this accepts only nil, so even a single argument fails the
	/// form.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Uses the same AmpParamList functor test as DispatchBindingForm, but routes the arguments to
	/// BindFirstArgument, which binds only P.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchBindingListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList)) != null)
		{
			return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Requires at least one argument. It binds the first to P and passes the rest, with the
	/// extended frame, to EvaluateRestInterleave. An empty argument list yields the empty stream.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.
		return EvaluateRestInterleave(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// With no elements left, EvaluateAllForms on nil returns the frame unchanged. If the first
	/// element equalp CachedLists.Value2, two alternatives are interleaved: the elements after it,
	/// and the whole rest including it. Otherwise only the whole rest is evaluated.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// p9 is true when elements remain, so the !p9 branch handles the nil list.
		Boolean p9 = !(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp);
		if (!p9)
		{
			return EvaluateAllForms(exp, cframe, env, globals);
		}
		else
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = CheckHeadKeyword(exp.car, cframe, env, globals);
			if (!(exp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Both EvaluateAllForms calls run before interleave, because C# evaluates
				// arguments first. The second result is cast to Forzable instead of being wrapped
				// in a GenericPromise.
				return EvaluateAllForms(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)EvaluateAllForms(exp, cframe, env, globals));
			}
			else
			{
				return EvaluateAllForms(exp, cframe, env, globals);
			} 	// end of if.
		} 	// end of if.

	}
	
	/// <summary>
	/// Tests a single element rather than a list, and calls equalp on it directly, so exp must not
	/// be null.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (!exp.equalp(CachedLists.Value2))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

		return cframe;
	}
	
	/// <summary>
	/// Starts EvaluateSequenceChain with the list as both cursor and iseg.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return EvaluateSequenceChain(exp, exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Runs the same loop as EvaluateSequenceFlatmap, but steps with EvaluateFormStep, uses flatmap
	/// selector 11 and ends with ReturnFrameIfEmptyAlt. A failed element yields the empty stream,
	/// and a fully consumed list returns the cframe passed in.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStatementExpression1 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame atom2 = cframe;
		while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			if (!((retStatementExpression1 = EvaluateFormStep(exp.car, atom2, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if (!retStatementExpression1.isSingletonStream())
				{
					atom2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)retStatementExpression1.getHead();
				}
				else
				{
					// Selector 11 tells this continuation apart from the one built in
					// EvaluateSequenceFlatmap, which uses 12. The array again holds the
					// unprocessed tail, iseg, env and globals.
					return retStatementExpression1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,(int)11,
						new object[] {exp, iseg, env, globals}));
				} 	// end of if.
			}
			else
			{
				return ReturnFrameIfEmptyAlt(exp, cframe, env, globals);
			} 	// end of if.
		} 	// end of while
		return ReturnFrameIfEmptyAlt(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Delegates to DispatchSequenceForm, so each element must be an AmpDefaultValue form with no
	/// arguments.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchSequenceForm(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Returns the frame when the cursor reached nil, and the empty stream when an element failed
	/// first.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Applies the same test as DispatchEmptyForm: functor AmpDefaultValue with an empty argument
	/// list, checked by CheckSequenceTail.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDefaultValue)) != null)
		{
			return CheckSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Accepts only an empty argument list.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
	
	/// <summary>
	/// Built like InterleaveWithPromise: the immediate alternative comes from z1213125, and the
	/// GenericPromise uses selector 10 over the original arguments.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromiseAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame memberCtx = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstResult = null;
		firstResult = z1213125(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retStatement = firstResult;
		AmbClosureAtom genericPromiseContextReference = this;
		return retStatement.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)genericPromiseContextReference,(int)10,
			new object[] {exp, memberCtx, env, globals}));
	}
	
	/// <summary>
	/// Adds no logic of its own; the result is exactly what DispatchRestForm returns.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToRestForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		return DispatchRestForm(exp, cframe, env, globals);

	}
	
	/// <summary>
	/// Matches functor SymbolCatalog.AmpCall and passes the argument list of the matched form to
	/// m213142. If there is no match, the empty stream is returned.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchRestForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpCall)) != null)
		{
			return m213142(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 	// end of if.

	}
}
}
