/*
 * Matches an expression against three alternative forms and yields a lazy stream of binding
 * frames, one per form that succeeds. The first form, a MinusOp functor with one argument, is
 * tried at once, starting from the frame that smatch passes as PairFrame.nil. The second form (a
 * ColonMinus functor with one argument) and the third (the expression itself being of type
 * RNumber) are deferred through promises that re-enter call with labels 2 and 1, and all results
 * are joined by interleave. Each form binds ValueName; the third keeps its frame only when the
 * function looked up as LessThan, applied to that value and zero, does not yield FALSE. The
 * constructor registers the instance in the environment under PNegativeLiteral.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
	[Serializable]
	public class RuleProperty : Property {
		/// <summary>
		/// The promise for label 2 captures the original frame, so the deferred alternatives start
		/// from the same bindings as the head match did.
		/// </summary>
		public Flowable MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _cframe= cframe;
			Flowable handlescurrent= null;
			handlescurrent= this.MatchHead(exp, cframe, env, globals);
			return ((Flowable)handlescurrent).interleave(new GenericPromise(this, 2, new object[]{ exp, _cframe, env, globals}));
		}

		public Flowable ApplyMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.ProcessMatchResult(this.BindIfType(exp, cframe, env, globals), env, globals);
		}

		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFunctorBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// An empty match stream short-circuits to empty. Otherwise the frame is adjoined to the
		/// environment so that ValueName resolves during the test. A singleton result acts as a
		/// boolean, and a stream of several results is flat-mapped through call label 0, which
		/// keeps the frame for each result that is not FALSE.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if(!Object.ReferenceEquals(matchresult,KStream.theEmptyStream)) {
				Flowable estream= null;
				estream= this.ApplyLookup(env.adjoin((Frame)(object)matchresult), globals);
				if(!Object.ReferenceEquals(estream,KStream.theEmptyStream)) {
					if(estream.isSingletonStream()) {
						if(!Object.ReferenceEquals(estream,Globals.FALSE)) {
							return matchresult;
						}//!!ref== Globals.FALSE
						else {
							return KStream.theEmptyStream;
						}
					}//singletonstream
					else {
						return ((Flowable)estream).flatmap(new GenericInternalFunction(this, 0, new object[]{ matchresult}));
					}
				}//!!ref== KStream.theEmptyStream
				else {
					estream= KStream.theEmptyStream;
				}
				return estream;
			}//!!ref== KStream.theEmptyStream
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the argument list (value 0) by crossCons onto nil and applies LessThan to it,
		/// passing null as the middle argument.
		/// </summary>
		public Flowable ApplyLookup(Environment env, Globals globals) {
			return ((Flowable)env.lookupVariable(TransformationSymbols.LessThan)).apply(((Flowable)env.lookupVariable(TransformationSymbols.ValueName)).crossCons(((Sexp)((KnownAtoms.ZeroInteger))).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// A non-matching type yields the empty stream, so ProcessMatchResult can detect failure by
		/// reference comparison.
		/// </summary>
		public Flowable BindIfType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(AMHelper.isType(TransformationSymbols.RNumber,exp,env,globals)) {
				cframe= cframe.addBinding(new Binding(TransformationSymbols.ValueName,exp));
			}//-Type
			else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!Object.ReferenceEquals(exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.ColonMinus),null)) {
				return this.BindSingleArgument(((Compound)(object)exp).cdr, cframe, env, globals);
			}//-Functor
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an argument list of exactly one element; nil, or a list with a second
		/// element, fails.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(Object.ReferenceEquals(exp,Compound.nil)||!Object.ReferenceEquals(exp.cdr,Compound.nil)) {
				return KStream.theEmptyStream;
			}//-ProperList
			else {
				cframe= cframe.addBinding(new Binding(TransformationSymbols.ValueName,exp.car));
			}
			return cframe;
		}

		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!Object.ReferenceEquals(exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.MinusOp),null)) {
				return this.BindSingleValue(((Compound)(object)exp).cdr, cframe, env, globals);
			}//-Functor
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(Object.ReferenceEquals(exp,Compound.nil)||!Object.ReferenceEquals(exp.cdr,Compound.nil)) {
				return KStream.theEmptyStream;
			}//-ProperList
			else {
				cframe= cframe.addBinding(new Binding(TransformationSymbols.ValueName,exp.car));
			}
			return cframe;
		}

		/// <summary>
		/// Runs deferred work: label 2 runs the second form and interleaves the third, label 1 runs
		/// the third, and label 0 filters one test result. Any other label returns null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable handlerestore= null;
	switch(label) {
	case 2:
			handlerestore= this.MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			return ((Flowable)handlerestore).interleave(new GenericPromise(this, 1, new object[]{ (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
	case 1:
			return this.ApplyMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
	case 0:if(!Object.ReferenceEquals(arg,Globals.FALSE)) {
				return (Flowable)state[0];
			}//!!ref== Globals.FALSE
			else {
				return KStream.theEmptyStream;
			}
	default:return handlerestore;
	}
		}

		/// <summary>
		/// Registration makes this instance reachable under its own type symbol in e.
		/// </summary>
		public RuleProperty(Environment e,Globals g) {
			this.env= e;
			this.globals= g;
			this.type= TransformationSymbols.PNegativeLiteral;
			this.env.defineVariable(TransformationSymbols.PNegativeLiteral,this);
		}

		public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
			return this.MatchAndInterleave(exp, PairFrame.nil, env, globals);
		}
	}
}
