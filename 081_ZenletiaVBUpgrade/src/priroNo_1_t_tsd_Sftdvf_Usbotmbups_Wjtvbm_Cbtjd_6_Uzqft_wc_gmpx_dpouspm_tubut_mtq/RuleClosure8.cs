/*
 * Runs four pattern-matching rules over s-expressions, chosen by closureid in apply: id 3 accepts
 * two arguments and answers FALSE, id 2 declares a temporary variable and turns a value into
 * statements, id 1 finds an assignment to a named variable inside a segment and replaces it with a
 * definition, and id 0 builds a definition without a value. Matching is done by chains of methods
 * that each return a Frame of bindings on success or KStream.theEmptyStream on failure. Bindings
 * become visible by adjoining the frame to the environment. Where a step can yield several frames,
 * the rest of the chain is resumed through call, keyed by an integer label and a captured state
 * array. Side effects go through objects looked up in the environment, such as the symbol table
 * and statements control, and are forced at once with forceAllSolutions.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Its only own state is closureid; getcopy rebuilds an equal closure over another environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure8:ClosureAtom{
			
		/// <summary>
		/// Selects the rule apply runs, 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; only the id and the environment given to the base
		/// class are stored.
		/// </summary>
		public RuleClosure8(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Closure 3's argument check: succeeds only for exactly two arguments, bound in order to
		/// ElementSymbol and Seg; any other count yields the empty stream, which apply treats as a
		/// non-match.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp.Length()==2)
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.ElementSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Seg, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 3's body ignores its bindings and answers FALSE.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Closure 2's argument check: exactly three arguments, bound to Value, Typestr and
		/// IgnoreSecondaryEffects in that order.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp.Length()==3)
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Value, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Typestr, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.IgnoreSecondaryEffects, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 2's body. The steps run in this order because each reads variables defined by
		/// earlier ones: a fresh VarName built from TempForAtom, Typestr and VarAtom, then VarType
		/// asked of the symbol table for Value, then the declaration reported to the symbol table,
		/// then Result, the statement made from an equals marker assigning Value to the new
		/// identifier. Each call is forced at once, so its side effects have happened before
		/// MatchClauses inspects Result.
		/// </summary>
		public Flowable RunAssertions(Environment env, Globals globals)
		{
			env.defineVariable(VbSymbolAtoms.VarName, env.lookupVariable(VbSymbolAtoms.GetNewVarName).apply(env.lookupVariable(VbSymbolAtoms.StringAppend).apply(VisualBasicTokens.TempForAtom.crossCons(env.lookupVariable(VbSymbolAtoms.Typestr).crossCons(VisualBasicTokens.VarAtom.crossCons(Compound.nil))), null,globals).crossCons(Compound.nil), null,globals)).forceAllSolutions();
			env.defineVariable(VbSymbolAtoms.VarType, MUtils.the_sexecuting(VbSymbolAtoms.GetType,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Value).crossCons(Compound.nil), null,globals)).forceAllSolutions();
			MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(env.lookupVariable(VbSymbolAtoms.VarType).crossCons(Compound.nil)), null,globals).forceAllSolutions();
			env.defineVariable(VbSymbolAtoms.Result, env.lookupVariable(VbSymbolAtoms.ProcessStatement).apply(env.lookupVariable(VbSymbolAtoms.EqualsMarker).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(Compound.nil), null,globals).crossCons(env.lookupVariable(VbSymbolAtoms.Value).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil), null,globals)).forceAllSolutions();
			return MatchClauses(env,globals);
		}
		/// <summary>
		/// Tries three clauses on the head of Result; the first success wins. Clause one wants a
		/// SeqOperator form with one non-comment statement among comments and a non-FALSE
		/// IgnoreSecondaryEffects, and returns Value unchanged. Clause two takes any other
		/// SeqOperator form and emits all its statements. Clause three takes any other head when
		/// EvaluateGuard holds. If none applies, Value is returned.
		/// </summary>
		public Flowable MatchClauses(Environment env, Globals globals)
		{
			var starter = env.lookupVariable(VbSymbolAtoms.Result).getHead();
			var result = (Flowable)null;
			var frame=PairFrame.nil;
			// Only the first frame of the flatmap is adjoined; label 7 of call has already dropped
			// frames whose IgnoreSecondaryEffects is FALSE.
			if((result = DispatchMatch(starter,frame,env, globals).flatmap(new GenericInternalFunction(this,7,env,globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(VbSymbolAtoms.Value);
			}
			// This clause accepts every SeqOperator form, so clause three is reached only for
			// heads that are not SeqOperator forms.
			if((result = ProcessExpressionTail(starter,frame,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return FinishWithoutMatch(
					env,
					globals
				);
			}
			// PushClauseFrame always yields a frame binding Stat to the whole head, so only the
			// guard inside ExpandMatch can reject this clause.
			if((result = ExpandMatch(
					PushClauseFrame(
						starter,
						frame,
						env, globals
					),
					env
					,globals
				)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return FinishRule(env,globals);
			}
			// Adjoining an empty frame adds no bindings, so Value is read as it already stood.
			result = PairFrame.nil;
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(VbSymbolAtoms.Value);
		}
		/// <summary>
		/// Clause three's result: asks StatementsControl to add, at the bottom of its
		/// pre-statements, the output of AddDimToTempVar for VarName, VarType and a one-element
		/// segment holding Stat, then returns a pretranslated expression pairing the identifier for
		/// VarName with VarType. The statement is forced before the return, since the returned
		/// value does not depend on it.
		/// </summary>
		public Flowable FinishRule(Environment env, Globals globals)
		{
			var h=MUtils.the_sexecuting(VbSymbolAtoms.AddPreStatsToBottom,env.lookupVariable(VbSymbolAtoms.StatementsControl))
				.apply(
					env.lookupVariable(VbSymbolAtoms.AddDimToTempVar).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
						env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
							env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
								env.lookupVariable(VbSymbolAtoms.Stat).crossCons(
									Compound.nil
								),null,globals
							).crossCons(
								Compound.nil
							)
						)
					), null,globals
				).crossAppend(
						Compound.nil
				),null,globals
			);
			h.forceAllSolutions();
			return env.lookupVariable(VbSymbolAtoms.PretranslatedExpMarker).apply(
					env.lookupVariable(VbSymbolAtoms.IdOperator).apply(
							env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
									Compound.nil
							),null,globals
					).crossCons(
							env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
									Compound.nil
									
							)
					),null,globals
			);
		}
		/// <summary>
		/// Filters a candidate frame through EvaluateGuard: the frame comes back when the guard
		/// answers anything but FALSE, the empty stream when it answers FALSE, and a non-singleton
		/// guard result is filtered element by element through label 8 of call.
		/// </summary>
		public Flowable ExpandMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = EvaluateGuard(
				env.adjoin((Frame)matchresult),
				globals
			);
			if(result==KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
				if(result!=Globals.FALSE)
				{
					result = matchresult;
				}
				else{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				result =  result.flatmap(new GenericInternalFunction(this,8,matchresult));
			}
			return result;
		}
		/// <summary>
		/// Guard of clause three: TRUE only when IgnoreSecondaryEffects is FALSE, GenerateCSharp is
		/// not FALSE and Value is not a VbConstantExpression; any other combination gives FALSE.
		/// For example, IgnoreSecondaryEffects FALSE, GenerateCSharp TRUE and a constant Value give
		/// FALSE, so MatchClauses falls through to returning Value.
		/// </summary>
		public Flowable EvaluateGuard(Environment env, Globals globals)
		{
			Flowable result;
			// t1 is the negation of IgnoreSecondaryEffects.
			var t1 = env.lookupVariable(VbSymbolAtoms.IgnoreSecondaryEffects).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE;
			if(t1.getHead() != Globals.FALSE && env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE)
			{
				if(TestMatchPresence(env, globals).getHead() != Globals.FALSE)
				{
					result = Globals.FALSE;
				}
				else
				{
					result = Globals.TRUE;
				}
			}
			else
			{
				result = Globals.FALSE;
			}
			return result;
		}
		/// <summary>
		/// Never fails: binds Stat to the given expression on top of cframe.
		/// </summary>
		public Flowable PushClauseFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Stat, exp));
			return cframe;
		}
		/// <summary>
		/// Answers TRUE when the head of Value is typed VbConstantExpression, starting from an
		/// empty frame.
		/// </summary>
		public Flowable TestMatchPresence(Environment env, Globals globals)
		{
			var p_and_param=env.lookupVariable(VbSymbolAtoms.Value).getHead();
			Flowable result = null;
			var cframe=PairFrame.nil;
			if((result = RequireTypedMatch(p_and_param,cframe,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
			
		}
		/// <summary>
		/// A type test used as a match step: returns the unchanged frame on success.
		/// </summary>
		public Flowable RequireTypedMatch(Sexp expr, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(VbSymbolAtoms.VbConstantExpression, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Clause two's result: same as FinishRule but passes Stats, the segment of every argument
		/// of the SeqOperator form, instead of a one-element segment around Stat.
		/// </summary>
		public Flowable FinishWithoutMatch(Environment env, Globals globals)
		{
			var h=MUtils.the_sexecuting(VbSymbolAtoms.AddPreStatsToBottom,env.lookupVariable(VbSymbolAtoms.StatementsControl))
				.apply(
					env.lookupVariable(VbSymbolAtoms.AddDimToTempVar).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
						env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
							env.lookupVariable(VbSymbolAtoms.Stats).crossCons(
								Compound.nil
							)
						)
					), null,globals
				).crossAppend(
						Compound.nil
				),null,globals
			);
			h.forceAllSolutions();
			return env.lookupVariable(VbSymbolAtoms.PretranslatedExpMarker).apply(
					env.lookupVariable(VbSymbolAtoms.IdOperator).apply(
							env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
									Compound.nil
							),null,globals
					).crossCons(
							env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
									Compound.nil	
							)
					),null,globals
			);
		}
		/// <summary>
		/// Accepts a SeqOperator form and hands its arguments on; anything else fails.
		/// </summary>
		public Flowable ProcessExpressionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqOperator))!=null)
				return ProcessTailSegment(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ProcessTailSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Stats to a segment spanning the whole argument list, so this step never fails.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Stats, 
							new SegmentAtom(exp, Compound.nil)
						));
		}
		/// <summary>
		/// Read by label 7 of call to keep only frames in which IgnoreSecondaryEffects is not
		/// FALSE.
		/// </summary>
		public Flowable LookupRelationBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.IgnoreSecondaryEffects);
		}
		public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Clause one's pattern: a SeqOperator form whose argument list is checked by MatchTail.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqOperator))!=null)
				return MatchTail(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Skips leading arguments typed RCommentStatement and passes the first one that is not to
		/// MatchRest. If every argument is a comment, the loop ends on nil and MatchRest fails.
		/// Label 5 of call resumes the loop when a step yields several frames.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame = cframe;
			var result = (Flowable)null;
			while(exp!=Compound.nil)
			{
				if((result = CheckCompoundType(exp.car, frame, env, globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						frame = (Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 5, exp, iseg, env, globals));
					}
				}else
				{
					// Passing cframe rather than frame gives the same frame here, because
					// CheckCompoundType returns its frame unchanged.
					return MatchRest(exp,cframe,env,globals);
				}
			}
			return MatchRest(exp,cframe,env,globals);
		}
		public Flowable CheckCompoundType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(VbSymbolAtoms.RCommentStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds Stat to the first non-comment argument, then requires every later argument to be a
		/// comment. Example: a SeqOperator form over c1, s, c2, with c1 and c2 comments, binds Stat
		/// to s and succeeds; one over s, t fails because t is not a comment.
		/// </summary>
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Stat, exp.car));
			exp = exp.cdr;
			return MatchSequenceLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchSequence over the arguments after Stat; a non-comment stops the scan,
		/// and MatchEnd then fails because the list is not exhausted. Label 4 of call resumes it.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame = cframe;
			var result = (Flowable)null;
			while(exp!=Compound.nil)
			{
				if((result = CheckAtomType(exp.car, frame, env, globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						frame = (Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				}else
				{
					return MatchEnd(exp,cframe,env,globals);
				}
			}
			return MatchEnd(exp,cframe,env,globals);
		}
		public Flowable CheckAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(VbSymbolAtoms.RCommentStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe only when the whole list was consumed.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 1's argument check: the first argument goes to VarName, the second to VarType,
		/// and a third and last argument must be a SegmentAtom; fewer or more arguments fail.
		/// </summary>
		public Flowable ExtractPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp!=Compound.nil)
				frame = frame.addBinding(new Binding(VbSymbolAtoms.VarName, exp.car));
			else
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if(exp!=Compound.nil)
				frame = frame.addBinding(new Binding(VbSymbolAtoms.VarType, exp.car));
			else
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				return ExtractSegment(exp.car,frame,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is searched; its element list goes to the segment scan.
		/// </summary>
		public Flowable ExtractSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Searches the segment for an element accepted by MatchRemaining and binds S1 to the
		/// prefix before it. On a match, the result is interleaved with a promise, label 2 of call,
		/// that restarts the scan one element later from the frame without S1, so every match
		/// position is produced lazily. Example: for a, then an AssignOperator form of the
		/// IdOperator form of x and 5, then b, with VarName x, position 0 fails, S1 becomes a, and
		/// position 1 matches with Val 5 and S2 holding b.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var frame=cframe;
			var result = (Flowable)null;
			var r = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, r));
			while(exp!=Compound.nil)
			{
				if((result = MatchRemaining(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, exp,iseg,frame,env,globals));
				}
				exp = exp.cdr;
				// setEnd changes the SegmentAtom already bound in cframe, so S1 always covers the
				// elements skipped so far.
				r.setEnd(exp);
			}
			// With exp at nil this returns the empty stream, so an exhausted scan fails.
			return MatchRemaining(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current element, then for each resulting frame binds S2 to the elements
		/// after it through label 1 of call.
		/// </summary>
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return MatchFirstFunctor(exp.car,cframe,env, globals).flatmap(
					new GenericInternalFunction(this, 1, exp.cdr,env,globals)
				);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2 to the rest of the segment after the matched element; never fails.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S2, 
							new SegmentAtom(exp, Compound.nil)
						));
		}
		/// <summary>
		/// Requires an AssignOperator form; its arguments go to MatchFunctorArgs.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.AssignOperator))!=null)
				return MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be the IdOperator form naming VarName; label 0 of call then
		/// requires exactly one more argument and binds it to Val.
		/// </summary>
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return MatchFunctorHead(exp.car,cframe,env, globals).flatmap(
					new GenericInternalFunction(this, 0, exp.cdr,env,globals)
				);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list, binding Val to that element; empty or longer lists
		/// fail.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Val,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires an IdOperator form; its arguments go to MatchAtomEqual.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IdOperator))!=null)
				return MatchAtomEqual(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the list has exactly one element and it is equalp to the VarName
		/// binding already in cframe, which ExtractPair put there.
		/// </summary>
		public Flowable MatchAtomEqual(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!cframe.getBinding(VbSymbolAtoms.VarName).firstValue().equalp(exp.car)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 1's result: a SegmentSymbol application built from S1, then a DefList made of an
		/// empty segment and a segment holding a DefOperator form of VarName, ToResArrow of VarType
		/// and Val, then S2. The matched assignment thus becomes a definition at the same place in
		/// the segment.
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
					env.lookupVariable(VbSymbolAtoms.S1).crossAppend(
							env.lookupVariable(VbSymbolAtoms.DefListOperator).apply(
									env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, null,globals).crossCons(
											env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
													env.lookupVariable(VbSymbolAtoms.DefOperator).apply(
															env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
																	env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
																			env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
																					Compound.nil
																			),null,globals
																	).crossCons(
																			env.lookupVariable(VbSymbolAtoms.Val).crossCons(
																					Compound.nil
																			)
																	)
															),null,globals
													).crossCons(
															Compound.nil
													),null,globals
											).crossCons(
													Compound.nil
											)
									),null,globals
							).crossCons(
									env.lookupVariable(VbSymbolAtoms.S2).crossAppend(
											Compound.nil
									)
							)
					),null,globals
			);
		}
		/// <summary>
		/// Closure 0's argument check: exactly three arguments, bound to VarName, VarType and
		/// SSymbol.
		/// </summary>
		public Flowable BindPatternFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if(exp.Length()==3)
			{
				frame = frame.addBinding(new Binding(VbSymbolAtoms.VarName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.VarType, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.SSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 0's result: like BuildRuleQuery without a prefix or a value, a DefList defining
		/// VarName with ToResArrow of VarType, followed by SSymbol.
		/// </summary>
		public Flowable BuildQueryAlternative(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
					env.lookupVariable(VbSymbolAtoms.DefListOperator).apply(
							env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(
									env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
											env.lookupVariable(VbSymbolAtoms.DefOperator).apply(
													env.lookupVariable(VbSymbolAtoms.VarName).crossCons(
															env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
																	env.lookupVariable(VbSymbolAtoms.VarType).crossCons(
																			Compound.nil
																	),null,globals
															).crossCons(
																	Compound.nil
															)
													),null,globals
											).crossCons(
													Compound.nil
											),null,globals
									).crossCons(
											Compound.nil
									)
							),null,globals
					).crossCons(
							env.lookupVariable(VbSymbolAtoms.SSymbol).crossAppend(
									Compound.nil
							)
					),null,globals
			);
		}



		/// <summary>
		/// Resumes suspended matching steps: label picks the step, state holds what was captured
		/// when it was suspended, and arg is the value passed on, usually a Frame.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			var result = (Flowable)null;
			switch(label)
			{
			// From ExpandMatch: keeps the captured matchresult for each guard value that is not
			// FALSE.
			case 8:
				if(arg!=Globals.FALSE)
				{
					result = (Flowable)state[0];
				}else
				{
					return KStream.theEmptyStream;
				}
				break;
			// From MatchClauses: keeps a clause-one frame only when IgnoreSecondaryEffects, read
			// in the environment extended by that frame, is not FALSE; a non-singleton value is
			// filtered element by element through label 6.
			case 7:
				var hf = new GenericInternalFunction(this, 6, arg);
				var h = ((Environment)state[0]).adjoin((Frame)arg);
				var r = (Flowable)null;
				r = LookupRelationBinding(h,(Globals)state[1]);
				if(r==KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(r.isSingletonStream())
					{
						if(r!=Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
					}else
					{
						result= r.flatmap(hf);
					}
				}
				break;
			case 6:
				if(arg!=Globals.FALSE)
				{
					result = (Flowable)state[0];
				}else
				{
					return KStream.theEmptyStream;
				}
				break;
			// Resumes the comment scans with the new frame at the list position captured before
			// suspension.
			case 5:
				result = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 4:
				result = MatchSequenceLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;

			// From closure 1 when called with CallXOperator: builds the query for each candidate
			// frame over the closure's own environment, storing the adjoined environment in the
			// static InternalFunction.addjoinresult first.
			case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildRuleQuery(
						InternalFunction.addjoinresult,
						(Globals)state[0]
					);
				break;
			// Continues the segment scan one element past the last match position, from the frame
			// captured before S1 was bound.
			case 2:
				result = MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 1:
				result = BindSegmentTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;

			case 0:
				result = BindSingleTerm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Checks args with the binding method for closureid and, on success, runs that rule's body
		/// with the first frame adjoined to the closure's environment. exp is the calling
		/// expression: for closure 1, CallXOperator sends every candidate frame through label 3
		/// instead of only the first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			var result = (Flowable)null;
			var h = (Flowable)null;
			switch(closureid)
			{
				case 3:
					h = BindTwoArguments(args,env,globals);
					if(h!=KStream.theEmptyStream)
					{
						result = ReturnFalse(env.adjoin((Frame)h.getHead()),globals);
					}
					break;
				case 2:
					h = BindThreeArguments(args,env,globals);
					if(h!=KStream.theEmptyStream)
					{
						result = RunAssertions(env.adjoin((Frame)h.getHead()),globals);
					}
					break;
				case 1 :
					h = ExtractPair(args,env,globals);
					if(h!=KStream.theEmptyStream)
					{
						if(exp != VbSymbolAtoms.CallXOperator)
						{
							result = BuildRuleQuery(env.adjoin((Frame)h.getHead()),globals);
						}else
						{
							result = h.flatmap(new GenericInternalFunction(this, 3, 
									globals
								));
						}
					}
					break;
				case 0 :
					h = BindPatternFrame(args,env,globals);
					if(h!=KStream.theEmptyStream)
					{
						result = BuildQueryAlternative(env.adjoin((Frame)h.getHead()),globals);
					}
					break;
				}
			// On an argument mismatch, a CallXOperator caller gets the empty stream, a symbol is
			// returned unchanged, and anything else raises OutOfTheLanguageException. A closureid
			// outside 0 to 3 leaves h null, skips this block and returns null.
			if(h==KStream.theEmptyStream)
			{
				if(exp==VbSymbolAtoms.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Passing null globals works because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure8(closureid, env,null);
		}		
	}
}
