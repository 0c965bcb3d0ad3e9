/*
 * Nondeterministic pattern matchers for a rule closure: each turns an expression and a frame into
 * a stream of extended frames, and the shared empty stream means no match. ExpansionMatcher2 tries
 * each way to split a list into a leading segment (St1), one element that passes the SeqKeyword
 * functor check and a guard (Code and InternalBody), and the remaining tail (St2).
 * ConjunctionMatcher accepts an EqualsKeyword form whose arguments are one IdKeyword form and one
 * more expression, binds VarName2 and Expr2, and keeps the frame only if a chain of equality and
 * inclusion checks holds. BindingMatcher2 binds the head of a list to Functor2 and passes the tail
 * on to MatchSequenceFrom. Later steps are deferred through GenericInternalFunction and
 * GenericPromise objects that carry a numeric label and a state array back into the class's call
 * method, so the labels and array layouts where these are built must agree with those read in
 * call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public partial class ExpansionMatcher2 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Searches for the split point of the list: exp is the candidate element after the
			/// segment and iseg is where the segment begins, so St1 covers iseg up to exp. On the
			/// first call exp equals iseg, so St1 starts empty, and each failed attempt moves exp
			/// one cell right and stretches the same segment atom with setEnd. For (a b c) the
			/// tries are St1 = () with a, then (a) with b, then (a b) with c. The first attempt
			/// that yields frames is returned at once, interleaved with a promise that resumes the
			/// search one cell further.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Kept as it was on entry, before St1 is bound, so the resumed search under label
				// 4 binds St1 to a new segment atom of its own rather than reusing the one
				// stretched in this call.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable acc=null;
				// One mutable segment shared by every attempt in this loop; the binding below
				// holds this same object, so setEnd changes what St1 covers for later attempts
				// without adding a new binding.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matched = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.St1, matched));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					// On a nonempty list ExpandList gives the empty stream only when the element
					// at exp fails to match; the test is a reference comparison against the shared
					// empty-stream instance.
					if((acc = ExpandList(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			 			return acc.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, startFrame, env, globals}));
					// The element just tried becomes part of the prefix: after this step St1 ends
					// at the new exp.
					exp = exp.cdr;
					matched.setEnd(exp);
				}
				// Reached only when no element matched; exp is nil here, so ExpandList returns the
				// empty stream, which is also the result for an empty input list.
				return ExpandList(exp,cframe,env,globals);
			}
			/// <summary>
			/// Matches the first cell as the pattern element and, for each frame that produces,
			/// continues with label 3 to bind the remaining cells as St2. An empty list yields the
			/// empty stream, because the pattern needs at least one element after the segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?ExpandPattern(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			/// <summary>
			/// Reached through label 3 with the cells after the matched element; the same list is
			/// passed as both leading arguments of BindSegment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return BindSegment(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds St2 to a segment from exp to the end of the list, so this step never fails:
			/// for tail (c) St2 covers c, and for nil it is an empty segment. The extended frame
			/// itself is returned as the result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.St2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Three stages chained by flatmap: MatchExpression checks the element's shape and
			/// binds Code, label 1 drops frames whose guard fails, and label 2 binds InternalBody.
			/// The element travels in the label 2 state array so the final stage can bind it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = MatchExpression(exp,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals}));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
			}
			/// <summary>
			/// Binds InternalBody to the whole matched element, not only its arguments, and returns
			/// the extended frame as the result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalBody, exp));
				return cframe;
			}
			/// <summary>
			/// Negates a call: applies the function bound to EmptySegment to a one-element argument
			/// list holding VarName's value, and returns TRUE only when that call's head is FALSE.
			/// Both names are looked up in env, which label 1 extends with the candidate frame so
			/// that frame's bindings are visible.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return (env.lookupVariable(ParserSymbols.EmptySegment).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			/// <summary>
			/// Matching an element means matching the SeqKeyword shape that MatchFunctorBody
			/// checks.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return MatchFunctorBody(exp,cframe,env,globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// wfeFunctorCheckExpression returns null for anything that fails the SeqKeyword
				// check, which ends the match with the empty stream; otherwise its result is cast
				// to Compound and only the arguments after the head go on.
				return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.SeqKeyword)) != null?MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return BindArguments(exp,exp,cframe,env,globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Binds Code to the argument list from its first cell to the end, so an element
				// with no arguments still matches with an empty Code segment.
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Continuation dispatcher: the label selects the next step, state holds the values
			/// captured when the function or promise was built, and arg is the value passed
			/// through, a frame for labels 1 to 3 and a guard element for label 0. Label 4 comes
			/// from the promise in ExpandSequence and does not read arg.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label) {
					// Evaluates the guard with the frame's bindings visible, then splits on the
					// shape of the result: empty means no match, a singleton is tested directly,
					// and a longer stream is filtered element by element through label 0.
					case 1: Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = EvaluateGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); 
						if(guard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						}else if(guard.isSingletonStream()){
							// A singleton that is anything but FALSE keeps the frame unchanged;
							// returning here skips the break and the final return of result.
							if(guard != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}else return guard.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {arg}));
						break;
					// state is {element, env, globals}, as built in ExpandPattern.
					case 2: result = BindSingle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					// state is {rest of the list, env, globals}, as built in ExpandList; arg is
					// the frame after the element matched.
					case 3: result = ExpandWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					// state is {exp, iseg, startFrame, env, globals}, as built in ExpandSequence;
					// stepping past state[0] resumes the split search with the segment one element
					// longer, starting again from the frame saved before St1 was bound.
					case 4: result = ExpandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					// Keeps the stored frame only for a guard element that is not FALSE, so each
					// non-FALSE guard value admits the frame once.
					case 0: return (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]:Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				// Null when the label matches no case.
				return result;
			}
			/// <summary>
			/// Entry point the matcher framework calls; the work is done in MatchExpansion.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return MatchExpansion(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// Matches an EqualsKeyword form whose arguments are exactly one IdKeyword form followed by
		/// one expression. For arguments (A B) where A has the single argument x, VarName2 is bound
		/// to x and Expr2 to B, and the frame is kept only if EvaluateConditions passes; any other
		/// argument shape yields the empty stream.
		/// </summary>
		[System.Serializable]
		public class ConjunctionMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor; inside the matching methods the name env refers to their own
			/// parameter, which hides this field.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public ConjunctionMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				env = e;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// A null result from the EqualsKeyword check gives the empty stream; otherwise the
				// arguments after the head go to MatchClauses.
				return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.EqualsKeyword)) != null?MatchClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// The first argument must match as an IdKeyword form, and each frame that yields
				// continues through label 1 with the remaining arguments. No arguments means no
				// match.
				return (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?MatchBindingForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals})):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Accepts only a list of exactly one cell: the condition is true when exp is not
				// nil and its cdr is nil. For remaining arguments (B) this binds B to Expr2 and
				// filters the frame; for () or (B C) it yields the empty stream.
				return (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?ApplyMatchResult(BindMatchedForm(exp.car,cframe,env,globals),env,globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			/// <summary>
			/// Filters a candidate frame by EvaluateConditions with the frame's bindings visible:
			/// an empty result drops the frame, a singleton keeps it unless it is FALSE, and a
			/// longer stream keeps one copy per non-FALSE element through label 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// An empty input is passed through without evaluating any condition.
				if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				// The cast holds because matchresult comes from BindMatchedForm, which returns a
				// frame.
				result = EvaluateConditions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				}else if(result.isSingletonStream()){
					return (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? matchresult: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));
				return result;
			}
			/// <summary>
			/// A short-circuit AND of five tests, returning TRUE only if all hold: Functor1 equals
			/// Functor2, VarName1 equals VarName2, SegmentIncludes applied to VarName1 and
			/// BannedVariables is FALSE, Expr2 does not equal the value of calling Nothing with no
			/// arguments, and VarName2 does not equal UnderscoreSeparator. The first failing test
			/// returns FALSE and skips the later lookups and calls. Only VarName2 and Expr2 are
			/// bound by this matcher; the other names must resolve through the candidate frame or
			/// env.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Functor1).crossCons(env.lookupVariable(ParserSymbols.Functor2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
					(env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName1).crossCons(env.lookupVariable(ParserSymbols.VarName2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
						((env.lookupVariable(ParserSymbols.SegmentIncludes).apply(env.lookupVariable(ParserSymbols.VarName1).crossCons(env.lookupVariable(ParserSymbols.BannedVariables).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
							((env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Expr2).crossCons(env.lookupVariable(ParserSymbols.Nothing).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
								(env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UsingDefaultsTable.UnderscoreSeparator).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
							:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Binds Expr2 to the expression after the IdKeyword form; this step never fails,
				// so all filtering happens in ApplyMatchResult.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr2, exp));
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// The first argument must pass the IdKeyword functor check; its own arguments go
				// to BindSingleElement, and a null check result gives the empty stream.
				return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdKeyword)) != null?BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Exactly one argument is allowed: with (x) VarName2 becomes x, while () or (x y)
				// give the empty stream.
				if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName2, exp.car));
					return cframe;
				}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Label 0 keeps the frame held in state[0] for each guard element that is not FALSE.
			/// Label 1, built in MatchClauses with state {remaining arguments, env, globals},
			/// continues with the second clause, using arg as the frame.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label) {
					case 0: return (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]:Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					case 1: result = MatchSingleClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
				}
				return result;
			}
			/// <summary>
			/// Entry point the matcher framework calls; matching starts at the EqualsKeyword check.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return MatchConjunction(exp,cframe,env,globals);
			}
		}
		[System.Serializable]
		public partial class BindingMatcher2 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor; MatchBinding and BindFirstAndRest use their own env
			/// parameter, which hides this field.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public BindingMatcher2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				env = e;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// wfeCheckExpression returns null for anything it rejects, which ends the match;
				// otherwise the result is cast to a list and split into head and tail.
				return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null?BindFirstAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			/// <summary>
			/// Binds the list's first element to Functor2, the name that ConjunctionMatcher's
			/// conditions compare with Functor1, and hands the rest to MatchSequenceFrom as both
			/// its current position and its segment start. For (f a b), Functor2 is f and matching
			/// continues on (a b); an empty list yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Functor2, exp.car));
					exp = exp.cdr;
				}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return MatchSequenceFrom(exp,exp,cframe,env,globals);
			}
		}
	}
}
