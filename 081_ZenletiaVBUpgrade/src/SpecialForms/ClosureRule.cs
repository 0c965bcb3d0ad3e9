/*
 * Implements a closure whose behaviour is chosen by a numeric id. apply first matches its argument
 * list into a fresh frame. If that yields a frame, it runs one of four bodies in the closure's
 * environment extended with the frame. Ids 0 and 2 bind a single argument to X and evaluate it,
 * with Eval against the optimized environment or with EvalDepthFirst. Id 3 binds a single argument
 * to Expression and builds a funcall of a cached MathAbs call, forced to a type picked by a type
 * test. Id 1 splits a single definition form into Functor, Rest and OriginalStructure, maps each
 * Rest element through a new id-2 closure and evaluates Functor on the results.
 */
namespace Zenletia.VBUpgrade.SpecialForms
{
	/// <summary>
	/// Stream continuations built here carry a numeric label and a positional state array, and the
	/// runtime hands them back through call. The labels and array layouts in the creating methods
	/// and in call must therefore stay in step.
	/// </summary>
	[System.Serializable()]
	public class ClosureRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs: 0, 1, 2 or 3. It is copied unchanged by getcopy, so
		/// copies behave like the original.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. Only the environment reaches the base class, and
		/// every body later reads it as env.
		/// </summary>
		public ClosureRule(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}
	
