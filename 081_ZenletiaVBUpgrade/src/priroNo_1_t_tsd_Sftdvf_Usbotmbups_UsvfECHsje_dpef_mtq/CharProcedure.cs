/*
 * Implements four rewrite procedures over parsed Visual Basic syntax trees, and closureid selects
 * which one apply runs. Each procedure matches its argument list into a frame of bindings, then
 * builds a new expression by applying procedures looked up in the environment to those bindings.
 * The Match methods return either a frame, the empty stream or a stream of frames. Those results
 * are chained with flatmap and interleave, through GenericInternalFunction and GenericPromise
 * objects that call back into call with a numeric label and a captured state array. When no match
 * succeeds, apply returns the empty stream under CallXOperator, returns exp itself when it is a
 * SymbolAtom, and otherwise throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Closure whose env comes from ClosureAtom; apply matches against it and the conversion labels
	/// in call adjoin matched frames to it.
	/// </summary>
	[System.Serializable]
	public class CharProcedure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list, meaning a non-nil list with a nil cdr, and
		/// passes that element on with an empty frame. For (x) matching continues; for () or (x y)
		/// the result is the empty stream.
		/// </summary>
		public Flowable MatchCancelSubDecl( Compound exp,  Environment env,  Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCancelSubDeclFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null unless exp is a VbSubDeclKeyword form.
		/// On success, the cdr of the checked compound (the fields after the functor) is matched
		/// next.
		/// </summary>
		public Flowable MatchCancelSubDeclFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return MatchCancelSubDeclFields(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// Binds exactly seven fields by position, in this order: Modifiers, Type, MethodName,
		/// Args, Imps, Body, HandlesName. Any other length fails. The frame itself is returned as
		/// the single result, and apply reads it back as a Frame through getHead.
		/// </summary>
		public Flowable MatchCancelSubDeclFields( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// Rewrites Body first and then wraps the declaration the same way ConvertSubDecl does.
		/// Before that, EventArgsName is defined in the environment, because both the new Body and
		/// the second VbArg read it back from there.
		/// </summary>
		public Flowable ConvertCancelSubDecl( Environment env,  Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.EventArgsName, CachedCompounds.EventArgsName)).forceAllSolutions();
			// The new Body is ChangeEventParam applied to four values: GetEventNameAt(ZeroValue,
			// Args, CancelName), IntegerKeyword called with no arguments,
			// StringAppend(EventArgsName, CancelSuffix), and the old Body. The old Body is read
			// inside this expression before setVariable stores the replacement, and
			// forceAllSolutions runs the update before the return statement reads Body.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(((Sexp) CachedCompounds.ZeroValue).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(((Sexp) CachedCompounds.CancelName).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(((Sexp) CachedCompounds.CancelSuffix).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons((Flowable) Compound.nil)))), null, globals)).forceAllSolutions();
			// Produces Seq(ChangeRubyEventParamsToWfcEvents(Segment(VbArg(FALSE,
			// Constructor(NewEventSenderArg), EventSenderName), VbArg(FALSE,
			// Constructor(NewEventArgs), EventArgsName)), VbSubDecl(Modifiers, Type, MethodName,
			// Args, Imps, Body, HandlesName))). The seven fields go back in their matched order,
			// so the declaration keeps its shape apart from Body.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) CachedCompounds.EventSenderName).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.EventArgsName).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons((Flowable) Compound.nil))))))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds Exp to the sole element of a one-element argument list without checking its
		/// structure. The call form is examined later, in BuildNewParams.
		/// </summary>
		public Flowable MatchCallExp( Compound exp,  Environment env,  Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// NewParams is computed first; ChangeCallEventParams then receives Exp and NewParams. When
		/// Exp is not a call form, NewParams is Compound.nil.
		/// </summary>
		public Flowable ConvertCallExp( Environment env,  Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.NewParams, BuildNewParams(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches only the first solution of Exp (getHead) as a call form. On success it adjoins
		/// the first matched frame and returns New(Constructor((AfterUpdateEventArgsTypeName)),
		/// Param()). On failure it returns Compound.nil rather than the empty stream.
		/// </summary>
		public Flowable BuildNewParams( Environment env,  Globals globals)
		{
			
			Flowable match = null;
			
			Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			
			Frame frame = PairFrame.nil;
			
			if (!(((match = MatchCallForm(head, frame, env, globals))) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) match.getHead());
				// The one-element argument list for Constructor is built on first use, stored in
				// CachedCompounds.EventCompoundSlot46 and reused on later calls.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot46 != null ? CachedCompounds.EventCompoundSlot46 : (CachedCompounds.EventCompoundSlot46 = new Compound(CachedCompounds.AfterUpdateEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			} //If
		}
		/// <summary>
		/// wfeCheckExpression returns null for an unacceptable expression; otherwise the result is
		/// treated as a Compound and its elements are matched.
		/// </summary>
		public Flowable MatchCallForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallFormElements((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// A call form is an operator, then a function reference, then any further arguments. Each
		/// frame from the operator match continues through label 9 into MatchFunctionRef with the
		/// cdr. Example: (Call f a b) binds FunctionRef to f and Rest to (a b); (Call) fails
		/// because no function reference follows.
		/// </summary>
		public Flowable MatchCallFormElements( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchCallOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchFunctionRef( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
			return MatchCallRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest is a SegmentAtom running from exp to the end of the list, so it can be empty: (Call
		/// f) binds Rest to an empty segment.
		/// </summary>
		public Flowable MatchCallRest( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			
			object ret = cframe.addBinding(new Binding(SymbolTable2.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return (Flowable) ret;
		}
		/// <summary>
		/// Two operator alternatives are tried. CallKeyword is matched now; FuncallKeyword is
		/// matched through a GenericPromise with label 8, which is evaluated only when the
		/// interleaved stream reaches it. lastFrame keeps the incoming frame so the deferred
		/// alternative starts from the same bindings.
		/// </summary>
		public Flowable MatchCallOperator( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			Frame lastFrame = cframe;
			Flowable callMatch = null;
			callMatch = MatchCallKeyword(exp, cframe, env, globals);
			return callMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, lastFrame, env, globals}));
		}
		/// <summary>
		/// Accepts either the bare keyword or a typed expression whose inner expression is the
		/// keyword. Success adds no binding and returns the frame unchanged.
		/// </summary>
		public Flowable MatchFuncallKeyword( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Works like MatchFuncallKeyword, but for CallKeyword.
		/// </summary>
		public Flowable MatchCallKeyword( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!((exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Uses the same one-element check, functor check and seven-field binding as the cancel
		/// variant. apply runs this chain for closureid 1 and converts the result with
		/// ConvertSubDecl.
		/// </summary>
		public Flowable MatchSubDecl( Compound exp,  Environment env,  Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSubDeclFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchSubDeclFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return MatchSubDeclFields(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchSubDeclFields( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp.Length() == 7)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// Builds the same Seq wrapper as ConvertCancelSubDecl, but keeps Body as matched. It names
		/// the second VbArg with CachedCompounds.EventArgsName directly and defines nothing in the
		/// environment.
		/// </summary>
		public Flowable ConvertSubDecl( Environment env,  Globals globals)
		{
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) CachedCompounds.EventSenderName).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) CachedCompounds.EventArgsName).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons((Flowable) Compound.nil))))))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
		}
		/// <summary>
		/// Expects (ParamNum Segment DefaultName). The first element binds ParamNum. The second
		/// must be a SegmentAtom whose elements are scanned for the selected argument. Through
		/// label 5, the remainder must hold exactly one DefaultName. Example: with ParamNum 1 and a
		/// segment of two VbArg forms whose last fields are a and b, Name becomes b.
		/// </summary>
		public Flowable MatchParamAt( Compound exp,  Environment env,  Globals globals)
		{
			
			bool isEmpty = false;
			Frame cframe;
			cframe = PairFrame.nil;isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.ParamNum, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
			isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty)
			{
				// Each frame from the segment scan is passed, together with the list after the
				// segment, to label 5, which runs MatchDefaultName.
				return MatchArgsSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		/// <summary>
		/// Requires exactly one remaining element; a missing or extra element makes the whole
		/// MatchParamAt match fail.
		/// </summary>
		public Flowable MatchDefaultName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.DefaultName, (Flowable) exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
			return cframe;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted, and its segmentValue supplies the list of argument
		/// forms.
		/// </summary>
		public Flowable MatchArgsSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchArgsElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchArgsElements( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchLeadingArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in turn, with S1 bound to the prefix that starts at iseg and ends
		/// just before exp. The SegmentAtom stored in the frame is the same object that setEnd
		/// extends after each failed position, so every attempt sees the prefix for its own
		/// position. On the first success the method returns at once, which leaves that object
		/// fixed. Later positions are explored lazily through label 4, which restarts from exp.cdr
		/// with lastFrame and a new SegmentAtom.
		/// </summary>
		public Flowable MatchLeadingArgs( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			
			Frame lastFrame = cframe;
			Flowable argMatch = null;
			
			object segmentEnd = exp;
			
			object segmentStart = iseg;
			
			SegmentAtom subsegment = new SegmentAtom((Compound) segmentStart, (Compound) segmentEnd);
			
			cframe = cframe.addBinding(new Binding(SymbolTable2.S1, (Flowable) subsegment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!(((argMatch = MatchArgAt(exp, cframe, env, globals))) == KStream.theEmptyStream))
				{
					return argMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, lastFrame, env, globals}));
				}
				exp = exp.cdr;
				subsegment.setEnd(exp);
			}
			// exp is nil at this point, so this call yields the empty stream when no position
			// matched.
			return MatchArgAt(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each position goes through three stages. The element must be a VbArg, which binds
		/// SymbolA and Name. Label 2 keeps the frame only when the length of S1 equals ParamNum.
		/// Label 3 then binds S2 to the elements after the selected one. S1 counts the elements
		/// before the position, so ParamNum works as a zero-based index: ParamNum 0 can pass only
		/// at the first argument.
		/// </summary>
		public Flowable MatchArgAt( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchTrailingArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return BindTrailingArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 runs from exp to the end of the list, and it is empty when the selected argument is
		/// the last one.
		/// </summary>
		public Flowable BindTrailingArgs( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			object ret = cframe.addBinding(new Binding(SymbolTable2.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return (Flowable) ret;
		}
		/// <summary>
		/// Evaluates Equals(SegmentLength(S1), ParamNum) through environment procedures. The result
		/// may be a single value or a stream, and label 2 handles both.
		/// </summary>
		public Flowable CheckLeadingArgsLength( Environment env,  Globals globals)
		{
			return env.lookupVariable(SymbolTable2.EqualsKeyword).apply(env.lookupVariable(SymbolTable2.SegmentLength).apply(env.lookupVariable(SymbolTable2.S1).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamNum).crossCons((Flowable) Compound.nil)), null, globals);
		}
		public Flowable MatchArg( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchVbArg(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element must pass the functor check for VbArgKeyword. Its fields after the functor
		/// are then split into a prefix and a final name.
		/// </summary>
		public Flowable MatchVbArg( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return MatchVbArgFields(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
		}
		public Flowable MatchVbArgFields( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchVbArgPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same scanning scheme as MatchLeadingArgs, binding the prefix to SymbolA.
		/// MatchVbArgName succeeds only on the last cell, so at most one frame results. For fields
		/// (FALSE ctor x), SymbolA is (FALSE ctor) and Name is x. A VbArg with no fields fails.
		/// </summary>
		public Flowable MatchVbArgPrefix( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			
			Frame lastFrame = cframe;
			Flowable nameMatch = null;
			
			object segmentEnd = exp;
			
			object segmentStart = iseg;
			
			SegmentAtom subsegment = new SegmentAtom((Compound) segmentStart, (Compound) segmentEnd);
			
			cframe = cframe.addBinding(new Binding(SymbolTable2.SymbolA, (Flowable) subsegment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!(((nameMatch = MatchVbArgName(exp, cframe, env, globals))) == KStream.theEmptyStream))
				{
					return nameMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, lastFrame, env, globals}));
				}
				exp = exp.cdr;
				subsegment.setEnd(exp);
			}
			return MatchVbArgName(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-cell tail and binds Name to its element.
		/// </summary>
		public Flowable MatchVbArgName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				cframe = cframe.addBinding(new Binding(SymbolTable2.Name, (Flowable) exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			} //If
			return cframe;
		}
		/// <summary>
		/// This is the result for closureid 0: the Name taken from the VbArg at position ParamNum.
		/// </summary>
		public Flowable ReturnParamName( Environment env,  Globals globals)
		{
			return env.lookupVariable(SymbolTable2.Name);
		}
		/// <summary>
		/// Dispatches the continuation objects created above. label selects the step, state holds
		/// the values captured when the object was built, and arg is the element being flatmapped.
		/// Labels 10, 7 and 6 convert one frame each for closureid 3, 1 and 0 under CallXOperator.
		/// Labels 9, 5, 3, 2 and 1 use arg to continue matching. Labels 8, 4 and 0 resume deferred
		/// alternatives from state alone.
		/// </summary>
		public override Flowable call( int label,  object[] state,  Sexp arg)
		{
			
			Flowable retval = null;
			switch (label)
			{
				
				case 10: 
					// addjoinresult is a static field on InternalFunction, so it is shared across
					// instances; the adjoined environment is stored there and read on the next
					// line.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ConvertCancelSubDecl(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 9: 
					retval = MatchFunctionRef((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 8: 
					retval = MatchFuncallKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				
				case 7: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ConvertSubDecl(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ReturnParamName(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 5: 
					retval = MatchDefaultName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 4: 
					retval = MatchLeadingArgs(((Compound) state[0]).cdr, (Compound) state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				case 3: 
					retval = MatchTrailingArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 2: 
					
					Flowable c = null;
					
					// Filters one frame by the leading-length test. A single result other than
					// FALSE returns the frame itself, while FALSE or an empty stream drops it. A
					// multi-result stream goes through label 1, which yields the frame once for
					// each result that is not FALSE.
					c = CheckLeadingArgsLength(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if ((c == KStream.theEmptyStream))
					{
						retval = KStream.theEmptyStream;
					}
					else if (c.isSingletonStream())
					{
						if ((c != Globals.FALSE))
						{
							return arg;
						}
						else
						{
							retval = KStream.theEmptyStream;
						} //If
					}
					else
					{
						return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{arg}));
					} //If
					break;
				
				case 1: 
					if ((arg != Globals.FALSE))
					{
						retval = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					} //If
					break;
				
				case 0: 
					retval = MatchVbArgPrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return retval;
		}
		/// <summary>
		/// Selects the procedure apply runs: 0 looks up a parameter name, 1 converts a sub
		/// declaration, 2 converts a call expression, and 3 converts a cancel sub declaration.
		/// </summary>
		public int closureid = 0;
		
		public CharProcedure( int cid,  Environment env,  Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Without CallXOperator, only the first matched frame (rexp.getHead()) is converted. With
		/// CallXOperator, frames are flatmapped through label 10, 7 or 6 so that each one is
		/// converted. closureid 2 converts the first frame regardless of exp.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			
			Flowable retval = null;
			
			Flowable rexp = null;
			switch (closureid)
			{
				
				case 3:
					rexp = MatchCancelSubDecl(args, env, globals);
					if ((rexp != KStream.theEmptyStream))
					{
						if ((exp != SymbolTable2.CallXOperator))
						{
							retval = ConvertCancelSubDecl(env.adjoin((Frame) rexp.getHead()), globals);
						}
						else
						{
							retval = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{globals}));
						} //If
					} //If
					break;
				
				case 2:
					rexp = MatchCallExp(args, env, globals);
					if ((rexp != KStream.theEmptyStream))
					{
						retval = ConvertCallExp(env.adjoin((Frame) rexp.getHead()), globals);
					} //If
					break;
				
				case 1:
					rexp = MatchSubDecl(args, env, globals);
					if ((rexp != KStream.theEmptyStream))
					{
						if ((exp != SymbolTable2.CallXOperator))
						{
							retval = ConvertSubDecl(env.adjoin((Frame) rexp.getHead()), globals);
						}
						else
						{
							retval = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
						} //If
					} //If
					break;
				
				case 0:
					rexp = MatchParamAt(args, env, globals);
					if ((rexp != KStream.theEmptyStream))
					{
						if ((exp != SymbolTable2.CallXOperator))
						{
							retval = ReturnParamName(env.adjoin((Frame) rexp.getHead()), globals);
						}
						else
						{
							retval = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
						} //If
					} //If
					break;
			} //Select
			// A successful match returns its conversion; the checks below handle a failed match.
			if ((rexp != KStream.theEmptyStream))
			{
				return retval;
			}
			if ((exp == SymbolTable2.CallXOperator))
			{
				return KStream.theEmptyStream;
			}
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				return exp;
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		/// <summary>
		/// The copy keeps closureid but takes the given environment, so the same procedure runs
		/// against different bindings.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new CharProcedure(closureid, env, null);
		}
	}
}
