/*
 * Evaluates one of four pattern-matched rules, chosen by closureid, over an argument list. apply
 * runs the matcher for its id. The matcher walks the arguments from left to right, extends an
 * empty PairFrame with bindings, and returns either that frame or the empty stream. Where a bound
 * value must pass a predicate, its answers decide whether the frame is kept. Each surviving frame
 * is adjoined to the closure's environment and the rule body is evaluated there: once, on the
 * first frame, or, when exp is Callxoperator, for every frame through flatmap and the numbered
 * labels of call. When nothing matches, apply returns a symbol exp unchanged, throws for any other
 * exp, or yields the empty stream in Callxoperator mode.
 */
using  System;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Rules by closureid: 3 binds the whole argument list; 2 and 1 match exactly three elements,
	/// with the middle one checked by IsAEnum; 0 matches a head form followed by exactly two
	/// elements. Steps that continue after a stream are GenericInternalFunction objects holding
	/// this closure, a label and state values, and they are later routed back through call.
	/// </summary>
	[Serializable]
	public class ConjunctiveQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Matcher for closure id 3. It starts from the empty PairFrame and has no test that can
		/// reject its input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Begin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ref1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindWholeSegment(exp, exp, ref1, env, globals);
		}
		
		
		/// <summary>
		/// Binds Params to a SegmentAtom built from exp and Compound.nil, and returns the extended
		/// frame as the Flowable result, which apply then reads through getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Params,(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		
		/// <summary>
		/// Body of closure id 3. It applies the function bound to ForceTypeExpanded to Params
		/// joined onto nil with crossAppend, where the other bodies use crossCons to wrap a single
		/// value. env must already hold the frame from Begin, which apply and call label 10 arrange
		/// with adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(UpgradeSymbols.ForceTypeExpanded).apply(env.lookupVariable(UpgradeSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Matcher for closure id 2, for a list shaped as head form, value, final form. An empty
		/// list gives the empty stream at once. For args (H v N), ProcessHeadGoal tests H against a
		/// fresh empty frame, and each frame it yields reaches call label 8 with state (v N), env
		/// and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ref1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return ProcessHeadGoal(exp.car, ref1, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8, exp.cdr, env, globals));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Reached through label 8. It binds SourceType to the first remaining element, filters the
		/// frame with CheckSolution, and passes the list after that element to ProcessLastGoal
		/// through label 7. A nil list fails, so a form made of only its head never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalListInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return CheckSolution(BindMatchResult(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7, exp.cdr, env, globals));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts only a list of exactly one element: both nil and a list with a non-nil cdr give
		/// the empty stream. For (N) it matches N; for (N M) it fails, which holds the whole form
		/// to three elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLastGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return ProcessSingleGoal(exp.car, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression for AmpNot rejects exp. Otherwise the
		/// result is cast to Compound and only its cdr is matched further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpNot))!= null){
				return BindSingleGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The AmpNot form's cdr must hold exactly one element, and Expr1 is bound to it. A cdr of
		/// (e) binds e, while an empty cdr or (e f) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr1, exp.car));
			return cframe;
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Keeps or drops a candidate frame according to IsAEnum applied to its SourceType. The
		/// frame is adjoined to env so that the predicate can see the new binding. An empty answer
		/// stream drops the frame, and an empty matchresult skips the predicate entirely.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSolution(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ref21=null;
			if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			ref21 = ApplyPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(ref21 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			// A single answer is compared by reference with the Globals.FALSE object, and no
			// continuation is built.
			if(ref21.isSingletonStream()){
			if(ref21 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			ref21 = matchresult;
			}else{
			ref21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}else{
			// With several answers, call label 6 returns the saved frame for each answer that is
			// not FALSE. For answers (T, FALSE, T) the frame is yielded twice.
			ref21 = ref21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6, matchresult));
			}
			}else{
			ref21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ref21;
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Applies the function bound to IsAEnum to a one-element list made from SourceType. The
		/// SourceType lookup depends on CheckSolution having adjoined the frame first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Binds SourceType to exp without any test and returns the grown frame; filtering happens
		/// afterwards in CheckSolution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression for AmpBoolean rejects the first argument.
		/// An accepted form must have an empty cdr, which ReturnFrameIfNoGoals checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean))!= null){
				return ReturnFrameIfNoGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only for nil and returns cframe unchanged, so the head form adds no binding.
		/// Any trailing element makes the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}		
		
		
		/// <summary>
		/// Body of closure id 2, run in an env holding SourceType and Expr1. It defines
		/// CompleteName by applying to SourceType the callable that MUtils.the_sexecuting returns
		/// for GetCompleteName and the SymbolTableStar value. forceAllSolutions drives that
		/// definition to completion before the return expression looks up CompleteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBodyOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.CompleteName,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Working from the inside out: the ComplexNameToTypeDot callable is applied to
			// CompleteName. MapEnumelem receives Expr1, that result and VbNameTable.IntegerZero.
			// AmpEqualEqual receives Expr1 and the MapEnumelem result, and ToRes receives the
			// comparison. Every argument list is built with crossCons onto nil.
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.AmpEqualEqual).apply(env.lookupVariable(UpgradeSymbols.Expr1).crossCons(env.lookupVariable(UpgradeSymbols.MapEnumelem).apply(env.lookupVariable(UpgradeSymbols.Expr1).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ComplexNameToTypeDot, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.IntegerZero).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Matcher for closure id 1. It has the same three-element shape and IsAEnum check as
		/// closure id 2, but binds the last element as it is, without the AmpNot test. An empty
		/// list fails, and label 4 carries the rest of the list onward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ref1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return ProcessNamedGoal(exp.car, ref1, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, exp.cdr, env, globals));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Reached through label 4. It binds SourceType to the next element, filters with
		/// CheckBodyMatch, and passes what follows to BindLastBodyGoal through label 3. A nil list
		/// means the form had only its head, so the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyGoalsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return CheckBodyMatch(BindGoalExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3, exp.cdr, env, globals));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The final list must contain exactly one element, and Expr1 is bound to that element
		/// directly. (e) binds e, while nil and (e f) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastBodyGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr1, exp.car));
			return cframe;
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Uses the same filtering rules as CheckSolution, with ApplySecondPredicate as the
		/// predicate and call label 2 for multiple answers. Each non-FALSE answer yields the frame
		/// again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ref21=null;
			if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			ref21 = ApplySecondPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(ref21 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(ref21.isSingletonStream()){
			if(ref21 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			ref21 = matchresult;
			}else{
			ref21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}else{
			ref21 = ref21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, matchresult));
			}
			}else{
			ref21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ref21;
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Applies IsAEnum to SourceType as ApplyPredicate does, reading the frame that
		/// CheckBodyMatch adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		
		/// <summary>
		/// Binds SourceType to exp without any test and returns the grown frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Accepts the first argument only when wfeFunctorCheckExpression gives a non-null result
		/// for AmpBoolean. ReturnFrameIfNoRest then requires that nothing follows the form's head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNamedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean))!= null){
				return ReturnFrameIfNoRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Returns cframe unchanged for nil and the empty stream for anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure id 1. It defines and forces CompleteName from SourceType in the same way
		/// as RunBodyOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBodyTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.CompleteName,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Nested the same way as RunBodyOne's result, except that Expr1 and the MapEnumelem
			// result go to AmpNotEqual instead of AmpEqualEqual.
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.AmpNotEqual).apply(env.lookupVariable(UpgradeSymbols.Expr1).crossCons(env.lookupVariable(UpgradeSymbols.MapEnumelem).apply(env.lookupVariable(UpgradeSymbols.Expr1).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ComplexNameToTypeDot, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.IntegerZero).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Matcher for closure id 0. The first argument must pass the AmpVoid check with an empty
		/// cdr, and the rest of the list goes through call label 0. For args (V t x), the rest (t
		/// x) reaches BindPairGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTopGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ref1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return ProcessExpressionGoal(exp.car, ref1, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, exp.cdr, env, globals));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts only a list whose Length is exactly 2, binding Type2 to the first element and
		/// Exp to the second. Lists of one or three elements give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length() == 2){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exp, exp.car));
			exp = exp.cdr;
			return cframe;
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression for AmpVoid rejects the first argument.
		/// Otherwise the cdr of the result is checked by ReturnFrameIfNoExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVoid))!= null){
				return ReturnFrameIfNoExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Returns the frame as given only when the AmpVoid form has nothing after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure id 0. It applies ToRes to a one-element list holding Exp, which the
		/// frame from BindPairGoal must supply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFinalPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Resumes a continuation selected by label; state holds the values given when the
		/// GenericInternalFunction was created, and arg is the current stream element. Labels 10,
		/// 9, 5 and 1 run a rule body with state[0] as globals. Labels 8, 7, 4, 3 and 0 continue
		/// matching, with state[0] as the remaining list, arg as the frame, state[1] as env and
		/// state[2] as globals. Labels 6 and 2 filter on a predicate answer. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callresult=null;
			switch(label){
			case 10:
			// The environment is built from this closure's own env field and the frame taken from
			// arg.getHead(). It is stored in the static InternalFunction.addjoinresult and read
			// straight back.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			callresult = CollectResults((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 9:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			callresult = RunBodyOne((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 8:
			// state[0] is the list after the head form, captured by ProcessGoalList, and arg is
			// each frame that the head match produced.
			callresult = ProcessGoalListInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 7:
			callresult = ProcessLastGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 6:
			// arg is one IsAEnum answer. Any object other than Globals.FALSE returns the frame
			// saved in state[0], while FALSE returns the empty stream immediately.
			if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			callresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
			case 5:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			callresult = RunBodyTwo((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 4:
			callresult = ProcessBodyGoalsInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 3:
			callresult = BindLastBodyGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 2:
			if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			callresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
			}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
			case 1:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			callresult = ApplyFinalPredicate((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 0:
			// state[0] holds everything after the AmpVoid form, so a three-element call gives
			// BindPairGoal exactly two elements.
			callresult = BindPairGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
				(Zenletia.Kablok.Runtime.evaluator.Globals)(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			}
			return callresult;
		}
		/// <summary>
		/// Selects which rule apply runs, 0 to 3. The constructor replaces this initial 0.
		/// </summary>
		public int closureid=System.Convert.ToInt32("0");
		
		/// <summary>
		/// The id selects the rule and env goes to the base ClosureAtom. globals is not kept, which
		/// is why getcopy can pass null.
		/// </summary>
		public ConjunctiveQueryClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base( env){
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for closureid over args, then evaluates the matching body. Any exp
		/// other than Callxoperator evaluates the body once, on the first frame. Callxoperator
		/// flatmaps every frame through the body's call label. For closure id 2 with two matching
		/// frames, plain mode runs RunBodyOne on the first frame only, and Callxoperator mode
		/// yields the results of both. An id outside 0 to 3 runs no case and leaves domainresult
		/// and result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable domainresult=null;
			switch(closureid){
			case 3:
			domainresult = Begin(args, env, globals);
			if(domainresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator){
			result = CollectResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)domainresult.getHead()), globals);
			}else{
			result = domainresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,
			globals));
			}
			}
			break;
			case 2:
			domainresult = ProcessGoalList(args, env, globals);
			if(domainresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator){
			result = RunBodyOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)domainresult.getHead()), globals);
			}else{
			result = domainresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,
			(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			}
			break;
			case 1:
			domainresult = ProcessBodyGoals(args, env, globals);
			if(domainresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator){
			result = RunBodyTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)domainresult.getHead()), globals);
			}else{
			result = domainresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,
			(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			}
			break;
			case 0:
			domainresult = ProcessTopGoals(args, env, globals);
			if(domainresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator){
			result = ApplyFinalPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)domainresult.getHead()), globals);
			}else{
			result = domainresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,
			(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			}
			break;
			}
			// When no frame matched, plain mode returns a SymbolAtom exp itself as the result and
			// raises OutOfTheLanguageException for any other exp. Callxoperator mode returns the
			// empty stream.
			if(domainresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator){
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
			result = exp;
			}else{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			}else{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
			return result;
		}
		
		/// <summary>
		/// closureid is the only field this class declares, so it is the only value carried over
		/// besides the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new ConjunctiveQueryClosure(closureid,env,null);
		}
	}
	
}
