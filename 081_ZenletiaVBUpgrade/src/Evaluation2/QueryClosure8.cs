/*
 * Implements one closure object that serves four pattern-matched bodies over type and class names,
 * with closureid choosing which one runs. apply matches the argument list against the selected
 * pattern, adjoins the resulting frame to the captured environment, and runs the paired body. When
 * the pattern fails, apply yields an empty stream, echoes a symbol, or throws. Ids 3 and 2
 * recognise fixed atom pairs and answer TRUE, id 1 asks whether one type's complete name extends
 * another's, and id 0 runs a three-way OR over two complete type names. That OR continues through
 * flatmap callbacks that re-enter call with labels 2, 1 and 0 in turn.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation2
{
	[Serializable()]
	public class QueryClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for id 3: succeeds only on a two-element list whose elements equal
		/// AnimationClassNameAtom and then VbControlExtenderNameAtom, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Starts from the empty frame; this pattern has no variables, so success returns it
			// unchanged and adjoining it adds no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any length other than 2 falls through to the empty stream, which apply reads as
			// failure.
			if((exp.Length() == 2))
			{
				if( ! exp.car.equalp(WellKnownAtoms.AnimationClassNameAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;;
				if( ! exp.car.equalp(WellKnownAtoms.VbControlExtenderNameAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;;
				// The frame itself is the success value; apply takes its head and casts it back to
				// Frame before adjoining it to the environment.
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body for id 3: nothing was bound, so the successful match alone decides the answer,
		/// which is the constant TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Pattern for id 2, built like MatchFirstForm but requiring DataSourceClassNameAtom
		/// followed by RecordsetClassNameAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp.Length() == 2))
			{
				if( ! exp.car.equalp(WellKnownAtoms.DataSourceClassNameAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;;
				if( ! exp.car.equalp(WellKnownAtoms.RecordsetClassNameAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;;
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for id 2; like Succeed, it answers TRUE once the pattern has matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Pattern for id 1: both elements of a two-element list must pass the VbType check, and
		/// they are bound to Type1 and Type2 for BuildCallPlan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp.Length() == 2))
			{
				// The type test runs against the closure's environment and globals; a failure here
				// discards the frame, so no partial binding reaches the body.
				if( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbType, exp.car, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// addBinding returns the extended frame, so the result must be reassigned. For
					// a list (a b) where both pass, the final frame holds Type1 = a and Type2 = b.
					bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				exp = exp.cdr;;
				if( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbType, exp.car, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				exp = exp.cdr;;
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body for id 1: resolves each bound type to its complete name, then applies TypeExtendsP
		/// to the two names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Read inside out: GetCompleteName is obtained from the GlobalSymbolTable value
			// through the_sexecuting and applied to a one-element list (Type1), and again to
			// (Type2). The two results are consed into (name1 name2), which is passed to
			// TypeExtendsP. The TypeExtendsP result stream is returned as is.
			return env.lookupVariable(SymbolCatalog.TypeExtendsP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Type1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Type2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Pattern for id 0: both elements must pass the RString check, and they are bound to
		/// CompleteTypeName1 and CompleteTypeName2, which every later step of the id 0 chain reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp.Length() == 2))
			{
				// Same accept-or-discard rule as BindTypedPair, but the type checked is RString
				// instead of VbType.
				if( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompleteTypeName1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				exp = exp.cdr;;
				if( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompleteTypeName2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				exp = exp.cdr;;
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body for id 0: first defines Parent as the empty compound in the adjoined environment,
		/// so that ComputeNegation can later set it. It then starts the OR chain with the equality
		/// test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Parent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// First alternative: EqualP applied to (CompleteTypeName1 CompleteTypeName2).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_expval = env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CompleteTypeName1).crossCons(env.lookupVariable(SymbolCatalog.CompleteTypeName2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Each element of the equality stream is passed to call with label 2, which is
			// EvaluateCondition; env and globals travel in the state array in that order.
			return tmp_expval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2 , new Object[]{env, globals}));
		}
		
		/// <summary>
		/// Continues the OR after the equality test. A non-FALSE value ends the chain with that
		/// value; FALSE moves on to ComputeNegation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic value cannot be tested against FALSE, so the chain stops with an
			// exception instead of guessing.
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The second alternative's stream is flatmapped to label 1, EvaluateAlternative,
				// which decides whether to try the third.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_expval2 = ComputeNegation(env, globals);
				return tmp_expval2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1 , new Object[]{env, globals}));
			}
			return arg;
		}
		
		
		/// <summary>
		/// Second alternative of the id 0 chain, an AND of three tests. The ancestor of
		/// CompleteTypeName1 must be non-null, its complete name must differ from
		/// CompleteTypeName1, and TypeExtendsP must hold for its name and CompleteTypeName2. If any
		/// of the first two tests fails, the result is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stores the ancestor in Parent with setVariable, replacing the placeholder defined in
			// RunQueryStep, so the tests below read the same value.
			env.setVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.CompleteTypeName1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable well_expr4028;
			// Only the head of the NullP result is tested. A null Parent gives FALSE here, which
			// makes the whole AND FALSE.
			if(env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Parent).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				well_expr4028 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				well_expr4028 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
				;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable well_expr4027;
			if(well_expr4028.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable well_expr4030;
				// Parent's CompleteName is fetched through the_sexecuting. Equality with
				// CompleteTypeName1 makes this flag FALSE; for example, an ancestor that reports
				// the same name as the type itself does not count.
				if(env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Parent)).crossCons(env.lookupVariable(SymbolCatalog.CompleteTypeName1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					well_expr4030 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					well_expr4030 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
					;
				}
				if(well_expr4030.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					well_expr4027 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					// Last conjunct: here GetCompleteName is looked up as a variable and applied
					// to (Parent), rather than read from Parent. Its result is paired with
					// CompleteTypeName2 for TypeExtendsP, whose stream becomes the result.
					well_expr4027 = env.lookupVariable(SymbolCatalog.TypeExtendsP).apply(env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.Parent).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CompleteTypeName2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
			else
			{
				well_expr4027 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				;
			}
			return well_expr4027;
		}
		
		
		/// <summary>
		/// Called with label 1 after ComputeNegation. Non-FALSE passes through; FALSE tries the
		/// third alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Third alternative: IsInterfaceImplementedByClass, taken from the
				// InterfacesManager value, is applied to (CompleteTypeName1 CompleteTypeName2);
				// its stream is flatmapped to label 0.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_expval3 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsInterfaceImplementedByClass, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.CompleteTypeName1).crossCons(env.lookupVariable(SymbolCatalog.CompleteTypeName2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return tmp_expval3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0 , new Object[]{env, globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// End of the chain, reached with label 0. A constant result is returned unchanged, so
		/// FALSE here means all three alternatives failed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Callback dispatcher for the flatmap steps; the labels and the {env, globals} arrays
		/// built at the flatmap sites line up with these cases.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch(label)
			{
				case 2 : 
					retval = EvaluateCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1 : 
					retval = EvaluateAlternative(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 0 : 
					retval = ReduceConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
			}
			return retval;
		}
		
		/// <summary>
		/// Selects which pattern and body pair apply runs; it is set once by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the environment is kept, through the base class; the globals argument is not
		/// stored, and apply receives globals on each call instead.
		/// </summary>
		public QueryClosure8 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		
		
		/// <summary>
		/// Runs the pattern chosen by closureid on args. On a match, its frame is adjoined to the
		/// captured environment and the body's result is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp_exp = null;
			switch(this.closureid)
			{
				case 3 : 
					tmp_exp = MatchFirstForm(args, this.env, globals);
					// A failed match leaves retval unset; the check after the switch supplies it.
					if(tmp_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retval = Succeed(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_exp.getHead()), globals);
					}
					break;
				case 2 : 
					tmp_exp = MatchSecondForm(args, this.env, globals);
					if(tmp_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retval = ReturnTrue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_exp.getHead()), globals);
					}
					break;
				case 1 : 
					tmp_exp = BindTypedPair(args, this.env, globals);
					if(tmp_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retval = BuildCallPlan(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_exp.getHead()), globals);
					}
					break;
				case 0 : 
					tmp_exp = BindTwoArguments(args, this.env, globals);
					if(tmp_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retval = RunQueryStep(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp_exp.getHead()), globals);
					}
					break;
			}
			// Failure handling depends on exp, the calling expression, and not on args.
			if(tmp_exp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When the caller is CallXOperator, a failed match simply contributes no
				// solutions.
				if(exp == SymbolCatalog.CallXOperator)
				{
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol caller gets itself back as the result.
					retval = exp;
				}
				else
				{
					// A non-symbol caller with an unmatched argument list is rejected as outside
					// the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}
		
		/// <summary>
		/// Copies keep the same closureid but bind to the given environment; null for globals is
		/// accepted because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new QueryClosure8(this.closureid, env, null);
			}
		}
	} 
