/*
 * Matches a list form against one fixed shape and yields the frames that bind its parts. It also
 * supplies a closure that reads those bindings back to build a constructor call. The shape is a
 * RuleLiteral item, then an Arrow form whose operands are RuleType items ending in a bare Void
 * form, then a RuleArguments item, a run of RuleModuleDeclaration items, a RuleStatement, and a
 * run of RuleModifier items that reaches the end of the list. Each match method consumes a prefix
 * and passes the rest on. When a step yields several frames, the remaining work resumes through a
 * labelled continuation whose object[] state `call` unpacks.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq{
	/// <summary>
	/// Registered under RuleModuleDeclaration. A successful match binds Ident, TypesList,
	/// ArgsQuestion, Declarations, Body and Modifiers, which PatternClosure later looks up.
	/// </summary>
	[Serializable]
	public class SegmentPatternSyntax:TypeConstructor{
		/// ***********************************************
		/// defineAxiom
		/// ***********************************************
		public static Flowable DefineInEnvironment(SymbolAtom functor, Environment env, Globals globals){
			// The constructor also binds the same instance under RuleModuleDeclaration, so two
			// names in env refer to it.
			return env.defineVariable(functor,new SegmentPatternSyntax(env,globals));
		}
		/// ***********************************************
		/// exec
		/// ***********************************************
		public override void execbody(Environment env, Globals globals){
			// ResTo is installed only while env is uninitialized, using closure id 0, the one
			// branch that PatternClosure.apply handles.
			if(!env.IsInitialized()){
				env.defineMethod(ParserSymbols.ResTo,new PatternClosure(0, env, globals));
			}
		}
		
		/// ***********************************************
		/// match
		/// ***********************************************

		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil){
				// An empty list, or a first element that is not a RuleLiteral, gives the empty
				// stream, which means no match.
				if (AMHelper.isType(ParserSymbols.RuleLiteral, exp.car, env, globals)){
					cframe = cframe.addBinding(new Binding(ParserSymbols.Ident,exp.car));
				}else{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil){
				// Each frame from the Arrow check goes, together with exp.cdr, to label 5
				// (MatchFrameBody).
				Flowable test1 = MatchWrappedExpression(exp.car, cframe,env, globals);
				object[] body = {exp.cdr,env, globals};
				return test1
					.flatmap(new GenericInternalFunction(this, 5, body));
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The third element must be a RuleArguments item, bound as ArgsQuestion, before the
		/// declarations run.
		/// </summary>
		public Flowable MatchFrameBody(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil){
				if (AMHelper.isType(ParserSymbols.RuleArguments, exp.car, env, globals)){
					cframe = cframe.addBinding(new Binding(ParserSymbols.ArgsQuestion,exp.car));
				}else{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			return MatchSegmentTail(exp,exp,cframe,env, globals);
		}
		/// <summary>
		/// Greedily consumes leading RuleModuleDeclaration items without backtracking. For example,
		/// the rest (D1 D2 S M1) consumes D1 and D2, the segment ends at (S M1), and MatchTailFrame
		/// receives (S M1).
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals){
			Flowable res = null;

			Frame ccframe = cframe;

			// The segment starts empty (start and end both iseg). setEnd widens it in place after
			// each consumed item, so the binding already in cframe sees the final extent.
			SegmentAtom segend = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Declarations, segend));
			while (exp != Compound.nil){
				// Items are checked against ccframe, which lacks the Declarations binding. The
				// check only tests the type and returns that frame.
				if((res = MatchOptionalSegment(exp.car, ccframe, env, globals)) != KStream.theEmptyStream){
					// if some matching
					exp = exp.cdr;
					if (res.isSingletonStream()){
						ccframe = (Frame)res.getHead();
					}else{
						// For a multi-frame result, label 4 resumes each frame at the advanced
						// exp. The restart builds a new segment from iseg and adds the binding
						// again.
						object[] body = { exp, iseg, env, globals };
						return res.flatmap(new GenericInternalFunction(
							this, 4, body));
					}
				}else{
					return MatchTailFrame(exp,cframe,env,globals);
				}
				segend.setEnd(exp);
			}
			// An exhausted list reaches MatchTailFrame with nil, which returns the empty stream
			// because a statement is required.
			return MatchTailFrame(exp,cframe,env,globals);
		}
		public Flowable MatchOptionalSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (!AMHelper.isType(ParserSymbols.RuleModuleDeclaration, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The statement is bound as Body, and everything after it must be modifiers.
		/// </summary>
		public Flowable MatchTailFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil){
				if (AMHelper.isType(ParserSymbols.RuleStatement, exp.car, env, globals)){
					cframe = cframe.addBinding(new Binding(ParserSymbols.Body,exp.car));
				}else{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			return MatchSegmentSequence(exp,exp,cframe,env, globals);
		}
		/// <summary>
		/// Applies the same greedy pattern to RuleModifier items, bound as Modifiers, with label 3
		/// as the resume point.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals){
			Flowable res = null;
			Frame ccframe = cframe;

			SegmentAtom segend = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, segend));
			while (exp != Compound.nil){
				if((res = CheckSegmentItem(exp.car, ccframe, env, globals)) != KStream.theEmptyStream){
					// if some matching
					exp = exp.cdr;

					if (res.isSingletonStream()){
						ccframe = (Frame)res.getHead();
					}else{
						object[] body = { exp, iseg,env, globals };
						return res.flatmap(new GenericInternalFunction(
							this, 3, body));
					}
				}else{
					return FinishSegmentMatch(exp,cframe,env,globals);
				}
				segend.setEnd(exp);
			}
			return FinishSegmentMatch(exp,cframe,env,globals);
		}
		public Flowable CheckSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (!AMHelper.isType(ParserSymbols.RuleModifier, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Any item left after the modifiers rejects the whole match.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil)
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// A non-null result is treated as the Arrow form, and its cdr holds the operands.
		/// </summary>
		public Flowable MatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(ParserSymbols.ArrowSymbol)))!=null){
				return MatchFromRest(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFromRest(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchInterleaved(exp,exp,env,cframe,globals);
		}

		/// <summary>
		/// Splits the operands into leading RuleType items (TypesList) and a final bare Void form.
		/// For (T1 T2 (Void)), T1 and T2 pass CheckItemType, segend ends at ((Void)), and TypesList
		/// covers T1 T2.
		/// </summary>
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals){
			Flowable res = null;
			Frame ccframe = cframe;

			Flowable cccframe = cframe;
			SegmentAtom segend = new SegmentAtom(iseg, exp);

			ccframe = ccframe.addBinding(new Binding(ParserSymbols.TypesList, segend));
			while (exp != Compound.nil){
				// Each position first tries to finish here. On success, those frames are
				// interleaved with a lazily evaluated alternative (label 1) that instead reads the
				// current element as a type and continues.
				if ((res = MatchSingleElement(exp, ccframe, env, globals)) != KStream.theEmptyStream){
					object[] body = {exp,iseg,cframe,env,globals};
					return res.interleave(new GenericPromise(this, 1, body));
				}else{
					// cccframe holds the frame without the TypesList binding and is used only for
					// type checks.
					if((cccframe = CheckItemType(exp.car, (Frame)cccframe, env, globals)) != KStream.theEmptyStream){
						// if some matching
						exp = exp.cdr;
						if (cccframe.isSingletonStream()){
							cccframe = (Frame)cccframe.getHead();
						}else{
							// Label 2 restarts MatchInterleaved at exp for each frame, and the
							// restart rebuilds TypesList from iseg.
							object[] body = {exp,iseg,globals};
							return cccframe.flatmap(new GenericInternalFunction(
								this, 2, body));
						}
					}else{
						return KStream.theEmptyStream;
					}                	
				}
				segend.setEnd(exp);
			}
			// A list that runs out without a Void form gives the empty stream, because
			// MatchSingleElement rejects nil.
			return MatchSingleElement(exp,ccframe,env,globals);
		}
		public Flowable CheckItemType(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (!AMHelper.isType(ParserSymbols.RuleType, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds only when exactly one element remains.
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				return MatchWrappedSingle(exp.car, cframe, env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWrappedSingle(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The Void form must have no operands, since FinishSingleMatch rejects a non-nil cdr.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(ParserSymbols.VoidSymbol)))!=null){
				return FinishSingleMatch(((Compound)exp).cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FinishSingleMatch(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Dispatches continuations, with arg as the frame being resumed. Labels 0 and 2 take env
		/// from the instance field, not from state. Label 1 state is {exp, iseg, cframe, env,
		/// globals}: it type-checks the current element and then continues at label 0 with the cdr.
		/// </summary>
		public override Flowable call(
			int label,
			object[] state,
			Sexp arg){
			Flowable res = null;
			switch(label){
				case 0:
				res = MatchInterleaved((Compound)state[0],(Compound)state[1],env,(Frame)arg,(Globals)state[2]);
				break;
				case 1:
				Flowable typeMatch = CheckItemType(((Compound)state[0]).car,(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				object[] body = {((Compound)state[0]).cdr,(Compound)state[1],(Globals)state[4]};
				res = typeMatch.flatmap(new GenericInternalFunction(this, 0, body));
				break;
				case 2:
				res = MatchInterleaved((Compound)state[0],(Compound)state[1],env,(Frame)arg,(Globals)state[2]);
				break;
				case 3:
				res = MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 4:
				res = MatchSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 5:
				res = MatchFrameBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return res;
		}
	
		public SegmentPatternSyntax(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.ClassDestructor){
			env = e; globals = g;
			// Sets type to RuleModuleDeclaration, the same rule that MatchOptionalSegment checks
			// items against.
			type = ParserSymbols.RuleModuleDeclaration;
			e.defineVariable(ParserSymbols.RuleModuleDeclaration, this);
		}
	}

	[Serializable]
	public class PatternClosure: ClosureAtom {
		/// <summary>
		/// Looks up the six match bindings in the order Ident, TypesList, ArgsQuestion,
		/// Declarations, Body, Modifiers, which differs from the match order. It chains them with
		/// crossCons down to nil and applies the ClassConstructorArrow value to the result, passing
		/// null as exp.
		/// </summary>
		public Flowable BuildClosureBody(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.ClassConstructorArrow).apply(
				env.lookupVariable(ParserSymbols.Ident).crossCons(
					env.lookupVariable(ParserSymbols.TypesList).crossCons(
						env.lookupVariable(ParserSymbols.ArgsQuestion).crossCons(
							env.lookupVariable(ParserSymbols.Declarations).crossCons(
								env.lookupVariable(ParserSymbols.Body).crossCons(
									env.lookupVariable(ParserSymbols.Modifiers).crossCons(
										Compound.nil
									)
								)
							)
						)
					)
				), null, globals);
		}
		public int closureid = 0;
		public PatternClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null, env2 = null;
			switch (closureid) {
				case 0: {
					// Only an empty argument list is accepted. The body then runs in env adjoined
					// with the head of PairFrame.nil.
					if (args == Compound.nil) {
						env2 = PairFrame.nil;
						res = BuildClosureBody(env.adjoin((Frame)env2.getHead()), globals);
					}
					else {
						env2 = KStream.theEmptyStream;
					}
					break;
				}
			}
			// For non-empty args, CallXOperator gives the empty stream, any other symbol is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			if (env2 == KStream.theEmptyStream){
				if (exp == ParserSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}

			return res;

		}
		public override ClosureAtom getcopy(Environment env) {
			// Keeps the closure id and rebinds to the given env. Globals is passed as null, and
			// the constructor does not store it.
			return new PatternClosure(closureid, env, null);
		}
	}
}
