/*
 * Implements a family of interpreter closures, chosen by closureid, that each match an argument
 * list against a small pattern, extend the closure's environment with the resulting frame and then
 * evaluate inside it. apply picks a matcher (BindFirstArgument, EvaluateFirst, BindSingleArgument
 * or BuildBindingFrame) and, when it yields a frame, passes the adjoined environment to the
 * matching body (DefineResult, DefineSolutions, ApplyToArguments or LookupValue). Matchers return
 * either a Frame or KStream.theEmptyStream, and apply detects a failed match by comparing against
 * that empty stream by reference. Where a matcher yields a stream of frames, the next step runs
 * through flatmap with a GenericInternalFunction, which calls back into call with a label and a
 * captured state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq {
	/// <summary>
	/// Beyond the environment kept by ClosureAtom, the only per-instance state is closureid, so a
	/// copy or a nested instance behaves the same once it is given the same id.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure: ClosureAtom
	{
		/// <summary>
		/// The environment goes to the base ClosureAtom, and apply reads it back as this.env; cid
		/// fixes which branch of apply and which matcher this instance uses.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
			this.closureid=cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expstream = null;
			// Each branch first matches args into a frame and only runs its body on success; an id
			// outside 0 to 3 leaves result and expstream null, so apply returns null.
			switch (this.closureid) {
				case (2):
					// Branch 2 takes exactly one argument and evaluates it depth-first;
					// DefineSolutions creates instances with this id to process each element of
					// the Rest segment.
					expstream = BindSingleArgument(args, this.env, globals);
					if (!object.ReferenceEquals(expstream, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = ApplyToArguments(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expstream.getHead()), globals);
					}
					break;
				case (3):
					expstream = BuildBindingFrame(args, this.env, globals);
					if (!object.ReferenceEquals(expstream, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Branch 3 takes a two-element list and returns its second element as it
						// stands, without evaluating it.
						result = LookupValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expstream.getHead()), globals);
					}
					break;
				case (1):
					// Branch 1 checks the single argument's shape and splits it into Functor and
					// Rest; EvaluateAndExpand also records the whole argument as
					// OriginalStructure.
					expstream = EvaluateFirst(args, this.env, globals);
					if (!object.ReferenceEquals(expstream, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// When exp is the CallX operator marker, every frame in the stream is
						// continued through call label 1, so all matches are evaluated; otherwise
						// only the head frame is used.
						if (object.ReferenceEquals(exp, LispSymbols.CallXOperatorSymbol)) {
							result = expstream.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						} else {
							result = DefineSolutions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expstream.getHead()), globals);
						}
					}
					break;
				case (0):
					// Branch 0 binds the single argument to X and evaluates it in the closure's
					// optimized environment.
					expstream = BindFirstArgument(args, this.env, globals);
					if (!object.ReferenceEquals(expstream, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = DefineResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expstream.getHead()), globals);
					}
					break;
			}
			
			// A failed match is resolved by call context: under the CallX operator it yields no
			// solutions, a bare symbol passed as exp comes back unchanged, and any other form
			// raises OutOfTheLanguageException.
			if (object.ReferenceEquals(expstream, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if (object.ReferenceEquals(exp, LispSymbols.CallXOperatorSymbol)) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but takes the new environment; globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new QueryClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Callback target for GenericInternalFunction; label matches the number given when the
		/// function was built, and state is the array captured at that point.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case (1):
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult before being used, so that field holds the
					// environment of the most recently processed frame.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (0):
					// State must be in the order {exp, env, globals} built in EvaluateAndExpand;
					// arg is the frame produced by CheckAndEvaluate.
					result = AddBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Values read by apply are 0 to 3.
		/// </summary>
		public int closureid=0;
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds only for a list with exactly one element: (a) binds X to a, while () or (a
			// b) returns the empty stream.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				matchFrame=matchFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return matchFrame;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.ResultSymbol, env.lookupVariable(LispSymbols.EvalSymbol).apply((env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.ResultSymbol);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.NewRestSymbol, env.lookupVariable(LispSymbols.MapSegmentSymbol).apply((new QueryClosure(2, env, globals).crossCons(env.lookupVariable(LispSymbols.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.ResultSymbol, env.lookupVariable(LispSymbols.EvalSymbol).apply((env.lookupVariable(LispSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).apply((env.lookupVariable(LispSymbols.NewRestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.ResultSymbol);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element test as BindFirstArgument: only a list like (a) produces a frame
			// with X bound to a.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				matchFrame=matchFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return matchFrame;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// For (f a b), Functor is bound to f and exp moves on to (a b) for the segment
				// binding.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			} else {
				// An empty list has no functor, so the match fails.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Rest is bound to a SegmentAtom over the remaining list, for example (a b); an empty
			// remainder still produces a binding, so a single-element form such as (f) matches.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Adds the unsplit expression under OriginalStructure to a frame that already holds
			// Functor and Rest.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalStructureSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeCheckExpression returning null marks the expression as rejected and ends the
			// match with the empty stream; a non-null result is treated as a Compound for
			// splitting.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable avalues = null;
			avalues=CheckAndEvaluate(exp, cframe, env, globals);
			// Each frame from the check is extended through call label 0 with the
			// OriginalStructure binding.
			return avalues.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a list of exactly two elements matches: (v c) binds VarName to v and Code to c;
			// any other length fails.
			if (exp.Length() == 2) {
				matchFrame=matchFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				matchFrame=matchFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return matchFrame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returns the Code binding directly, so the second argument comes back unevaluated.
			return env.lookupVariable(LispSymbols.CodeSymbol);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the EvalDepthFirst procedure to a one-element list holding the value of X.
			return env.lookupVariable(LispSymbols.EvalDepthFirstSymbol).apply((env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element test as the other matchers; the single element is then checked and
			// split starting from an empty frame.
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return EvaluateAndExpand(exp.car, matchFrame, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
