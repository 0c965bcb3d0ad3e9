/*
 * Turns a list of argument expressions into a result by matching one of four argument shapes; the
 * shape is picked by the closure's numeric id. Each shape is matched by binding its parts into a
 * fresh frame. That frame is adjoined to the closure's environment, and a body method then reads
 * the bound variables back to build or run a call. When the caller passes CallxOperator as the
 * expression, the two-stage shapes (ids 0 and 2) return a lazily flat-mapped stream that re-enters
 * the `call` override with a label. Otherwise the body is applied directly to the head of the
 * match result. A failed match falls back to returning the expression itself, an empty stream or
 * an exception.
 */
using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
	[System.Serializable]
	public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches shape 3: exactly two arguments, bound to TypeKeyword and Id. For example, args
		/// (t x) gives a frame with TypeKeyword=t and Id=x. One or three arguments return
		/// theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding returns the extended frame rather than changing the receiver, so each
			// call's result has to be assigned back to frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of shape 3. It runs the SetCharacterType executor for the value bound to Id,
		/// passing the TypeKeyword value as its single argument. It forces every solution so the
		/// effect happens now, and then returns the Id value unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetCharacterType, env.lookupVariable(SymbolCatalog.Id)).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Id);
		}
		
		/// <summary>
		/// Matches shape 2 in two stages. The first argument must be a TypeDot functor expression,
		/// and whatever follows it is captured afterwards by label 2 of the `call` override. An
		/// empty argument list fails at once with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each frame produced for the first argument is handed to the `call` override with
				// label 2, together with the remaining arguments, env and globals packed in that
				// order as state[0..2].
				return ExpectFunctorArguments(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second stage of shape 2: binds R to every argument after the TypeDot expression by
		/// delegating to AddSegmentBinding with the same list twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// R holds a SegmentAtom over the whole remaining list. With args ((TypeDot a b) c d),
			// R covers (c d). With no further arguments it wraps nil, so the segment is empty
			// rather than a failed match.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields a compound only when exp is a functor expression headed
		/// by TypeDot; any other value, including a non-compound, gives null and so theEmptyStream.
		/// On success only the operands (c.cdr) are passed on to be bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			if (((c = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDot)))) != null))
			{
				return this.BindTwoVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (c)).cdr, cframe, env, globals);
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The TypeDot expression must carry exactly two operands, bound to A and B on top of the
		/// frame passed in. Any other count returns theEmptyStream and drops that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of shape 2. It rebuilds a TypeDot call whose first argument is DotRef applied to (A
		/// B), followed by the R segment spliced in via crossAppend. Example: A=a, B=b, R=(c d)
		/// applies TypeDot to ((DotRef a b) c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.TypeDot).apply(env.lookupVariable(SymbolCatalog.DotRef).apply(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.R).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches shape 1: exactly two arguments, bound to IdName and Val. Any other count returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of shape 1. It defines X in the given environment as IdRef applied to the IdName
		/// value. It then runs the SetUseBrackets executor on X with the single argument TRUE and
		/// returns X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndExecute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the definition of X take effect before the lookup of X on
			// the next line.
			env.defineVariable(SymbolCatalog.X, env.lookupVariable(SymbolCatalog.IdRef).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executing = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetUseBrackets, env.lookupVariable(SymbolCatalog.X));
			// TrueArguments is a shared static list holding only Globals.TRUE. It is built on the
			// first call and reused by every later call and every instance.
			if (System.Object.ReferenceEquals(MetadataAtoms.TrueArguments, null))
			{
				MetadataAtoms.TrueArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			executing.apply(MetadataAtoms.TrueArguments, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.X);
		}
		
		/// <summary>
		/// Matches shape 0 in two stages. The first argument must be a RenamesTo functor
		/// expression, and the rest is checked by CheckTypedGoal through label 0 of the `call`
		/// override. An empty argument list returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// State holds the remaining arguments, env and globals as state[0..2]. The `call`
				// override reads them back in that order when it receives each frame from
				// ExpectTypedFunctor.
				return ExpectTypedFunctor(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second stage of shape 0. At least one argument must follow the RenamesTo expression, and
		/// the first of them must pass the VbAttribute type test. It is bound to AttributeWord, and
		/// everything after it becomes the Rest segment. If the list is empty or the type test
		/// fails, the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isempty = false;
			if (!(isempty = System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if (!(isempty = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbAttribute, exp.car, env, globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AttributeWord, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp has already been advanced past the attribute, so Rest covers only the arguments
			// after it and may be empty.
			return this.AddRestSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest is a SegmentAtom over the remaining list; for ((RenamesTo p q) attr r1 r2),
			// Rest covers (r1 r2).
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectTypedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			// Only a functor expression headed by RenamesTo passes. Its operands, not the whole
			// expression, are passed on and all of them are captured as S, so any operand count is
			// accepted.
			if (((c = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesTo)))) != null))
			{
				return this.BindTypedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (c)).cdr, cframe, env, globals);
			}
			
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.AddArgumentSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S wraps every operand of the RenamesTo expression; for (RenamesTo p q) it covers (p
			// q).
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Body of shape 0. It applies SubDecl to the attribute, then RenamesTo re-applied to the S
		/// operands, then the Rest segment spliced in. Example: AttributeWord=attr, S=(p q),
		/// Rest=(r1 r2) gives SubDecl applied to (attr (RenamesTo p q) r1 r2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SubDecl).apply(env.lookupVariable(SymbolCatalog.AttributeWord).crossCons(env.lookupVariable(SymbolCatalog.RenamesTo).apply(env.lookupVariable(SymbolCatalog.S).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
	
		/// <summary>
		/// Continuation entry used by the flat-mapped streams. The label picks the step, and state
		/// carries what the caller packed. Labels 0 and 2 receive a frame as arg and finish the
		/// second match stage. Labels 1 and 3 receive the match result, adjoin its head to this
		/// closure's own env field and run the body.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) 
			{
				case 3:
				{
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult field, which any caller can overwrite. It is
					// read back immediately on the next line, so the value used is the one just
					// stored.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return this.ApplyCollectedGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				}
				case 2:
				{
					// arg is the frame produced by BindTwoVariables. state[0] is the list of
					// arguments after the TypeDot expression, and state[1] and state[2] are env
					// and globals.
					return this.BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				}
				case 1:
				{
					// Same adjoin step as label 3, but the body run is ApplyConsGoal for shape 0;
					// state[0] is globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return this.ApplyConsGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				}
				case 0:
				{
					return this.CheckTypedGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				}
			}
			return result;
		}
		/// <summary>
		/// Selects which argument shape apply matches: 0 is RenamesTo with attribute, 1 is
		/// two-argument IdName/Val, 2 is TypeDot with trailing segment, 3 is two-argument
		/// TypeKeyword/Id. getcopy carries the value over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment passed to the base
		/// class are kept.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp acts as a mode flag as well as a fallback value. When it is CallxOperator, shapes 0
		/// and 2 return a lazy stream through the `call` override. Otherwise each shape runs its
		/// body at once on the head frame of the match result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result2 = null;
			bool r;
			switch (closureid) 
			{
				case 3:
				{
					result2 = BindPairArguments(args,env,globals);
					if (!(r = System.Object.ReferenceEquals(result2, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// RunSubgoal sees the closure environment extended with the TypeKeyword
						// and Id bindings from the matched frame.
						result = RunSubgoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result2.getHead()),globals);
					}
					break;
				}
				case 2:
				{
					result2 = ChainGoals(args,env,globals);
					if (!(r = System.Object.ReferenceEquals(result2, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// For any exp other than CallxOperator, the body is evaluated eagerly on
						// the first frame from ChainGoals.
						if (!(r = System.Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))
						{
							result = this.ApplyCollectedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result2.getHead()),globals);
						}
						
						else
						{
							// Each frame from ChainGoals is routed to label 3 of the `call`
							// override. Only globals is packed as state, because the environment
							// used there is this closure's env field.
							result = result2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					
					break;
				}
				case 1:
				{
					result2 = BindPairVariables(args,env,globals);
					if (!(r = System.Object.ReferenceEquals(result2, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = DefineAndExecute(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result2.getHead()),globals);
					}
					break;
				}
				case 0:
				{
					result2 = ChainAlternatives(args,env,globals);
					if (!(r = System.Object.ReferenceEquals(result2, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (!(r = System.Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))
						{
							result = ApplyConsGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result2.getHead()),globals);
						}
						
						else
						{
							// Same lazy route as shape 2, but through label 1, which ends in
							// ApplyConsGoal.
							result = result2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					
					break;
				}
			}
			// Reached only when the chosen shape's match produced theEmptyStream. With exp equal
			// to CallxOperator the result is also theEmptyStream. A symbol exp is returned as the
			// result unchanged. Any other exp raises OutOfTheLanguageException carrying exp.
			if (!(r = !System.Object.ReferenceEquals(result2, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				if (!(r = !System.Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				else if (!(r = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
				{
					result = exp;
				}
				
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a new closure with the same closureid bound to the given environment; null is
		/// passed for globals because the constructor never reads it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq.QueryClosure(closureid, env, null);
		}
	}
}
