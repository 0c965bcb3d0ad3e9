/*
 * Implements five closure bodies, chosen by closureid, that read and assign the environment
 * variables ObjectType, ExtractedVbType, ObjectName, PmeName, DotInLoop and InfoForLogStack. apply
 * checks the argument list against the chosen body's shape: bodies 0 and 2 take no arguments, 3
 * takes two, 4 takes three and 1 takes four. On a match it adjoins a frame of bindings to the
 * defining environment and runs the body; otherwise it falls back on the invocation expression.
 * Body 1 resolves ObjectType and, only when DotInLoop is FALSE, runs RunBody, which builds
 * closures 2 and 3 over its own environment, hands them to TryCatch, then pushes a record onto
 * InfoForLogStack. The Resolve, Match and Bind helpers are pattern matchers that return either a
 * frame of bindings or the empty stream to signal failure.
 */
namespace Zenletia.VBUpgrade.Closures18{
	
	
	/// <summary>
	/// This class corresponds to a closure in the TELVEREL program, restoring the TELVEREL environment of definition.
	/// Its closure identifier selects which closure body the apply method runs on the passed arguments.
	/// </summary>
	/// <remarks>
	///This class corresponds to a part of the TELVEREL program.
	/// </remarks>
	[System.Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		
		/// <summary>
		/// This instance variable stores a closure identifier.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// This method corresponds to the constructor, which gives the value of the instance variables.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			// Only the id is stored here; the environment goes to the base class and globals is
			// not kept, which is why getcopy can pass null for it.
			closureid = cid;
		}
		
		/// <summary>
		/// This method corresponds to the kernel of the closure.
		/// It evaluates expressions attending to an environment and the actual list of passed arguments.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Declaring and initializing the needed variables.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			// Stays theEmptyStream when the chosen clause rejects the arguments, and that value is
			// what triggers the fallback after the switch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outputEnv = null;
			bool case_cond_evaluated = false;
			
