using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq;

using System;

using Zenletia.Kablok.Runtime.evaluator.primitives;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	
	
	
	/// <summary>
	/// The Serializable attribute lets .NET serialization process instances of this class, and the
	/// public closureid field is part of the state that gets serialized.
	/// </summary>
	[Serializable()]
	public class EventMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Resumes a match that was suspended behind a GenericPromise or GenericInternalFunction.
		/// label picks the continuation, and state holds the values captured when it was created,
		/// in the exact order each creator packed them. Label 3 comes from InterleaveClauses, 2
		/// from apply for closure 2, 1 from ApplySequenceFlatmap and 0 from ApplyChoiceFlatmap. arg
		/// is the stream element being processed. A label outside 0 to 3 matches no case, so
		/// auxreturn stays null and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxreturn = null;
			
			switch (label)
			{
				
				// Label 3 state is {exp, cframe, env, globals} as packed by InterleaveClauses. It
				// runs the deferred Funcall alternative starting from the same frame the
				// CallKeyword alternative started from.
				case 3 : auxreturn = ContinueInterleave((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
				// Label 2 gets a solution element in arg, whose head is the Frame built by
				// BindSevenArguments. That Frame is adjoined to this closure's own env field
				// rather than to a captured environment. The result goes through the static
				// InternalFunction.addjoinresult, which is written and then immediately read back
				// as the argument to RunDefinitionRules.
				case 2 : Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] is the globals value that apply packed for closure 2.
					auxreturn = RunDefinitionRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);break;
				// Label 1 state is {remaining Funcall operands, env, globals} from
				// ApplySequenceFlatmap. arg itself is cast to the Frame produced by MatchPairHead,
				// unlike label 2, which takes arg.getHead().
				case 1 : auxreturn = BindPairOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				// Label 0 mirrors label 1 for ApplyChoiceFlatmap: BindNegationOperand checks the
				// remaining operands against the frame that MatchCutHead produced.
				case 0 : auxreturn = BindNegationOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				
			}
			
			return auxreturn;
			
		}
		
		/// <summary>
		/// Selects which of the four rule bodies apply runs, from 0 to 3. The constructor sets it
		/// and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment goes to the ClosureAtom base, which exposes it as env. The globals
		/// argument is not kept, which is why getcopy can pass null for it.
		/// </summary>
		public EventMigrationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Entry point when the closure is applied. args is the argument list, and exp is compared
		/// by reference with SymbolRegistry.CallXOperator; after a failed match, exp is returned or
		/// reported. Each case first runs an argument matcher that yields a Frame or
		/// theEmptyStream. On a Frame, its head is adjoined to env and the case's rule body
		/// computes retvalue. The shared block after the switch handles every failed argument
		/// match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// args_1 starts as null, not theEmptyStream. An unknown closureid therefore also skips
			// the failure block, and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			
			switch (closureid)
			{
				
				// Closure 3 needs exactly one argument, which is bound to Exp. For example, (x)
				// matches, while () or (x y) give theEmptyStream.
				case 3 : args_1 = ExtractSingleArgument(args, env, globals);
					// The test compares by reference with the single KStream.theEmptyStream
					// instance, which every matcher in this class returns on failure.
					if (!(args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Only the head of the match result is adjoined; ExtractSingleArgument
						// yields a single frame in any case.
						retvalue = EvaluateRuleHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_1.getHead()), globals);
					}
					
					break;
				// Closure 2 also takes exactly one argument, and that argument must be a VbSubDecl
				// form with exactly seven operands.
				case 2 : args_1 = EvaluateFirstArgument(args, env, globals);
					if (!(args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// For any exp other than CallXOperator, the first frame is adjoined
						// directly and RunDefinitionRules runs once.
						if (!(exp == SymbolRegistry.CallXOperator))
						{
							retvalue = RunDefinitionRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_1.getHead()), globals);
						}
						else
						{
							// When exp is CallXOperator, every solution is mapped lazily instead.
							// flatmap hands each frame to call with label 2, which adjoins it and
							// runs RunDefinitionRules, and the per-frame results are combined into
							// one stream.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxargs_0 = args_1;
							EventMigrationClosure auxz0_0 = this;
							int auxlabel_0 = 2;
							// This state layout must match what case 2 of call unpacks: state[0]
							// is globals and nothing else.
							object[] state_1 = new object[]{globals};
							retvalue = auxargs_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(auxz0_0, auxlabel_0, state_1));
						}
						
					}
					
					break;
				// Closure 1 expects exactly two arguments: the first is bound to EventParamName
				// and the second to Args.
				case 1 : args_1 = BindTwoOperands(args, env, globals);
					if (!(args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						retvalue = EvaluateBindingRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_1.getHead()), globals);
					}
					
					break;
				// Closure 0 expects exactly two arguments, bound to Control and Body, and
				// EvaluateSequenceRules then inspects the head value of Body.
				case 0 : args_1 = BindTwoWithSymbol(args, env, globals);
					if (!(args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						retvalue = EvaluateSequenceRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_1.getHead()), globals);
					}
					
					break;
				
			}
			
			// A failed argument match ends up here whatever the closureid. If exp is
			// CallXOperator, the closure yields no solutions. If exp is a symbol, it is returned
			// unchanged. Any other exp raises OutOfTheLanguageException carrying exp.
			if (args_1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// For CallXOperator, a failed match means an empty result rather than an error,
				// matching the flatmap path taken for that operator on success.
				if (exp == SymbolRegistry.CallXOperator)
				{
					retvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retvalue = exp;
				}
				else
				{
					// Reached for a compound or any other non-symbol exp when the arguments did
					// not fit this closure's shape.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				
			}
			
			return retvalue;
			
		}
		
		/// <summary>
		/// Builds a new closure with the same closureid bound to the given environment. null is
		/// passed for globals because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EventMigrationClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Returns a fresh frame binding Exp to the sole element of exp, or theEmptyStream when exp
		/// has zero elements or more than one. The frame is returned as a Flowable; callers test it
		/// against theEmptyStream and then read it with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			// The condition holds exactly for a one-element list: exp is not nil and its cdr is
			// nil. The same test recurs in every single-element matcher below.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Forwards unchanged to EvaluateRuleBody. env must already bind Exp, as apply ensures for
		/// closure 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateRuleBody(env, globals);
		}
		
		/// <summary>
		/// Matches the bound Exp against two alternatives, (CallKeyword f . params) and (Funcall f
		/// . params), through InterleaveClauses. On a match, FunctionRef and Params join env and
		/// EvaluateSegmentBranch continues. Otherwise the fallback calls ChangeCalleventparams on
		/// Exp with a NewKeyword expression built from Constructor over the cached ListItemB list
		/// and an empty ParamKeyword call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value bound to Exp as the expression to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sourceexp_0 = env.lookupVariable(SymbolRegistry.Exp).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Matching starts from the empty PairFrame.nil, so the only bindings in the result are
			// the ones the matchers add.
			if (!((binding_1 = InterleaveClauses((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the head of the interleaved stream is used, which is the first frame either
				// alternative produced.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				return EvaluateSegmentBranch((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				// On failure, PairFrame.nil takes the place of a match frame, so both branches
				// adjoin one frame before building their result.
				binding_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Builds ChangeCalleventparams(Exp, NewKeyword(Constructor(ListItemB list),
				// ParamKeyword())). Every builder name is looked up in env at call time, so its
				// current binding decides the output. SymbolAtomTable.CachedListB is created on
				// first use as the one-element list of ListItemB, stored, and reused by every
				// later rewrite.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ChangeCalleventparams)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Exp)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.NewKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.CachedListB != null)?SymbolAtomTable.CachedListB:SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ParamKeyword)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
		}
		
		/// <summary>
		/// Second stage of closure 3, run with FunctionRef and Params bound. Params must be a
		/// segment of exactly one element, which is bound as ThePanel. The result is then
		/// CallKeyword applied to FunctionRef, ThePanel and NewKeyword(Constructor(ListItemB list),
		/// ParamKeyword()), which adds one argument to the call. With zero parameters or several,
		/// it falls back to the same ChangeCalleventparams rewrite of Exp that EvaluateRuleBody
		/// uses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Params holds the SegmentAtom created by BindRestSegment or BindRemainderSegment.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sourceexp_0 = env.lookupVariable(SymbolRegistry.Params).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((binding_1 = BindSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Example: for an input with operands f and p, the CallKeyword builder receives
				// three arguments: f, p and the NewKeyword expression. A Funcall input also comes
				// out through CallKeyword, because this builder is fixed whichever alternative
				// matched.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.CallKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.FunctionRef)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ThePanel)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.NewKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.CachedListB != null)?SymbolAtomTable.CachedListB:SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ParamKeyword)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				binding_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Same fallback expression as in EvaluateRuleBody, built from the Exp that is
				// still visible through the outer levels of env.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ChangeCalleventparams)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Exp)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.NewKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.CachedListB != null)?SymbolAtomTable.CachedListB:SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ParamKeyword)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom and passes its segmentValue list to BindSingleElement,
		/// returning the frame that comes back. Any other Sexp, or a segment whose length is not
		/// one, gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			
			
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				retvalue = BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue()), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
				if (!(retvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) retvalue;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Binds ThePanel to the single element of a one-element list. For example, segment (p)
		/// gives ThePanel = p, while () or (p q) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ThePanel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries the CallKeyword pattern immediately and defers the Funcall pattern behind a
		/// GenericPromise with label 3, then interleaves the two result streams. The promise
		/// captures exp, the original cframe, env and globals. The deferred alternative therefore
		/// starts from the same bindings as the first one, not from any frame the first one
		/// produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame rulecframe_1 = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rulecframeflow_5 = null;
			rulecframeflow_5 = MatchFunctorOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			
			// The state order {exp, cframe, env, globals} must match what case 3 of call unpacks.
			return rulecframeflow_5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, rulecframe_1, env, globals}));
		}
		
		/// <summary>
		/// Body of the deferred alternative, reached through call with label 3; it only forwards to
		/// MatchFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return MatchFunctorTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns a non-null compound when exp passes the check against
		/// Funcall, and null otherwise. On success, the cdr of that compound (every element after
		/// the first) goes to BindFirstAndRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Funcall)) != null)
			{
				return BindFirstAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Needs at least one operand. The first is bound to FunctionRef, and the remainder,
		/// possibly empty, is bound to Params through BindRemainderSegment. For example, operands
		/// (f a b) give FunctionRef = f and Params = segment (a b), while an empty list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining operands in a SegmentAtom so that BindSegmentFrame can later test
		/// the list as one value. This step returns a frame and never theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same as MatchFunctorTail but for the CallKeyword functor. It serves as the first,
		/// immediate alternative in InterleaveClauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.CallKeyword)) != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same effect as BindFirstAndRest: FunctionRef gets the first operand and Params gets a
		/// segment of the rest, and a call with no operands fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params exactly as BindRemainderSegment does, here for the CallKeyword branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Argument matcher of closure 2. The argument list must have exactly one element, which
		/// MatchFunctorSelect then checks. It starts from the empty PairFrame.nil, so the returned
		/// frame holds only the seven declaration parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFunctorSelect(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Checks for the VbSubDecl functor and passes the operands after it to BindSevenArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSelect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.VbSubDecl)) != null)
			{
				return BindSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires exactly seven operands and binds them in positional order to Modifiers, Type,
		/// MethodName, Args, Imps, Body and HandlesName. A declaration with six or eight operands
		/// gives theEmptyStream. RunDefinitionRules rebuilds VbSubDecl from the first six names in
		/// the same order, with NewHandlesName in the last slot, so any change to this order must
		/// be made there too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule body of closure 2, run in an environment holding the seven declaration parts. In
		/// order, it defines ComponentName from GetComponentId on MethodName, then defines
		/// Iscontrolarray as FALSE and, when IsControlarrayQ on ComponentName is not FALSE, runs
		/// SetTrueAndCompute. It then wraps Body in Seq, computes NewHandlesName, builds Result,
		/// and may pass Result through an improvement step. Each step reads variables set by
		/// earlier ones, so the order matters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinitionRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.ComponentName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetComponentId)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.MethodName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Iscontrolarray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IsControlarrayQ)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ComponentName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:SetTrueAndCompute((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)).forceAllSolutions();
			// Body becomes Seq applied to the list from
			// RubyEventStatusbarPanelClickParameterCorrection(NilOperand, Args), followed by the
			// elements of Body appended with crossAppend; Body already carries the control-array
			// rewrite if that branch ran. As with every statement here, forceAllSolutions runs the
			// expression for its effect on env before the next statement reads it, and its value
			// is discarded.
			env.setVariable(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Seq)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.RubyEventStatusbarPanelClickParameterCorrection)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Args)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Body)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewHandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.BuildNewHandlesNameToolbarButtonStatusPanel)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GlobalStatusbarPanels)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ComponentName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.HandlesName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149530).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Iscontrolarray)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GlobalStatusbarPanelsControlArray)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Seq)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Segment)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.VbArg)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.CachedListA != null)?SymbolAtomTable.CachedListA:SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.VbArg)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.CachedListB != null)?SymbolAtomTable.CachedListB:SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.VbSubDecl)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Modifiers)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Type)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.MethodName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Args)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Imps)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Body)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.NewHandlesName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.MustImproveEventMigrationWhenAbsentControlsQ)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Result)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149546).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(SymbolRegistry.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ImproveEventMigrationWhenAbsentControls)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Result)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149543).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149544).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			// Result is returned after the optional improvement step. If
			// MustImproveEventMigrationWhenAbsentControlsQ(Result, m149546) gives anything but
			// FALSE, Result is ImproveEventMigrationWhenAbsentControls(Result, nil, z1149543,
			// m149544). Otherwise it is Seq(ChangeRubyEventParamsToWfcEvents(Segment of two VbArg
			// parameters, VbSubDecl with NewHandlesName last)). NewHandlesName comes from
			// BuildNewHandlesNameToolbarButtonStatusPanel over the global panel tables,
			// ComponentName, HandlesName, an atom and the Iscontrolarray flag.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Result));
		}
		
		/// <summary>
		/// Action arm of the control-array test in RunDefinitionRules, written as
		/// (IsControlarrayQ(ComponentName) == FALSE) ? TRUE : SetTrueAndCompute(...). In that
		/// expression, TRUE serves only as a value to force when the test fails. Here Body becomes
		/// ChangeGetIndexFromEventSenderToOwnerObject(m149524, Body), and Iscontrolarray is set to
		/// TRUE, a flag BuildNewHandlesNameToolbarButtonStatusPanel reads later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTrueAndCompute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The rewritten Body is forced here so it is in place before RunDefinitionRules
			// prefixes and wraps Body in Seq.
			env.setVariable(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ChangeGetIndexFromEventSenderToOwnerObject)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149524).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Body)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The value of setVariable is returned so the caller's ternary has a Flowable to
			// force.
			return env.setVariable(SymbolRegistry.Iscontrolarray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		
		/// <summary>
		/// Argument matcher of closure 1. Length() must be exactly 2, binding EventParamName to the
		/// first argument and Args to the second. For example, (e args) matches, while (e) or (e
		/// args x) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Forwards unchanged to EvaluateBindingBody; env must bind EventParamName and Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBindingBody(env, globals);
		}
		
		/// <summary>
		/// Rewrites the Args value of closure 1. If Args is a segment holding exactly one VbArg
		/// with three operands, the result is a Segment containing one Def of the bound Panel. That
		/// Def is initialised from Constructor over a cached one-atom list and a CallKeyword call
		/// whose three arguments are IdKeyword wrappers, the middle one around EventParamName. Any
		/// other shape yields Segment applied to nil, so nothing of Args appears in the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Args is expected to hold a SegmentAtom; any other value fails at MatchSegmentHead.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sourceexp_0 = env.lookupVariable(SymbolRegistry.Args).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((binding_1 = MatchSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// m149512 and m149514 follow the same build-once pattern as CachedListB: the first
				// use creates the one-element Compound and stores it, and later uses read the
				// stored one. m149512 serves both as the Constructor argument and as the last
				// IdKeyword argument, so both positions share one list object.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Segment)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Def)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Panel)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Constructor)).apply((SymbolAtomTable.m149512 != null)?SymbolAtomTable.m149512:SymbolAtomTable.m149512 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149511, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.CallKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.m149514 != null)?SymbolAtomTable.m149514:SymbolAtomTable.m149514 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149513, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.EventParamName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.m149512 != null)?SymbolAtomTable.m149512:SymbolAtomTable.m149512 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149511, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				binding_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Fallback for any Args shape other than one three-operand VbArg, including an
				// empty segment or several parameters.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Segment)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			
		}
		
		
		
		/// <summary>
		/// Unwraps a SegmentAtom into its list for MatchSegmentElement; any value that is not a
		/// segment gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue()), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires the segment list to have exactly one element and hands that element to
		/// MatchBindingFunctor. A two-parameter list such as (a b) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchBindingFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Checks the single parameter against the VbArg functor before its operands are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.VbArg)) != null)
			{
				return BindThreeOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires exactly three VbArg operands, bound in order to F1, Type1 and Panel. A VbArg
		/// with two or four operands gives theEmptyStream, and EvaluateBindingBody then takes its
		/// empty-Segment fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Panel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument matcher of closure 0: exactly two arguments, bound to Control and Body in that
		/// order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoWithSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Control, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Forwards unchanged to EvaluateSequenceBody; env must bind Control and Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSequenceBody(env, globals);
		}
		
		/// <summary>
		/// Handles a Body that is a Seq form with at least one statement: the first statement
		/// becomes IndexStatement and the rest becomes BodyRest, and EvaluateSequenceResult
		/// rewrites the first statement. A Body that is not a Seq form, or a Seq with no
		/// statements, is returned as it is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sourceexp_0 = env.lookupVariable(SymbolRegistry.Body).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((binding_1 = MatchSequenceFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				return EvaluateSequenceResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else
			{
				binding_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Returns the bound Body stream itself, so a body that does not match passes
				// through unchanged.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Body));
			}
			
		}
		
		/// <summary>
		/// Defines NewIndexStatement as the result of BuildSequenceBinding and forces it, so the
		/// definition exists before the lookup below. It then rebuilds Seq from NewIndexStatement
		/// followed by BodyRest appended with crossAppend. For example, a Body of Seq(s1, s2, s3)
		/// becomes Seq(s1', s2, s3), where s1' is the rewritten s1, or s1 itself when no shape
		/// matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewIndexStatement, BuildSequenceBinding((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals))).forceAllSolutions();
			// Only the first statement can change; the BodyRest statements keep their order after
			// it.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Seq)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.NewIndexStatement)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.BodyRest)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rewrites a Def statement in one of two shapes, tried in order. The first is (Def
		/// IndexName IndexType (Funcall (DotKeyword ControlName (IdKeyword z1149465)) (IdKeyword
		/// NilOperand))). The second is (Def IndexName IndexType (Funcall (IdKeyword z1149485)
		/// Array (IdKeyword NilOperand))). In both, the trailing NilOperand argument is replaced by
		/// DotKeyword(IdKeyword(Control), IdKeyword(m149482)), and the other parts are rebuilt from
		/// their bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sourceexp_0 = env.lookupVariable(SymbolRegistry.IndexStatement).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding_1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((binding_1 = MatchSequenceHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// First shape matched. The call head is rebuilt as DotKeyword(ControlName,
				// IdKeyword over the cached list m149480), which holds the same z1149465 atom the
				// match required, so only the argument changes.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Def)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexType)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Funcall)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.DotKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ControlName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.m149480 != null)?SymbolAtomTable.m149480:SymbolAtomTable.m149480 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149465, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.DotKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Control)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.z1149483 != null)?SymbolAtomTable.z1149483:SymbolAtomTable.z1149483 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149482, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if (!((binding_1 = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) sourceexp_0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Second shape, tried only when the first fails; MatchSequenceTail checks the same
				// Def header but a different layout of Funcall operands.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// The call head is rebuilt as IdKeyword over the cached list z1149495, which holds
				// z1149485. The bound Array stays as the first argument, and the member access on
				// Control replaces the NilOperand argument. The cached list z1149483, holding
				// m149482, is shared with the first branch.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Def)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexType)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Funcall)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.z1149495 != null)?SymbolAtomTable.z1149495:SymbolAtomTable.z1149495 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149485, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Array)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.DotKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Control)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdKeyword)).apply((SymbolAtomTable.z1149483 != null)?SymbolAtomTable.z1149483:SymbolAtomTable.z1149483 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.m149482, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				binding_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding_1.getHead());
				// Neither shape matched, so the original IndexStatement is returned and
				// EvaluateSequenceResult still rebuilds the Seq around it.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexStatement));
			}
			
		}
		
		/// <summary>
		/// Entry of the second shape: a Def form whose operands go to BindSequenceOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Def)) != null)
			{
				return BindSequenceOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds IndexName and IndexType from the first two Def operands and requires exactly one
		/// more, the initialiser, which must be a Funcall form. A Def with fewer than three
		/// operands, or more than three, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSequenceSymbol(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Checks the initialiser against the Funcall functor and passes its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Funcall)) != null)
			{
				return ApplySequenceFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Needs at least one Funcall operand, and MatchPairHead requires the first to be
		/// (IdKeyword z1149485). Each frame it yields goes to call with label 1, which runs
		/// BindPairOperands on the remaining operands. The two halves of the pattern are thus
		/// joined through flatmap rather than by a direct call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySequenceFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state {exp.cdr, env, globals} must match the layout that case 1 of call
				// unpacks.
				return MatchPairHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Array to the first remaining operand, then requires exactly one more, which
		/// MatchPairFunctor checks. For example, remaining (a (IdKeyword NilOperand)) matches,
		/// while (a) or (a b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Array, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchPairFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// The last call argument must be an IdKeyword form, whose operands CheckPairTerminal then
		/// tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.IdKeyword)) != null)
			{
				return CheckPairTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Succeeds only when the operand list is exactly one element that is equalp to
		/// SymbolAtomTable.NilOperand. It returns the frame it was given without adding a binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The call head of the second shape must be an IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.IdKeyword)) != null)
			{
				return CheckPairSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Accepts only the single operand z1149485, compared with equalp, and binds nothing, so
		/// BuildSequenceBinding rebuilds the call head from the same atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149485)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry of the first shape, tried on the same Def statement before MatchSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Def)) != null)
			{
				return BindChoiceOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds the Def header exactly as BindSequenceOperands does, giving IndexName, IndexType
		/// and exactly one initialiser. Here the initialiser goes to MatchChoiceFunctor, and the
		/// match starts from the PairFrame.nil passed in by BuildSequenceBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchChoiceFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Checks the initialiser against the Funcall functor before ApplyChoiceFlatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Funcall)) != null)
			{
				return ApplyChoiceFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Counterpart of ApplySequenceFlatmap for the first shape. The first Funcall operand must
		/// be a DotKeyword form matched by MatchCutHead. Each resulting frame goes to call with
		/// label 0, which checks the remaining operands with BindNegationOperand. The state
		/// {exp.cdr, env, globals} must match what case 0 of call unpacks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyChoiceFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCutHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Requires exactly one remaining Funcall operand and checks it with MatchNegationFunctor.
		/// A call with zero or two arguments after the DotKeyword head fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchNegationFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single remaining argument must be an IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.IdKeyword)) != null)
			{
				return CheckNegationTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same test as CheckPairTerminal: exactly one operand equalp to NilOperand. No binding is
		/// added, and the frame is returned as it came.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegationTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The call head of the first shape must be a DotKeyword form; its operands go to
		/// BindCutOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCutHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.DotKeyword)) != null)
			{
				return BindCutOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds ControlName to the first DotKeyword operand, then requires exactly one more
		/// operand, which MatchCutFunctor checks. For example, (c (IdKeyword z1149465)) binds
		/// ControlName = c, while (c) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCutOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ControlName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCutFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// The second DotKeyword operand must be an IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCutFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.IdKeyword)) != null)
			{
				return CheckCutTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires that IdKeyword form to hold exactly the atom z1149465, compared with equalp.
		/// BuildSequenceBinding rebuilds the same atom through the cached list m149480.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCutTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.z1149465)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that the head value of Body is a Seq form before BindQuotedOperands splits it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Seq)) != null)
			{
				return BindQuotedOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			}
			else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds IndexStatement to the first Seq operand and wraps the rest, possibly empty, as the
		/// BodyRest segment. A Seq with no operands gives theEmptyStream. For example, Seq(s1, s2)
		/// gives IndexStatement = s1 and BodyRest = segment (s2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuotedOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindQuotedSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining statements in a SegmentAtom bound to BodyRest. Like the other
		/// segment binders here, it cannot fail, so an empty rest gives a segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuotedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.BodyRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}
