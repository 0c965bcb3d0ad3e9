/*
 * Implements four pattern-rewrite rules as one closure type, with closureid choosing which rule
 * apply runs. apply first matches the argument list into a Frame of bindings, or the empty stream
 * on a mismatch. It then adjoins that frame onto the captured environment and builds the result by
 * applying rewrite functions looked up there. When exp is CallxOperatorAtom, the match stream is
 * handled with flatmap, and each GenericInternalFunction label re-enters call, so the label
 * numbers used in apply, EvaluateFirstThenRest and call must agree.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{

	[System.Serializable]
	public class ProcedureClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 0 is simple, 1 is nested with a guarded first argument, 2 has a
		/// trailing End segment, and 3 is a pair. Any other value matches no case in apply, so
		/// apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only cid and env are kept, which is why getcopy can
		/// pass null for it.
		/// </summary>
		public ProcedureClosure (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable parsedargs = null;
			switch (closureid) 
			{
			// Rule 3 needs exactly two arguments and builds its expansion directly, even when exp
			// is CallxOperatorAtom.
			case 3:
			parsedargs = BindPairArguments (args, env, globals);
			if (object.ReferenceEquals(parsedargs, KStream.theEmptyStream) == false) 
			{
				ret = BuildPairExpansion (env.adjoin ((Frame) parsedargs.getHead ()), globals);
			}
			break;
			case 2:
			parsedargs = BindArgumentsSegment (args, env, globals);
			if (object.ReferenceEquals(parsedargs, KStream.theEmptyStream) == false) 
			{
				// For an ordinary call only the first matching frame is expanded; for
				// CallxOperatorAtom every frame in the stream is expanded through call label 5.
				if (object.ReferenceEquals(exp, VbStatementSymbols.CallxOperatorAtom) == false)
				{
				ret = BuildAppendExpansion (env.adjoin ((Frame) parsedargs.getHead ()), globals);
				}
				else
				{
				ret = parsedargs.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
				}
			}
			break;
			case 1:
			// Rule 1 can yield several frames because its first argument is matched and then
			// filtered by the GenerateCsharpAtom guard; label 4 expands each of them.
			parsedargs = EvaluateFirstThenRest (args, env, globals);
			if (object.ReferenceEquals(parsedargs, KStream.theEmptyStream) == false) 
			{
				if (object.ReferenceEquals(exp, VbStatementSymbols.CallxOperatorAtom) == false)
				{
				ret = BuildNestedExpansion (env.adjoin ((Frame) parsedargs.getHead ()), globals);
				}
				else
				{
				ret = parsedargs.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
				}
			}
			break;
			case 0:
			// Rule 0 needs at least two arguments; label 0 in call repeats the direct branch for
			// each frame.
			parsedargs = BindTwoArgumentsSegment (args, env, globals);
			if (object.ReferenceEquals(parsedargs, KStream.theEmptyStream) == false) 
			{
				if (object.ReferenceEquals(exp, VbStatementSymbols.CallxOperatorAtom) == false)
				{
				ret = BuildSimpleExpansion (env.adjoin ((Frame) parsedargs.getHead ()), globals);
				}
				else
				{
				ret = parsedargs.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
				}
			}
			break;
			}
			// A failed match is signalled only by the empty stream. Under CallxOperatorAtom the
			// result stays empty, a symbol is returned unchanged, and anything else is outside the
			// supported language. An unknown closureid leaves parsedargs null, so this test is
			// false and ret stays null.
			if (object.ReferenceEquals(parsedargs, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, VbStatementSymbols.CallxOperatorAtom))
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: state holds the values captured
		/// when the function was created, and arg is one stream element.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			Flowable result;
			switch (label)
			{
			case 5:
			// The adjoined environment is stored in the static field before the expansion reads
			// it, and labels 0, 4 and 5 each overwrite it.
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			ret = BuildAppendExpansion (InternalFunction.addjoinresult, (Globals) state[0]);
			break;
			case 4:
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			ret = BuildNestedExpansion (InternalFunction.addjoinresult, (Globals) state[0]);
			break;
			case 3:
			// Receives a frame that already holds Assign, Condition and Update, and adds
			// ForStmtAtom and the NextAtom segment taken from the remaining arguments in state[0].
			ret = BindHeadAndSegment ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 2:
			// Guard for rule 1: GenerateCsharpAtom is looked up with the frame in scope. The empty
			// stream or a single FALSE drops the frame, and any other single value keeps it. A
			// longer stream keeps one copy of the frame per non-FALSE element via label 1.
			result = LookupResultVariable (((Environment) state[0]).adjoin ((Frame) arg), (Globals) state[1]);
			if (object.ReferenceEquals(result, KStream.theEmptyStream))
			{
				ret = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream ())
				{
					if (object.ReferenceEquals(result, Globals.FALSE) == false)
					{
						return arg;
					}
					ret = KStream.theEmptyStream;
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 1, new object[]{arg}));
				}
			}
			break;
			case 1:
			// Label 1 keeps the captured frame for any element other than FALSE; FALSE yields no
			// result.
			if (object.ReferenceEquals(arg, Globals.FALSE) == false)
			{
				ret = (Flowable) state[0];
			}
			else
			{
				return KStream.theEmptyStream;
			}
			break;
			case 0:
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			ret = BuildSimpleExpansion (InternalFunction.addjoinresult, (Globals) state[0]);
			break;
			}
			return ret;
		}
		/// <summary>
		/// Rebinds the same rule to a new environment; globals is null because the constructor does
		/// not keep it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new ProcedureClosure (closureid, env, null);
		}
		public Flowable BindPairArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// For args (x T) the frame binds ElemAtom to x and TypeAtom to T; one or three
			// arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ElemAtom, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.TypeAtom, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildPairExpansion (Environment env, Globals globals)
		{
			// Result is ForElemMarker applied to the two-element list (ResRewrite of Elem,
			// ResRewrite of Type); each ResRewrite call receives its bound value wrapped in a
			// one-element list.
			return env.lookupVariable (VbStatementSymbols.ForElemMarker).apply (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ElemAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.TypeAtom).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)), null, globals);
		}
		public Flowable BindArgumentsSegment (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// For args (a c x y) the frame binds AssignAtom to a, ConditionAtom to c and EndAtom
			// to a segment over (x y). With exactly (a c) the segment is empty, and fewer than two
			// arguments fail.
			bool wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.AssignAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ConditionAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddSegmentBinding ((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the end of the list, so it holds every argument left
			// after the fixed ones.
			return cframe = cframe.addBinding (new Binding (VbStatementSymbols.EndAtom, new SegmentAtom (exp, Compound.nil) as Flowable));
		}
		public Flowable BuildAppendExpansion (Environment env, Globals globals)
		{
			// The rewritten End value is joined with crossAppend rather than crossCons, so its
			// elements are spliced into the argument list after the rewritten Assign and Condition
			// values.
			return env.lookupVariable (VbStatementSymbols.ForControlMarker).apply (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.AssignAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ConditionAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.EndAtom).crossCons (Compound.nil), null, globals).crossAppend (Compound.nil))), null, globals);
		}
		public Flowable EvaluateFirstThenRest (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				// The first argument must itself be a ForControlKeyword form with three operands.
				// Its bindings start the frame, label 2 filters it, and label 3 binds the
				// remaining arguments onto it.
				Flowable head1 = EvaluateSexp (exp.car, cframe, env, globals);
				return head1.flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindHeadAndSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs at least one remaining argument, which is bound to ForStmtAtom; the rest
			// becomes the NextAtom segment.
			bool wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ForStmtAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentOnly ((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable BindSegmentOnly (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (VbStatementSymbols.NextAtom, new SegmentAtom (exp, Compound.nil) as Flowable));
		}
		public Flowable LookupResultVariable (Environment env, Globals globals)
		{
			return env.lookupVariable (VbStatementSymbols.GenerateCsharpAtom);
		}
		public Flowable EvaluateSexp (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckFunctorExpression ((Sexp) exp, cframe, env, globals);
		}
		public Flowable CheckFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression counts as no match; otherwise the
			// operands after the head are bound.
			exp = WfeHelper.wfeFunctorCheckExpression (exp, VbStatementSymbols.ForControlKeyword);
			if (exp != null)
			{
				return BindThreeArguments (((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThreeArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (init cond step) this binds AssignAtom, ConditionAtom and UpdateAtom in that
			// order; any other count fails.
			if (exp.Length () == 3)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.AssignAtom, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ConditionAtom, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.UpdateAtom, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildNestedExpansion (Environment env, Globals globals)
		{
			// Builds ForMarker applied to four items: ExpListMarker over the spliced rewritten
			// Assign, the rewritten Condition, ExpListMarker over the spliced rewritten Update,
			// and the rewritten ForStmt.
			return env.lookupVariable (VbStatementSymbols.ForMarker).apply (env.lookupVariable (VbStatementSymbols.ExpListMarker).apply (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.AssignAtom).crossCons (Compound.nil), null, globals).crossAppend (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ConditionAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ExpListMarker).apply (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.UpdateAtom).crossCons (Compound.nil), null, globals).crossAppend (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ForStmtAtom).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)))), null, globals);
		}
		public Flowable BindTwoArgumentsSegment (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// For (h s n1 n2) this binds ForControlAtom to h, ForStmtAtom to s and NextAtom to a
			// segment over (n1 n2); fewer than two arguments fail.
			bool wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ForControlAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			wfeflag = object.ReferenceEquals(exp, Compound.nil) ;
			if (wfeflag == false)
			{
				cframe = cframe.addBinding (new Binding (VbStatementSymbols.ForStmtAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddSegmentOnlyBinding ((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable AddSegmentOnlyBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (VbStatementSymbols.NextAtom, new SegmentAtom (exp, Compound.nil) as Flowable));
		}
		public Flowable BuildSimpleExpansion (Environment env, Globals globals)
		{
			// ForMarker receives the rewritten ForControl and ForStmt, followed by the spliced
			// elements of the rewritten Next segment, in the same shape as BuildAppendExpansion.
			return env.lookupVariable (VbStatementSymbols.ForMarker).apply (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ForControlAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.ForStmtAtom).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (VbStatementSymbols.ResRewrite).apply (env.lookupVariable (VbStatementSymbols.NextAtom).crossCons (Compound.nil), null, globals).crossAppend (Compound.nil))), null, globals);
		}
	}
}
