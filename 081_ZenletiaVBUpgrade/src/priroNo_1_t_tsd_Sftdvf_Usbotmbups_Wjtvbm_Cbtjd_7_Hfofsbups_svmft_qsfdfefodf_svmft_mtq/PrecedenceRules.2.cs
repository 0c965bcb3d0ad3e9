/*
 * Rewrites an argument list by finding one element that matches an operator pattern and rebuilding
 * the list around it, using operator functions looked up in the environment. Each rule splits the
 * list into four parts: the prefix, bound to S1; the matched element's operator, bound to Func2;
 * its arguments, bound to S3; and the suffix, bound to S2. Matching yields lazy streams of binding
 * frames, so each further matching position is found only on demand. apply picks one of four rules
 * by closureid, runs that rule's Match step, adjoins a resulting frame onto the closure's
 * environment and hands that environment to the rule's Build step. Deferred steps are
 * GenericPromise or GenericInternalFunction objects that carry an integer label and a state array,
 * and call maps each label back to its method, so the labels and state layouts on both sides must
 * agree.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Each instance is one closure whose rule is fixed by closureid and whose environment comes
	/// from the ClosureAtom base. The Match, Bind and Build methods of all four rules sit side by
	/// side and share the binding names S1, S2, S3 and Func2.
	/// </summary>
	[Serializable]
	public class PrecedenceRules:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point of the Less rule: it starts from the empty frame and passes the list as both
		/// the scan position and the segment start, so the S1 prefix begins at the head of args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLess(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchLessSegment(exp,exp,cframe,env,globals);
		} //end MatchLess
		/// <summary>
		/// Scans exp one element at a time, keeping S1 as the segment from iseg up to the current
		/// element, and returns as soon as an element matches; the remaining positions are searched
		/// lazily through the label 13 promise. For args (p q E r), where only E has the operator
		/// head, p and q fail, S1 grows to (p q), and E yields a frame with S1 = (p q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before S1 is bound, so a resumed search starts from a frame without this
			// call's S1 binding and can bind its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
				// The segment is empty at first when iseg equals exp, as on the call from
				// MatchLess.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		// The binding holds a itself, so each later setEnd changes what S1 covers in this frame.
		// Once a match returns, a is no longer advanced and its end stays at the matched element.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, a));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// Failure is signalled by the shared theEmptyStream instance and compared by
					// reference, so element matchers must return that exact object when nothing
					// matches.
					if((b=MatchLessElement(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 // Results for this position come first, interleaved with a deferred
						 // search that call runs under label 13 from exp.cdr, with the same iseg
						 // and fframe. In the (p q E r) example, a second match at r would see S1
						 // = (p q E), because the new segment still starts at iseg.
						 return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,13,new object[]{exp,iseg,fframe,env,globals}));
						}
					// Steps past the failed element and widens S1 to include it: after p fails, S1
					// covers (p) and the scan goes on at (q E r).
					exp = exp.cdr;
					a.setEnd(exp);
				} // while
		  
				// The loop exits only when exp is nil, so this returns theEmptyStream and ends the
				// search; for an empty args list that happens at once.
				return MatchLessElement(exp,cframe,env,globals);
		}//end MatchLessSegment
		/// <summary>
		/// Tries exp.car as the operator element. For each frame it yields, matching continues
		/// under label 12 with exp.cdr, so the suffix after that element is bound as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessElement(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// nil means no element is left, which counts as a failed match rather than an error.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchLessOperand(exp.car, cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12, (new object[]{exp.cdr, env,globals})));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end MatchLessElement
		/// <summary>
		/// Reached from call label 12 with the frame produced by the operand match; it binds the
		/// elements after the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLessRest(exp,exp,cframe,env,globals);
		} //end MatchLessRest
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list. In the (p q E r) example S2
		/// covers (r); it is empty when the match was the last element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The extended frame is returned as the single result, which works because a Frame
			// converts to Flowable.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindLessRest
		/// <summary>
		/// Passes the candidate element through wfeCheckExpression before checking its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOperand(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result rejects the element. Any other result is cast to Compound, so the
			// helper must return a list for accepted elements.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))==null)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchLessOperation((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} //end MatchLessOperand
		/// <summary>
		/// Accepts an element whose head equals Symbols.BitAndOperator, then binds that head as
		/// Func2 and the remaining elements as S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessOperation(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The head may be the bare symbol or a typed expression whose inner expression is
				// that symbol, so typed and untyped forms match alike.
				if(exp.car.equalp(Symbols.BitAndOperator)
								||(exp.car.typedExpressionp()
												&&exp.car.getExpression().equalp(Symbols.BitAndOperator)))
				{
					// The head is bound as found, typed wrapper included; BuildLess later looks up
					// Func2 and applies it to the S3 elements.
					cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Func2,exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp now starts after the operator, so for E = (op a b) it is (a b).
			return BindLessArguments(exp,exp,cframe,env,globals);
				
		} //end MatchLessOperation
		/// <summary>
		/// Binds S3 to every element after the operator: E = (op a b) gives S3 = (a b), and E =
		/// (op) gives an empty S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindLessArguments
		/// <summary>
		/// Runs after a Less match, with env holding S1, S2, S3 and Func2 from the adjoined frame.
		/// It applies Func2 to the S3 elements and passes that one result through ParenOperator. It
		/// then appends the S1 elements in front of it, with the S2 elements following, and applies
		/// the function bound to Symbols.LessOperator to the whole list. With S1 = (p q), Func2 =
		/// op, S3 = (a b) and S2 = (r), the outer function receives p, q, the parenthesised op
		/// result and r, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLess(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossCons with nil turns the single Func2 result into a one-element list before
			// ParenOperator is applied. The outer crossCons then puts the ParenOperator result in
			// front of the S2 elements.
			return env.lookupVariable(Symbols.LessOperator).apply(
					env.lookupVariable(Symbols.S1).crossAppend(
						env.lookupVariable(Symbols.ParenOperator).apply(
							env.lookupVariable(Symbols.Func2).apply(
								(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
								null,globals) .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null,globals) .crossCons(
									env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
								)
								),
							null,globals) ; 
		} //end BuildLess
		/// <summary>
		/// Entry point of the NotEquals rule. It uses the same split into prefix, operator,
		/// arguments and suffix as MatchLess, with its own labels 10, 9 and 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEquals(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchNotEqualsSegment(exp,exp,cframe,env,globals);
		} //end MatchNotEquals
		/// <summary>
		/// Same scan as MatchLessSegment; its resumption promise uses label 10, which call maps
		/// back to this method starting at the element after the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualsSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, a));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					if((b=MatchNotEqualsElement(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 // Label 10's state holds, in order, exp, iseg, fframe, env and globals,
						 // matching how case 10 in call reads it.
						 return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,iseg,fframe,env,globals}));
						}
					exp = exp.cdr;
					a.setEnd(exp);
				} // while
		  
				// Reached only with exp nil, so this ends the search with no further results.
				return MatchNotEqualsElement(exp,cframe,env,globals);
		}//end MatchNotEqualsSegment
		/// <summary>
		/// Label 9 carries exp.cdr, so call can bind the suffix as S2 through MatchNotEqualsRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualsElement(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchNotEqualsOperand(exp.car, cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9, (new object[]{exp.cdr, env,globals})));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end MatchNotEqualsElement
		/// <summary>
		/// Called from call label 9 with the frame from the operand match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualsRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNotEqualsRest(exp,exp,cframe,env,globals);
		} //end MatchNotEqualsRest
		/// <summary>
		/// S2 becomes the segment from exp to the end of the list, empty when the match was last.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotEqualsRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindNotEqualsRest
		/// <summary>
		/// Same wfeCheckExpression check as MatchLessOperand: null rejects, anything else must be a
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualsOperand(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))==null)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchNotEqualsOperation((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} //end MatchNotEqualsOperand
		/// <summary>
		/// The head test is the same as for Less: the element must start with
		/// Symbols.BitAndOperator, bare or typed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualsOperation(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(exp.car.equalp(Symbols.BitAndOperator)
								||(exp.car.typedExpressionp()
												&&exp.car.getExpression().equalp(Symbols.BitAndOperator)))
				{
					cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Func2,exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The elements after the head become S3.
			return BindNotEqualsArguments(exp,exp,cframe,env,globals);
				
		} //end MatchNotEqualsOperation
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotEqualsArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindNotEqualsArguments
		/// <summary>
		/// Same construction as BuildLess, but the outer function is the one bound to
		/// Symbols.NotEqualsOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotEquals(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.NotEqualsOperator).apply(
					env.lookupVariable(Symbols.S1).crossAppend(
						env.lookupVariable(Symbols.ParenOperator).apply(
							env.lookupVariable(Symbols.Func2).apply(
								(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
								null,globals) .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null,globals) .crossCons(
									env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
								)
								),
							null,globals) ; 
		} //end BuildNotEquals
		/// <summary>
		/// Entry point of the Equals rule, which uses labels 7, 6 and 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEquals(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchEqualsSegment(exp,exp,cframe,env,globals);
		} //end MatchEquals
		/// <summary>
		/// Same scan as MatchLessSegment; label 7 resumes it one element after a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, a));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// Same reference check against theEmptyStream as in MatchLessSegment.
					if((b=MatchEqualsElement(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,fframe,env,globals}));
						}
					exp = exp.cdr;
					a.setEnd(exp);
				} // while
		  
				// Ends the search with no results once the list is used up.
				return MatchEqualsElement(exp,cframe,env,globals);
		}//end MatchEqualsSegment
		/// <summary>
		/// Label 6 carries exp.cdr for the S2 suffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsElement(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchEqualsOperand(exp.car, cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6, (new object[]{exp.cdr, env,globals})));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end MatchEqualsElement
		/// <summary>
		/// Reached from call label 6 with the frame from the operand match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEqualsRest(exp,exp,cframe,env,globals);
		} //end MatchEqualsRest
		/// <summary>
		/// S2 covers the elements from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualsRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindEqualsRest
		/// <summary>
		/// Same wfeCheckExpression check as the other rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsOperand(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))==null)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchEqualsOperation((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} //end MatchEqualsOperand
		/// <summary>
		/// The head test is identical to those of the Less and NotEquals rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsOperation(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(exp.car.equalp(Symbols.BitAndOperator)
								||(exp.car.typedExpressionp()
												&&exp.car.getExpression().equalp(Symbols.BitAndOperator)))
				{
					cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Func2,exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindEqualsArguments(exp,exp,cframe,env,globals);
				
		} //end MatchEqualsOperation
		/// <summary>
		/// S3 covers the elements after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualsArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindEqualsArguments
		/// <summary>
		/// Same construction as BuildLess, with the function bound to Symbols.EqualsOperator as the
		/// outer function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEquals(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.EqualsOperator).apply(
					env.lookupVariable(Symbols.S1).crossAppend(
						env.lookupVariable(Symbols.ParenOperator).apply(
							env.lookupVariable(Symbols.Func2).apply(
								(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
								null,globals) .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null,globals) .crossCons(
									env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
								)
								),
							null,globals) ; 
		} //end BuildEquals
		/// <summary>
		/// Entry point of the PostDecrement rule. It uses labels 4, 3 and 5 for the segment scan
		/// and build, and labels 2, 1 and 0 for matching the element's operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrement(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchPostDecrementSegment(exp,exp,cframe,env,globals);
		} //end MatchPostDecrement
		/// <summary>
		/// Same scan as MatchLessSegment, with label 4 for resumption.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, a));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// Same theEmptyStream reference check; label 4's state layout matches what
					// case 4 in call reads.
					if((b=MatchPostDecrementElement(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						 return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[]{exp,iseg,fframe,env,globals}));
						}
					exp = exp.cdr;
					a.setEnd(exp);
				} // while
		  
				return MatchPostDecrementElement(exp,cframe,env,globals);
		}//end MatchPostDecrementSegment
		/// <summary>
		/// Label 3 carries exp.cdr, so the suffix is bound as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementElement(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchPostDecrementOperand(exp.car, cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3, (new object[]{exp.cdr, env,globals})));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end MatchPostDecrementElement
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPostDecrementRest(exp,exp,cframe,env,globals);
		} //end MatchPostDecrementRest
		/// <summary>
		/// S2 covers the elements from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostDecrementRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindPostDecrementRest
		/// <summary>
		/// Same wfeCheckExpression check as the other rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementOperand(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))==null)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return MatchPostDecrementOperation((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
		} //end MatchPostDecrementOperand
		/// <summary>
		/// Unlike the other three rules, the head test is itself a stream. Each frame from
		/// MatchPostDecrementOperator continues under label 2 with the elements after the head,
		/// which become S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementOperation(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty compound has no head to test and gives no results.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchPostDecrementOperator(exp.car, cframe,env,globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, (new object[]{exp.cdr, env,globals})));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end MatchPostDecrementOperation
		/// <summary>
		/// Reached from call label 2 with a frame that already holds Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPostDecrementArguments(exp,exp,cframe,env,globals);
		} //end MatchPostDecrementArguments
		/// <summary>
		/// S3 covers every element after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostDecrementArguments(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} //end BindPostDecrementArguments
		/// <summary>
		/// Tests the head against either operator alternative and, through label 1, binds the head
		/// itself as Func2 in each frame that passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostDecrementOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outpCadena = null;
			outpCadena=MatchXorOperators(exp,cframe,env,globals);
			// flatmap runs label 1 once for each frame that passed either xor test, carrying the
			// original head in state.
			return outpCadena.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env,globals }));
		} //end MatchPostDecrementOperator
		/// <summary>
		/// Called from call label 1. It binds Func2 to the head as found, typed wrapper included,
		/// and returns the frame as the one result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostDecrementOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp));
			return cframe;
		} //end BindPostDecrementOperator
		/// <summary>
		/// Offers the BitXorOperator test first and interleaves it with a deferred XorOperator test
		/// under label 0, so a head can pass through either alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorOperators(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
			// Saved for the label 0 promise; cframe is not reassigned here, so both alternatives
			// test against the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=cframe;
       Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=null;
     b=MatchBitXorOperator(exp,cframe,env,globals);
            return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0, new object[] { exp,fframe,env,globals }));
		} //end MatchXorOperators
		/// <summary>
		/// Run lazily from call label 0. It passes the frame through unchanged when exp is
		/// Symbols.XorOperator, bare or typed, and otherwise gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.XorOperator)
							||(exp.typedExpressionp()
											&&exp.getExpression().equalp(Symbols.XorOperator))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		return cframe;
		} //end MatchXorOperator
		/// <summary>
		/// The eager alternative: returns the frame unchanged when exp is Symbols.BitXorOperator,
		/// bare or typed, and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.BitXorOperator)
							|| (exp.typedExpressionp()
										&&exp.getExpression().equalp(Symbols.BitXorOperator))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		} //end MatchBitXorOperator
		/// <summary>
		/// Same construction as BuildLess, with Symbols.PostDecrementOperator as the outer
		/// function; Func2 here is the matched xor head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPostDecrement(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(
					env.lookupVariable(Symbols.S1).crossAppend(
						env.lookupVariable(Symbols.ParenOperator).apply(
							env.lookupVariable(Symbols.Func2).apply(
								(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
								null,globals) .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null,globals) .crossCons(
									env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
								)
								),
							null,globals) ; 
		} //end BuildPostDecrement

		/// <summary>
		/// Resumes a deferred step. label selects the method, state holds the values captured when
		/// the promise or function was made, and arg is the stream's frame when the step is a
		/// flatmap function. Labels 14, 11, 8 and 5 build results; 13, 10, 7 and 4 resume segment
		/// scans; 12, 9, 6 and 3 bind suffixes; 2, 1 and 0 belong to the PostDecrement operator
		/// match. An unknown label leaves res null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
				 {
				 	case 14:
						// Adjoins the first frame of arg onto the closure's environment and stores
						// it in the shared static InternalFunction.addjoinresult before passing it
						// on; for build labels, globals is the only state entry.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
						res=BuildLess(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					case 13:
						// Resumes the scan one element past the stored match position, with the
						// stored segment start and the frame from before S1 was bound.
						res=MatchLessSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 12:
						// arg is the frame produced by the operand match; state holds the suffix
						// start, env and globals.
						res=MatchLessRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 11:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
						res=BuildNotEquals(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					case 10:
						res=MatchNotEqualsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 9:
						res=MatchNotEqualsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 8:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
						res=BuildEquals(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					case 7:
						res=MatchEqualsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 6:
						res=MatchEqualsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 5:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
						res=BuildPostDecrement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					case 4:
						res=MatchPostDecrementSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					case 3:
						res=MatchPostDecrementRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 2:
						// Binds the elements after the xor head as S3 in the frame arg.
						res=MatchPostDecrementArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 1:
						// state[0] is the head element itself, which is bound as Func2 into the
						// frame arg.
						res=BindPostDecrementOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 0:
						// The deferred XorOperator alternative, tested against the same frame as
						// the BitXorOperator one.
						res=MatchXorOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;
					}
			return res;
				}

		/// <summary>
		/// Selects the rule apply runs: 0 is PostDecrement, 1 Equals, 2 NotEquals and 3 Less. Any
		/// other value matches no case, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the rule id and the environment passed to the
		/// base are kept.
		/// </summary>
		public PrecedenceRules(int cid,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		} //end PrecedenceRules

		/// <summary>
		/// Runs the selected rule over args. When exp is the CallXOperator object, every match is
		/// built lazily through a flatmap; otherwise only the first frame is built at once. With no
		/// match, a CallXOperator call gives theEmptyStream, a SymbolAtom exp is returned
		/// unchanged, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			// Each case runs its Match step and builds only if something was found; b keeps the
			// match result for the failure check after the switch.
			switch (closureid)
			{
				case 3:
					b = MatchLess(args,env,globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This is a reference comparison through object, so only that exact
						// CallXOperator instance selects the lazy path that returns all results.
						if ((object)exp != Symbols.CallXOperator)
							res = BuildLess(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(b.getHead())),globals);
						else
							res = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14, new object[]{globals}));
					}
					break;
				case 2:
					b = MatchNotEquals(args,env,globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != Symbols.CallXOperator)
							res = BuildNotEquals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(b.getHead())),globals);
						else
							res = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11, new object[]{globals}));
					}
					break;
				case 1:
					b = MatchEquals(args,env,globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != Symbols.CallXOperator)
							res = BuildEquals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(b.getHead())),globals);
						else
							res = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8, new object[]{globals}));
					}
					break;
				case 0:
					b = MatchPostDecrement(args,env,globals);
					if (b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != Symbols.CallXOperator)
							res = BuildPostDecrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(b.getHead())),globals);
						else
							res = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5, new object[]{globals}));
					}
					break;
			}
			// Failure handling shared by the four cases: b equals theEmptyStream here only when
			// the chosen rule found no matching element.
			if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == Symbols.CallXOperator)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res;
		} //end apply

		/// <summary>
		/// Copies the closure for another environment while keeping the rule id; the null globals
		/// has no effect because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PrecedenceRules(closureid,env,null);
		} //end getcopy
		} //end PrecedenceRules
} //end Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
