/*
 * Implements four type-related special forms as one closure, and closureid picks which form apply
 * runs. Each form first matches its single argument against a pattern and builds a binding frame
 * on an empty PairFrame. It then runs a body in the closure environment adjoined with that frame.
 * Forms 3 and 2 also require the argument to be headed by TypeSymbol or TypeDotSymbol. Their match
 * steps are chained with flatmap callbacks that come back into call by label. When exp is
 * CallXOperator, every matched frame is evaluated; otherwise only the first is used.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq;
using Zenletia.VBUpgrade;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[Serializable]
	public class SpecialFormAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for form 3: args must be a list of exactly one element, which then goes to
		/// EvaluateAndFlatten with an empty frame. Any other length, including an empty list,
		/// returns the empty stream, and apply treats that as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateAndFlatten(exp.car,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the TypeSymbol head and binds its operand, then flatmaps each resulting frame
		/// through call label 4. That callback adds Type bound to this same exp. A successful match
		/// therefore carries TypeName for the operand and Type for the whole form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable freturn;
			freturn = CheckFunctorThenRest(exp,cframe,env,globals);
			return freturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,exp,env,globals));
		}
		/// <summary>
		/// Reached through call label 4: cframe is the stream element from the flatmap, and exp is
		/// the expression saved in the callback state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type,exp));
			return cframe;
		}
		/// <summary>
		/// The reassignment of exp stays local to this method. The exp that EvaluateAndFlatten
		/// saved for label 4 is still the value it passed in, not the checked value returned here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the functor check means exp is not a TypeSymbol form, so the
			// match fails with the empty stream.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.TypeSymbol)) != null)
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one operand after the head. For example, (TypeSymbol X) binds TypeName
		/// to X, while (TypeSymbol) or (TypeSymbol X Y) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 3. It computes Alias from the hash lookup of the type's complete name in
		/// AliasesTable and stores it in env. It returns Alias only when the combined condition
		/// reduces to FALSE; otherwise it returns Type unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// GetCompleteName is run through the SymbolTable value on Type. The result and
			// AliasesTable are passed as two arguments to GetHash, and forceAllSolutions is
			// applied before defineVariable stores the value as Alias.
			env.defineVariable(Symbols.Alias,env.lookupVariable(Symbols.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.AliasesTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			// IsNull(Alias) is chained with labels 3 and 2 into "IsNull(Alias) or (GenerateCsharp
			// and IsAEnum(Type))", and only its head is compared with FALSE. For example, a
			// non-null alias with GenerateCsharp FALSE gives FALSE, so Alias is returned.
			if(env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Alias).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,env,globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.lookupVariable(Symbols.Alias);
			else
				return env.lookupVariable(Symbols.Type);
		}
		/// <summary>
		/// Callback for label 3, acting as the first half of a short-circuit or. A non-FALSE arg is
		/// returned as it is, so the second operand is never evaluated. A symbolic value cannot be
		/// decided and raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// arg equals FALSE here, so the or falls through to its second operand.
			if(!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
				// IsAEnum is consulted only when GenerateCsharp's head is not FALSE. With
				// GenerateCsharp FALSE, the whole condition is FALSE.
				if(env.lookupVariable(Symbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					condition = env.lookupVariable(Symbols.IsAEnum).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				else
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// The second operand is checked for being constant through label 2 before it
				// becomes the result.
				return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,env,globals));
			}
			else
				return arg;
		}
		/// <summary>
		/// Callback for label 2: it passes a constant value through and rejects symbolic ones with
		/// the same exception as ReduceCondition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if(!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Matcher for form 2, with the same one-element rule on args as EvalHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateOperands(exp.car,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same chaining as EvaluateAndFlatten, but through call label 0, which binds Type to the
		/// whole TypeDotSymbol expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable freturn;
			freturn = CheckFunctorThenBindRest(exp,cframe,env,globals);
			return freturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp,env,globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type,exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires the TypeDotSymbol head; anything else fails the match.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.TypeDotSymbol)) != null)
				return BindSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike BindFirstArgument, no count of operands is checked, so every element after the
		/// head is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TypeName is bound to a SegmentAtom over the whole operand list. For (TypeDotSymbol A
			// B), TypeName holds the segment A B rather than a single value. The iseg parameter is
			// not read.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of form 2: Type is passed through ReduceTypeDots, and that result goes to
		/// SolveAliases, each called as a one-argument function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.SolveAliases).apply(env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Form 1 matcher: the single argument is bound to Type without any check on its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type,exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 1: it returns the bound argument as it is, so form 1 acts as identity on
		/// one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCurrentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Type);
		}
		/// <summary>
		/// Form 0 matcher: the single argument is bound to Ref.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref,exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 0: it compares, with Equal, the complete name of Ref's type against the
		/// complete name of Ref itself. Both names come from GetCompleteName run through the
		/// SymbolTable value, and the type comes from GetType on Ref.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Selects the form that apply runs; only 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env is kept, through the base constructor.
		/// </summary>
		public SpecialFormAtom(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Case evaluation by closure case.
		/// <p>Step 1: checks appropriate form.</p>
		/// <p>Step 2: case evaluation.</p>
		/// </summary>
		/// <param name="args">
		/// compound with metaexpression arguments.
		/// </param>
		/// <param name="exp">
		/// Reprsents a goal.
		/// </param>
		/// <returns>
		/// list of results.
		/// </returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For a closureid outside 0 to 3, no case runs, candidate stays null, the failure
			// branch is skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null,candidate = null;
			switch(closureid)
			{
				case 3:
					candidate = EvalHead(args,env,globals);
					if(candidate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// With CallXOperator, every matched frame is evaluated through label 5.
						// Otherwise only the head frame is adjoined and SelectBranch runs once.
						if(exp != Symbols.CallXOperator)
							returnvalue = SelectBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate.getHead()),globals);
						else
							returnvalue = candidate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,globals));
					}
					break;
				case 2:
					candidate = BindOperands(args,env,globals);
					if(candidate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Same split as form 3, with label 1 routing each frame to ApplyPairs.
						if(exp != Symbols.CallXOperator)
							returnvalue = ApplyPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate.getHead()),globals);
						else
							returnvalue = candidate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,globals));
					}
					break;
				case 1:
					candidate = BindFirstOnly(args,env,globals);
					// Forms 1 and 0 always use only the head frame, whatever exp is.
					if(candidate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						returnvalue = ReturnCurrentValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate.getHead()),globals);
					break;
				case 0:
					candidate = BindFirstSymbol(args,env,globals);
					if(candidate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						returnvalue = BuildSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate.getHead()),globals);
					break;
			};
			// Failed match: under CallXOperator it yields no solutions, and a SymbolAtom goal is
			// returned unevaluated. Any other goal is outside the language and raises
			// OutOfTheLanguageException with that goal.
			if(candidate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == Symbols.CallXOperator)
					returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					returnvalue = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return returnvalue;
		}
		/// <summary>
		/// The copy keeps closureid and rebinds to the given environment. Null globals is harmless
		/// because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormAtom(this.closureid,env,null);
		}
		/// <summary>
		/// Dispatch target for the GenericInternalFunction callbacks created above. label matches
		/// the number given when the callback was built, and state holds its captured values in the
		/// same order. For example, label 4 reads exp, env and globals from state[0] to state[2].
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable freturn = null;
			switch(label)
			{
				case 5:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before it is passed on. The field is shared,
					// so its value reflects the most recent such callback.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					freturn = SelectBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
					break;
				case 4:
					// arg is the frame produced by BindFirstArgument and is cast directly, not
					// through getHead.
					freturn = BindCurrentValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
					break;
				case 3:
					freturn = ReduceCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
					break;
				case 2:
					freturn = ReduceConstantCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
					break;
				case 1:
					// Same adjoin through the shared static field as label 5, feeding the form 2
					// body for each frame.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					freturn = ApplyPairs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
					break;
				case 0:
					// arg is the frame from BindSegmentRest; Type is added to it here.
					freturn = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
					break;
			}
			return freturn;
		}
	}
}
