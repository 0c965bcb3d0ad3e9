/*
 * Several numbered closures share this one class. apply picks a body by closureid, matches the
 * argument list into a Frame of bindings (or KStream.theEmptyStream on a mismatch), then adjoins
 * that frame to the captured environment and evaluates. Body 0 evaluates one term in the optimized
 * environment. Body 1 splits one checked goal into Functor and Rest, evaluates each rest element
 * depth-first through body 2, and applies the evaluated functor to the results. Body 3 returns the
 * second of two arguments. call resumes the flatmap continuations that body 1 creates, and apply
 * falls back on exp when matching fails.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

[Serializable()]
public class RuleClosure : ClosureAtom {
	/// <summary>
	/// Matches body 3's arguments: only a list of length 2 succeeds, the first element is skipped
	/// and SymbolX is bound to the second, so (a b) gives X = b. Any other length returns the empty
	/// stream.
	/// </summary>
	public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
		Frame vframe = PairFrame.nil;
		if (exp.Length() == 2) {
			exp=exp.cdr;vframe = vframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable)exp.car));
			exp=exp.cdr;
			return vframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable LookupArgument(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.SymbolX);
	}

	/// <summary>
	/// Matches body 1: succeeds only when exp has exactly one element (non-nil with a nil cdr), and
	/// that element is the goal passed to ExpandSolutions.
	/// </summary>
	public Flowable ExtractFirstGoal(Compound exp, Environment env, Globals globals) {

		Frame cframe = PairFrame.nil;
		if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {
			return ExpandSolutions(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Takes the candidate frame from CheckExpression and flatmaps it through call label 0, which
	/// adds OriginalStructure; the state order exp, env, globals is what call reads back.
	/// </summary>
	public Flowable ExpandSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {

		Flowable array = null;
		array = CheckExpression(exp, cframe, env, globals);
		return array.flatmap(new GenericInternalFunction(this/*The closure*/,
		0 /*Initial label*/,
		new object[] { exp, env, globals } /* STATE (local variables) */));

	}

	/// <summary>
	/// Binds OriginalStructure to the whole goal, alongside the Functor and Rest bindings already
	/// in the frame.
	/// </summary>
	public Flowable AddGoalBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure, (Flowable)exp));
		return cframe;
	}

	/// <summary>
	/// The goal is replaced by what wfeCheckExpression returns; null means the check failed and
	/// yields the empty stream, otherwise the result is used as a Compound.
	/// </summary>
	public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {

		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
			return BindHead((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// An empty compound has no head and fails the match. For the goal (f a b), Functor is bound to
	/// f and (a b) goes on to BindRestSegment.
	/// </summary>
	public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {

		if (exp !=Compound.nil) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Functor, (Flowable)exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return BindRestSegment(exp, exp, cframe, env, globals);

	}

	/// <summary>
	/// Binds Rest to a SegmentAtom over the remaining elements, ending at nil.
	/// </summary>
	public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

		return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}

	/// <summary>
	/// The order matters: NewRest is defined first by mapping a fresh body-2 closure over Rest, so
	/// each argument is evaluated depth-first. Then Functor is evaluated in the optimized
	/// environment and its value is applied to NewRest. forceAllSolutions runs each definition
	/// eagerly, so NewRest exists before the second line looks it up.
	/// </summary>
	public Flowable ResolveQuery(Environment env, Globals globals) {

		((Sexp)env.defineVariable(MigrationSymbols.NewRest, env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure(2/*ClosureUniqueID*/,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(MigrationSymbols.Result);
	}

	/// <summary>
	/// Same one-element match as ReadFirstTerm, binding SymbolX for body 2.
	/// </summary>
	public Flowable ReadSingleTerm(Compound exp, Environment env, Globals globals) {

		Frame vframe = PairFrame.nil;

		if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {
			vframe = vframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable)exp.car));
			return vframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Passes the bound term to EvalDepthFirst as a one-element argument list.
	/// </summary>
	public Flowable RunConjunction(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
	}

	/// <summary>
	/// Body 0's match: (a) binds SymbolX to a, while () and (a b) return the empty stream.
	/// </summary>
	public Flowable ReadFirstTerm(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable)exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Evaluates X with Eval against the optimized environment and stores the value as Result
	/// before returning it.
	/// </summary>
	public Flowable EvaluateOptimized(Environment env, Globals globals) {

		((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.SymbolX).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(MigrationSymbols.Result);
	}

	/// <summary>
	/// Selects which body apply runs (0 to 3), and getcopy keeps it.
	/// </summary>
	public int closureid = 0;
	public RuleClosure(int cid,Environment env, Globals globals) : base(env) {closureid=cid;}

	/// <summary>
	/// Continuation for flatmap. Label 0 adds OriginalStructure to each candidate frame. Label 1
	/// adjoins the frame, records the new environment in InternalFunction.addjoinresult and runs
	/// ResolveQuery. Other labels return null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable array = null;

		switch (label) {

			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return ResolveQuery(InternalFunction.addjoinresult, (Globals)state[0]);


			case 0:
			return AddGoalBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

		}
		return array;
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null, array = null;
		bool exitExec = false;
			switch(closureid) {

				case 2:
				array = ReadSingleTerm(args, env, globals);
				exitExec = array == KStream.theEmptyStream;
				if(!exitExec) {
					result = RunConjunction(env.adjoin((Frame)array.getHead()), globals);
					break;
	}
				break;
				case 3:
					array = BindArgument(args, env, globals);
					exitExec = array == KStream.theEmptyStream;
					if(!exitExec) {
						result = LookupArgument(env.adjoin((Frame)array.getHead()), globals);
						break;
					}
					break;
case 1:
			array = ExtractFirstGoal(args, env, globals);
			exitExec = array == KStream.theEmptyStream;
			if(!exitExec) {
				// With Callxoperator every candidate frame is resolved through call label 1, not
				// just the first one.
				exitExec = (exp == MigrationSymbols.Callxoperator);
				if(!exitExec) {
					result = ResolveQuery(env.adjoin((Frame)array.getHead()), globals);
					break;
				}
				else {
					result = array.flatmap(new GenericInternalFunction(this/*The closure*/,
					1 /*Initial label*/,
					new object[] { globals } /* STATE (local variables) */));
				}
				break;
			}
			break;
			case 0:
			array = ReadFirstTerm(args, env, globals);
			exitExec = array == KStream.theEmptyStream;
			if(!exitExec) {
				result = EvaluateOptimized(env.adjoin((Frame)array.getHead()), globals);
				break;
			}
			break;
		}
		// Fallback when matching gave the empty stream: Callxoperator yields the empty stream, any
		// other symbol is returned as is, and anything else throws OutOfTheLanguageException. An
		// unknown closureid leaves array null, so this is skipped and null is returned.
		exitExec = !(array == KStream.theEmptyStream);
		if(!exitExec) {
			exitExec = !(exp == MigrationSymbols.Callxoperator);
			if(!exitExec) {
				result = KStream.theEmptyStream;
			}
			else {
				exitExec = !(exp is SymbolAtom);
				if(!exitExec) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The copy keeps closureid but captures the given environment, and the constructor ignores
	/// globals.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new RuleClosure(closureid,env,null);
	}
}
