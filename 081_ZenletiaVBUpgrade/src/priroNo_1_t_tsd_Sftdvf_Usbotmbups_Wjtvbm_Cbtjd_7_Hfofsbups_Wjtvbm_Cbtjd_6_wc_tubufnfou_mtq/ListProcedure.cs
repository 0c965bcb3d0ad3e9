/*
 * Implements four rewrite procedures over s-expression trees, and closureid chooses which one
 * apply runs. Each procedure matches its argument list against a fixed pattern, collecting
 * variable bindings in a Frame. It then builds a new tree by calling functions looked up in the
 * captured environment, with that frame adjoined. Every pattern step returns either a Frame (one
 * solution) or KStream.theEmptyStream (no match). Segment variables are tried shortest first.
 * Longer lengths and further solutions are deferred through GenericPromise and
 * GenericInternalFunction objects whose integer labels come back through call.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.VBUpgrade;
	/// <summary>
	/// Pairs a closureid with the environment that ClosureAtom captures. apply is the entry point,
	/// call resumes deferred pattern steps by label, and getcopy rebinds the same procedure to
	/// another environment.
	/// </summary>
	[System.Serializable()] public class ListProcedure:ClosureAtom
	{
		
		/// <summary>
		/// Selects the procedure run by apply: 3 and 2 append a default-value return to a method
		/// body, 1 rebuilds a declaration, and 0 builds a parameter declaration.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the id is stored here; the environment goes to ClosureAtom, whose env field the
		/// template builders and call read later.
		/// </summary>
		public ListProcedure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public Flowable MatchAlternatives(Compound exp, Environment env, Globals globals)
		{
			// Each pattern run starts from the empty PairFrame, so no binding from another call
			// can leak in.
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				// The first argument is bound to Modifiers before anything else, so
				// JoinMatchResult can apply the GenerateCsharp guard early. Each surviving frame
				// then carries the remaining arguments into MatchSegmentTail through call label
				// 30.
				return JoinMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The second argument must exist; a one-argument list fails here.
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			// This is a negative test. The element is rejected unless MatchExpressionWithFallback
			// returns the empty-stream object itself, so zero-argument VoidSymbol or VoidAtSymbol
			// forms are refused as Type.
			if ((object)MatchExpressionWithFallback(exp.car, cframe, env, globals) != (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
			exp = exp.cdr;
			// exp and iseg point at the same cell, so the MethodElements1 segment starts out
			// empty.
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches MethodElements1 as the shortest prefix after which MatchPatternItem succeeds.
		/// Each longer prefix is kept as a deferred alternative.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframe1 keeps the frame without the MethodElements1 binding. The retry through label
			// 29 adds its own fresh segment instead of stacking a second binding.
			Frame cframe1 = cframe;
			Flowable result = null;
			// A SegmentAtom spans from its start (iseg) up to, but not including, its end (exp);
			// equal start and end mean an empty segment.
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			// The frame holds this same SegmentAtom object, so each setEnd below lengthens the
			// bound value in place until a match is returned.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements1Symbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// The first success returns at once. The promise under label 29 resumes from
				// exp.cdr, which means a segment one element longer, and interleave merges those
				// later solutions. For example, with the remaining list (a b (Seq c) x), the tries
				// are [], then [a], then [a b].
				if ((object)(result = MatchPatternItem(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 29, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			// When the segment has consumed every element, MatchPatternItem gets nil and yields
			// the empty stream.
			return MatchPatternItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head element must be a Seq form whose arguments all pass. Each resulting frame
		/// continues with the elements after it through label 28.
		/// </summary>
		public Flowable MatchPatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// What follows the Seq form is split into MethodElements2 and a final element.
		/// </summary>
		public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentHeadSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// MatchSegmentEnd accepts only a one-element list, so MethodElements2 becomes every
		/// element but the last. For example, (p q r) binds MethodElements2 to [p q] and
		/// IsInheritClassImplementation to r.
		/// </summary>
		public Flowable MatchSegmentHeadSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements2Symbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// Same shortest-first scheme as MatchSegmentSequence, with label 27 resuming from
				// exp.cdr with the unbound frame cframe1.
				if ((object)(result = MatchSegmentEnd(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 27, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains; both an empty list and a longer list
			// fail.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IsInheritClassImplementationSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr is
		/// taken as the form's arguments; null means the form is not headed by SeqKeywordSymbol.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null) return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds FinalComments to the Seq form's arguments, and each one must pass MatchTypeCheck.
		/// The loop is greedy with no retry: at the first failing item, MatchArgumentEnd is asked
		/// to accept a non-empty list and fails. So one non-comment argument rejects the whole
		/// form.
		/// </summary>
		public Flowable MatchArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FinalCommentsSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// Items are checked against cframe1, which lacks the FinalComments binding. Frames
				// that item checks return are threaded forward without disturbing the segment
				// binding in cframe.
				if ((object)(result = MatchTypeCheck(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return MatchArgumentEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				// A single-frame result is carried on in the loop. A multi-frame result is handed
				// to label 26, which restarts this loop from the current exp and iseg once for
				// each frame.
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 26, new object[] { exp, iseg, env, globals }));
				}
				// The segment is lengthened only after the item passed, so FinalComments covers
				// exactly the accepted items.
				segatm.setEnd(exp);
			}
			return MatchArgumentEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// AMHelper.isType decides membership in RCommentStatementSymbol; on success the frame
			// passes through unchanged.
			if (!AMHelper.isType(SymbolRegistry.RCommentStatementSymbol, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchArgumentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on nil, which means all arguments were consumed.
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Yields frames when exp is a zero-argument VoidSymbol form, interleaved with a deferred
		/// check (label 25) for a zero-argument VoidAtSymbol form. MatchSegmentTail uses it only as
		/// a negative test.
		/// </summary>
		public Flowable MatchExpressionWithFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			result = MatchSexpFunctor(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 25, new object[] { exp, cframe1, env, globals }));
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorExpressionRule(exp, cframe, env, globals);
		}
		
		public Flowable MatchFunctorExpressionRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining arguments must be nil, so a VoidAtSymbol form with any argument does
			// not match.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidAtSymbol)) != null) return MatchExpressionEnd(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchExpressionEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// As in the VoidAtSymbol check, only the bare form with no arguments matches.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidSymbol)) != null) return MatchSexpEnd(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSexpEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies a guard after a candidate match: GenerateCsharp is looked up in the environment
		/// extended with the match frame. An empty lookup fails. A single non-FALSE value keeps
		/// matchresult, and FALSE drops it. Several values are handled by label 24, which re-emits
		/// matchresult once for each non-FALSE value.
		/// </summary>
		public Flowable JoinMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable securityresult = null;
			// Adjoining the frame puts the pattern variables in scope for the lookup; the lookup
			// itself reads only GenerateCsharp.
			securityresult = LookupAlternativeResult(env.adjoin((Frame)matchresult), globals);
			if ((object)securityresult == (object)KStream.theEmptyStream)
			{
				securityresult = KStream.theEmptyStream;
			}
			else if (securityresult.isSingletonStream())
			{
				// The singleton stream itself is compared by reference with Globals.FALSE, so the
				// value atom is expected to serve as its own one-element stream.
				if ((object)securityresult != (object)Globals.FALSE)
				{
					securityresult = matchresult;
				}
				else
				{
					securityresult = KStream.theEmptyStream;
				}
			}
			else
			{
				securityresult = securityresult.flatmap(new GenericInternalFunction(this, 24, new object[] { matchresult }));
			}
			return securityresult;
		}
		
		public Flowable LookupAlternativeResult(Environment env, Globals globals)
		{
			// Reads GenerateCsharp from the environment passed in, which is the closure's
			// environment with the match frame adjoined.
			return env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol);
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Modifiers unconditionally; this step never fails.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the closure-3 result. crossCons inserts one element and crossAppend splices a
		/// segment's elements. The result is VbSubDeclArrow applied to (Modifiers, Type,
		/// MethodElements1..., Seq(FinalComments..., ReturnKeyword(GetDefaultValue(Type))),
		/// MethodElements2..., IsInheritClassImplementation). A return element is thus appended
		/// after the comment-only Seq body.
		/// </summary>
		public Flowable BuildMatchRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.VbSubDeclArrowSymbol).apply(
				env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.MethodElements1Symbol).crossAppend(
							env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(
								env.lookupVariable(SymbolRegistry.FinalCommentsSymbol).crossAppend(
									env.lookupVariable(SymbolRegistry.ReturnKeywordSymbol).apply(
										env.lookupVariable(SymbolRegistry.GetDefaultValueSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
								env.lookupVariable(SymbolRegistry.MethodElements2Symbol).crossAppend(
									env.lookupVariable(SymbolRegistry.IsInheritClassImplementationSymbol).crossCons(Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Closure 2 begins exactly like closure 3: it binds Modifiers, applies the GenerateCsharp
		/// guard through JoinRuleResult, and then continues through label 22.
		/// </summary>
		public Flowable MatchRuleAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				return JoinRuleResult(BindRuleExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			// Same negative test as in closure 3: Type may not be a bare VoidSymbol or
			// VoidAtSymbol form.
			if ((object)MatchExpressionAlternative(exp.car, cframe, env, globals) != (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
			exp = exp.cdr;
			return MatchRuleSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// MethodElements1 is matched shortest first, with longer prefixes deferred through label
		/// 21 from the unbound frame cframe1.
		/// </summary>
		public Flowable MatchRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements1Symbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = MatchRulePatternItem(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return MatchRulePatternItem(exp, cframe, env, globals);
		}
		
		public Flowable MatchRulePatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// The head element must be a Seq form whose arguments split as PreCode,
				// FinalStatement and FinalComments. Each frame continues through label 20.
				return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleSegmentHeadSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits off every element but the last as MethodElements2, with label 19 deferring longer
		/// tries.
		/// </summary>
		public Flowable MatchRuleSegmentHeadSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements2Symbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = MatchRuleSegmentEnd(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return MatchRuleSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchRuleSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one remaining element as IsInheritClassImplementation.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IsInheritClassImplementationSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null) return MatchRuleFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchRuleFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleArgumentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// PreCode is tried shortest first. MatchRuleArgumentEnd then takes the next element as
		/// FinalStatement, and label 18 retries with PreCode one element longer.
		/// </summary>
		public Flowable MatchRuleArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.PreCodeSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// Example: for Seq(s1 s2 c1), where only c1 is a comment statement, PreCode=[]
				// fails because s2 is not a comment. PreCode=[s1] succeeds with FinalStatement=s2
				// and FinalComments=[c1].
				if ((object)(result = MatchRuleArgumentEnd(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return MatchRuleArgumentEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchRuleArgumentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// FinalStatement must exist, so a Seq form with no arguments never matches.
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			// Negative test: FinalStatement may be neither a comment statement nor (checked later
			// by label 16) an RBlockEndingWithFunctionReturn.
			if ((object)MatchRuleSubpattern(exp.car, cframe, env, globals) != (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FinalStatementSymbol, exp.car));
			exp = exp.cdr;
			return MatchRuleArgumentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every element after FinalStatement must be a comment statement; FinalComments spans them
		/// and the list must end there.
		/// </summary>
		public Flowable MatchRuleArgumentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FinalCommentsSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// The first non-comment element sends a non-empty list to MatchRuleArgumentTail,
				// which rejects it.
				if ((object)(result = MatchRuleTypeCheck(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return MatchRuleArgumentTail(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					// When several frames come back, label 17 restarts this loop from the current
					// position once for each frame.
					return result.flatmap(new GenericInternalFunction(this, 17, new object[] { exp, iseg, env, globals }));
				}
				segatm.setEnd(exp);
			}
			return MatchRuleArgumentTail(exp, cframe, env, globals);
		}
		
		public Flowable MatchRuleTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolRegistry.RCommentStatementSymbol, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchRuleArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Yields frames when exp is a comment statement, interleaved with a deferred
		/// RBlockEndingWithFunctionReturn check. It serves only as a negative test for
		/// FinalStatement.
		/// </summary>
		public Flowable MatchRuleSubpattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			result = MatchSegmentTypeCheck(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 16, new object[] { exp, cframe1, env, globals }));
		}
		
		public Flowable MatchAMTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolRegistry.RBlockEndingWithFunctionReturnSymbol, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSegmentTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolRegistry.RCommentStatementSymbol, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Matches a zero-argument VoidSymbol form, interleaved through label 15 with a
		/// zero-argument VoidAtSymbol check.
		/// </summary>
		public Flowable MatchExpressionAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			result = MatchExpressionFunctor(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 15, new object[] { exp, cframe1, env, globals }));
		}
		
		public Flowable MatchExpressionAlternativeEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExpressionAlternativeDispatch(exp, cframe, env, globals);
		}
		
		public Flowable MatchExpressionAlternativeDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidAtSymbol)) != null) return MatchExpressionAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchExpressionAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidSymbol)) != null) return MatchExpressionAlternativeEnd(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchExpressionAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same guard as JoinMatchResult, reading GenerateCsharp; multiple values are handled by
		/// label 14.
		/// </summary>
		public Flowable JoinRuleResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable securityresult = null;
			securityresult = LookupRuleResult(env.adjoin((Frame)matchresult), globals);
			if ((object)securityresult == (object)KStream.theEmptyStream)
			{
				securityresult = KStream.theEmptyStream;
			}
			else if (securityresult.isSingletonStream())
			{
				if ((object)securityresult != (object)Globals.FALSE)
				{
					securityresult = matchresult;
				}
				else
				{
					securityresult = KStream.theEmptyStream;
				}
			}
			else
			{
				securityresult = securityresult.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
			}
			return securityresult;
		}
		
		public Flowable LookupRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol);
		}
		
		public Flowable BindRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the closure-2 result. It matches BuildMatchRule, except that the Seq becomes
		/// Seq(PreCode..., FinalStatement, FinalComments..., ReturnKeyword(GetDefaultValue(Type))).
		/// The return lands after the trailing comments, following the last non-comment statement.
		/// </summary>
		public Flowable BuildRuleTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.VbSubDeclArrowSymbol).apply(
				env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.MethodElements1Symbol).crossAppend(
							env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(
								env.lookupVariable(SymbolRegistry.PreCodeSymbol).crossAppend(
									env.lookupVariable(SymbolRegistry.FinalStatementSymbol).crossCons(
										env.lookupVariable(SymbolRegistry.FinalCommentsSymbol).crossAppend(
											env.lookupVariable(SymbolRegistry.ReturnKeywordSymbol).apply(
												env.lookupVariable(SymbolRegistry.GetDefaultValueSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(
								env.lookupVariable(SymbolRegistry.MethodElements2Symbol).crossAppend(
									env.lookupVariable(SymbolRegistry.IsInheritClassImplementationSymbol).crossCons(Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Closure 1 pattern: four fixed arguments bound to Modifiers, Type, Name and Args. A list
		/// shorter than four fails at the first missing element. The rest is parsed as Attributes
		/// run, Implements, BodyQuery, Handles run, GenericConstraints run and one final element.
		/// </summary>
		public Flowable ParseRuleHeader(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
			exp = exp.cdr;
			return ParseRuleBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily binds Attributes to the leading run of attribute-list forms. The run has no
		/// backtracking: it stops at the first element that is not one, and ParseRuleTail takes
		/// over from there.
		/// </summary>
		public Flowable ParseRuleBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// The failing element is not consumed; ParseRuleTail receives it as the Implements
				// candidate, together with the frame that holds Attributes.
				if ((object)(result = ParseRuleItem(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return ParseRuleTail(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					// cframe1 carries the XSymbol binding from one attribute-list form to the
					// next. Every later form in the run must therefore have arguments equal to the
					// first's, otherwise the run ends.
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					// With several frames, label 12 resumes the run from the current position for
					// each frame.
					return result.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
				}
				segatm.setEnd(exp);
			}
			return ParseRuleTail(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRuleAltDispatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element right after the Attributes run is bound to Implements; at least one must
		/// remain.
		/// </summary>
		public Flowable ParseRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImplementsSymbol, exp.car));
			exp = exp.cdr;
			return ParseRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// BodyQuery is tried shortest first; everything after it must parse as Handles run,
		/// GenericConstraints run and one final element. For example, after Implements, the list
		/// (b1 (Handles h) x) fails with BodyQuery=[] because three elements remain. BodyQuery=[b1]
		/// gives Handles=[(Handles h)] and a final x, and [b1 (Handles h)] is a second, deferred
		/// solution.
		/// </summary>
		public Flowable ParseRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.BodyQuerySymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleSegmentList(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return ParseRuleSegmentList(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRuleSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily binds Handles to a run of HandlesKeyword forms. As with Attributes, HandlesName
		/// threads through cframe1, so later forms must repeat the first's arguments.
		/// </summary>
		public Flowable ParseRuleSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleItemDispatch(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return ParseRuleSegmentEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
				}
				segatm.setEnd(exp);
			}
			return ParseRuleSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleItemDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRuleAltFunctor(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRuleSegmentBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily binds GenericConstraints to a run of GenericConstraintWhere forms, with
		/// Constraints threaded the same way; the run is followed by exactly one element.
		/// </summary>
		public Flowable ParseRuleSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.GenericConstraintsSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleSegmentItem(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return ParseRuleSegmentFinish(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
				}
				segatm.setEnd(exp);
			}
			return ParseRuleSegmentFinish(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRuleSegmentFunctor(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleSegmentFinish(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The final element of the declaration is bound to IsInheritClassImplementation; zero
			// or several remaining elements fail.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IsInheritClassImplementationSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GenericConstraintWhereSymbol)) != null) return ParseRuleSegmentArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// If an earlier form in the run already bound Constraints, these arguments must repeat it
		/// element by element. Otherwise they are bound as a new segment.
		/// </summary>
		public Flowable ParseRuleSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)cframe.getValue(SymbolRegistry.ConstraintsSymbol) != null) return MatchSegmentBinding(exp, cframe, env, globals);
			else return ParseRuleSegmentAlternative(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ParseRuleSegmentRemainderEnd accepts only nil, so Constraints ends up spanning all
		/// arguments of the form.
		/// </summary>
		public Flowable ParseRuleSegmentAlternative(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ConstraintsSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleSegmentRemainderEnd(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return ParseRuleSegmentRemainderEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp element by element (equalp) against the bound segment, from its start up to
		/// its end. A bound value that is not a SegmentAtom throws. For example, a bound [t1 t2]
		/// matches (t1 t2) but neither (t1) nor (t1 t2 t3).
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segEnd = null;
			Compound segStart = null;
			Sexp bound = cframe.getBinding(SymbolRegistry.ConstraintsSymbol).firstValue();
			if (bound is SegmentAtom)
			{
				SegmentAtom segatm = (SegmentAtom)bound;
				segEnd = segatm.getEnd();
				segStart = segatm.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while ((object)segStart != (object)segEnd)
			{
				// A list that runs out early, or a mismatched element, fails the whole form.
				if ((object)exp == (object)Compound.nil || !exp.car.equalp(segStart.car)) return KStream.theEmptyStream;
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			// After the segment, nothing may remain.
			return ParseRuleSegmentRemainder(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleSegmentRemainderEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.HandlesKeywordSymbol)) != null) return ParseRuleAltArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// HandlesName version of the same bind-or-compare choice.
		/// </summary>
		public Flowable ParseRuleAltArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)cframe.getValue(SymbolRegistry.HandlesNameSymbol) != null) return MatchSegmentValueBinding(exp, cframe, env, globals);
			else return ParseRuleAltSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// HandlesName becomes all arguments, because ParseRuleAltTail succeeds only at nil.
		/// </summary>
		public Flowable ParseRuleAltSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesNameSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleAltTail(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return ParseRuleAltTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares against the HandlesName segment exactly as MatchSegmentBinding does for
		/// Constraints.
		/// </summary>
		public Flowable MatchSegmentValueBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segEnd = null;
			Compound segStart = null;
			Sexp bound = cframe.getBinding(SymbolRegistry.HandlesNameSymbol).firstValue();
			if (bound is SegmentAtom)
			{
				SegmentAtom segatm = (SegmentAtom)bound;
				segEnd = segatm.getEnd();
				segStart = segatm.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while ((object)segStart != (object)segEnd)
			{
				if ((object)exp == (object)Compound.nil || !exp.car.equalp(segStart.car)) return KStream.theEmptyStream;
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			return ParseRuleAltEnd(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleAltEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleAltDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListKeywordSymbol)) != null) return ParseRuleAltArgsTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// XSymbol version of the bind-or-compare choice for attribute-list arguments.
		/// </summary>
		public Flowable ParseRuleAltArgsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)cframe.getValue(SymbolRegistry.XSymbol) != null) return MatchSegmentHeadBinding(exp, cframe, env, globals);
			else return ParseRuleAltBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// XSymbol becomes all arguments of the attribute-list form.
		/// </summary>
		public Flowable ParseRuleAltBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ParseRuleAltBodyTail(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return ParseRuleAltBodyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares against the XSymbol segment, with the same rules and the same exception for a
		/// non-segment binding.
		/// </summary>
		public Flowable MatchSegmentHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segEnd = null;
			Compound segStart = null;
			Sexp bound = cframe.getBinding(SymbolRegistry.XSymbol).firstValue();
			if (bound is SegmentAtom)
			{
				SegmentAtom segatm = (SegmentAtom)bound;
				segEnd = segatm.getEnd();
				segStart = segatm.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while ((object)segStart != (object)segEnd)
			{
				if ((object)exp == (object)Compound.nil || !exp.car.equalp(segStart.car)) return KStream.theEmptyStream;
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			return ParseRuleAltBodyEnd(exp, cframe, env, globals);
		}
		
		public Flowable ParseRuleAltBodyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleAltBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds closure 1's result and stores it in the environment variable Result. Each step
		/// calls forceAllSolutions, so it runs eagerly and in order. Arguments are evaluated left
		/// to right, so VarConstCorrection(Args) runs before DefineListRule, and DefineListRule
		/// runs before RemoveDefaultPropertyModifier.
		/// </summary>
		public Flowable DefineRuleTemplate(Environment env, Globals globals)
		{
			// ProcessingNativeDeclare is set from SegmentIncludes(NativeModifier(), Modifiers)
			// before Result is built and is cleared right afterwards. It therefore holds that
			// value only while the nested calls below run.
			env.setVariable(SymbolRegistry.ProcessingNativeDeclareSymbol, env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(
				env.lookupVariable(SymbolRegistry.NativeModifierSymbol).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.MethodMarkerSymbol).apply(
				env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(
					env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals).crossAppend(
						env.lookupVariable(SymbolRegistry.ArgsMarkerSymbol).apply(
							env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(
								env.lookupVariable(SymbolRegistry.VarConstCorrectionSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(
							env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossCons(Compound.nil), null, globals).crossAppend(
								((object)env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ImplementsSymbol).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE
									? env.lookupVariable(SymbolRegistry.ImplementsMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ImplementsSymbol).crossAppend(Compound.nil), null, globals)
									: env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).crossAppend(
									env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(DefineListRule(env, globals).crossCons(Compound.nil), null, globals).crossAppend(
										env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.HandlesSymbol).crossCons(Compound.nil), null, globals).crossAppend(
											env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.GenericConstraintsSymbol).crossCons(Compound.nil), null, globals).crossAppend(
												env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(RemoveDefaultPropertyModifier(env, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))))))))), null, globals))).forceAllSolutions();
			// Reset to FALSE once Result exists.
			env.setVariable(SymbolRegistry.ProcessingNativeDeclareSymbol, Globals.FALSE).forceAllSolutions();
			// Result then passes through FixBreaksInNestedStructures, DiscardVariables and
			// ConvertToExpressionBodiedMember in that fixed order, each reading the previous value
			// of Result.
			env.setVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.FixBreaksInNestedStructuresSymbol).apply(env.lookupVariable(SymbolRegistry.ResultSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.DiscardVariablesSymbol).apply(env.lookupVariable(SymbolRegistry.ResultSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.ConvertToExpressionBodiedMemberSymbol).apply(env.lookupVariable(SymbolRegistry.ResultSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		
		/// <summary>
		/// Returns Modifiers without the first zero-argument VbDefaultPropKeyword form. Only the
		/// head of the match stream is used, so S1 is the shortest prefix before such a form and S2
		/// is everything after it. For example, [a (VbDefaultPropKeyword) b] yields Segment(a, b).
		/// If there is no such form, or Modifiers is not a segment, Modifiers is returned
		/// unchanged.
		/// </summary>
		public Flowable RemoveDefaultPropertyModifier(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((object)(matchresult = MatchSegmentItem(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.S2Symbol).crossAppend(Compound.nil)), null, globals);
			}
			else
			{
				// The empty frame is adjoined so that both branches look up variables through an
				// extended environment.
				matchresult = PairFrame.nil;
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.ModifiersSymbol);
			}
		}
		
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom value can match; any other value makes
			// RemoveDefaultPropertyModifier keep Modifiers as is.
			if (exp is SegmentAtom)
			{
				return ParseSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ParseSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable ParseSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable result = null;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1Symbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				// S1 grows one element at a time, and label 5 defers the longer prefixes behind
				// the first match.
				if ((object)(result = ParseSegmentItem(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, cframe1, env, globals }));
				exp = exp.cdr;
				segatm.setEnd(exp);
			}
			return ParseSegmentItem(exp, cframe, env, globals);
		}
		
		public Flowable ParseSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// Each frame for the VbDefaultPropKeyword form continues through label 4, which
				// binds S2 to the rest.
				return ParseSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable ParseSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 is bound to the whole remaining list at once as a segment ending at nil; this
			// step never fails.
			return cframe.addBinding(new Binding(SymbolRegistry.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ParseSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbDefaultPropKeywordSymbol)) != null) return ParseSegmentEnd(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Computes the body part of closure 1's result. VarConstCode is defined as nil, and then
		/// NullQuery(VarConstCode) is evaluated. If it is FALSE, ReduceConditionTrue (label 3)
		/// evaluates EmptySegment(VarConstCode). When the combined result is FALSE,
		/// ReduceConditionTail inserts VarConstCode into the body; otherwise BodyQuery is returned
		/// unchanged.
		/// </summary>
		public Flowable DefineListRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.VarConstCodeSymbol, Compound.nil)).forceAllSolutions();
			Flowable nullTest = env.lookupVariable(SymbolRegistry.NullQuerySymbol).apply(env.lookupVariable(SymbolRegistry.VarConstCodeSymbol).crossCons(Compound.nil), null, globals);
			return (object)nullTest.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() == (object)Globals.FALSE ? ReduceConditionTail(env, globals) : env.lookupVariable(SymbolRegistry.BodyQuerySymbol);
		}
		
		/// <summary>
		/// Behaves as an "or": a non-FALSE first test result is returned as is, and FALSE falls
		/// through to the EmptySegment test through label 2. A symbolic value throws because the
		/// condition cannot be decided.
		/// </summary>
		public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if ((object)arg == (object)Globals.FALSE)
			{
				return env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.VarConstCodeSymbol).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
		{
			// Second half of the "or": a symbolic value throws, and any constant is passed through
			// as the final answer.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if ((object)arg == (object)Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Places VarConstCode inside the body Seq. When BodyQuery is a one-element segment holding
		/// a Seq form, its leading run of single-DefList Seq items is bound to Decls and the rest
		/// to Rest, giving Seq(Decls..., VarConstCode..., Rest...). Otherwise the result is
		/// Seq(VarConstCode..., BodyQuery...).
		/// </summary>
		public Flowable ReduceConditionTail(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.BodyQuerySymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((object)(matchresult = ReduceSegmentAtom(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.DeclsSymbol).crossAppend(env.lookupVariable(SymbolRegistry.VarConstCodeSymbol).crossAppend(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend(Compound.nil))), null, globals);
			}
			else if ((object)(matchresult = ReduceAtomArgument(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Result for the S binding: VarConstCode spliced before the Seq form's own
				// arguments.
				return env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.VarConstCodeSymbol).crossAppend(env.lookupVariable(SymbolRegistry.SSymbol).crossAppend(Compound.nil)), null, globals);
			}
			else
			{
				matchresult = PairFrame.nil;
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.VarConstCodeSymbol).crossAppend(env.lookupVariable(SymbolRegistry.BodyQuerySymbol).crossAppend(Compound.nil)), null, globals);
			}
		}
		
		public Flowable ReduceAtomArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ReduceArgumentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReduceArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a segment holding exactly one element.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return ReduceArgumentFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReduceArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null) return ReduceArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ReduceArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ReduceArgumentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable ReduceArgumentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S is bound to every argument of the Seq form at once.
			return cframe.addBinding(new Binding(SymbolRegistry.SSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ReduceSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ReduceSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReduceSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return ReduceFunctorHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReduceFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null) return ReduceFunctorTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ReduceFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ReduceFunctorSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily binds Decls to the leading Seq arguments that are Seq forms wrapping exactly
		/// one DefList form. The first other argument ends the run, and everything from there on
		/// becomes Rest. An empty run still succeeds, with Decls empty.
		/// </summary>
		public Flowable ReduceFunctorSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.DeclsSymbol, segatm));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ReduceFunctorItem(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return ReduceFunctorEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					// Several frames are resumed one by one through label 1 from the current
					// position.
					return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
				segatm.setEnd(exp);
			}
			return ReduceFunctorEnd(exp, cframe, env, globals);
		}
		
		public Flowable ReduceFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ReduceFunctorDispatch(exp, cframe, env, globals);
		}
		
		public Flowable ReduceFunctorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ReduceFunctorBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable ReduceFunctorBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to the remaining list; this never fails, so ReduceFunctorSequence
			// succeeds whenever the outer Seq shape matched.
			return cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ReduceFunctorDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null) return ReduceFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ReduceFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner Seq form must have exactly one argument.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return ReduceFunctorArg(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReduceFunctorArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DefListKeywordSymbol)) != null) return ReduceFunctorArgsTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ReduceFunctorArgsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ReduceFunctorSequenceRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ReduceFunctorIdentity accepts every element, so a DefList form's arguments are not
		/// constrained and no segment is bound for them.
		/// </summary>
		public Flowable ReduceFunctorSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe1 = cframe;
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = ReduceFunctorIdentity(exp.car, cframe1, env, globals)) == (object)KStream.theEmptyStream) return ReduceFunctorEndCheck(exp, cframe, env, globals);
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframe1 = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
			}
			return ReduceFunctorEndCheck(exp, cframe, env, globals);
		}
		
		public Flowable ReduceFunctorIdentity(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReduceFunctorEndCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0 pattern: the list must have exactly seven elements, bound in order to
		/// ByrefQuery, Type, Name, DefaultValueQuery, OriginalType, IsOutArg and
		/// DefaultValueFromVb6. Any other length fails without binding.
		/// </summary>
		public Flowable ParseRuleSevenArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ByrefQuerySymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValueQuerySymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.OriginalTypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IsOutArgSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValueFromVb6Symbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds a parameter declaration. DefaultValueFromVb6 is defined from
		/// ArgumentIsContainedAsDefaultArg applied to CurrentSubName joined with Name through
		/// WellKnownAtoms.UnderscoreString. Attributes are then collected, wrapped in
		/// AttributeListMarker when there are any, and placed before OptionalMarker, the passing
		/// mode, Var(Name) and ResArrow(Type).
		/// </summary>
		public Flowable DefineConditionRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.DefaultValueFromVb6Symbol, env.lookupVariable(SymbolRegistry.ArgumentIsContainedAsDefaultArgSymbol).apply(
				env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(
					env.lookupVariable(SymbolRegistry.CurrentSubNameSymbol).crossCons(WellKnownAtoms.UnderscoreString.crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable optionalAttributes;
			// With IsConvertingComVisible non-FALSE, the attributes are the OptionalAttribute
			// marker, a generated default value (only when DefaultValueFromVb6 is non-FALSE) and a
			// marshalling attribute with TRUE. Otherwise only the marshalling attribute with FALSE
			// is produced.
			if ((object)env.lookupVariable(SymbolRegistry.IsConvertingComVisibleSymbol).apply(Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
			{
				Flowable segmentFunction = env.lookupVariable(SymbolRegistry.SegmentSymbol);
				Flowable attributeMarker = env.lookupVariable(SymbolRegistry.AttributeMarkerSymbol);
				Flowable idMarker = env.lookupVariable(SymbolRegistry.IdMarkerSymbol);
				// The one-element argument list is built on first use and cached in
				// WellKnownAtoms.CachedCompound05, so later calls reuse the same Compound.
				Compound optionalArgs = WellKnownAtoms.CachedCompound05;
				if ((object)optionalArgs == null)
				{
					optionalArgs = new Compound(WellKnownAtoms.OptionalAttribute, Compound.nil);
					WellKnownAtoms.CachedCompound05 = optionalArgs;
				}
				optionalAttributes = segmentFunction.apply(attributeMarker.apply(idMarker.apply(optionalArgs, null, globals).crossCons(Compound.nil), null, globals).crossCons(
					((object)env.lookupVariable(SymbolRegistry.DefaultValueFromVb6Symbol).getHead() == (object)Globals.FALSE
						? env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)
						: env.lookupVariable(SymbolRegistry.GenerateDefaultValueForOptionalSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.OptionalArgInfoSymbol).crossCons(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals)).crossAppend(
						env.lookupVariable(SymbolRegistry.GenerateMarshallingAttributeSymbol).apply(Globals.TRUE.crossCons(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals);
			}
			else
			{
				optionalAttributes = env.lookupVariable(SymbolRegistry.GenerateMarshallingAttributeSymbol).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(Compound.nil)), null, globals);
			}
			((Sexp)env.defineVariable(SymbolRegistry.OptionalArgAttributesSymbol, optionalAttributes)).forceAllSolutions();
			Flowable hasAttributes;
			// hasAttributes is TRUE exactly when EmptySegment reports OptionalArgAttributes as
			// non-empty.
			if ((object)env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE)
			{
				hasAttributes = Globals.FALSE;
			}
			else
			{
				hasAttributes = Globals.TRUE;
			}
			((object)hasAttributes.getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.OptionalArgAttributesSymbol, env.lookupVariable(SymbolRegistry.AttributeListMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			// The default part is ResArrow(DefaultValueQuery) when that segment is non-empty, else
			// Segment(Nothing()). The mode is Out only when GenerateCsharp and IsOutArg are both
			// non-FALSE; otherwise it is Byref or Byval, following ByrefQuery.
			return env.lookupVariable(SymbolRegistry.VariableSymbol).apply(
				env.lookupVariable(SymbolRegistry.OptionalArgAttributesSymbol).crossAppend(
					env.lookupVariable(SymbolRegistry.OptionalMarkerSymbol).apply(
						((object)env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE
							? env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossCons(Compound.nil), null, globals)
							: env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.NothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil), null, globals).crossCons(
						((object)((object)env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsOutArgSymbol)).getHead() == (object)Globals.FALSE
							? ((object)env.lookupVariable(SymbolRegistry.ByrefQuerySymbol).getHead() == (object)Globals.FALSE
								? env.lookupVariable(SymbolRegistry.ByvalSymbol).apply(Compound.nil, null, globals)
								: env.lookupVariable(SymbolRegistry.ByrefSymbol).apply(Compound.nil, null, globals))
							: env.lookupVariable(SymbolRegistry.OutSymbol).apply(Compound.nil, null, globals)).crossCons(
							env.lookupVariable(SymbolRegistry.VarSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(
								env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher: each label calls the method that scheduled it, unpacking state
		/// in the order that method packed it. Labels that resume a segment retry pass
		/// state[0].cdr, so the segment grows by one element. Labels resuming a greedy loop take
		/// the new frame from arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 31:
					// Labels 31, 23 and 13 build a result for each match frame, adjoining it to
					// the captured env. InternalFunction.addjoinresult is a static field, so the
					// adjoined environment is shared state that the next use overwrites.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildMatchRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 30:
					result = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 29:
					result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 28:
					result = MatchSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 27:
					result = MatchSegmentHeadSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 26:
					result = MatchArgumentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 25:
					result = MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 24:
					// Guard continuation for one GenerateCsharp value: non-FALSE re-emits the
					// original match stream stored in state[0], and FALSE yields nothing.
					if ((object)arg != (object)Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildRuleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 22:
					result = MatchRuleSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = MatchRuleSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 20:
					result = MatchRuleSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 19:
					result = MatchRuleSegmentHeadSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 18:
					result = MatchRuleArgumentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					result = MatchRuleArgumentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 16:
					result = MatchAMTypeCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 15:
					result = MatchExpressionAlternativeEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 14:
					if ((object)arg != (object)Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 13:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineRuleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					result = ParseRuleBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					result = ParseRuleSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 10:
					result = ParseRuleSegmentItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 9:
					result = ParseRuleSegmentBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					result = ParseRuleSegmentAlternative(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					result = ParseRuleAltSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					result = ParseRuleAltBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					result = ParseSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					result = ParseSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = ReduceConditionTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					result = ReduceFunctorSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					result = ReduceFunctorSequenceRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs the procedure selected by closureid on args. Closures 3, 2 and 1 build from the
		/// first match frame unless exp is CallXOperatorSymbol, in which case they flatmap over
		/// every match frame. Closure 0 always uses only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable results = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				case 3:
					matchresult = MatchAlternatives(args, env, globals);
					if ((object)matchresult != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)SymbolRegistry.CallXOperatorSymbol)
						{
							results = BuildMatchRule(env.adjoin((Frame)matchresult.getHead()), globals);
						}
						else
						{
							results = matchresult.flatmap(new GenericInternalFunction(this, 31, new object[] { globals }));
						}
					}
					break;
				case 2:
					matchresult = MatchRuleAlternatives(args, env, globals);
					if ((object)matchresult != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)SymbolRegistry.CallXOperatorSymbol)
						{
							results = BuildRuleTemplate(env.adjoin((Frame)matchresult.getHead()), globals);
						}
						else
						{
							results = matchresult.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
						}
					}
					break;
				case 1:
					matchresult = ParseRuleHeader(args, env, globals);
					if ((object)matchresult != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)SymbolRegistry.CallXOperatorSymbol)
						{
							results = DefineRuleTemplate(env.adjoin((Frame)matchresult.getHead()), globals);
						}
						else
						{
							results = matchresult.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
						}
					}
					break;
				case 0:
					matchresult = ParseRuleSevenArgs(args, env, globals);
					if ((object)matchresult != (object)KStream.theEmptyStream)
					{
						results = DefineConditionRule(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
			}

			// On no match, CallXOperatorSymbol yields the empty stream, a SymbolAtom exp is
			// returned as the result, and any other exp throws OutOfTheLanguageException.
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)SymbolRegistry.CallXOperatorSymbol)
				{
					results = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					results = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return results;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but captures the given environment; no other state is
			// carried over.
			return new ListProcedure(closureid, env, null);
		}
	}
}
