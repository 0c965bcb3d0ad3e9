/*
 * Rewrites a declarations form held in FileDecls after correcting the type of one member. The work
 * is split into pattern-matching methods over s-expressions: each returns a binding frame on a
 * match and KStream.theEmptyStream otherwise. BindSingleArgument2 and ProcessCallArguments bind
 * FileDecls, V and T, which RunQuery later looks up in its environment. RunQuery sets default
 * variables and calls EvaluateClauseAlternatives, which splits the head of FileDecls into a
 * functor, an optional name segment and a body list. RunQuery then rewrites that body through
 * ChangeSubDeclType or, for properties, through ExpandAlternatives. Finally it rebuilds the form
 * in one of three shapes, chosen by the Skeleton and WebClass flags that the matched clause left
 * behind.
 */
namespace TyperCorrector
{
	public partial class TypeCorrectionRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches an argument list of exactly one element. The test passes only when exp is
		/// non-nil and its cdr is nil, so (d) binds FileDecls to d, while () or (d e) give the
		/// empty stream. The extended frame is returned as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (! (((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FileDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an expression that the WFE functor check accepts against the Epair symbol.
		/// The checked value replaces exp, and its cdr (the operands) goes to BindTwoArguments. A
		/// null from the check means no match and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair))) == null)))
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands: for (a b), V is bound to a and then T to b on the same
		/// frame. Any other length, including nil, fails with the empty stream, and no frame with
		/// partial bindings is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.V, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the whole correction. The env passed in must resolve V, T and FileDecls as well as
		/// every library procedure looked up below. The five defineVariable calls set Skeleton to
		/// TRUE, WebClass to FALSE, and InternalExps, FileFunctor and FileName to nil; these are
		/// the values used when no clause reassigns them. Each step's stream is forced at once, so
		/// its assignment is carried out before a later step reads the variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.Skeleton, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.WebClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.FileFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.FileName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
			// CorrectingSub is assigned with setVariable rather than defined locally like the
			// defaults above. It stays TRUE until the reset after the body has been rewritten.
			env.setVariable(SymbolCatalog.CorrectingSub, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.MemberCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)))).forceAllSolutions();
			// MemberCompleteName, defined just above, joins the current lowercase module name, the
			// DotSeparator atom and V through StringAppend; the property tests below use it.
			// EvaluateClauseAlternatives then fills InternalExps, FileFunctor, FileName and the
			// two flags from the head of FileDecls. It must run before the signature is taken,
			// because ChangeSubDeclObtainSignature reads InternalExps.
			EvaluateClauseAlternatives(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.SubDeclSignature, env.lookupVariable(SymbolCatalog.ChangeSubDeclObtainSignature).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.IsEvent, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAnEventDecl).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.SubDeclSignature).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)))).forceAllSolutions();
			// SubDeclSignature and IsEvent were defined above from V and InternalExps, and the
			// event test was evaluated in ExternalParentEnv. Here, TyperIsAProp on the full member
			// name is evaluated in ParentEnv. The head is compared by reference to the FALSE
			// object, so any other value counts as a property and sends control to
			// ExpandAlternatives.
			if ((! (((object) (env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAProp).apply(env.lookupVariable(SymbolCatalog.MemberCompleteName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))))
			{
				ExpandAlternatives(env, globals).forceAllSolutions();
			}
			else
			{
				// Non-property branch: ChangeSubDeclType receives IsEvent, a new Epair of V and T,
				// and the current body, and its result replaces InternalExps.
				env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.ChangeSubDeclType).apply(env.lookupVariable(SymbolCatalog.IsEvent).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals)).forceAllSolutions();
			}
			// The flag is cleared only after InternalExps holds its final body, so it stays TRUE
			// through the whole rewrite.
			env.setVariable(SymbolCatalog.CorrectingSub, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
			// Picks the returned form. If InternalExps is empty, as the fallback clause leaves it,
			// FileDecls itself is returned. Otherwise: Skeleton FALSE (set by FinishAsFailure)
			// gives FileFunctor applied to the body elements. WebClass FALSE (primary match) gives
			// FileFunctor applied to FileName and then one AmpClass form over the body. Otherwise,
			// the same shape is built with AmpVbObjectWebClass. Example: after a primary match
			// with F = f, Name covering (n) and body (b c), the result is f applied to n and
			// AmpClass over b c.
			return (((object) (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((((object) (env.lookupVariable(SymbolCatalog.Skeleton).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.FileFunctor).apply(env.lookupVariable(SymbolCatalog.InternalExps).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals) : ((((object) (env.lookupVariable(SymbolCatalog.WebClass).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.FileFunctor).apply(env.lookupVariable(SymbolCatalog.FileName).crossAppend(env.lookupVariable(SymbolCatalog.AmpClass).apply(env.lookupVariable(SymbolCatalog.InternalExps).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals) : env.lookupVariable(SymbolCatalog.FileFunctor).apply(env.lookupVariable(SymbolCatalog.FileName).crossAppend(env.lookupVariable(SymbolCatalog.AmpVbObjectWebClass).apply(env.lookupVariable(SymbolCatalog.InternalExps).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))) : env.lookupVariable(SymbolCatalog.FileDecls);
		}
		
		/// <summary>
		/// Applies up to three property rewrites in the fixed order Let, Set, Get, keyed by the
		/// LetPrefix, SetPrefix and GetPrefix atoms. Each accepted test calls ChangePropType with
		/// its prefix, an Epair of V and T, and the current InternalExps, then stores the result
		/// back. A member that passes all three tests therefore gets three cumulative rewrites. A
		/// rejected test gives TRUE and leaves InternalExps alone. Unlike the TyperIsAProp check,
		/// these results are read directly, without Eval.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((((object) (env.lookupVariable(SymbolCatalog.TyperIsAPropLet).apply(env.lookupVariable(SymbolCatalog.MemberCompleteName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.ChangePropType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.LetPrefix)).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			((((object) (env.lookupVariable(SymbolCatalog.TyperIsAPropSet).apply(env.lookupVariable(SymbolCatalog.MemberCompleteName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.ChangePropType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.SetPrefix)).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			// The Get step's assignment stream, or TRUE, is this method's result; RunQuery forces
			// it.
			return (((object) (env.lookupVariable(SymbolCatalog.TyperIsAPropGet).apply(env.lookupVariable(SymbolCatalog.MemberCompleteName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead())) == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.ChangePropType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.GetPrefix)).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.InternalExps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}
		
		/// <summary>
		/// Tries three patterns on the head of FileDecls, each starting from an empty frame, and
		/// commits to the first that matches. Only the first solution's frame is adjoined, so the
		/// Finish method can look up F, Name and Exps. Order matters: once its WFE check passes,
		/// MatchFirstClause2 accepts any non-nil compound. Testing it before MatchSecondClause2
		/// would therefore hide the more specific name-plus-body shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.FileDecls).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((! (((object) (result = TryPrimaryMatch(head, emptyFrame, env, globals))) == ((object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
			{
				// Primary shape: FinishBodyEvaluation copies F, Name and Exps and leaves Skeleton
				// TRUE and WebClass FALSE, which makes RunQuery wrap the body in AmpClass.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
				return FinishBodyEvaluation(env, globals);
			}
			if ((! (((object) (result = MatchSecondClause2(head, emptyFrame, env, globals))) == ((object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
			{
				// Functor, name segment, then a trailing AmpVbObjectWebClass form;
				// FinishWithSuccess also sets WebClass.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
				return FinishWithSuccess(env, globals);
			}
			if ((! (((object) (result = MatchFirstClause2(head, emptyFrame, env, globals))) == ((object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
			{
				// Functor followed by a plain list; FinishAsFailure clears Skeleton, so RunQuery
				// rebuilds a flat form without FileName.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
				return FinishAsFailure(env, globals);
			}
			// No shape matched: the empty PairFrame is adjoined and InternalExps is set to nil,
			// which makes RunQuery return FileDecls unchanged.
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
			return env.setVariable(SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Clearing Skeleton is what selects the flat rebuild in RunQuery; FileName keeps its nil
		/// default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAsFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.Skeleton, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
			env.setVariable(SymbolCatalog.FileFunctor, env.lookupVariable(SymbolCatalog.F)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.Exps));
		}
		
		/// <summary>
		/// Passes the expression through wfeCheckExpression. A null result fails; otherwise the
		/// checked value is treated as a Compound and bound by BindClauseHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) == null)))
			{
				return BindClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (f a b), F is bound to f and the remaining (a b) goes to BindRestSegment. Nil fails
		/// because there is no functor to bind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp) == ((object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Exps to a SegmentAtom running from exp to nil, which is the whole remaining list.
		/// For (a b), Exps covers a and b; an empty rest still matches, with an empty segment. The
		/// frame is returned as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		
		/// <summary>
		/// Setting WebClass to TRUE while Skeleton keeps its TRUE default makes RunQuery wrap the
		/// body with AmpVbObjectWebClass after FileName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.FileFunctor, env.lookupVariable(SymbolCatalog.F)).forceAllSolutions();
			env.setVariable(SymbolCatalog.WebClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
			env.setVariable(SymbolCatalog.FileName, env.lookupVariable(SymbolCatalog.Name)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.Exps));
		}
		
		/// <summary>
		/// Same WFE check as MatchFirstClause2, but the compound goes to the name-and-body binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) == null)))
			{
				return BindSecondClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds F to the first element, then searches the rest for a name segment followed by a
		/// single AmpVbObjectWebClass form; nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp) == ((object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveSegmentResults(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows the Name segment one element at a time from iseg. At each position it tests
		/// whether what remains is exactly one AmpVbObjectWebClass form. The SegmentAtom is bound
		/// once and changed with setEnd, so the binding in cframe always shows the current split.
		/// Trace for (n1 n2 (AmpVbObjectWebClass b c)): with three and then two elements remaining
		/// the test fails, and Name becomes (n1), then (n1 n2). The last element then matches, with
		/// Exps covering (b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentResults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame is the frame before Name is bound; the promise below holds it rather than
			// cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (segment))));
			while ((! (((object) (exp) == ((object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
			{
				if ((! (((object) (result = EvaluateSingleExpression(exp, cframe, env, globals))) == ((object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
				{
					// On a match, the found frame is interleaved with a GenericPromise. The
					// promise holds this object, the value 10, and the current position, segment
					// start, startFrame, env and globals, so the rest of the search waits until
					// the stream is forced.
					return result.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this)), 10, new object[] {exp, iseg, startFrame, env, globals}))));
				}
				exp = exp.cdr;
				// Moving the end forward extends Name to include the element just skipped.
				segment.setEnd(exp);
			}
			// Reached only when exp is nil, including when the rest was empty from the start.
			// EvaluateSingleExpression then returns the empty stream, so finding no split means no
			// match.
			return EvaluateSingleExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element list, the same test as in BindSingleArgument2, and hands
		/// that single element on as the body form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! ((((object) (exp)) == ((object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (! (((object) (exp.cdr)) == ((object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
			{
				return EvaluateBody(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The element must pass the functor check for AmpVbObjectWebClass; its operands become the
		/// body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVbObjectWebClass))) == null)))
			{
				return ProcessBodyExpressions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the operand list as both the current position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Exps covers every operand through the end of the list, so (AmpVbObjectWebClass b c)
		/// gives Exps covering b and c. A form with no operands still matches, with an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		
		/// <summary>
		/// WebClass and Skeleton keep their defaults here, which RunQuery reads as the AmpClass
		/// wrapping.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.FileFunctor, env.lookupVariable(SymbolCatalog.F)).forceAllSolutions();
			env.setVariable(SymbolCatalog.FileName, env.lookupVariable(SymbolCatalog.Name)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.InternalExps, env.lookupVariable(SymbolCatalog.Exps));
		}
		
		/// <summary>
		/// The first pattern tried. After the WFE check, the compound goes to EvaluateSequence,
		/// whose frame must supply F, Name and Exps for FinishBodyEvaluation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryPrimaryMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) == null)))
			{
				return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
}
