/*
 * Matches a sub-declaration form by splitting its argument list around one element that passes a
 * string test, then builds return statements from the whole matched form. Closure 1 produces
 * solutions lazily. MatchExpression checks the functor, and MatchSegmentLoop tries each split
 * point, binding S1 to the prefix, N to the candidate and S2 to the suffix. ValidateMatchResult
 * filters candidates by the test, and MatchThenBind adds C. The stream combinators resume these
 * steps through call by numeric label. Closure 0 just returns its single argument, and apply
 * decides the no-match result from its second parameter.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	[Serializable]
	public class PatternMatchClosure : ClosureAtom {
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals) {
			Frame initframe = PairFrame.nil;
			// The condition holds only for a list of exactly one element; a nil list or a longer
			// one yields the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchThenBind(exp.car, initframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThenBind(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matchresult = null;
			matchresult = MatchExpression(exp, cframe, env, globals);
			{
				var x = matchresult;
				// Label 3 routes each frame to AddElementBinding, so C holds the entire matched
				// expression rather than a part of it.
				return x.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
			}
		}
		public Flowable AddElementBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.CAtom, exp));
			return cframe;
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// WfeHelper returns null unless the functor is VbSubDeclAtom; on success exp is
			// replaced by the checked form, whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclAtom)) != null) {
				return MatchSegments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg stays at the list start, and S1 is a segment from iseg to the current position,
		/// widened by setEnd each step. Example: for args (a b c), N=a is tried first with S1
		/// empty; if it fails, exp becomes (b c) and S1 covers (a).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Keeps the frame without S1 so the resumed search through label 2 binds a fresh S1.
			Frame fornextiter = cframe;
			Flowable tmpres = null;
			var iseg0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom, iseg0));
			while (exp != Compound.nil) {
				if ((tmpres = MatchList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					var solutions = tmpres;
					// On the first success, the found solutions are interleaved with a promise
					// that resumes the search one position later, so later split points are
					// computed only on demand.
					return solutions.interleave(new GenericPromise(this, 2, exp, iseg, fornextiter, env, globals));
				}
				exp = exp.cdr;
				iseg0.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream.
			return MatchList(exp, cframe, env, globals);
		}
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				{
					// N is bound to the candidate and kept only if the test accepts it; label 1
					// then binds S2 to the rest of the list.
					var x = ValidateMatchResult(BindMatchInput(exp.car, cframe, env, globals), env, globals);
					return x.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// S2 runs from the element after N to the end of the list.
			cframe = cframe.addBinding(new Binding(Symbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ValidateMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable body_result = null;
			// ApplyMatchCheck calls the IsString function on N, in the environment extended by the
			// candidate frame.
			body_result = ApplyMatchCheck(env.adjoin((Frame)matchresult), globals);
			if (body_result == KStream.theEmptyStream)
				body_result = KStream.theEmptyStream;
			else if (body_result.isSingletonStream()) {
				if (body_result != Globals.FALSE)
					body_result = matchresult;
				else body_result = KStream.theEmptyStream;
			}
			else {
				var x = body_result;
				body_result = x.flatmap(new GenericInternalFunction(this, 0, matchresult));
			}
			return body_result;
		}
		public Flowable ApplyMatchCheck(Environment env, Globals globals) { return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.NAtom).crossCons(Compound.nil), null, globals); }
		public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.NAtom, exp));
			return cframe;
		}
		public Flowable ResolveMatches(Environment env, Globals globals) {
			// Records N as the current sub name, then defines Result by applying
			// CreateReturnStatements to C; forceAllSolutions evaluates each step before Result is
			// read.
			env.setVariable(Symbols.CurrentSubNameAtom, env.lookupVariable(Symbols.NAtom)).forceAllSolutions();
			env.defineVariable(Symbols.ResultAtom, env.lookupVariable(Symbols.CreateReturnStatementsAtom).apply(env.lookupVariable(Symbols.CAtom).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.ResultAtom);
		}
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
			Frame nenv = PairFrame.nil;
			// Uses the same one-element condition as MatchSingle.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				nenv = nenv.addBinding(new Binding(Symbols.CAtom, exp.car));
				return nenv;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable LookupElement(Environment env, Globals globals) { return env.lookupVariable(Symbols.CAtom); }
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable rs = null;
			switch (label) {
				case 4:
					// Label 4 adjoins the head of the solution to the closure's own environment,
					// passing it through the static field before resolving.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					rs = ResolveMatches((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					rs = AddElementBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					rs =  MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					rs = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					if (arg != Globals.FALSE)
						rs = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
			}
			return rs;
		}
		public int closureid = 0;
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable aframe = null;
			switch (closureid) {
			case 1:
				aframe = MatchSingle(args, env, globals);
				if (aframe != KStream.theEmptyStream) {
					// With any second argument other than CallXOperatorAtom, only the first
					// solution is resolved. With CallXOperatorAtom, every solution is resolved
					// lazily through label 4.
					if (exp != Symbols.CallXOperatorAtom) {
						var env0 = env.adjoin((Frame)aframe.getHead());
						ret = ResolveMatches(env0, globals);
					}
					else {
						var x = aframe;
						return x.flatmap(new GenericInternalFunction(this, 4, globals));
					}
				}
				break;
			case 0:
				aframe = BindSingleElement(args, env, globals);
				if (aframe != KStream.theEmptyStream)
					ret = LookupElement(env.adjoin((Frame)aframe.getHead()), globals);
				break;
			}
			// With no match, CallXOperatorAtom gets the empty stream, a symbol is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (aframe == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperatorAtom)
					return KStream.theEmptyStream;
				if (exp is SymbolAtom) {
					return exp;
				}
				else
					throw new OutOfTheLanguageException(exp);
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env) {
			// globals is passed as null, and the constructor ignores it.
			return new PatternMatchClosure(closureid, env, null);
		}
	}
}