		/// <summary>
		/// Matching works in two phases. A Bind/Evaluate method turns args into a frame stream, or
		/// into theEmptyStream when the shape is wrong. Only a non-empty result leads to the body,
		/// which runs in env adjoined with the stream's head frame. The body's own result, even an
		/// empty one, is what gets returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			bool test2;
			// The case order here has no effect. Each case sets x, and x is tested again after the
			// switch to decide the failure path.
			switch (closureid)
			{
				// Id 2 is created by BuildSolutionEnvironment for each Rest element. With args (e)
				// it binds X to e and returns EvalDepthFirst applied to (e).
				case 2: 
				{
					x = BindRuleHead(args, env, globals);
					test2 = x != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (test2)
					{
						retval = QueryRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead()), globals);
					}
					break;
				}
				
				// For args (e), Expression is bound to e and RunConditional runs. Args () or (a b)
				// fall through to the failure path below.
				case 3: 
				{
					x = BindSingleArgument(args, env, globals);
					test2 = x != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (test2)
					{
						retval = RunConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead()), globals);
					}
					break;
				}
				
				// Here x can hold several frames, because the definition match ends in a flatmap.
				case 1: 
				{
					x = EvaluateDefinitions(args, env, globals);
					test2 = x != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (test2)
					{
						// When exp is not CallXOperator, only the head frame is used. When exp is
						// CallXOperator, the flatmap continuation (label 1 in call) builds a
						// solution for every frame in x instead.
						test2 = exp != SymbolCatalog.CallXOperator;
						if (test2)
						{
							retval = BuildSolutionEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead()), globals);
						}
						else
						{
							retval = x.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				}
				
				// Id 0 binds the single argument to X exactly as id 2 does, but evaluates it
				// through CompileRules, with Eval and the optimized environment, rather than
				// EvalDepthFirst.
				case 0: 
				{
					x = BindRuleArguments(args, env, globals);
					test2 = x != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (test2)
					{
						retval = CompileRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead()), globals);
					}
					break;
				}
				
			}
			// This runs after every case. It only changes retval when matching failed, so a
			// successful body result is returned untouched.
			test2 = x != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(test2))
			{
				// On a failed match under CallXOperator the failure is reported as the empty
				// stream, which callers treat as no solutions.
				test2 = exp != (SymbolCatalog.CallXOperator);
				if (!(test2))
				{
					retval = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator, a symbol exp is returned as itself.
					test2 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (test2)
					{
						retval = exp;
					}
					else
					{
						// Any other non-matching exp, such as a compound expression, is rejected
						// as outside the language.
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return retval;
		}
		
		/// <summary>
		/// This is the callback entry for GenericInternalFunction and GenericPromise objects
		/// created in this class. label names the continuation, state is the array given at
		/// creation, and arg is the stream element, usually a frame. An unlisted label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch ((int) label)
			{
				// Label 4 comes from the promise in EvaluateOperands. Its state is {exp, cframe,
				// env, globals}, and arg is not used.
				case 4: 
				{
					retval = EvaluateWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				
				// Label 3 comes from EvaluateRestOperands. Its state is {remaining operands, env,
				// globals}, and arg is the frame produced by the previous operand.
				case 3: 
				{
					retval = EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				
				// Label 2 comes from EvaluateSegmentLoop when a step yields more than one frame.
				// Its state is {remaining list, iseg, env, globals}, and each frame in turn
				// resumes the loop.
				case 2: 
				{
					retval = EvaluateSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				
				// Label 1 comes from apply's id-1 flatmap. It uses this.env, the closure's own
				// environment, and needs only globals from state[0].
				case 1: 
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Environment adjoinResult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					retval = BuildSolutionEnvironment(adjoinResult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				
				// Label 0 comes from EvaluateDefinition. state[0] is the definition form as
				// originally passed, not the checked form.
				case 0: 
				{
					retval = BindDefinitionValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				
			}
			return retval;
		}
		
		/// <summary>
		/// Copies get the same id but a new environment. Passing null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.SpecialForms.ClosureRule(closureid, env, null);
		}
		
		/// <summary>
		/// This accepts only a one-element list. For (e) it returns a frame binding Expression to
		/// e. For nil, or a list with two or more elements, it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This adds nothing but the call to RunConditionalBranches, and is kept as the entry used
		/// by apply's id-3 case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunConditionalBranches(env, globals);
		}
		
		/// <summary>
		/// This reads back the Expression binding made by BindSingleArgument, so it needs an
		/// environment that already contains it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunConditionalBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rep = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The search starts from an empty frame. A non-empty result means the expression
			// matched one of the operand shapes in EvaluateOperands, and the head frame binds
			// Number.
			rep = EvaluateOperands(x, cframe, env, globals);
			// If no shape matched, the result is Compound.nil rather than the empty stream.
			if (rep != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The match frame is adjoined here so that the following lookups of Number resolve
				// to the matched operand.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rep.getHead());
				// This applies GetOnlyType to (Number) and compares the result with AmpBoolean()
				// through EqualQuery. Any head other than Globals.FALSE counts as a match, so the
				// chosen branch depends on the operand's type.
				bool isBoolean = (object) env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The one-element MathAbs compound is built once and reused through
				// CachedLists.CompoundSlot118. Later calls find the slot filled and skip the
				// allocation.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound absCall = CachedLists.CompoundSlot118;
				if (absCall == null)
				{
					absCall = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.MathAbs, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.CompoundSlot118 = absCall;
				}
				// Both branches have the same shape, FuncallKeyword applied to
				// (IdKeyword(absCall), cast of Number). When the type test matched, the cast is
				// StrictForceType with AmpLong().
				if (isBoolean)
				{
					return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(absCall, null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrictForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					// Otherwise the operand is converted with ForceType to AmpDouble() before the
					// same funcall.
					return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(absCall, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Two shapes are tried. EvaluateFirstOperand handles an AmpParamList form directly, and
		/// the promise (label 4) handles an AmpCall form. interleave merges both result streams,
		/// with the second computed only when demanded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is captured into the promise state, so the deferred branch starts
			// from the same frame as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cap = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rep = null;
			rep = EvaluateFirstOperand(exp, cframe, env, globals);
			return rep.interleave(new Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, cap, env, globals}));
		}
		
		/// <summary>
		/// This only forwards to CheckAndEvaluateFrame. It is the target of call's label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckAndEvaluateFrame(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only an expression with functor AmpCall passes. Its argument list (the cdr) goes on to
		/// EvaluateRestOperands, and anything else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The checked expression replaces exp here and is then cast to Compound, so a
			// successful check must return a compound.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return EvaluateRestOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument of the AmpCall form is skipped. The second must be an AmpParamList
		/// operand, and everything after it is checked by EvaluateSegment. For (a (p n)) the skip
		/// leaves ((p n)), the operand binds Number, and the empty tail finishes with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An AmpCall with no arguments at all fails here.
			bool pass = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(pass))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A single argument leaves nothing after the skip, so that form also fails.
			pass = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! pass)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rep = EvaluateOperand(exp.car, cframe, env, globals);
				// Each frame from the operand flows, through label 3, into EvaluateSegment with
				// the tail after the operand.
				return rep.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// iseg starts as the whole segment and is passed along unchanged through the label-2
		/// continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This walks the list one element at a time, threading the frame through ReturnFrame. It
		/// stops early when a step fails. When a step yields several frames, it hands the rest of
		/// the walk to a flatmap per frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rep = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bool pass;
				// ReturnFrame currently returns the frame itself, so this test and the singleton
				// check decide the path through the loop.
				if ((rep = ReturnFrame(exp.car, tmp, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With several frames the loop cannot continue inline. Label 2 resumes
					// EvaluateSegmentLoop on the remaining list for each frame.
					if (pass = rep.isSingletonStream() == false)
					{
						return rep.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
					else
					{
						// With a single frame that frame becomes the working frame for the next
						// element, which avoids a flatmap per element.
						tmp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rep.getHead());
					}
				}
				else
				{
					// A failed step leaves exp non-nil, so FinishFrame returns theEmptyStream.
					return FinishFrame(exp, cframe, env, globals);
				}
			}
			// Reached with exp nil. FinishFrame then returns the cframe argument passed into this
			// call.
			return FinishFrame(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element and environment are ignored, and the frame is returned as is, so every
		/// element succeeds without adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// This decides success from the list alone: nil means the walk consumed every element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This accepts only an AmpParamList form, whose arguments go to AddSingleBinding. It is
		/// used for the operand inside an AmpCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list must hold exactly one element, which is bound to Number on top of cframe. For
		/// (n) the result binds Number to n, while () and (n m) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This mirrors EvaluateOperand but serves the top-level AmpParamList shape in
		/// EvaluateOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return AddFirstBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This matches the same one-element rule as AddSingleBinding and also binds the single
		/// element to Number.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Id 1 requires exactly one argument. That argument is the definition form, matched from
		/// an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				return EvaluateDefinition(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matching runs in two steps. CheckDefinition binds Functor and Rest, then label 0 adds
		/// OriginalStructure to every resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rep = null;
			rep = CheckDefinition(exp, cframe, env, globals);
			// The unchecked exp is stored in the state array, so OriginalStructure receives the
			// form exactly as passed in.
			return rep.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// This adds the OriginalStructure binding as the last step of a definition match and
		/// returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression must accept exp. The accepted value is then used as a Compound for
		/// splitting into functor and rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindDefinitionName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-nil compound splits into its head and tail. For (f a b), Functor is bound to f and
		/// the tail (a b) goes on to become Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Functor must be bound before exp moves to its tail, because it comes from the
				// head element.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The tail is passed twice, as the list and as the segment start, and an empty tail
			// still succeeds.
			return BindSegmentDefinition(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest is bound to a SegmentAtom over the tail, so an empty tail gives a SegmentAtom over
		/// nil rather than a failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// The steps run in order. NewRest is MapSegment over Rest using a fresh id-2 closure, so
		/// each element is evaluated with EvalDepthFirst. Result is then Eval of Functor in the
		/// optimized environment, applied to NewRest. Each definition is forced with
		/// forceAllSolutions before the next line reads it, and NewRest must exist before Result
		/// uses it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSolutionEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new Zenletia.VBUpgrade.SpecialForms.ClosureRule(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// This returns the Result just defined in this environment, not the direct value of
			// the application.
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		/// <summary>
		/// For (e) this returns a frame binding X to e, and any other list length yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This needs X bound by BindRuleHead and applies EvalDepthFirst to a one-element list
		/// holding its value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// This has the same matching rule and binding as BindRuleHead, used for id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool test2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (! test2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// X is evaluated with Eval against the optimized environment. The result is stored as
		/// Result and forced with forceAllSolutions before being read back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompileRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The value is read back through the environment, so the caller gets the stored Result
			// binding.
			return env.lookupVariable(SymbolCatalog.Result);
		}
	}
}
