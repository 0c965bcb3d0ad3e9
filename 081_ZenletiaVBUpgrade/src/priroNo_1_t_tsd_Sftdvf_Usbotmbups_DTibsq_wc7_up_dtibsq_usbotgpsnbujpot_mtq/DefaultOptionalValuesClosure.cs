/*
 * Implements four tree-rewriting rules, chosen by closureid, that match s-expression argument
 * lists against fixed patterns and build replacement expressions from the bound pieces. Matching
 * builds Frames of bindings through chained matcher methods. Where a pattern has a variable-length
 * segment or several alternatives, the remaining tries are deferred through GenericPromise or
 * GenericInternalFunction objects that carry a numeric label and a state array, and call
 * dispatches each label back to the step it resumes. Rule 0 inserts a class named by
 * KnownAtoms.DefaultOptionalValueName into a matched class inside a package, rule 1 turns a Bag
 * form into a public variable-list declaration, rule 2 turns a Method whose first part equals
 * KnownAtoms.NewString into a ClassConstructor, and rule 3 returns its single argument. Rule 0
 * reads and resets the DefaultOptionalArgsValuesGlobal variable, toggles GeneratingRescue, and
 * builds its inner class by mapping a fresh rule-1 closure over the saved values.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// Each instance is one rule. The closure environment given to the base constructor is the one
	/// the builders adjoin match frames to, and getcopy can rebind the same rule id to another
	/// environment.
	/// </summary>
	[Serializable()]
	public class DefaultOptionalValuesClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 0 for the package and default-values class, 1 for a
		/// Bag constant, 2 for a constructor, 3 for the Ref pass-through.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. Only the rule id and the environment are kept.
		/// </summary>
		public DefaultOptionalValuesClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}



		/// <summary>
		/// Runs the selected matcher on args. It then builds from the first matching frame, or,
		/// when exp is TransformationSymbols.CallXOperator, flatmaps the builder over every frame
		/// so all solutions stay in the returned stream. On no match the result depends on exp: the
		/// empty stream for CallXOperator, exp itself when it is a SymbolAtom, and an
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable expr = null;
			switch (closureid)
			{
				case 1: 
					// Succeeds only for exactly one argument that is a Bag form with three parts.
					expr = MatchBagArgs(args, env, globals);
					if (expr != KStream.theEmptyStream)
					{
						// Outside a CallXOperator call, only the head frame is adjoined and built,
						// and any further matches are dropped. For CallXOperator, label 5 runs the
						// same builder lazily for each frame.
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = BuildConstantDeclaration(env.adjoin((Frame) expr.getHead()), globals);
						}
						else
						{
							/*pending promise*/
							result = expr.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					break;
				case 3: 
					// The Ref rule binds its single argument and returns it. It never yields more
					// than one frame, so it has no CallXOperator branch.
					expr = MatchRefArgs(args, env, globals);
					if (expr != KStream.theEmptyStream)
					{
						result = BuildRefResult(env.adjoin((Frame) expr.getHead()), globals);
					}
					break;
				case 2: 
					expr = MatchConstructorArgs(args, env, globals);
					if (expr != KStream.theEmptyStream)
					{
						// Same split as the Bag rule. Label 25 builds the constructor class per
						// frame when every solution is wanted.
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = BuildClassWithConstructor(env.adjoin((Frame) expr.getHead()), globals);
						}
						else
						{
							/*pending promise*/
							result = expr.flatmap(new GenericInternalFunction(this, 25, new object[] {globals}));
						}
					}
					break;
				case 0: 
					expr = MatchPackageArgs(args, env, globals);
					if (expr != KStream.theEmptyStream)
					{
						// Same split again. Label 18 builds the rewritten package per frame for
						// CallXOperator.
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = BuildDefaultOptionalValuesClass(env.adjoin((Frame) expr.getHead()), globals);
						}
						else
						{
							/*pending promise*/
							result = expr.flatmap(new GenericInternalFunction(this, 18, new object[] {globals}));
						}
					}
					break;
			}
			// Reached when the chosen matcher found no frame at all.
			if (expr == KStream.theEmptyStream)
			{
				if (exp == TransformationSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A bare symbol that does not match is handed back unchanged.
					result = exp;
				}
				else
				{
					// Any other non-matching expression is rejected, with the expression attached
					// to the exception.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}



		/// <summary>
		/// Keeps the rule id and swaps the environment. Passing null globals is accepted because
		/// the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DefaultOptionalValuesClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher. Each label resumes one deferred step: state holds the values
		/// captured when the promise or function was created, and arg holds what the stream
		/// supplies (a frame, or a condition value). The labels group by chain: 25 constructor
		/// build, 24 to 20 constructor matching, 19 class-name filter, 18 to 13 package matching
		/// and the default-values gate, 12 gate filter, 11 to 6 declaration kinds, 5 Bag build, 4,
		/// 1 and 0 modifier checks, 3 and 2 non-constant types.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Adjoins the head frame of arg to this closure's environment and stores it in the
				// shared static InternalFunction.addjoinresult before building, as apply does for
				// a single frame.
				case 25: 
					/*fcncall/1s*/
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildClassWithConstructor(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Retry of the Attributes segment one element longer. state[0] is the position
				// just tried, so restarting at its cdr with the saved start state[1] and the
				// original frame state[2] yields the next segment length.
				case 24: 
					result = MatchAttributesSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// Runs after the class name passed its StringP check. It scans the remaining
				// elements state[0] with the SOne segment.
				case 23: 
					result = MatchSOneStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Retry of the SOne segment one element longer, with the same state layout as
				// label 24.
				case 22: 
					result = MatchSOneSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// Runs after the New method matched. Every element after it becomes STwo.
				case 21: 
					result = MatchSTwoStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Runs after the Void part matched. It binds Args, Body and Modifiers from the
				// elements that follow it.
				case 20: 
					result = MatchArgsAndBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filters for the class-name condition when its result is a stream. The saved
				// frame passes for each non-FALSE value and is dropped for FALSE.
				case 19: 
					/*may2exit*/
					if (arg != Globals.FALSE)
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				// Builds the rewritten package from the head frame of arg, in the same way as
				// label 25 builds the constructor class.
				case 18: 
					/*fcncall/1s*/
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildDefaultOptionalValuesClass(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Retry of the PackageOne segment one element longer.
				case 17: 
					result = MatchPackageOneSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// Runs after a class matched. Every package element after it becomes PackageTwo.
				case 16: 
					result = MatchPackageTwoStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Retry of the BeginClass segment one element longer.
				case 15: 
					result = MatchBeginClassSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// Runs after the first declaration passed the gate. The class elements after it
				// become RestClass.
				case 14: 
					result = MatchRestClassStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Gate applied after a first declaration matched. The frame is kept only when
				// DefaultOptionalValuesCondition is not FALSE, so a class is rewritten only while
				// the feature is on and default values are pending.
				case 13: 
					/*bodystart*/
					Flowable expr = null;
					// The frame arg is adjoined to the environment saved in state, so the
					// condition is evaluated with this match's bindings visible.
					expr = DefaultOptionalValuesCondition(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (expr != KStream.theEmptyStream)
					{
						// A single value is decided at once. A longer stream is filtered value by
						// value through label 12, which returns the frame for each non-FALSE
						// value.
						if (expr.isSingletonStream())
						{
							if (expr != Globals.FALSE)
							{
								return arg;
							}
							else
							{
								return KStream.theEmptyStream;
							}
						}
						else
						{
							/*pending promise*/
							return expr.flatmap(new GenericInternalFunction(this, 12, new object[] {arg}));
						}
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 12: 
					if (arg != Globals.FALSE)
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				// Once one declaration kind matched, binds the whole unparsed declaration state[0]
				// as FirstDecl.
				case 11: 
					result = BindFirstDecl((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Alternatives for the first declaration after Method, tried in order:
				// UpgradeTodo, BlankLine, VariableList, Enum, Structure. Each label tries one kind
				// and interleaves a promise for the next, so later kinds are tried only when the
				// stream is forced that far.
				case 10: 
					/*promise*/
					result = MatchUpgradeTodoAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 9, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				case 9: 
					/*promise*/
					result = MatchBlankLineAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 8, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				case 8: 
					/*promise*/
					result = MatchVariableListAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				case 7: 
					/*promise*/
					result = MatchEnumAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				case 6: 
					result = MatchStructureAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Builds the Bag declaration from one frame of a CallXOperator match.
				case 5: 
					/*fcncall/1s*/
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildConstantDeclaration(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Second link of the modifier check. arg is the IsNonConstantType result.
				case 4: 
					result = CheckSecondaryEffects(arg, (Environment) state[0], (Globals) state[1]);
					break;
				// Alternatives after DateType for the non-constant type test: ObjectType here,
				// then Variant through label 2.
				case 3: 
					/*promise*/
					result = MatchObjectTypeAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, new object[] {state[0], state[1], state[2], state[3]}));
					break;
				case 2: 
					result = MatchVariantAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Third link. arg is the IsDotnetSecondaryEffectsExpressionP result.
				case 1: 
					result = CheckColorType(arg, (Environment) state[0], (Globals) state[1]);
					break;
				// Last link. arg is the TypeIsColorP result.
				case 0: 
					result = CheckFinalCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return result;
		}



		/// <summary>
		/// Accepts exactly one argument: nil fails, and so does a list of two or more. It binds
		/// that argument as Ref and returns the frame itself as a one-solution stream.
		/// </summary>
		public Flowable MatchRefArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Ref, (Flowable) exp.car));
			return cframe;
		}



		/// <summary>
		/// Returns the bound argument, so the Ref rule is an identity rewrite.
		/// </summary>
		public Flowable BuildRefResult(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Ref);
		}



		/// <summary>
		/// Constructor pattern over the argument list: an Attributes segment, a string ClassName,
		/// an SOne segment, a New method, and STwo as the rest.
		/// </summary>
		public Flowable MatchConstructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchAttributesSegment(exp, exp, cframe, env, globals);
		}



		/// <summary>
		/// Segment scheme that SOne, PackageOne and BeginClass repeat. The segment starts at iseg
		/// and grows by one element per step, and at each position the element after it is tried.
		/// On the first success, the results are interleaved with a promise (label 24) that
		/// restarts one step further from the untouched frame iframe, so longer segments come
		/// lazily. Example: for (x "Foo" ...), the empty segment with ClassName x fails StringP,
		/// then Attributes=(x) with ClassName "Foo" is tried.
		/// </summary>
		public Flowable MatchAttributesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			// refIseg is bound into cframe and then moved by setEnd as the loop advances, so the
			// binding spans from iseg to the current exp.
			SegmentAtom refIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Attributes, (Flowable) refIseg));
			while (exp != Compound.nil)
			{
				if ((finalres = MatchClassNameAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					/*promise*/
					return finalres.interleave(new GenericPromise(this, 24, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				refIseg.setEnd(exp);
			}
			// At the end of the list no element is left for ClassName, so this returns the empty
			// stream.
			return MatchClassNameAt(exp, cframe, env, globals);
		}



		/// <summary>
		/// Binds ClassName to the element at exp and keeps the frame only if StringP holds. Label
		/// 23 then continues with the rest of the list.
		/// </summary>
		public Flowable MatchClassNameAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return CheckClassNameIsString(BindClassName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchSOneStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSOneSegment(exp, exp, cframe, env, globals);
		}



		/// <summary>
		/// Same scheme as MatchAttributesSegment, with SOne as the segment and a New method as the
		/// element after it. Retries go through label 22.
		/// </summary>
		public Flowable MatchSOneSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			SegmentAtom refIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, (Flowable) refIseg));
			while (exp != Compound.nil)
			{
				if ((finalres = MatchNewMethodAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					/*promise*/
					return finalres.interleave(new GenericPromise(this, 22, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				refIseg.setEnd(exp);
			}
			return MatchNewMethodAt(exp, cframe, env, globals);
		}



		/// <summary>
		/// Tries the element as the New method. On success, label 21 binds every later element as
		/// STwo.
		/// </summary>
		public Flowable MatchNewMethodAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchNewMethod(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchSTwoStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSTwoSegment(exp, exp, cframe, env, globals);
		}



		/// <summary>
		/// The trailing segment takes every remaining element up to nil, so this step cannot fail
		/// and gives a single frame.
		/// </summary>
		public Flowable BindSTwoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		/// <summary>
		/// Strips the Method functor. Any other form fails.
		/// </summary>
		public Flowable MatchNewMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Method)) != null)
			{
				return MatchNewMethodParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// Expects (NewString (Void) args body modifiers...) after the functor. The first part must
		/// equal KnownAtoms.NewString by equalp, the second must be Void with no arguments, and
		/// label 20 binds the rest.
		/// </summary>
		public Flowable MatchNewMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || (! exp.car.equalp(KnownAtoms.NewString)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp != Compound.nil)
			{
				return MatchVoidType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// Needs at least two elements after the Void part: the first binds Args and the second
		/// binds Body. With fewer, the pattern fails.
		/// </summary>
		public Flowable MatchArgsAndBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Body, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows Body, possibly nothing, becomes the Modifiers segment.
			return BindModifiersSegment(exp, exp, cframe, env, globals);
		}



		public Flowable BindModifiersSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.Modifiers, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchVoidType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Void)) != null)
			{
				return MatchVoidArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// Void must have no arguments, so (Void x) fails.
		/// </summary>
		public Flowable MatchVoidArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// Filters a match frame by the class-name condition. An empty input stays empty, a single
		/// condition value keeps or drops the frame at once, and a multi-valued result is filtered
		/// lazily through label 19.
		/// </summary>
		public Flowable CheckClassNameIsString(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable finalfn = null;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			finalfn = null;
			// The condition runs in the closure environment extended with the frame, so ClassName
			// resolves to the element just bound.
			finalfn = ClassNameIsStringCondition(env.adjoin((Frame) matchresult), globals);
			if (finalfn == KStream.theEmptyStream)
			{
				finalfn = KStream.theEmptyStream;
			}
			else if (finalfn.isSingletonStream())
			{
				if (finalfn != Globals.FALSE)
				{
					finalfn = matchresult;
				}
				else
				{
					finalfn = KStream.theEmptyStream;
				}
			}
			else
			{
				/*pending promise*/
				finalfn = finalfn.flatmap(new GenericInternalFunction(this, 19, new object[] {matchresult}));
			}
			return finalfn;
		}



		/// <summary>
		/// Applies the StringP function to a one-element list holding the bound ClassName.
		/// </summary>
		public Flowable ClassNameIsStringCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.ClassName).crossCons(Compound.nil), null, globals);
		}



		public Flowable BindClassName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.ClassName, (Flowable) exp));
			return cframe;
		}



		/// <summary>
		/// Rebuilds the class in this order: the Attributes elements, ClassName, the SOne elements,
		/// a ClassConstructor built from ClassName, Args, Body and the Modifiers elements in place
		/// of the matched method, then the STwo elements. crossAppend splices a segment's elements,
		/// and crossCons adds one value.
		/// </summary>
		public Flowable BuildClassWithConstructor(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Class).apply(env.lookupVariable(TransformationSymbols.Attributes).crossAppend(env.lookupVariable(TransformationSymbols.ClassName).crossCons(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.ClassConstructor).apply(env.lookupVariable(TransformationSymbols.ClassName).crossCons(env.lookupVariable(TransformationSymbols.Args).crossCons(env.lookupVariable(TransformationSymbols.Body).crossCons(env.lookupVariable(TransformationSymbols.Modifiers).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossAppend(Compound.nil))))), null, globals);
		}



		/// <summary>
		/// Package pattern: a PackageOne segment, then a Class whose body is a BeginClass segment,
		/// a first declaration that passes the default-values gate, and RestClass. PackageTwo takes
		/// everything after the class.
		/// </summary>
		public Flowable MatchPackageArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchPackageOneSegment(exp, exp, cframe, env, globals);
		}



		/// <summary>
		/// Same segment scheme, with a Class as the element after PackageOne. Retries go through
		/// label 17.
		/// </summary>
		public Flowable MatchPackageOneSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			SegmentAtom refIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.PackageOne, (Flowable) refIseg));
			while (exp != Compound.nil)
			{
				if ((finalres = MatchClassAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					/*promise*/
					return finalres.interleave(new GenericPromise(this, 17, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				refIseg.setEnd(exp);
			}
			return MatchClassAt(exp, cframe, env, globals);
		}



		/// <summary>
		/// Tries the element as a Class. On success, label 16 binds the remaining package elements
		/// as PackageTwo.
		/// </summary>
		public Flowable MatchClassAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchClass(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchPackageTwoStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPackageTwoSegment(exp, exp, cframe, env, globals);
		}



		public Flowable BindPackageTwoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.PackageTwo, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		/// <summary>
		/// Strips the Class functor and scans its arguments with the BeginClass segment.
		/// </summary>
		public Flowable MatchClass(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Class)) != null)
			{
				return MatchClassBodyStart(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchClassBodyStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBeginClassSegment(exp, exp, cframe, env, globals);
		}



		/// <summary>
		/// Segment scheme again. BeginClass grows until an element matches a declaration kind and
		/// passes the gate, and retries go through label 15.
		/// </summary>
		public Flowable MatchBeginClassSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			SegmentAtom refIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.BeginClass, (Flowable) refIseg));
			while (exp != Compound.nil)
			{
				if ((finalres = MatchFirstDeclAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					/*promise*/
					return finalres.interleave(new GenericPromise(this, 15, new object[] {exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				refIseg.setEnd(exp);
			}
			return MatchFirstDeclAt(exp, cframe, env, globals);
		}



		public Flowable MatchFirstDeclAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Declaration kinds are matched first. Label 13 then drops frames that fail
				// DefaultOptionalValuesCondition, and label 14 binds the class elements after the
				// declaration as RestClass.
				return MatchFirstDecl(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {env, globals})).flatmap(new GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchRestClassStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestClassSegment(exp, exp, cframe, env, globals);
		}



		public Flowable BindRestClassSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.RestClass, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		/// <summary>
		/// Returns TRUE only when the SwFeatureDefaultOptionalValue feature is on in the
		/// SwitchableFeatureManager and DefaultOptionalArgsValuesGlobal is not an empty segment. It
		/// returns FALSE in every other case. Only the head of each call's result is examined.
		/// </summary>
		public Flowable DefaultOptionalValuesCondition(Environment env, Globals globals)
		{
			Flowable expr = null;
			// IsFeatureOnP is taken from the manager object through MUtils.the_sexecuting and
			// applied to a one-element list holding the feature symbol.
			if (MUtils.the_sexecuting(TransformationSymbols.IsFeatureOnP, env.lookupVariable(TransformationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(TransformationSymbols.SwFeatureDefaultOptionalValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(TransformationSymbols.EmptySegmentP).apply(env.lookupVariable(TransformationSymbols.DefaultOptionalArgsValuesGlobal).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					expr = Globals.FALSE;
					return expr;
				}
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}



		public Flowable MatchFirstDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAndBindFirstDecl(exp, cframe, env, globals);
		}



		/// <summary>
		/// Each frame from the kind alternatives is extended with FirstDecl through label 11.
		/// </summary>
		public Flowable MatchAndBindFirstDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframecont = null;
			cframecont = MatchDeclarationKinds(exp, cframe, env, globals);
			return cframecont.flatmap(new GenericInternalFunction(this, 11, new object[] {exp, env, globals}));
		}



		public Flowable BindFirstDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.FirstDecl, (Flowable) exp));
			return cframe;
		}



		/// <summary>
		/// Method is tried first, and the promise with label 10 tries the other five kinds in turn.
		/// Each kind checks only the functor and binds all its arguments as SSymbol, so any
		/// declaration of these six kinds is accepted whatever it contains.
		/// </summary>
		public Flowable MatchDeclarationKinds(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			finalres = MatchMethod(exp, cframe, env, globals);
			return finalres.interleave(new GenericPromise(this, 10, new object[] {exp, iframe, env, globals}));
		}



		public Flowable MatchStructureAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStructure(exp, cframe, env, globals);
		}



		public Flowable MatchEnumAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEnum(exp, cframe, env, globals);
		}



		public Flowable MatchVariableListAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchVariableList(exp, cframe, env, globals);
		}



		public Flowable MatchBlankLineAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBlankLine(exp, cframe, env, globals);
		}



		public Flowable MatchUpgradeTodoAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchUpgradeTodo(exp, cframe, env, globals);
		}



		/// <summary>
		/// Like every other declaration kind, accepts any arguments after the Structure functor.
		/// </summary>
		public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Structure)) != null)
			{
				return MatchStructureBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchStructureBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStructureBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindStructureBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchEnum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Enum)) != null)
			{
				return MatchEnumBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchEnumBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEnumBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindEnumBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchVariableList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null)
			{
				return MatchVariableListBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchVariableListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindVariableListBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindVariableListBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.BlankLine)) != null)
			{
				return MatchBlankLineBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchBlankLineBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBlankLineBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindBlankLineBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.UpgradeTodo)) != null)
			{
				return MatchUpgradeTodoBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchUpgradeTodoBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindUpgradeTodoBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindUpgradeTodoBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		public Flowable MatchMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Method)) != null)
			{
				return MatchMethodBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchMethodBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindMethodBody(exp, exp, cframe, env, globals);
		}



		public Flowable BindMethodBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.SSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}



		/// <summary>
		/// Builds the rewritten package, and the order matters. FirstDecl and RestClass are updated
		/// first so the new class uses the updated declarations. The pending values are copied into
		/// DefaultOptionalArgsValues before the global is reset to a fresh Segment(), so they are
		/// kept for this build and the gate in label 13 then sees a new, empty segment.
		/// GeneratingRescue is TRUE only while the class is built.
		/// </summary>
		public Flowable BuildDefaultOptionalValuesClass(Environment env, Globals globals)
		{
			// forceAllSolutions drives the lazy result now, so each update has happened before the
			// next step reads the variable.
			env.setVariable(TransformationSymbols.FirstDecl, env.lookupVariable(TransformationSymbols.UpdateFromPrivateToPublicModifierIfRequired).apply(env.lookupVariable(TransformationSymbols.FirstDecl).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(TransformationSymbols.RestClass, env.lookupVariable(TransformationSymbols.UpdateFromPrivateToPublicModifierIfRequired).apply(env.lookupVariable(TransformationSymbols.RestClass).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(TransformationSymbols.DefaultOptionalArgsValues, env.lookupVariable(TransformationSymbols.DefaultOptionalArgsValuesGlobal))).forceAllSolutions();
			// Clearing the global after the copy consumes the collected values once per rewrite.
			env.setVariable(TransformationSymbols.DefaultOptionalArgsValuesGlobal, env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			// The class defined next is made of the BeginClass elements, then the result of
			// evaluating in Vb7ToCsharpTransformationEnvironment a Class named
			// KnownAtoms.DefaultOptionalValueName with Public() and one element per saved value
			// (MapSegment with a rule-1 closure), then FirstDecl and the RestClass elements.
			env.setVariable(TransformationSymbols.GeneratingRescue, Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(TransformationSymbols.DefaultClassResult, env.lookupVariable(TransformationSymbols.Class).apply(env.lookupVariable(TransformationSymbols.BeginClass).crossAppend(env.lookupVariable(TransformationSymbols.Eval).apply(env.lookupVariable(TransformationSymbols.Class).apply(((Sexp) KnownAtoms.DefaultOptionalValueName).crossCons(env.lookupVariable(TransformationSymbols.Public).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.MapSegment).apply(new DefaultOptionalValuesClosure(1, env, globals).crossCons(env.lookupVariable(TransformationSymbols.DefaultOptionalArgsValues).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Vb7ToCsharpTransformationEnvironment).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.FirstDecl).crossCons(env.lookupVariable(TransformationSymbols.RestClass).crossAppend(Compound.nil)))), null, globals))).forceAllSolutions();
			// Reset once the class has been defined and forced.
			env.setVariable(TransformationSymbols.GeneratingRescue, Globals.FALSE).forceAllSolutions();
			// The package keeps the PackageOne and PackageTwo elements on either side of the
			// rebuilt class.
			return env.lookupVariable(TransformationSymbols.Package).apply(env.lookupVariable(TransformationSymbols.PackageOne).crossAppend(env.lookupVariable(TransformationSymbols.DefaultClassResult).crossCons(env.lookupVariable(TransformationSymbols.PackageTwo).crossAppend(Compound.nil))), null, globals);
		}



		/// <summary>
		/// Needs exactly one argument, and that argument must be a Bag form.
		/// </summary>
		public Flowable MatchBagArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchBag(exp.car, cframe, env, globals);
		}



		public Flowable MatchBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Bag)) != null)
			{
				return BindBagParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// The Bag must have exactly three parts after its functor: name, type and value, bound in
		/// that order. Example: (Bag n t v) binds DefaultConstName=n, DefaultConstType=t and
		/// DefaultConstValue=v, while (Bag n t) fails.
		/// </summary>
		public Flowable BindBagParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(TransformationSymbols.DefaultConstName, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.DefaultConstType, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.DefaultConstValue, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}



		/// <summary>
		/// InitValueName is defined as ForceType applied to the type and value before the
		/// declaration is built, because the side-effects check reached through label 4 reads it.
		/// The result is VariableList(Public(), modifiers..., Variable(Var(name,
		/// InitValue(ResFrom(InitValueName))), ResFrom(ToRes(type)))).
		/// </summary>
		public Flowable BuildConstantDeclaration(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TransformationSymbols.InitValueName, env.lookupVariable(TransformationSymbols.ForceType).apply(env.lookupVariable(TransformationSymbols.DefaultConstType).crossCons(env.lookupVariable(TransformationSymbols.DefaultConstValue).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The modifiers come from an or-chain: non-constant type, else a side-effecting
			// initializer (label 4), else a color type (label 1), with label 0 passing on the last
			// answer. A FALSE head gives Segment(Final()), and anything else gives
			// Segment(Static(), ReadOnly()). Example: a DateType() type is TRUE at the first link,
			// so static readonly is emitted.
			return env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.Public).apply(Compound.nil, null, globals).crossCons((IsNonConstantType(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {env, globals})).getHead() == Globals.FALSE ? env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.Final).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.Static).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ReadOnly).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.DefaultConstName).crossCons(env.lookupVariable(TransformationSymbols.InitValue).apply(env.lookupVariable(TransformationSymbols.ResFrom).apply(env.lookupVariable(TransformationSymbols.InitValueName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.ResFrom).apply(env.lookupVariable(TransformationSymbols.ToRes).apply(env.lookupVariable(TransformationSymbols.DefaultConstType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}



		/// <summary>
		/// Returns TRUE when the type is DateType(), ObjectType() or Variant() with no arguments.
		/// Any other type, including one of these with arguments, gives FALSE. Only the head of the
		/// bound type is examined.
		/// </summary>
		public Flowable IsNonConstantType(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(TransformationSymbols.DefaultConstType).getHead();
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			if ((expr = MatchNonConstantType(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}



		public Flowable MatchNonConstantType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable finalres = null;
			finalres = MatchDateType(exp, cframe, env, globals);
			// DateType is tried first. Label 3 adds ObjectType, and then label 2 adds Variant.
			return finalres.interleave(new GenericPromise(this, 3, new object[] {exp, iframe, env, globals}));
		}



		public Flowable MatchVariantAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchVariant(exp, cframe, env, globals);
		}



		public Flowable MatchObjectTypeAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchObjectType(exp, cframe, env, globals);
		}



		public Flowable MatchVariant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variant)) != null)
			{
				return MatchVariantArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// Variant must have no arguments.
		/// </summary>
		public Flowable MatchVariantArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ObjectType)) != null)
			{
				return MatchObjectTypeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// ObjectType must have no arguments.
		/// </summary>
		public Flowable MatchObjectTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable MatchDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DateType)) != null)
			{
				return MatchDateTypeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// DateType must have no arguments.
		/// </summary>
		public Flowable MatchDateTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		/// <summary>
		/// A TRUE from the previous link is passed on. A FALSE leads to the side-effects test on
		/// InitValueName, whose answer goes to CheckColorType. A symbolic value cannot be decided
		/// and raises UnknownErrorException.
		/// </summary>
		public Flowable CheckSecondaryEffects(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(TransformationSymbols.IsDotnetSecondaryEffectsExpressionP).apply(env.lookupVariable(TransformationSymbols.InitValueName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}



		/// <summary>
		/// Same pattern one link further. A FALSE leads to TypeIsColorP on DefaultConstType, whose
		/// answer goes to CheckFinalCondition.
		/// </summary>
		public Flowable CheckColorType(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(TransformationSymbols.TypeIsColorP).apply(env.lookupVariable(TransformationSymbols.DefaultConstType).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}



		/// <summary>
		/// Ends the chain. After the symbolic check, the value is returned as it is, whether FALSE
		/// or not.
		/// </summary>
		public Flowable CheckFinalCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
	}
}