			//Distinguish the closure body to execute.
			switch (closureid){
				// Two-argument body, the second closure that RunBody passes to TryCatch. With args
				// (m s), BindPairFrame binds ExceptionMessage to m and StackTrace to s; any other
				// length yields the empty stream and no body runs.
				case 3:
					if (!case_cond_evaluated){
						outputEnv = BindPairFrame(args, env, globals);
						// The frame is read back as the head of outputEnv and adjoined on top of
						// the defining environment, so names not bound in it resolve in the
						// enclosing scopes.
						if (outputEnv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
							//Retrieve the new environment of evaluation.
							retValue = ApplyAndForce(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead()), globals);
						}
						case_cond_evaluated = true;
					}
					break;
				// Zero-argument body, the first closure RunBody passes to TryCatch; it runs only
				// when args is the empty list.
				case 2:
					if (!case_cond_evaluated){
						if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
							// With no parameters to bind, an empty PairFrame is adjoined; because
							// it is not the empty stream, it also keeps the fallback below from
							// firing.
							outputEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							//Retrieve the new environment of evaluation.
							retValue = ApplySexecuting(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead()), globals);
						}else{
							// Any argument given to a zero-argument clause counts as a mismatch.
							outputEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						case_cond_evaluated = true;
					}
					break;
				// Three-argument body: binds Exp, ObjectType and PmeName in order and forwards
				// them to SetInfoForLog.
				case 4:
					if (!case_cond_evaluated){
						outputEnv = BindTripleFrame(args, env, globals);
						if (outputEnv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
							//Retrieve the new environment of evaluation.
							retValue = ExecuteTripleCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead()), globals);
						}
						case_cond_evaluated = true;
					}
					break;
				// Four-argument body: binds Exp, Object, ObjectType and PmeName and runs
				// EvaluateGuard, which may in turn run RunBody.
				case 1:
					if (!case_cond_evaluated){
						outputEnv = BindQuadFrame(args, env, globals);
						if (outputEnv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
							//Retrieve the new environment of evaluation.
							retValue = EvaluateGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead()), globals);
						}
						case_cond_evaluated = true;
					}
					break;
				// Zero-argument body that only resets DotInLoop to FALSE; any argument makes it
				// fall back in the same way as case 2.
				case 0:
					if (!case_cond_evaluated){
						if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
							outputEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							//Retrieve the new environment of evaluation.
							retValue = SetFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead()), globals);
						}else{
							outputEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						case_cond_evaluated = true;
					}
					break;
			}
			
			//No clause matched the arguments: fall back on the invocation expression.
			if (outputEnv==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// When the closure was invoked through CallXOperator, a mismatch yields the empty
				// stream instead of an exception.
				if (exp==MappingSymbols.CallXOperator){
					retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					// A symbol invocation expression is returned unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						retValue = exp;
					}else{
						// Any other expression shape on a mismatch is reported as outside the
						// language.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			// For a matching clause this is the body's result. A closureid outside 0 to 4 matches
			// no case, leaves outputEnv null, skips the fallback and returns null.
			return retValue;
		}
		
		/// <summary>
		/// This method corresponds to the clone of the closure to avoid the scoping problem.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the body selector but closes over the given environment. Passing null
			// for globals has no effect, because the constructor does not store it.
			return new QueryClosure(closureid, env, null);
		}
		
		/// <summary>
		///This method corresponds to binding-frames producer in the environment condition construction. It fills a new environment frame with bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from an empty frame, and the code keeps the frame that each addBinding call
			// returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			//Testing the length of the expression
			if (exp.Length()==3){
				// Binding is positional: for args (e t p) this binds Exp to e, ObjectType to t and
				// PmeName to p, moving exp on by cdr after each step.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ObjectType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.PmeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				// The frame itself is returned as the Flowable, and apply reads it back through
				// getHead.
				return frame;
			}else{
				// Wrong arity is signalled by the empty stream, not by an exception.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTripleCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls SetInfoForLog with four arguments: Exp, the empty list, ObjectType and
			// PmeName. The nil in second position is an explicit empty-list argument.
			return (env.lookupVariable(MappingSymbols.SetInfoForLog).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(env.lookupVariable(MappingSymbols.ObjectType).crossCons(env.lookupVariable(MappingSymbols.PmeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
		}
		
		/// <summary>
		///This method corresponds to binding-frames producer in the environment condition construction. It fills a new environment frame with bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same scheme as BindTripleFrame, with one extra leading Object parameter.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			//Testing the length of the expression
			if (exp.Length()==4){
				// For args (e o t p) this binds Exp to e, Object to o, ObjectType to t and PmeName
				// to p; the arity must be exactly four.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Object, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ObjectType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.PmeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				// Returns the frame holding all four bindings.
				return frame;
			}else{
				// Any other argument count rejects the call.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ObjectType is overwritten first, so both the DotInLoop test and RunBody see the
			// resolved value. For example, ObjectType (AmpType m108946 T) becomes T.
			env.setVariable(MappingSymbols.ObjectType, ResolveFirstOperand(env, globals)).forceAllSolutions();
			// This is a double negation. A non-FALSE DotInLoop makes the inner choice FALSE, so
			// the outer test returns the empty list. Only when DotInLoop is FALSE does the inner
			// choice become TRUE, so RunBody runs.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env.lookupVariable(MappingSymbols.DotInLoop).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : 
					Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : RunBody(env, globals));
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MappingSymbols.ObjectName, env.lookupVariable(MappingSymbols.CurrentModuleName)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MappingSymbols.ExtractedVbType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(AtomTable.m108952))))).forceAllSolutions();
			// Closures 2 and 3 are built over this environment, so their assignments to
			// ExtractedVbType reach the binding defined just above. They go to TryCatch as its
			// only two arguments, closure 2 first and closure 3 second.
			env.lookupVariable(MappingSymbols.TryCatch).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new QueryClosure(2, env, globals))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new QueryClosure(3, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// Exp is replaced by the first argument of an AmpEquals form when it has that shape,
			// and is kept as it is otherwise; see ResolveBranch.
			env.setVariable(MappingSymbols.Exp, ResolveBranch(env, globals)).forceAllSolutions();
			// Overwrites the CurrentModuleName value defined for ObjectName earlier. The source is
			// Object when NullPredicate reports Object as not null, and otherwise the already
			// rewritten Exp. That value passes through GetCompleteExp, GetLeftSide and
			// GetWithoutLeftSide, in that order.
			env.setVariable(MappingSymbols.ObjectName, env.lookupVariable(MappingSymbols.GetWithoutLeftSide).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(env.lookupVariable(MappingSymbols.GetCompleteExp).apply(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Object).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(MappingSymbols.Object) : env.lookupVariable(MappingSymbols.Exp)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MappingSymbols.PmeType, ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ExtractedVbType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.m108066)).crossCons(env.lookupVariable(MappingSymbols.PmeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(MappingSymbols.PropertiesTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(AtomTable.z1108979) : 
			AtomTable.m108978)))).forceAllSolutions();
			// PmeType, defined just above, is z1108979 when the PropertiesTable lookup of
			// ExtractedVbType, m108066 and PmeName joined by StringAppend is null, and m108978
			// otherwise. These four calls then hand the values on to the RsSet functions.
			env.lookupVariable(MappingSymbols.RsSetPmeType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MappingSymbols.PmeType))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// Passes whatever ExtractedVbType holds after the TryCatch closures ran, which is
			// either m108952 or a value they assigned.
			env.lookupVariable(MappingSymbols.RsSetObjectType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MappingSymbols.ExtractedVbType))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// Uses the ObjectName computed from Object or Exp, not the module name defined first.
			env.lookupVariable(MappingSymbols.RsSetObjectName).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MappingSymbols.ObjectName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// PmeName is still the fourth argument bound by BindQuadFrame.
			env.lookupVariable(MappingSymbols.RsSetPme).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MappingSymbols.PmeName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// Pushes a record onto InfoForLogStack. Bag gathers PmeType, ExtractedVbType,
			// ObjectName and PmeName, that bag is consed in front of the current stack, and
			// Segment wraps the list. RunBody returns whatever setVariable yields.
			return env.setVariable(MappingSymbols.InfoForLogStack, env.lookupVariable(MappingSymbols.Segment).apply(env.lookupVariable(MappingSymbols.Bag).apply(env.lookupVariable(MappingSymbols.PmeType).crossCons(env.lookupVariable(MappingSymbols.ExtractedVbType).crossCons(env.lookupVariable(MappingSymbols.ObjectName).crossCons(env.lookupVariable(MappingSymbols.PmeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(MappingSymbols.InfoForLogStack).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the Exp value is the subject of the pattern match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(MappingSymbols.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outputEnv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A fresh empty frame is handed to the matcher, which returns either an extended frame
			// or the empty stream.
			if ((outputEnv = MatchFirstFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(subject)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead();
				env = env.adjoin(cframe);
				// For Exp of the shape (AmpEquals a ...), this returns a, bound as SymbolE; any
				// further items are bound to SymbolS and are not used here.
				return env.lookupVariable(MappingSymbols.SymbolE);
			}else{
				// The match failed, so an empty frame keeps the same lookup path as the success
				// branch.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(cframe);
				// Exp is returned unchanged.
				return env.lookupVariable(MappingSymbols.Exp);
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp fails the AmpEquals functor check.
			// Otherwise the result is used as a Compound whose cdr holds the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpEquals)))!=null)
			{
				// Only the arguments go on; the functor itself is not bound.
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		///This method corresponds to condition translations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An AmpEquals form with no arguments fails the match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is bound to SymbolE before the remaining items are collected.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolE,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The same remaining list is passed for both list parameters.
			return BindSegment(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This step always succeeds. The rest of the list, possibly empty, is wrapped in a
			// SegmentAtom bound to SymbolS, and the extended frame is the match result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		///This method corresponds to binding-frames producer in the environment condition construction. It fills a new environment frame with bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the frame for the two-argument body.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			//Testing the length of the expression
			if (exp.Length()==2){
				// For args (m s), ExceptionMessage is bound to m; StackTrace gets s below.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ExceptionMessage, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.StackTrace, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}else{
				// Any other argument count rejects the call.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Logs at the VbLogLevelError level a message made by appending z1108957 to the Format
			// output of z1107139 with ObjectType. The call's result is forced and then not used.
			env.lookupVariable(MappingSymbols.LogMessage).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.z1108957)).crossCons(env.lookupVariable(MappingSymbols.Format).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.z1107139)).crossCons(env.lookupVariable(MappingSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(MappingSymbols.VbLogLevelError).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
			// After logging, the body's result comes from ResolveSecondOperand, which assigns
			// ExtractedVbType.
			return ResolveSecondOperand(env, globals);
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches on the head of ObjectType, which here resolves through RunBody's environment
			// to the binding made by BindQuadFrame.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(MappingSymbols.ObjectType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outputEnv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same matcher protocol as ResolveBranch: an extended frame on success, the empty
			// stream on failure.
			if ((outputEnv = MatchSecondFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(subject)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead();
				env = env.adjoin(cframe);
				// For ObjectType (AmpType k ...), ExtractedVbType gets k. ExtractedVbType is not
				// bound in the new frame, so the assignment targets the enclosing binding.
				return env.setVariable(MappingSymbols.ExtractedVbType, env.lookupVariable(MappingSymbols.TypeNameKey));
			}else{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(cframe);
				// Any other shape sets ExtractedVbType to the constant atom z1108963.
				return env.setVariable(MappingSymbols.ExtractedVbType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(AtomTable.z1108963)));
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same AmpType functor test as MatchFirstOperandFunctor, but any non-empty argument
			// list is accepted here.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpType)))!=null)
			{
				return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		///This method corresponds to condition translations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An AmpType form with no arguments fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is bound to TypeNameKey, whatever its value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.TypeNameKey,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The remaining items always succeed as a segment.
			return BindRestSegment(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Rest to a SegmentAtom of the remaining items; the frame holding TypeNameKey
			// and Rest is the match result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Rest,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up ObjectType through the_sexecuting with GetCompleteName and SymbolTable,
			// applies ExtractVbType to that result, and stores it in ExtractedVbType. The adjoined
			// frame is empty, so the assignment reaches RunBody's binding.
			return env.setVariable(MappingSymbols.ExtractedVbType, env.lookupVariable(MappingSymbols.ExtractVbType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Called by EvaluateGuard to rewrite ObjectType before anything else reads it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(MappingSymbols.ObjectType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outputEnv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Fails unless ObjectType matches the strict shape checked in CheckPairHead.
			if ((outputEnv = MatchFirstOperandFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(subject)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)outputEnv.getHead();
				env = env.adjoin(cframe);
				// For ObjectType (AmpType m108946 T), this returns T.
				return env.lookupVariable(MappingSymbols.Type);
			}else{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(cframe);
				// Any other shape returns ObjectType unchanged, so the reassignment in
				// EvaluateGuard keeps the same value.
				return env.lookupVariable(MappingSymbols.ObjectType);
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the same AmpType functor as MatchSecondFunctor, but delegates to the stricter
			// CheckPairHead.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MappingSymbols.AmpType)))!=null)
			{
				// Only the argument list after the functor is checked.
				return CheckPairHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		///This method corresponds to condition translations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly two arguments, the first equal to m108946 under equalp. For example,
			// (AmpType m108946 T) matches, while (AmpType m108946) and (AmpType m108946 T U) do
			// not.
			if ((exp.Length() == 2) && 
			 (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.m108946))))
			{
				// The first argument is only checked, not bound.
				exp = exp.cdr;
				// The second argument becomes Type.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}else{
				// A mismatch is signalled by the empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This method corresponds to the body of the predicated function construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// After this, a later run of body 1 can reach RunBody, since EvaluateGuard skips it
			// for any DotInLoop value other than FALSE.
			return env.setVariable(MappingSymbols.DotInLoop, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
		}
	}
}
