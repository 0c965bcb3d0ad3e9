/*
 * Implements four rewrite rules, selected by closureid, that each match an argument list of an
 * upgraded expression followed by one form built around it, and build a replacement expression
 * from the variables bound by the match. Each matcher returns KStream.theEmptyStream on failure or
 * a stream of Frame bindings on success. apply adjoins the first frame to the closure environment
 * and runs the matching builder, or, when exp is RuleSymbols.CallXOperatorSymbol, flatmaps the
 * builder over every frame. Steps that wait on a stream are resumed through
 * GenericInternalFunction or GenericPromise objects carrying a label and a state array back into
 * call, so each label's state layout in call must match where that object is created. Labels 7, 3,
 * 2 and 1 put the adjoined environment in the static InternalFunction.addjoinresult just before
 * passing it to a builder.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq {
	[System.Serializable]
	public class RuleClosure2: ClosureAtom {
		/// <summary>
		/// Selects which rule apply runs (0 to 3); getcopy passes it on so a copy runs the same
		/// rule.
		/// </summary>
		public int closureid = default;
		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base class.
		/// </summary>
		public RuleClosure2(int cid,Environment env,Globals globals):base(env) {
			this.closureid=cid;
		}
		/// <summary>
		/// Continuation entry point: label picks the step, state holds the values captured where
		/// the function or promise was built, and arg is the stream element or frame being fed in.
		/// </summary>
		public override Flowable call(int label,Object[]  state,Sexp arg) {
			Flowable result = default;
			switch(label){
				case 7: 
					// Here arg is a stream whose head is the matched Frame; adjoining it makes the
					// bound variables visible to the builder.
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ExpandTemplate(InternalFunction.addjoinresult,((Globals)state[0]));
				break;
				case 6: 
					// Continues MatchArgumentSequence: state[0] holds the list elements after the
					// first, and arg is a frame from matching the first element.
					result=MatchBindingPair(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
				break;
				case 5: 
					result=BindExpressionFrame(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
				break;
				case 4: 
					// Deferred alternative from MatchInterleaved; arg is not used because the
					// frame was captured in state[1].
					result=MatchTailMarker(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
				break;
				case 3: 
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=BuildSegmentExpansion(InternalFunction.addjoinresult,((Globals)state[0]));
				break;
				case 2: 
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=BuildSingleExpansion(InternalFunction.addjoinresult,((Globals)state[0]));
				break;
				case 1: 
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ApplyExecuting(InternalFunction.addjoinresult,((Globals)state[0]));
				break;
				case 0: 
					// Resumes GatherSegment one element beyond the position where a last element
					// was already found, using the frame captured before SourceType was bound.
					result=GatherSegment(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
				break;
			}
			return result;
		} //end of call
		/// <summary>
		/// Runs the matcher for closureid on args; a non-empty result goes to the builder for that
		/// rule, and an empty result falls through to the check below.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable resultadder = default;
			Flowable result = default;
			Flowable cframe = default;
			switch(closureid){
				case 3: 
					cframe=MatchOneArgument(args,env,globals);
					if (!(cframe==KStream.theEmptyStream)) {
						// Unless the CallX operator was given, only the head frame is used, so any
						// further frames are ignored.
						if (!(exp==RuleSymbols.CallXOperatorSymbol)) {
							result=ExpandTemplate(env.adjoin((Frame)cframe.getHead()),globals);
						}
						else {
							result=cframe.flatmap(new GenericInternalFunction(this,7,new Object[]{globals}));
						} //end of if (!(exp==RuleSymbols.CallXOperatorSymbol))
					}
				break;
				case 2: 
					cframe=MatchHeadPair(args,env,globals);
					if (!(cframe==KStream.theEmptyStream)) {
						if (!(exp==RuleSymbols.CallXOperatorSymbol)) {
							result=BuildSegmentExpansion(env.adjoin((Frame)cframe.getHead()),globals);
						}
						else {
							result=cframe.flatmap(new GenericInternalFunction(this,3,new Object[]{globals}));
						} //end of if (!(exp==RuleSymbols.CallXOperatorSymbol))
					}
				break;
				case 1: 
					cframe=MatchHeadPairSingle(args,env,globals);
					if (!(cframe==KStream.theEmptyStream)) {
						if (!(exp==RuleSymbols.CallXOperatorSymbol)) {
							result=BuildSingleExpansion(env.adjoin((Frame)cframe.getHead()),globals);
						}
						else {
							result=cframe.flatmap(new GenericInternalFunction(this,2,new Object[]{globals}));
						} //end of if (!(exp==RuleSymbols.CallXOperatorSymbol))
					}
				break;
				case 0: 
					cframe=MatchHeadSingle(args,env,globals);
					if (!(cframe==KStream.theEmptyStream)) {
						if (!(exp==RuleSymbols.CallXOperatorSymbol)) {
							result=ApplyExecuting(env.adjoin((Frame)cframe.getHead()),globals);
						}
						else {
							result=cframe.flatmap(new GenericInternalFunction(this,1,new Object[]{globals}));
						} //end of if (!(exp==RuleSymbols.CallXOperatorSymbol))
					}
				break;
			}
			// No match: under CallX an empty stream is returned so a flatmapping caller gets no
			// results, a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (!(cframe!=KStream.theEmptyStream)) {
				if (exp==RuleSymbols.CallXOperatorSymbol) {
					result=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result=exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				} //end of if (exp==RuleSymbols.CallXOperatorSymbol)
			} //end of if (!(cframe!=KStream.theEmptyStream))
			return result;
		} //end of apply
		public override ClosureAtom getcopy(Environment env) {
			ClosureAtom x = default;
			// The copy gets null globals, which the constructor does not use.
			x=new RuleClosure2(closureid,env,null);
			return x;
		} //end of getcopy
		/// <summary>
		/// Matches the remainder of a call form after its key element: the first item must satisfy
		/// AMHelper.isType for the functor-reference type and is bound to FunRef, the second must
		/// be equalp to the value already bound to UpgradedExpr and is bound to ActualExpr, and
		/// anything after goes to RestParams. Fewer than two items fails.
		/// </summary>
		public Flowable MatchBindingPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if (!(exp==Compound.nil)) {
				if (AMHelper.isType(RuleSymbols.ReflectionHelperFunctorRefSymbol,exp.car,env,globals)) {
					cframe=cframe.addBinding(new Binding(RuleSymbols.FunRefSymbol,exp.car));
				}
				else {
					return KStream.theEmptyStream;
				} //end of if (AMHelper.isType(RuleSymbols.ReflectionHelperFunctorRefSymbol,exp.car,env,globals))
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			if (!(exp==Compound.nil)) {
				if (!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car))) {
					return KStream.theEmptyStream;
				} //end of if (!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)))
				cframe=cframe.addBinding(new Binding(RuleSymbols.ActualExprSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			// Binds the rest as a segment running to nil, so an empty rest still matches with an
			// empty RestParams.
			result=BindSegmentRest(exp,exp,cframe,env,globals);
			return result;
		} //end of MatchBindingPair
		public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			result=cframe.addBinding(new Binding(RuleSymbols.RestParamsSymbol,new SegmentAtom(exp,Compound.nil)));
			return result;
		} //end of BindSegmentRest
		/// <summary>
		/// Rule 3 matcher: args must have exactly two elements, e.g. (u (k f u x)), binding u to
		/// UpgradedExpr before checking the second element; one or three elements fail.
		/// </summary>
		public Flowable MatchOneArgument(Compound exp,Environment env,Globals globals) {
			Flowable result = default;
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil)) {
				cframe=cframe.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			if (!(exp==Compound.nil)) {
				if (!(exp.cdr == Compound.nil)) {
					return KStream.theEmptyStream;
				} //end of if (!(exp.cdr == Compound.nil))
				result=MatchExpressionArgument(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchOneArgument
		public Flowable MatchExpressionArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// wfeCheckExpression yields null on failure; otherwise its result replaces exp and is
			// treated as a Compound list.
			if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
				result=MatchArgumentSequence(((Compound)exp),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if ((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			return result;
		} //end of MatchExpressionArgument
		public Flowable MatchArgumentSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if (!(exp==Compound.nil)) {
				// Each frame from matching the first element is passed, via label 6, to
				// MatchBindingPair together with the remaining elements.
				result=MatchFirstThenRest(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{((Compound)exp.cdr),env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchArgumentSequence
		public Flowable MatchFirstThenRest(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			Flowable temp = default;
			temp=MatchInterleaved(exp,cframe,env,globals);
			// Every frame accepting the first element as a call key gets that element bound to
			// CallFunc through label 5.
			result=temp.flatmap(new GenericInternalFunction(this,5,new Object[]{exp,env,globals}));
			return result;
		} //end of MatchFirstThenRest
		public Flowable BindExpressionFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			cframe=cframe.addBinding(new Binding(RuleSymbols.CallFuncSymbol,exp));
			return cframe;
		} //end of BindExpressionFrame
		/// <summary>
		/// Tries the CallKey test now and defers the FuncallKey test in a promise holding the
		/// original frame; interleave merges both, so either key is accepted.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			Flowable immut12149 = default;
			Frame immut12150 = cframe;
			immut12149=MatchSegmentMarker(exp,cframe,env,globals);
			result=immut12149.interleave(new GenericPromise(this,4,new Object[]{exp,immut12150,env,globals}));
			return result;
		} //end of MatchInterleaved
		public Flowable MatchTailMarker(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Accepts the FuncallKey symbol itself or a typed expression whose underlying
			// expression is that symbol.
			if (!((exp.equalp((Sexp)RuleSymbols.FuncallKeySymbol))||(exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)RuleSymbols.FuncallKeySymbol)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		} //end of MatchTailMarker
		public Flowable MatchSegmentMarker(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Same test as MatchTailMarker, but for CallKeySymbol.
			if (!((exp.equalp((Sexp)RuleSymbols.CallKeySymbol))||(exp.typedExpressionp()&&exp.getExpression().equalp((Sexp)RuleSymbols.CallKeySymbol)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		} //end of MatchSegmentMarker
		public Flowable ExpandTemplate(Environment env,Globals globals) {
			Flowable result = default;
			// Applies the Eval value to (CallFunc, optimized environment) to get a callable, then
			// applies it to (FunRef, ActualExpr, ...) where the rest is the result of
			// DefaultPropertyRuleHelper on (UpgradedExpr, RestParams...), appended rather than
			// nested as one element.
			result=env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.CallFuncSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),null,globals).apply(env.lookupVariable(RuleSymbols.FunRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ActualExprSymbol).crossCons(env.lookupVariable(RuleSymbols.DefaultPropertyRuleHelperSymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.RestParamsSymbol).crossCons((Flowable)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil))),null,globals);
			return result;
		} //end of ExpandTemplate
		/// <summary>
		/// Rule 2 matcher for (u (assign u (cast v t...))); exactly two elements are required, with
		/// u bound to UpgradedExpr.
		/// </summary>
		public Flowable MatchHeadPair(Compound exp,Environment env,Globals globals) {
			Flowable result = default;
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil)) {
				cframe=cframe.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			if (!(exp==Compound.nil)) {
				if (!(exp.cdr == Compound.nil)) {
					return KStream.theEmptyStream;
				} //end of if (!(exp.cdr == Compound.nil))
				result=MatchFunctorTail(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchHeadPair
		public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// The result's cdr drops the assign key so the next step sees its operands.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.AssignKeySymbol)))!=null) {
				result=MatchTailAfterKey(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.AssignKeySymbol)))!=null)
			return result;
		} //end of MatchFunctorTail
		public Flowable MatchTailAfterKey(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// The first operand must be equalp to the bound UpgradedExpr; otherwise, or if there
			// are no operands, the match fails.
			if (!(exp==Compound.nil)&&cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)) {
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil)&&cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car))
			// Exactly one more operand must follow, and it must be a cast form.
			if (!(exp==Compound.nil)) {
				if (!(exp.cdr == Compound.nil)) {
					return KStream.theEmptyStream;
				} //end of if (!(exp.cdr == Compound.nil))
				result=MatchFunctorTailAlt(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchTailAfterKey
		public Flowable MatchFunctorTailAlt(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.CastKeySymbol)))!=null) {
				result=MatchFrameSegment(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.CastKeySymbol)))!=null)
			return result;
		} //end of MatchFunctorTailAlt
		public Flowable MatchFrameSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if (!(exp==Compound.nil)) {
				// The first cast operand is bound to Value; the cast needs at least one operand.
				cframe=cframe.addBinding(new Binding(RuleSymbols.ValueSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			result=BindRestSegment(exp,exp,cframe,env,globals);
			return result;
		} //end of MatchFrameSegment
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// Remaining cast operands, possibly none, are bound as a segment to Types.
			result=cframe.addBinding(new Binding(RuleSymbols.TypesSymbol,new SegmentAtom(exp,Compound.nil)));
			return result;
		} //end of BindRestSegment
		/// <summary>
		/// Rule 1 matcher for (u (assign u v)) with exactly two elements and u bound to
		/// UpgradedExpr.
		/// </summary>
		public Flowable MatchHeadPairSingle(Compound exp,Environment env,Globals globals) {
			Flowable result = default;
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil)) {
				cframe=cframe.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			if (!(exp==Compound.nil)) {
				if (!(exp.cdr == Compound.nil)) {
					return KStream.theEmptyStream;
				} //end of if (!(exp.cdr == Compound.nil))
				result=MatchFunctorSingle(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchHeadPairSingle
		public Flowable MatchFunctorSingle(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.AssignKeySymbol)))!=null) {
				result=MatchLengthTwo(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.AssignKeySymbol)))!=null)
			return result;
		} //end of MatchFunctorSingle
		public Flowable MatchLengthTwo(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// After the assign key there must be exactly two operands: u again, then the value
			// bound to Value.
			if (exp.Length()==2) {
				if (!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car))) {
					return KStream.theEmptyStream;
				} //end of if (!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)))
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(RuleSymbols.ValueSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (exp.Length()==2)
			result=cframe;
			return result;
		} //end of MatchLengthTwo
		public Flowable BuildSegmentExpansion(Environment env,Globals globals) {
			Flowable result = default;
			// Builds DefaultPropertyRuleHelper applied to (UpgradedExpr, assign applied to
			// (UpgradedExpr, Value)).
			result=env.lookupVariable(RuleSymbols.DefaultPropertyRuleHelperSymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.AssignKeySymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
			return result;
		} //end of BuildSegmentExpansion
		public Flowable BuildSingleExpansion(Environment env,Globals globals) {
			Flowable result = default;
			// Builds assign applied to (UpgradedExpr, DefaultPropertyRuleHelper applied to
			// (UpgradedExpr, Value)), the reverse nesting of BuildSegmentExpansion.
			result=env.lookupVariable(RuleSymbols.AssignKeySymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.DefaultPropertyRuleHelperSymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
			return result;
		} //end of BuildSingleExpansion
		/// <summary>
		/// Rule 0 matcher for (u (cast u s... t)), binding u to UpgradedExpr and requiring exactly
		/// two elements.
		/// </summary>
		public Flowable MatchHeadSingle(Compound exp,Environment env,Globals globals) {
			Flowable result = default;
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil)) {
				cframe=cframe.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol,exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			if (!(exp==Compound.nil)) {
				if (!(exp.cdr == Compound.nil)) {
					return KStream.theEmptyStream;
				} //end of if (!(exp.cdr == Compound.nil))
				result=MatchFunctorHead(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil))
			return result;
		} //end of MatchHeadSingle
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.CastKeySymbol)))!=null) {
				result=MatchKeyRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			} //end of if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)RuleSymbols.CastKeySymbol)))!=null)
			return result;
		} //end of MatchFunctorHead
		public Flowable MatchKeyRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// The first cast operand must be equalp to UpgradedExpr; GatherSegment then splits the
			// remaining operands.
			if (!(exp==Compound.nil||!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)))) {
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil||!(cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car))))
			result=GatherSegment(exp,exp,cframe,env,globals);
			return result;
		} //end of MatchKeyRest
		/// <summary>
		/// Splits the list into SourceType, a segment from iseg up to the current position, and
		/// TargetType, the final element. For (a b c) the scan passes a and b, extending the
		/// segment each time, then binds c to TargetType with SourceType covering (a b).
		/// </summary>
		public Flowable GatherSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// Holds the frame from before SourceType is bound, so the resumed search in label 0
			// binds its own segment.
			Frame immut12151 = cframe;
			Flowable temp = default;
			SegmentAtom nseg = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(RuleSymbols.SourceTypeSymbol,nseg));
			for(;!(exp == Compound.nil);) {
				if (!((temp=MatchLastElement(exp,cframe,env,globals))==KStream.theEmptyStream)) {
					// A found split is returned at once, with the search beyond it deferred in a
					// promise and merged by interleave.
					result=temp.interleave(new GenericPromise(this,0,new Object[]{exp,iseg,immut12151,env,globals}));
					return result;
				} //end of if (!((temp=MatchLastElement(exp,cframe,env,globals))==KStream.theEmptyStream))
				exp=((Compound)exp.cdr);
				// setEnd moves the end of the same SegmentAtom object that was passed into the
				// SourceType binding.
				nseg.setEnd(exp);
			} //end of for
			// Reached only when exp is nil, where MatchLastElement yields the empty stream; an
			// empty operand list therefore never matches.
			result=MatchLastElement(exp,cframe,env,globals);
			return result;
		} //end of GatherSegment
		public Flowable MatchLastElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = default;
			// Matches only a one-element list, binding that element to TargetType.
			if (!(exp==Compound.nil||!(exp.cdr == Compound.nil))) {
				cframe=cframe.addBinding(new Binding(RuleSymbols.TargetTypeSymbol,exp.car));
				result=cframe;
			}
			else {
				return KStream.theEmptyStream;
			} //end of if (!(exp==Compound.nil||!(exp.cdr == Compound.nil)))
			return result;
		} //end of MatchLastElement
		public Flowable ApplyExecuting(Environment env,Globals globals) {
			Flowable result = default;
			// Builds a call through MUtils.the_sexecuting on the Helpers value with arguments
			// (reflection helper type name, primitive-value method name, TargetType,
			// UpgradedExpr).
			result=MUtils.the_sexecuting(RuleSymbols.ScFunCallGenericIdSymbol,env.lookupVariable(RuleSymbols.HelpersSymbol)).apply(((Sexp)RuleStrings.ReflectionHelperTypeName).crossCons(((Sexp)RuleStrings.GetPrimitiveValueMethodName).crossCons(env.lookupVariable(RuleSymbols.TargetTypeSymbol).crossCons(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons((Flowable)Compound.nil)))),null,globals);
			return result;
		} //end of ApplyExecuting
	} //end of RuleClosure2
} //end of namespace
