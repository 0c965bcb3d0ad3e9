/*
 * Implements two closures for an s-expression evaluator, RelationClosure and ExecutionClosure,
 * each choosing its behaviour by an integer closureid. apply first matches the argument list with
 * a chain of prologue methods that build a frame of bindings, or return the shared
 * KStream.theEmptyStream when the shape does not fit. On a match, the closure's env is extended
 * with that frame, and a body method works by looking up named symbols and applying them. When the
 * caller passes CallXOperator as exp, the match stream is flat-mapped through
 * GenericInternalFunction instead, which calls back into call with a label and a state array, so
 * every matching frame is processed. On no match, the result is the empty stream, the symbol exp
 * itself, or an OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.AmbEvaluation
{
	#region NamedFormEvents_klasoj

	/// <summary>
	/// Has four behaviours keyed by closureid. Id 0 evaluates its single argument with Eval against
	/// the optimized env. Id 1 splits a well-formed compound into functor and rest, maps the rest
	/// and evaluates the result. Id 2 hands its single argument to EvalDepthFirst. Id 3 returns nil
	/// for any single argument. ProcessSolutions creates id 2 instances itself and passes one to
	/// MapSegment.
	/// </summary>
	[Serializable()]
	public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{


		#region NamedFormEvents_klasoj_behaviour


		/// <summary>
		/// Continuation entry used by GenericInternalFunction when a match stream is flat-mapped;
		/// label is the number given when that function was built. Label 0 comes from
		/// MatchExpressionAll with state [exp, env, globals] and adds the OriginalStructure binding
		/// to the frame in arg. Label 1 comes from apply case 1 with state [globals] and runs
		/// ProcessSolutions on env extended with the frame at the head of arg. Any other label
		/// returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(/*The call label id: */ int label, /*The call's execution context state: */ object[] state, /*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;
			switch (label) {
				case 1:  {
			// The extended environment passes through the static InternalFunction.addjoinresult
			// field, which is written here and read back on the next line; every writer of that
			// field shares it.
			global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());;
					retorno = ProcessSolutions(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					 }
				case 0:  {
					// state[0] is the expression captured in MatchExpressionAll, and arg is the
					// frame produced by the matching chain; the casts must follow the order in
					// which callState was filled.
					retorno = BindExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			}
			return retorno;
		}

		#region ClosureAtom_kutimmetodo


		#region NamedFormEvents_klasoj_behaviour

		/// <summary>
		/// Selects the branch in apply; it is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base ClosureAtom; the instance itself keeps cid as closureid.
		/// </summary>
		public  RelationClosure(/*The actual id of the closure: */ int cid, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list. exp is compared by reference with
		/// UpgradeSymbols.CallXOperator to choose between handling only the first matching frame
		/// and flat-mapping every frame. Each case first runs a matcher that returns a frame or
		/// KStream.theEmptyStream, and runs its body, with env adjoined to that frame, only when it
		/// gets a frame.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(/*The actual arguments of the function: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, /*A flow expression required by the evaluator to be evolved: */ global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;




			// Holds the matcher's result. It stays null when closureid has no case, and then the
			// fallback below is skipped and null is returned.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable interbind = null;


			#region NamedFormEvents_klasoj_apply

			switch (closureid)
			{
				// Example: args = (x) binds SymbolX to x and evaluates it with EvalDepthFirst;
				// args = () or (x y) yields the empty stream and falls through to the fallback.
				case 2:
					interbind = BindFirstElement(args, env, globals);
					if (interbind!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						retorno = ApplyBoundTerms(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interbind.getHead()), globals);
					}
					break;
				// Accepts exactly one argument but binds nothing; the body ignores env and returns
				// Compound.nil.
				case 3:
					interbind = MatchSingleArgument(args, env, globals);
					if (interbind!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						retorno = EmptyArguments(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interbind.getHead()), globals);
					}
					break;
				// Without CallXOperator, only the head frame of the match stream is used. With it,
				// the stream is flat-mapped with label 1, so call runs ProcessSolutions once per
				// frame.
				case 1:
					interbind = MatchFirstArgument(args, env, globals);
					if (interbind != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != UpgradeSymbols.CallXOperator) {
							retorno = ProcessSolutions(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interbind.getHead()), globals);
						} else {
							retorno = interbind.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						} 
					}
					break;
				// Uses the same one-argument check and SymbolX binding as case 2, but the value is
				// evaluated with Eval against env.optimize() and stored in Result.
				case 0:
					interbind = BindHeadOnly(args, env, globals);
					if (interbind!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						retorno = OptimizeAndDefine(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interbind.getHead()), globals);
					}
					break;

			}


			#endregion

			// Fallback when matching failed. Under CallXOperator, an empty stream signals no
			// solutions; a symbol exp is returned as itself; any other exp is rejected with
			// OutOfTheLanguageException.
			if (interbind == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == UpgradeSymbols.CallXOperator) {
					retorno = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						retorno = exp;
					} else {
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return retorno;
		}
		/// <summary>
		/// Rebinds the same behaviour to another environment by building a new instance with the
		/// same closureid.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RelationClosure(closureid, env, null);
		}
		#endregion

		#endregion


		#endregion

		#region Prologue

		/// <summary>
		/// The test is true only when exp has exactly one element, that is, it is not nil and its
		/// cdr is nil. The empty PairFrame.nil is then returned as the match, so success adds no
		/// bindings. For () or for two or more arguments, the empty stream is returned.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

				return cframe;

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyArguments(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// With exactly one argument, passes its car on to MatchExpressionAll, starting from an
		/// empty frame; otherwise returns the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

				return MatchExpressionAll(exp.car, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Runs the well-formedness check and binding chain, then flat-maps its result with label 0
		/// so call can add the OriginalStructure binding. callState holds exp as received here,
		/// because CheckWellFormedExpression replaces only its own copy of the parameter, so
		/// OriginalStructure keeps the unchecked expression. The array order exp, env, globals must
		/// match the casts in call case 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionAll(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;


			matched = CheckWellFormedExpression(exp, cframe, env, globals);

			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=matched;
			RelationClosure target=this;
			int callLabel=0;
			object[] callState=new object[3];
			callState[0]=(object)exp;callState[1]=(object)env;callState[2]=(object)globals;

			return stream.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,callLabel,callState));
		}
		/// <summary>
		/// Adds OriginalStructure, bound to exp, onto the frame produced by the matching chain and
		/// returns the extended frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.OriginalStructure,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));

			return cframe;
		}
		/// <summary>
		/// WfeHelper.wfeCheckExpression returns null to reject exp. A non-null result is cast to
		/// Compound, so the checked form must be a compound for the chain to continue.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWellFormedExpression(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			 exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);

			if (exp != null) {

				return BindHeadAndRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Example: for (f a b), Functor is bound to f and the remaining list (a b) goes on to
		/// BindSegment; an empty compound yields the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Functor,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));  

				exp = exp.cdr;

			} else {

				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}


			// exp now holds the tail, which is passed as both exp and iseg.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom over the tail exp, ending at Compound.nil. For (f a b), Rest
		/// covers (a b); for (f), it covers the empty list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Order matters here, because the second statement reads NewRest, which the first one
		/// defines. First, MapSegment receives a fresh id 2 RelationClosure, whose apply evaluates
		/// one argument with EvalDepthFirst, together with the Rest segment; the outcome becomes
		/// NewRest. Then Eval is applied to the Functor value and env.optimize(), and the value it
		/// returns is applied in turn to NewRest appended to nil. Each defineVariable result is
		/// forced with forceAllSolutions before the next step, and Result is returned by lookup.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSolutions(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.defineVariable(UpgradeSymbols.NewRest,( env.lookupVariable(UpgradeSymbols.MapSegment).apply(new RelationClosure(2, env,globals).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			env.defineVariable(UpgradeSymbols.Result,( env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.Functor).crossCons(env.optimize().crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).apply(env.lookupVariable(UpgradeSymbols.NewRest).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();

			return env.lookupVariable(UpgradeSymbols.Result);
		}
		/// <summary>
		/// For exactly one argument, returns a new frame binding SymbolX to that argument, which
		/// ApplyBoundTerms reads back; otherwise returns the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Looks up EvalDepthFirst in env and applies it to the one-element list holding the
		/// SymbolX value; the result is returned without forceAllSolutions.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundTerms(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.EvalDepthFirst).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Has the same shape as BindFirstElement: one argument is bound to SymbolX, and anything
		/// else gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Builds the list (value of SymbolX, env.optimize()) and applies the Eval value from env
		/// to it. The outcome is defined as Result in env, forced, and read back as the return
		/// value.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptimizeAndDefine(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.defineVariable(UpgradeSymbols.Result,( env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.optimize().crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.Result);
		}

		#endregion

		}
	#endregion


	#region NamedFormEvents_klasoj

	/// <summary>
	/// Has a single behaviour, under closureid 0. It accepts one argument that passes WfeHelper's
	/// functor check against WithoutMap and has nothing after its head, then runs RunExecution. The
	/// match frame adds no bindings, so every variable RunExecution looks up must already be
	/// reachable from env.
	/// </summary>
	[Serializable()]
	public class ExecutionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{


		#region NamedFormEvents_klasoj_behaviour


		/// <summary>
		/// Reached from the flatmap in apply, which passes label 0 and state [globals]; it runs
		/// RunExecution with env adjoined to the frame at the head of arg.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(/*The call label id: */ int label, /*The call's execution context state: */ object[] state, /*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;
			switch (label) {
				case 0:  {
			// As in RelationClosure.call, the extended environment passes through the static
			// InternalFunction.addjoinresult field before use.
			global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());;
					retorno = RunExecution(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					 }
			}
			return retorno;
		}

		#region ClosureAtom_kutimmetodo


		#region NamedFormEvents_klasoj_behaviour

		/// <summary>
		/// Only 0 has a case in apply; any other id leaves interbind null, and apply then returns
		/// null.
		/// </summary>
		public int closureid = 0;

		public  ExecutionClosure(/*The actual id of the closure: */ int cid, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Follows the same flow as RelationClosure.apply with one case: with CallXOperator, every
		/// frame from MatchArguments is flat-mapped with label 0; otherwise only the head frame is
		/// used.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(/*The actual arguments of the function: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, /*A flow expression required by the evaluator to be evolved: */ global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;




			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable interbind = null;


			#region NamedFormEvents_klasoj_apply

			switch (closureid)
			{
				case 0:
					interbind = MatchArguments(args, env, globals);
					if (interbind != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != UpgradeSymbols.CallXOperator) {
							retorno = RunExecution(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)interbind.getHead()), globals);
						} else {
							retorno = interbind.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						} 
					}
					break;

			}


			#endregion

			// Mirrors the no-match fallback of RelationClosure.apply.
			if (interbind == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == UpgradeSymbols.CallXOperator) {
					retorno = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						retorno = exp;
					} else {
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return retorno;
		}
		/// <summary>
		/// Keeps closureid and rebinds the copy to the given env.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ExecutionClosure(closureid, env, null);
		}
		#endregion

		#endregion


		#endregion

		#region Prologue

		/// <summary>
		/// Requires exactly one argument and checks its car; for () or for two or more arguments,
		/// returns the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;


			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

				return MatchFunctorExpression(exp.car, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// wfeFunctorCheckExpression is given WithoutMap and returns null to reject. An accepted
		/// result is cast to Compound, and its cdr, which is everything after the head, must then
		/// be empty.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			 exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.WithoutMap);

			if (exp != null) {

				return CheckEmptyTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Example: a checked form with no elements after its head passes the frame through
		/// unchanged; a form with any tail yields the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(/*Sexp arguments of the prologue: */ global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, /*The actual clause (compound) execution context frame: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, /*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

				return cframe;

			}

			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		/// <summary>
		/// Runs its steps in order, looking up each function in env. MarkIdIsInDot and
		/// VerifyRightSideCase are applied with no arguments and forced before NewId is computed.
		/// NewId is defined as IdKeyword applied to the result of applying the function from
		/// MUtils.the_sexecuting, built from RenameIfNecessary and the RenamingTable value, to the
		/// list (Id TRUE).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecution(/*The actual closure's execution context env: */ global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, /*The shared global variables from evaluator: */ global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(UpgradeSymbols.MarkIdIsInDot).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
			env.lookupVariable(UpgradeSymbols.VerifyRightSideCase).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
			env.defineVariable(UpgradeSymbols.NewId,( env.lookupVariable(UpgradeSymbols.IdKeyword).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.RenameIfNecessary, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();

			// Builds the argument list (ResArrow applied to (Item), NewId) for DotKeyword, so
			// NewId must be defined above. This value is returned without forceAllSolutions.
			return env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.NewId).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		#endregion

		}
	#endregion

}
