/*
 * Rewrites a single directive-condition argument into a result chosen by closureid: a zero string
 * or the False keyword gives LowerFalseString, the True keyword gives LowerTrueString, and a
 * string starting with the LowerN, LowerO, LowerT, SpaceChar tokens gives a negation. Each Match
 * method returns a binding frame on success or theEmptyStream on failure, and apply adjoins that
 * frame to the closure's environment before building the result. For the negation, MatchNotPrefix
 * binds the characters after the prefix as Rest, and BuildNegation reads Rest back from the
 * adjoined environment and hands it to ProcessDirectiveCondition.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using s = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Closures23;

namespace Zenletia.VBUpgrade.Closures23{
	[Serializable()]
	public class DirectiveConditionClosure : s.atoms.ClosureAtom{
		/// <summary>
		/// Chooses the rule in apply: 0 zero, 1 false, 2 true, 3 negation.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, so a copy only needs the id and environment.
		/// </summary>
		public DirectiveConditionClosure(int cid, environments.Environment env, Globals globals) : base(env){
			this.closureid=cid;
		}
		public streams.Flowable MatchNotArgs(s.compounds.Compound exp, environments.Environment env, Globals globals){
			environments.Frame frame = environments.PairFrame.nil;
			{
				// Succeeds only for exactly one argument; an empty list or a second argument falls
				// through to the empty stream.
				if (((exp == s.compounds.Compound.nil) || ((exp.cdr == s.compounds.Compound.nil) == false))) {
				} else {
					return this.MatchNotString(exp.car, frame, env, globals);
				}
			}
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchNotString(s.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals){
			// Any non-string argument, such as a bare symbol, fails the negation rule here.
			if ((exp is s.atoms.StringAtom)) {
				return this.MatchNotPrefix(((s.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			} else {
			}
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchNotPrefix(s.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals){
			{
				// Each of the four blocks consumes one character and fails if the list ends early
				// or the character differs, so for "no" the third block sees nil and fails.
				bool test = ((exp == s.compounds.Compound.nil) || (exp.car.equalp(VbTokens.LowerN) == false));
				if (!(test)) {
					exp = exp.cdr;
				} else {
					return streams.KStream.theEmptyStream;
				}
			}
			{
				bool test = ((exp == s.compounds.Compound.nil) || (exp.car.equalp(VbTokens.LowerO) == false));
				if (!(test)) {
					exp = exp.cdr;
				} else {
					return streams.KStream.theEmptyStream;
				}
			}
			{
				bool test = ((exp == s.compounds.Compound.nil) || (exp.car.equalp(VbTokens.LowerT) == false));
				if (!(test)) {
					exp = exp.cdr;
				} else {
					return streams.KStream.theEmptyStream;
				}
			}
			{
				bool test = ((exp == s.compounds.Compound.nil) || (exp.car.equalp(VbTokens.SpaceChar) == false));
				if (!(test)) {
					exp = exp.cdr;
				} else {
					return streams.KStream.theEmptyStream;
				}
			}
			// After "not x" the remaining list is just the characters of "x", passed as both
			// arguments.
			return this.BindRest(exp, exp, cframe, env, globals);
		}
		public streams.Flowable BindRest(s.compounds.Compound exp, s.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals){
			// Binds Rest to a segment over the remaining characters up to nil; the frame itself is
			// the successful Flowable result.
			cframe = cframe.addBinding(new environments.Binding(KeywordSymbols.Rest, new s.atoms.SegmentAtom(exp, s.compounds.Compound.nil)));
			return cframe;
		}
		public streams.Flowable BuildNegation(environments.Environment env, Globals globals){
			// Converts Rest back to a string through StringAtom, processes it recursively with
			// ProcessDirectiveCondition, and string-appends NotOpenParenOperator, that result and
			// CloseParenString, in that order.
			return env.lookupVariable(KeywordSymbols.StringAppend).apply(VbTokens.NotOpenParenOperator.crossCons(env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend(s.compounds.Compound.nil), null, globals).crossCons(s.compounds.Compound.nil), null, globals).crossCons(VbTokens.CloseParenString.crossCons(s.compounds.Compound.nil))), null, globals);
		}
		public streams.Flowable MatchTrueArgs(s.compounds.Compound exp, environments.Environment env, Globals globals){
			environments.Frame frame = environments.PairFrame.nil;
			{
				// Requires a single argument equal to TrueKeyword; the empty frame signals success
				// without bindings.
				bool test = ((exp == s.compounds.Compound.nil) || (exp.cdr != s.compounds.Compound.nil) || exp.car.equalp(VbTokens.TrueKeyword) == false);
				if (!(test)) {
					return frame;
				} else {
				}
			}
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable TrueResult(environments.Environment env, Globals globals){
			return VbTokens.LowerTrueString;
		}
		public streams.Flowable MatchFalseArgs(s.compounds.Compound exp, environments.Environment env, Globals globals){
			environments.Frame frame = environments.PairFrame.nil;
			{
				bool test = ((exp == s.compounds.Compound.nil) || (exp.cdr != s.compounds.Compound.nil) || exp.car.equalp(VbTokens.FalseKeyword) == false);
				if (!(test)) {
					return frame;
				} else {
				}
			}
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable FalseResult(environments.Environment env, Globals globals){
			return VbTokens.LowerFalseString;
		}
		public streams.Flowable MatchZeroArgs(s.compounds.Compound exp, environments.Environment env, Globals globals){
			environments.Frame frame = environments.PairFrame.nil;
			{
				bool test = ((exp == s.compounds.Compound.nil) || (exp.cdr != s.compounds.Compound.nil) || exp.car.equalp(VbTokens.ZeroString) == false);
				if (!(test)) {
					return frame;
				} else {
				}
			}
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable ZeroResult(environments.Environment env, Globals globals){
			// Zero is treated the same as false and yields the same string.
			return VbTokens.LowerFalseString;
		}
		public override streams.Flowable call(int label, object[] state, s.Sexp arg){
			streams.Flowable retval =  null;
			switch (label) {
				case 0:
					// The adjoined environment passes through the static addjoinresult field
					// before it is used, so this step shares state with other users of that field.
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)arg.getHead());
					return this.BuildNegation(streams.InternalFunction.addjoinresult, (Globals)state[0]);
			}
			return retval;
		}
		/// <summary>
		/// exp carries the calling context: CallXOperator asks for a stream result, while other
		/// values decide what a failed match returns.
		/// </summary>
		public override streams.Flowable apply(s.compounds.Compound args, streams.Flowable exp, Globals globals){
			streams.Flowable retval =  null;
			streams.Flowable sargs = null;
			switch (this.closureid) {
				case 0:
					sargs = this.MatchZeroArgs(args, env, globals);
					if (sargs != streams.KStream.theEmptyStream) {
						retval = this.ZeroResult(env.adjoin((environments.Frame)sargs.getHead()), globals);
					}
					break;
				case 1:
					sargs = this.MatchFalseArgs(args, env, globals);
					if (sargs != streams.KStream.theEmptyStream) {
						retval = this.FalseResult(env.adjoin((environments.Frame)sargs.getHead()), globals);
					}
					break;
				case 2:
					sargs = this.MatchTrueArgs(args, env, globals);
					if (sargs != streams.KStream.theEmptyStream) {
						retval = this.TrueResult(env.adjoin((environments.Frame)sargs.getHead()), globals);
					}
					break;
				case 3:
					sargs = this.MatchNotArgs(args, env, globals);
					if (sargs != streams.KStream.theEmptyStream) {
						// Outside CallXOperator the negation is built directly from the first
						// frame; under CallXOperator it is built for each frame through call label
						// 0.
						if (exp != KeywordSymbols.CallXOperator) {
							retval = this.BuildNegation(env.adjoin((environments.Frame)sargs.getHead()), globals);
						} else {
							retval = sargs.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
			}
			// On a failed match, CallXOperator callers get the empty stream, a symbol context is
			// returned unchanged, and any other context throws OutOfTheLanguageException.
			if (sargs == streams.KStream.theEmptyStream) {
				if (exp == KeywordSymbols.CallXOperator) {
					retval = streams.KStream.theEmptyStream;
				} else {
					if (exp is s.atoms.SymbolAtom) {
						retval = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		public override s.atoms.ClosureAtom getcopy(environments.Environment env){
			return new DirectiveConditionClosure(this.closureid, env, null);
		}
	}
}
