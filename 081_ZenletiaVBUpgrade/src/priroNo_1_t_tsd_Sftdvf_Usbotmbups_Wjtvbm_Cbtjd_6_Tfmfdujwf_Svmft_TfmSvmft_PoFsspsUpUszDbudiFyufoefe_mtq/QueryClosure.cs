/*
 * Implements four closure behaviours, chosen by the closure id given at construction. Each one
 * matches its argument list into a fresh frame of bindings, then evaluates a body in the closure
 * environment extended by that frame. Id 3 takes a label list, an id list and a segment. It splits
 * the segment around its first label form into Segment1, LabelName1, Segment2 and Segment3, and
 * rebuilds code from those pieces in EvaluateQuery. Ids 2 and 1 return one bound argument, and id
 * 0 builds an or-expression from two or more arguments. A failed match is KStream.theEmptyStream,
 * and call resumes suspended matching steps by GenericInternalFunction label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq {
	[Serializable()]
	public class QueryClosure: ClosureAtom {

		/// <summary>
		/// Needs exactly three arguments: the first is bound to ReferencedLabels, the second to
		/// AccumulatedIds, and the third goes to ExpandSegment. Too few gives the empty stream,
		/// which apply treats as a failed match.
		/// </summary>
		public Flowable BindArguments(Compound exp,Environment env,Globals globals) {
			var x_2 = PairFrame.nil;
			// closure run-time and static type checking
			if ((exp == Compound.nil)==false) { x_2 = x_2.addBinding(new Binding(CodeSymbols.ReferencedLabels,exp.car)); exp = exp.cdr;
			} else { return KStream.theEmptyStream;
			}
			if ((exp == Compound.nil)==false) { x_2 = x_2.addBinding(new Binding(CodeSymbols.AccumulatedIds,exp.car)); exp = exp.cdr;
			} else { return KStream.theEmptyStream;
			}
			// This test passes only when exactly one element remains, so a fourth argument also
			// fails the match.
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) { return ExpandSegment(exp.car,x_2,env,globals); } else { return KStream.theEmptyStream; }
		}

		/// <summary>
		/// The third argument must be a SegmentAtom, whose contents are then scanned as a list.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// closure run-time and static type checking
			if (exp is SegmentAtom) { return ExpandCompound(((SegmentAtom)exp).segmentValue(),cframe,env,globals); } else { return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
			return ExpandCompoundFrom(exp,/*segmentname*/exp,cframe,env,globals);
		}

		/// <summary>
		/// Scans from exp for the first label form. The SegmentAtom bound to Segment1 starts at
		/// iseg, and setEnd moves its end after each consumed element. Because the binding holds
		/// that object, it ends up covering exactly the elements before the label. Example: for (a
		/// b (label L) c), Segment1 covers (a b).
		/// </summary>
		public Flowable ExpandCompoundFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable fret = null;
			var x_7 = cframe;
			SegmentAtom x_9 = new SegmentAtom(iseg,exp);
			// cframe carries the Segment1 binding on to ProcessRest, while x_7 keeps the frame
			// without it for the per-element checks.
			cframe = cframe.addBinding(new Binding(CodeSymbols.Segment1,x_9));
			while (exp != Compound.nil) {
				// ProcessFirstElement succeeds for elements that are not label forms. A non-empty
				// result means keep scanning; the empty stream means exp.car is the label, and
				// ProcessRest takes over.
				if ((fret = ProcessFirstElement(exp.car,x_7,env,globals))!=KStream.theEmptyStream) {
					exp = exp.cdr;
					// If a check yields several frames, scanning resumes for each one through call
					// label 3 with the remaining list; that restart builds a new Segment1 starting
					// at iseg.
					if (fret.isSingletonStream()==false) { return fret.flatmap(new GenericInternalFunction(this,3/*ExpandCompoundFrom*/,new object[] { exp,iseg,env,globals })); 
					} else { x_7 = (Frame)fret.getHead();
					}
				} else { return ProcessRest(exp,cframe,env,globals);
				}
				x_9.setEnd(exp);
			}
			// Reaching the end without a label sends nil to ProcessRest, which fails, so a segment
			// with no label form does not match.
			return ProcessRest(exp,cframe,env,globals);
		}

		/// <summary>
		/// Inverts MatchHead: returns the unchanged frame when exp is not a label form, and the
		/// empty stream when it is.
		/// </summary>
		public Flowable ProcessFirstElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (MatchHead(exp,cframe,env,globals)!=KStream.theEmptyStream) { return KStream.theEmptyStream;
			} else { return cframe; }
		}

		/// <summary>
		/// exp.car is the label found by the scan. Its single argument is bound to LabelName1, and
		/// the elements after it go to ExpandTail through call label 2 for each resulting frame.
		/// </summary>
		public Flowable ProcessRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp != Compound.nil) { return MatchFunctorArgs(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2/*ExpandTail*/,new object[] { exp.cdr,env,globals })); 
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			return ExpandTailFrom(exp,/*segmentname*/exp,cframe,env,globals);
		}

		/// <summary>
		/// Mirrors ExpandCompoundFrom for the part after the label: Segment2 collects elements up
		/// to the next label form, and whatever is left, starting at that label, becomes Segment3.
		/// Unlike the first scan, running off the end succeeds and gives an empty Segment3.
		/// Example: after L in (a (label L) c d (label M) e), Segment2 is (c d) and Segment3 is
		/// ((label M) e).
		/// </summary>
		public Flowable ExpandTailFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable fret = null;
			var x_10 = cframe;
			SegmentAtom x_12 = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(CodeSymbols.Segment2,x_12));
			while (exp != Compound.nil) {
				if ((fret = ProcessTailHead(exp.car,x_10,env,globals))!=KStream.theEmptyStream) {
					exp = exp.cdr;
					// Multi-frame results resume through call label 1 with the same iseg.
					if (fret.isSingletonStream()==false) { return fret.flatmap(new GenericInternalFunction(this,1/*ExpandTailFrom*/,new object[] { exp,iseg,env,globals })); 
					} else { x_10 = (Frame)fret.getHead();
					}
				} else { return ProcessTail(exp,cframe,env,globals);
				}
				x_12.setEnd(exp);
			}
			return ProcessTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Same inverted test as ProcessFirstElement, made through MatchFunctorBody.
		/// </summary>
		public Flowable ProcessTailHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (MatchFunctorBody(exp,cframe,env,globals)!=KStream.theEmptyStream) { return KStream.theEmptyStream;
			} else { return cframe; }
		}

		public Flowable ProcessTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			return AddTailBinding(exp,/*segmentname*/exp,cframe,env,globals);
		}

		/// <summary>
		/// iseg is unused; the bound segment runs from exp to the end of the list.
		/// </summary>
		public Flowable AddTailBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			SegmentAtom x_15 = new SegmentAtom(exp,Compound.nil);
			cframe = cframe.addBinding(new Binding(CodeSymbols.Segment3,x_15));
			return cframe;
		}

		/// <summary>
		/// A label form is an element that WfeHelper.wfeFunctorCheckExpression accepts for
		/// LabelKey, giving a non-null result whose cdr, the argument list, holds exactly one
		/// element.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,CodeSymbols.LabelKey))!=null) { return CheckSingleElement(((Compound)exp).cdr,cframe,env,globals);
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSingleElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) { return cframe;
			} else { return KStream.theEmptyStream; }
		}

		/// <summary>
		/// Unlike MatchHead and MatchFunctorBody, which only test, this binds the label's single
		/// argument to LabelName1.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,CodeSymbols.LabelKey))!=null) { return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) {
				cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName1,exp.car));
				return cframe;
			} else { return KStream.theEmptyStream; }
		}

		/// <summary>
		/// Returns the frame for a label form and the empty stream otherwise; callers use the
		/// result only as a test.
		/// </summary>
		public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,CodeSymbols.LabelKey))!=null) { return CheckArity(((Compound)exp).cdr,cframe,env,globals);
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable CheckArity(Compound exp,Frame cframe,Environment env,Globals globals) {
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) { return cframe;
			} else { return KStream.theEmptyStream; }
		}

		/// <summary>
		/// Applies the Segment value to Segment1, then a middle part, then the result of
		/// TransformLabelsIntoIfStatements for ReferencedLabels, NewAccumulatedIds and Segment3.
		/// NewAccumulatedIds is first defined from AccumulatedIds and may be rebound by
		/// InitializeQueryState. The final call reads it only after the middle part is computed, so
		/// it sees that rebinding.
		/// </summary>
		public Flowable EvaluateQuery(Environment env,Globals globals) {
			((Sexp)env.defineVariable(CodeSymbols.NewAccumulatedIds,env.lookupVariable(CodeSymbols.AccumulatedIds))).forceAllSolutions();
			var x_21 = env.lookupVariable(CodeSymbols.Segment);
			var x_22 = env.lookupVariable(CodeSymbols.Segment1);
			Flowable x_20;
			// If SegmentIncludes finds LabelName1 in ReferencedLabels, meaning any head other than
			// Globals.FALSE, the middle part comes from InitializeQueryState. Otherwise it is
			// LabelKey applied to LabelName1, followed by Segment2 and by BlankLineKey applied to
			// ConditionCompound.
			if (env.lookupVariable(CodeSymbols.SegmentIncludes).apply(env.lookupVariable(CodeSymbols.LabelName1).crossCons(env.lookupVariable(CodeSymbols.ReferencedLabels).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE) { x_20 = InitializeQueryState(env,globals); } else {
				var x_23 = env.lookupVariable(CodeSymbols.Segment);
				var x_24 = env.lookupVariable(CodeSymbols.LabelKey).apply(env.lookupVariable(CodeSymbols.LabelName1).crossCons(Compound.nil),null,globals);
				var x_25 = env.lookupVariable(CodeSymbols.Segment2);
				var x_26 = env.lookupVariable(CodeSymbols.BlankLineKey);
				Compound x_27;
				// ConditionCompound is created once, as a one-element list of
				// LiteralAtoms.OneInteger, and cached in a static field shared by all instances.
				if (LiteralAtoms.ConditionCompound!=null) { x_27 = LiteralAtoms.ConditionCompound; } else {
				x_27 = new Compound(LiteralAtoms.OneInteger,Compound.nil);
				LiteralAtoms.ConditionCompound = x_27;
				}
			x_20 = x_23.apply(x_24.crossCons(x_25.crossAppend(x_26.apply(x_27,null,globals).crossCons(Compound.nil))),null,globals);
			}
			return x_21.apply(x_22.crossAppend(x_20.crossAppend(env.lookupVariable(CodeSymbols.TransformLabelsIntoIfStatements).apply(env.lookupVariable(CodeSymbols.ReferencedLabels).crossCons(env.lookupVariable(CodeSymbols.NewAccumulatedIds).crossCons(env.lookupVariable(CodeSymbols.Segment3).crossCons(Compound.nil))),null,globals).crossAppend(Compound.nil))),null,globals);
		}

		/// <summary>
		/// Rebinds NewAccumulatedIds to Segment applied to the IdKey form of
		/// GetVarNameFromLabel(LabelName1) followed by the AccumulatedIds elements. It then returns
		/// IfKey applied to GenerateOrExpression over an equal list and to SeqKey applied to the
		/// Segment2 elements.
		/// </summary>
		public Flowable InitializeQueryState(Environment env,Globals globals) {
			env.setVariable(CodeSymbols.NewAccumulatedIds,env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.IdKey).apply(env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName1).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(CodeSymbols.AccumulatedIds).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
			return env.lookupVariable(CodeSymbols.IfKey).apply(env.lookupVariable(CodeSymbols.GenerateOrExpression).apply(env.lookupVariable(CodeSymbols.IdKey).apply(env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName1).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(CodeSymbols.AccumulatedIds).crossAppend(Compound.nil)),null,globals).crossCons(env.lookupVariable(CodeSymbols.SeqKey).apply(env.lookupVariable(CodeSymbols.Segment2).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Requires exactly three arguments and binds only the third to Code; LookupThirdArgument
		/// then returns it.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp,Environment env,Globals globals) {
			var x_29 = PairFrame.nil;
			// closure run-time and static type checking
			if (exp.Length()==3) {
				exp = exp.cdr;
				exp = exp.cdr;
				x_29 = x_29.addBinding(new Binding(CodeSymbols.Code,exp.car)); exp = exp.cdr;
				return x_29;
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable LookupThirdArgument(Environment env,Globals globals) {
			return env.lookupVariable(CodeSymbols.Code);
		}

		/// <summary>
		/// Requires exactly one argument, bound to Expr and returned by LookupOperand.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp,Environment env,Globals globals) {
			var x_30 = PairFrame.nil;
			// closure run-time and static type checking
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false) { x_30 = x_30.addBinding(new Binding(CodeSymbols.Expr,exp.car));
				return x_30;
			} else { return KStream.theEmptyStream;
			}
		}

		public Flowable LookupOperand(Environment env,Globals globals) {
			return env.lookupVariable(CodeSymbols.Expr);
		}

		/// <summary>
		/// Requires at least two arguments: Expr1, Expr2, and the remainder as the RestExprs
		/// segment, which is empty when there are exactly two.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals) {
			var x_31 = PairFrame.nil;
			// closure run-time and static type checking
			if (exp != Compound.nil) { x_31 = x_31.addBinding(new Binding(CodeSymbols.Expr1,exp.car)); exp = exp.cdr;
			} else { return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) { x_31 = x_31.addBinding(new Binding(CodeSymbols.Expr2,exp.car)); exp = exp.cdr;
			} else { return KStream.theEmptyStream;
			}
			return AddSegmentBinding(exp,/*segmentname*/exp,x_31,env,globals);
		}

		public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			SegmentAtom x_34 = new SegmentAtom(exp,Compound.nil);
			cframe = cframe.addBinding(new Binding(CodeSymbols.RestExprs,x_34));
			return cframe;
		}

		/// <summary>
		/// Applies GenerateOrExpression to OrKey(Expr1, Expr2) followed by the RestExprs elements.
		/// Example: for (p q r), the list is the OrKey result for p and q, then r.
		/// </summary>
		public Flowable BuildPairQuery(Environment env,Globals globals) {
			return env.lookupVariable(CodeSymbols.GenerateOrExpression).apply(env.lookupVariable(CodeSymbols.OrKey).apply(env.lookupVariable(CodeSymbols.Expr1).crossCons(env.lookupVariable(CodeSymbols.Expr2).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(CodeSymbols.RestExprs).crossAppend(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Resumes work suspended through GenericInternalFunction. Labels 4 and 0 extend the
		/// closure environment with the head frame of arg and run EvaluateQuery or BuildPairQuery.
		/// Labels 3, 2 and 1 treat arg as a frame and continue scanning. Each state array must keep
		/// the layout built where its label is created.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable x_utilvariable_1 = null;
			switch (label) {
			case 4:
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult field before use.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				x_utilvariable_1 = EvaluateQuery(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 3:
				x_utilvariable_1 = ExpandCompoundFrom((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 2:
				x_utilvariable_1 = ExpandTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1:
				x_utilvariable_1 = ExpandTailFrom((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				x_utilvariable_1 = BuildPairQuery(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			return x_utilvariable_1;
		}


		/// <summary>
		/// Selects which of the four behaviours apply runs; getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		public QueryClosure(int cid,Environment env,Globals globals): base(env) { closureid = cid; }

		/// <summary>
		/// Matches args for the selected behaviour, then evaluates in env adjoined with the first
		/// matching frame. When exp is CodeSymbols.CallXOperator, ids 3 and 0 instead return a
		/// stream that evaluates once per frame through call.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable fret = null;
			Flowable x_type_1 = null;
			switch (closureid) {
			case 3:
				x_type_1 = BindArguments(args,env,globals);
				if (x_type_1!=KStream.theEmptyStream) {
					if (exp!=CodeSymbols.CallXOperator) { fret = EvaluateQuery(env.adjoin((Frame)x_type_1.getHead()),globals);
					} else { return x_type_1.flatmap(new GenericInternalFunction(this,4/*EvaluateQuery*/,new object[] { globals }));
					}
				}
				break;
			case 2:
				x_type_1 = BindThirdArgument(args,env,globals);
				if (x_type_1!=KStream.theEmptyStream) {
					fret = LookupThirdArgument(env.adjoin((Frame)x_type_1.getHead()),globals);
				}
				break;
			case 1:
				x_type_1 = BindSingleOperand(args,env,globals);
				if (x_type_1!=KStream.theEmptyStream) {
					fret = LookupOperand(env.adjoin((Frame)x_type_1.getHead()),globals);
				}
				break;
			case 0:
				x_type_1 = BindTwoArguments(args,env,globals);
				if (x_type_1!=KStream.theEmptyStream) {
					if (exp!=CodeSymbols.CallXOperator) { fret = BuildPairQuery(env.adjoin((Frame)x_type_1.getHead()),globals);
					} else { return x_type_1.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
					}
				}
				break;
			}
			// A failed match returns the empty stream for CallXOperator, returns exp itself when
			// it is a SymbolAtom, and otherwise throws OutOfTheLanguageException.
			if (x_type_1==KStream.theEmptyStream) {
				if (exp==CodeSymbols.CallXOperator) { fret = KStream.theEmptyStream;
				} else { if (exp is SymbolAtom) { fret = exp;
				} else { throw new OutOfTheLanguageException(exp); }
				}
			}
			return fret;
		}

		/// <summary>
		/// The constructor does not keep globals, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new QueryClosure(closureid,env,null); }

	}
	
}
