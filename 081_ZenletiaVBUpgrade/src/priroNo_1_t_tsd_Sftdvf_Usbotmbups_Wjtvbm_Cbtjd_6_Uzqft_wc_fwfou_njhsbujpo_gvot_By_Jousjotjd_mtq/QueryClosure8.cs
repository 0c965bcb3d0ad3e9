#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// Each instance is one closure: the id given at construction decides which MatchClosureNArgs
	/// and ClosureNBody pair apply runs, and the environment passed to the base constructor is the
	/// one every body extends with its match frame.
	/// </summary>
	[System.Serializable]
	public class QueryClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 8: binds its single argument to Exp and returns the one-binding
		/// frame as the result stream, or the empty stream when the argument count is not one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure8Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is true only for a one-element list: nil makes the inner conditional true,
			// and a non-nil cdr makes it true too, and both are negated. So (x) passes, while ()
			// and (x y) both fall to the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The frame holds only Exp; apply extends the closure's env with it before
				// Closure8Body runs.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in the closure's env extended with the Exp frame. Defines ColArgs as NewKeyword
		/// applied to a Constructor call and a ParamKeyword call, then hands Exp and ColArgs to
		/// ChangeCalleventparams. Closure0Body takes the same steps with SecondConstructorArgList
		/// in place of ConstructorArgList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure8Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envv100 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom s100 = SymbolRegistry.ColArgs;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable105 = env.lookupVariable(SymbolRegistry.NewKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable106 = env.lookupVariable(SymbolRegistry.Constructor);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c100 = SymbolAtomTable.ConstructorArgList;
			
			// ConstructorArgList is a shared cache in SymbolAtomTable: the first call that finds
			// it null builds a one-element list holding ConstructorArgAtom and stores it, and
			// later calls, here and in Closure2Body, reuse that same list.
			if ((SymbolAtomTable.ConstructorArgList == null)) {
				c100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SymbolAtomTable.ConstructorArgList = c100;
				
			}
			// Builds NewKeyword(Constructor(list), ParamKeyword()) and defines ColArgs to it in
			// envv100, which is env itself; the definition is forced with forceAllSolutions before
			// the next line reads ColArgs back.
			envv100.defineVariable(s100, lookupVariable105.apply(lookupVariable106.apply(c100, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			// Returns ChangeCalleventparams applied to the two-element list (Exp ColArgs).
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 2: the same one-argument test as the other single-argument matchers,
		/// after which the argument must be a VbSubDecl form, so frame building is left to
		/// MatchVbSubDecl starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchVbSubDecl(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression against VbSubDecl is cast to Compound
		/// and its cdr, the declaration's fields, goes to BindVbSubDeclFields; a null result fails
		/// the match with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindVbSubDeclFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly seven fields and binds them in order to Modifiers, Type, MethodName,
		/// Args, Imps, Body and HandlesName, advancing exp one cell after each; six or eight fields
		/// give the empty stream. Closure2Body rebuilds the VbSubDecl from these seven names in
		/// this same order, so the two must stay in step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbSubDeclFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrites one matched VbSubDecl. The order of steps matters: EventArgName must exist
		/// before Body is rebuilt and before ProcessArgsSegment, whose rewrite reads both, and the
		/// returned form reads Body only after those steps so that it carries the rewritten body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// EventArgName is fixed to the ListItemC atom; it names the extra VbArg parameter in
			// the returned form and the object that the assignment added by ProcessVbArg writes
			// through.
			env.defineVariable(SymbolRegistry.EventArgName, SymbolAtomTable.ListItemC).forceAllSolutions();
			
			// Body becomes Seq applied to two lists joined by crossAppend rather than nested:
			// first the result of RubyEventTdbgCancelParameterCorrection on (EventArgName Args),
			// then the old Body's elements. If the correction yields (s1) and Body is (b1 b2), Seq
			// receives (s1 b1 b2).
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTdbgCancelParameterCorrection).apply(env.lookupVariable(SymbolRegistry.EventArgName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			// ProcessArgsSegment can replace Body again when the declaration has exactly one VbArg
			// argument that Body assigns; any other argument shape leaves Body as set above. Its
			// stream is forced here so that Body is final before it is read for the result.
			ProcessArgsSegment(env, globals).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = env.lookupVariable(SymbolRegistry.Seq);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult2 = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult3 = env.lookupVariable(SymbolRegistry.Segment);
			// First parameter of the returned segment: VbArg(FALSE, Object(), NilOperand).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult4 = env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult5 = env.lookupVariable(SymbolRegistry.VbArg);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom fresult6 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult7 = env.lookupVariable(SymbolRegistry.Constructor);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c300 = SymbolAtomTable.ConstructorArgList;
			
			// Same cached ConstructorArgList as in Closure8Body; it is built only if no earlier
			// call has stored it.
			if ((SymbolAtomTable.ConstructorArgList == null)) {
				c300 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SymbolAtomTable.ConstructorArgList = c300;
				
			}
			// Returns Seq applied to a one-element list holding
			// ChangeRubyEventParamsToWfcEvents(Segment(VbArg(FALSE, Object(), NilOperand),
			// VbArg(FALSE, Constructor(list), EventArgName)), VbSubDecl(...)). The VbSubDecl keeps
			// the matched Modifiers, Type, MethodName, Args, Imps and HandlesName, and takes Body
			// as it stands after the steps above.
			return fresult.apply(fresult2.apply(fresult3.apply(fresult4.crossCons(fresult5.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) fresult6).crossCons(fresult7.apply(c300, null, globals).crossCons(env.lookupVariable(SymbolRegistry.EventArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matches the value of Args against a segment holding exactly one VbArg. On success it
		/// extends env with the F1, Type1 and ArgName frame and continues in ProcessVbArg, so
		/// ArgName is visible there and in the closures ReplaceBody builds from that environment.
		/// Any other shape, including zero or several arguments, returns Compound.nil and leaves
		/// Body untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgsSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest = env.lookupVariable(SymbolRegistry.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable previousFrameBinding = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference comparison with theEmptyStream, the value every
			// matcher in this class returns when a pattern does not fit.
			if (!((previousFrameBinding = MatchArgsSegment(rest, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The extended environment lives only in this call and what it passes on;
				// ProcessVbArg and the closures created under it are the only code that sees
				// ArgName.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) previousFrameBinding.getHead());
				return ProcessVbArg(env, globals);
			}
			else
			{
				previousFrameBinding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Defines ResArg as IdKeyword(ArgName), then asks IsVarAsignedQ with (FALSE ResArg Body).
		/// Only a non-FALSE head leads to the rewrite, and the method returns the setVariable
		/// stream in that case and TRUE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessVbArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolRegistry.ResArg, env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable j;
			// When the argument is assigned in Body, Body becomes Seq(rewritten Body,
			// Assign(DotKeyword(IdKeyword(EventArgName), IdKeyword(list)), ResArg)), so an
			// assignment from ResArg to that DotKeyword target follows the rewritten statements.
			if (!(env.lookupVariable(SymbolRegistry.IsVarAsignedQ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.ResArg).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment envv200 = env;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom s200 = SymbolRegistry.Body;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable205 = env.lookupVariable(SymbolRegistry.Seq);
				// ReplaceBody is called before the Seq is built: it defines EvalNewStruct and
				// SchReplaceTempFunction in this env and returns SchReplaceTempFunction applied to
				// the current Body.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = ReplaceBody(env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult2 = env.lookupVariable(SymbolRegistry.Assign);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult3 = env.lookupVariable(SymbolRegistry.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult4 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult5 = env.lookupVariable(SymbolRegistry.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c200 = SymbolAtomTable.IdKeywordArgList;
				
				// IdKeywordArgList is a cached one-element list holding IdKeywordArgAtom, shared
				// with ProcessEventArgs and built on first use when it is null.
				if ((SymbolAtomTable.IdKeywordArgList == null)) {
					c200 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdKeywordArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					SymbolAtomTable.IdKeywordArgList = c200;
					
				}
				j = envv200.setVariable(s200, lookupVariable205.apply(fresult.crossCons(fresult2.apply(fresult3.apply(fresult4.crossCons(fresult5.apply(c200, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// No assignment to the argument was found, so Body is kept and TRUE is returned
				// for the caller to force.
				j = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return j;
		}
		
		/// <summary>
		/// Installs the rewrite closures in env and applies SchReplaceTempFunction to (Body). All
		/// of them are built over this env, the one that holds the ArgName frame, which is how
		/// closure 7 can compare assignment targets with ArgName. Closures 5 and 6 look up
		/// SchReplaceTempFunction and EvalNewStruct by name through that env, so these definitions
		/// must be in place before the final line runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// EvalNewStruct is closure 3, which Closure5Body calls to rebuild a structure once one
			// of its elements has changed.
			env.defineVariable(SymbolRegistry.EvalNewStruct, new QueryClosure8(3, env, globals)).forceAllSolutions();
			// SchReplaceTempFunction is defined four times in a row in the same env: first to its
			// own symbol, then to closures 4, 5 and 7.
			env.defineVariable(SymbolRegistry.SchReplaceTempFunction, SymbolRegistry.SchReplaceTempFunction).forceAllSolutions();
			env.defineVariable(SymbolRegistry.SchReplaceTempFunction, new QueryClosure8(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolRegistry.SchReplaceTempFunction, new QueryClosure8(5, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolRegistry.SchReplaceTempFunction, new QueryClosure8(7, env, globals)).forceAllSolutions();
			
			// The one-element list (Body) fits the single-argument matchers of closures 4, 5 and
			// 7.
			return env.lookupVariable(SymbolRegistry.SchReplaceTempFunction).apply(env.lookupVariable(SymbolRegistry.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 7: one argument, which must be an Assign form. The result can hold
		/// several frames, because MatchAssignOperands builds it with flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure7Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchAssign(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-null result from the functor check against Assign means its operands follow in the
		/// cdr; a null result fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Assign)) != null)
			{
				return MatchAssignOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one operand. The first operand is matched as an IdKeyword target, giving
		/// a frame with IdName; call label 3 keeps a frame only if IdName equals ArgName; call
		/// label 4 then binds Value from the remaining operands, which must be exactly one. So
		/// Assign(IdKeyword(n), v) yields the frame {IdName n, Value v} only when n equals ArgName,
		/// and Assign(IdKeyword(n)) with no value yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty operand list fails before any flatmap is set up.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = MatchAssignTarget(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult2 = fresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
				return fresult2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reached through call label 4 with the frame that passed the name check; it adds Value
		/// only when exactly one operand remains, so an Assign with three or more operands fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Value, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in an env extended with the target frame, so IdName comes from the match and
		/// ArgName from the environment ProcessArgsSegment built; returns EqualQ applied to (IdName
		/// ArgName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsArgNameTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.EqualQ).apply(env.lookupVariable(SymbolRegistry.IdName).crossCons(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The assignment target must be an IdKeyword form; no other target shape is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchIdKeyword(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the check against IdKeyword fails the target match.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeyword)) != null)
			{
				return BindIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// IdKeyword must carry exactly one operand, which is bound as IdName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IdName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rebuilds the assignment with target IdKeyword(ArgName) and the value wrapped by
		/// MakeResExprBoolean. Because call label 3 required IdName to equal ArgName, the rebuilt
		/// target names the same identifier as the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure7Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.MakeResExprBoolean).apply(env.lookupVariable(SymbolRegistry.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 5: one argument, which MatchStructure splits into Functor, Rest and
		/// OriginalStructure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure5Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchStructure(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// MatchCompound yields the frame with Functor and Rest; flatmap with call label 0 then
		/// adds OriginalStructure bound to exp. The exp captured for label 0 is this method's
		/// parameter, not the value reassigned inside MatchCompound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = null;
			fresult = MatchCompound(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult2 = fresult;
			return fresult2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Reached through call label 0; adds OriginalStructure to the frame it receives and
		/// returns that frame as a one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OriginalStructure, exp));
			return cframe;
		}

		/// <summary>
		/// wfeCheckExpression returning null fails the match; any other result is cast to Compound
		/// and split by BindFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Functor to the first element and passes the rest of the list on; an empty compound
		/// fails. For (f a b), Functor is f and BindRest receives (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom wrapping the remaining list and returns the frame. It has no
		/// failing case, so a compound holding only a functor gets Rest over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds a compound only when at least one of its elements is changed by
		/// SchReplaceTempFunction, and otherwise returns the original object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure5Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ChangedQ is defined as FALSE before the mapping because closure 6, built over this
			// same environment, sets it to TRUE when an element comes back different.
			env.defineVariable(SymbolRegistry.ChangedQ, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			
			// NewElements is MapSegment of closure 6 over Rest; closure 6 returns every element,
			// changed or not, so NewElements keeps the original length and order.
			env.defineVariable(SymbolRegistry.NewElements, env.lookupVariable(SymbolRegistry.MapSegment).apply(new QueryClosure8(6, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			// If no element changed, OriginalStructure is returned as it is; otherwise
			// EvalNewStruct receives (OriginalStructure Functor NewElements), in the order closure
			// 3 binds OldStruct, Functor and NewElements.
			return (object) env.lookupVariable(SymbolRegistry.ChangedQ).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.OriginalStructure) : env.lookupVariable(SymbolRegistry.EvalNewStruct).apply(env.lookupVariable(SymbolRegistry.OriginalStructure).crossCons(env.lookupVariable(SymbolRegistry.Functor).crossCons(env.lookupVariable(SymbolRegistry.NewElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 6: the same exactly-one test as the other single-argument matchers,
		/// binding the argument as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure6Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies SchReplaceTempFunction to X and keeps the result as Res. Res is returned in both
		/// branches, so MapSegment in Closure5Body collects every element whether or not it
		/// changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure6Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolRegistry.Res, env.lookupVariable(SymbolRegistry.SchReplaceTempFunction).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe4;
			// cframe4 inverts the EqQ result: a non-FALSE EqQ of X and Res gives FALSE, meaning
			// nothing changed, and a FALSE EqQ gives TRUE, which makes the next statement set
			// ChangedQ, defined by Closure5Body, to TRUE.
			if (!(env.lookupVariable(SymbolRegistry.EqQ).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable freturn20 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				cframe4 = freturn20;
			}
			else
			{
				cframe4 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(cframe4.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.ChangedQ, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Res);
		}

		/// <summary>
		/// Matcher for closure 4: one argument, bound as X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure4Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns X unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure4Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.X);
		}
		
		/// <summary>
		/// Matcher for closure 3: exactly three arguments, bound in order to OldStruct, Functor and
		/// NewElements, the order Closure5Body passes them to EvalNewStruct; two or four arguments
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OldStruct, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Functor, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewElements, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds NewStruct in two steps and returns it. Both steps are forced before NewStruct is
		/// read back at the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// First step: if NullQ applied to env.optimize() is FALSE, Eval(Functor,
			// env.optimize()) is applied to the spliced NewElements; otherwise Functor itself is
			// applied to them.
			env.defineVariable(SymbolRegistry.NewStruct, env.lookupVariable(SymbolRegistry.NullQ).apply(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.Eval).apply(env.lookupVariable(SymbolRegistry.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.Functor).apply(env.lookupVariable(SymbolRegistry.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult7 = env.lookupVariable(SymbolRegistry.NullQ);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c400 = SymbolAtomTable.NullQArgList;
			
			// NullQArgList is built once as a one-element list whose element is Compound.nil, then
			// reused from SymbolAtomTable.
			if ((SymbolAtomTable.NullQArgList == null)) {
				c400 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SymbolAtomTable.NullQArgList = c400;
				
			}
			// Second step: NullQ is applied to that cached list. When its head is FALSE, cframe3
			// becomes TRUE and NewStruct is replaced by Compound.nil applied to (OldStruct
			// NewStruct); when its head is not FALSE, NewStruct is kept.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = fresult7.apply(c400, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe3;
			if (!(cframe.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable freturn21 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				cframe3 = freturn21;
			}
			else
			{
				cframe3 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(cframe3.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.NewStruct, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.apply(env.lookupVariable(SymbolRegistry.OldStruct).crossCons(env.lookupVariable(SymbolRegistry.NewStruct).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			
			return env.lookupVariable(SymbolRegistry.NewStruct);
		}
		
		/// <summary>
		/// Args must be a SegmentAtom; its segmentValue list goes to MatchSingleArgsElement, and
		/// any other Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSingleArgsElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment must hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgsElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchVbArgFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must pass the functor check against VbArg; its fields follow in the cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindVbArgFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly three VbArg fields, bound to F1, Type1 and ArgName; ArgName is the name
		/// IsArgNameTarget compares with and Closure7Body writes to.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbArgFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matcher for closure 1: exactly two arguments, bound to EventParamName and Args; one or
		/// three arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 1, which is entirely the work of ProcessEventArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessEventArgs(env, globals);
		}
		
		/// <summary>
		/// Same shape test as ProcessArgsSegment, but the argument name is bound as ValueVariable.
		/// With one VbArg argument it returns Segment(Def(ValueVariable, Boolean(),
		/// DotKeyword(IdKeyword(EventParamName), IdKeyword(list)))); with any other Args it returns
		/// Segment applied to an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessEventArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest = env.lookupVariable(SymbolRegistry.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable previousFrameBinding = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((previousFrameBinding = MatchEventArgsSegment(rest, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The match frame is adjoined so that ValueVariable can be looked up below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) previousFrameBinding.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = env.lookupVariable(SymbolRegistry.Segment);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult2 = env.lookupVariable(SymbolRegistry.Def);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult3 = env.lookupVariable(SymbolRegistry.ValueVariable);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult4 = env.lookupVariable(SymbolRegistry.Boolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult5 = env.lookupVariable(SymbolRegistry.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult6 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult7 = env.lookupVariable(SymbolRegistry.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c200 = SymbolAtomTable.IdKeywordArgList;
				
				// Same cached IdKeywordArgList as in ProcessVbArg.
				if ((SymbolAtomTable.IdKeywordArgList == null)) {
					c200 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdKeywordArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					SymbolAtomTable.IdKeywordArgList = c200;
					
				}
				return fresult.apply(fresult2.apply(fresult3.crossCons(fresult4.crossCons(fresult5.apply(fresult6.crossCons(fresult7.apply(c200, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				previousFrameBinding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) previousFrameBinding.getHead());
				// No ValueVariable is needed on this path, since Segment is applied to an empty
				// list.
				return env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// Args must be a SegmentAtom; any other Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSingleEventArg(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment must hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleEventArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchEventVbArgFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must pass the functor check against VbArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventVbArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindEventVbArgFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the third field to ValueVariable rather than ArgName, which is the only difference
		/// from BindVbArgFields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventVbArgFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ValueVariable, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matcher for closure 0: the same exactly-one test, binding the argument as Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same steps as Closure8Body, except that the Constructor call uses the separately cached
		/// SecondConstructorArgList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Closure0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment e600 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom s600 = SymbolRegistry.ColArgs;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable605 = env.lookupVariable(SymbolRegistry.NewKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupVariable606 = env.lookupVariable(SymbolRegistry.Constructor);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c600 = SymbolAtomTable.SecondConstructorArgList;
			
			// SecondConstructorArgList is a one-element list holding SecondConstructorArgAtom,
			// built on first use and stored for later calls.
			if ((SymbolAtomTable.SecondConstructorArgList == null)) {
				c600 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.SecondConstructorArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SymbolAtomTable.SecondConstructorArgList = c600;
				
			}
			e600.defineVariable(s600, lookupVariable605.apply(lookupVariable606.apply(c600, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction objects created in this class: label
		/// picks the step, state holds the values captured when the function was made, and arg is
		/// the current stream element, a frame for every label except 2, which receives one
		/// solution value.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
				{
					// Label 0, from MatchStructure, with state {exp, env, globals}: adds
					// OriginalStructure to the frame.
					result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 1:
				{
					// Labels 1, 5 and 6 come from apply's CallXOperator path with state {globals};
					// each extends the closure's own env with the frame and runs the body of
					// closure 5, 7 or 2 respectively. The extended env is stored in the static
					// InternalFunction.addjoinresult before being passed on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					result = Closure5Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}

				case 2:
				{
					// Label 2 filters one solution of a multi-valued IsArgNameTarget result: any
					// value other than FALSE yields the frame captured in state[0], and FALSE
					// drops it.
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}

				case 3:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult3 = null;
					// Label 3 checks the target frame against ArgName in state[0]'s env extended
					// with that frame. An empty result drops the frame; a singleton keeps it
					// unless it is FALSE; a result with several values is flatmapped through label
					// 2, so the frame is emitted once for each non-FALSE value.
					fresult3 = IsArgNameTarget(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (!(fresult3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (fresult3.isSingletonStream())
						{
							if (!(fresult3 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								return arg;
							}
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult4 = fresult3;
							return fresult4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { arg }));
						}
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}

				case 4:
				{
					// Label 4, with state {remaining operands, env, globals}: binds Value into the
					// frame that passed label 3.
					result = BindAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 5:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					result = Closure7Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}

				case 6:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					result = Closure2Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
			}
			// A label outside 0 to 6 matches no case and returns null.
			return result;
		}

		/// <summary>
		/// Selects the closure apply runs; ids 0 to 8 have cases there, and getcopy carries the id
		/// over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; globals is not stored, since apply and call receive it
		/// directly.
		/// </summary>
		public QueryClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args for the closure chosen by closureid and, on success, runs its body in env
		/// extended with the head frame. When the match is the empty stream, the result is the
		/// empty stream if exp is CallXOperator, exp itself if it is a SymbolAtom, and otherwise an
		/// OutOfTheLanguageException, including for a null exp. A closureid outside 0 to 8 matches
		/// no case, so cframe and result stay null and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			switch (closureid)
			{
				// Closure 7: with CallXOperator, every Assign frame is flatmapped through call
				// label 5; otherwise only the head frame is rewritten.
				case 7:
				cframe = MatchClosure7Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == SymbolRegistry.CallXOperator))
					{
						result = Closure7Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult15 = cframe;
						result = fresult15.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
				
				case 6:
				cframe = MatchClosure6Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure6Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
				// Closure 5: with CallXOperator, every structure frame goes through call label 1;
				// otherwise only the head frame is used.
				case 5:
				cframe = MatchClosure5Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == SymbolRegistry.CallXOperator))
					{
						result = Closure5Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult13 = cframe;
						result = fresult13.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
				
				case 4:
				cframe = MatchClosure4Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure4Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
				case 3:
				cframe = MatchClosure3Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure3Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
				case 8:
				cframe = MatchClosure8Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure8Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
				// Closure 2: with CallXOperator, every VbSubDecl frame goes through call label 6;
				// otherwise only the head frame is used.
				case 2:
				cframe = MatchClosure2Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == SymbolRegistry.CallXOperator))
					{
						result = Closure2Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult17 = cframe;
						result = fresult17.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
				
				case 1:
				cframe = MatchClosure1Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure1Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
				case 0:
				cframe = MatchClosure0Args(args, env, globals);
				if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Closure0Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()), globals);
				}
				break;
				
			}
			// The fallback tests cframe, not result, so a body that returns the empty stream after
			// a successful match is passed back as it is.
			if ((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolRegistry.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new closure with the same id over the given env; globals is passed as null,
		/// which the constructor never reads.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure8(closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
		}
	}
}
