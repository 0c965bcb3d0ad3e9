/*
 * Implements five related rewrite rules as one closure class, and closureid picks which one apply
 * runs. Each rule checks its argument list against a pattern, binds pattern variables into a
 * Frame, and adjoins that frame onto the captured environment. It then builds its result by
 * applying functions looked up in that environment. Rules 4 and 3 take one VbSubDecl term with
 * seven fields, put extra items at the front of its Body, and return it in a Seq beside a
 * two-VbArg segment passed to ChangeRubyEventParamsToWfcEvents. Rule 2 binds Pairs and returns a
 * rule-3 closure, and rule 0 maps a rule-1 closure over Args and flattens what it yields. Rule 1
 * searches TargetProps for an Epair keyed by a VbArg's value variable and emits one Def;
 * multi-solution matching runs lazily through streams that call resumes by label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	
	/// <summary>
	/// One class serves all five rules. The closureid set by the constructor chooses the rule, and
	/// call is the continuation target for the streams those rules build. Every instance keeps the
	/// environment given to the base constructor, so variables bound by an earlier rule stay
	/// visible to closures it creates.
	/// </summary>
	[System.Serializable]
	public class RuleClosure9: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry match for rule 4. args must hold exactly one element, which is then checked as a
		/// VbSubDecl term. The frame starts empty, so the result frame holds only the seven fields
		/// bound further down.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local Let* Bindings
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Match Tests
			if (!(
				(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				||
				(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return MatchFunctorHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else{
				// A missing or extra argument fails the match with the empty stream, which apply
				// treats as no match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Succeeds only for a VbSubDecl functor application. The helper returns the checked term,
		/// whose cdr holds the fields, or null on a mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null){
				return BindSevenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the seven fields by position in the order Modifiers, Type, MethodName, Args, Imps,
		/// Body, HandlesName. ExecuteRelation rebuilds the term in the same order, so changing
		/// either order would swap fields in the output. Any other field count fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp.Length() == 7){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// The frame itself is returned as the single solution, and callers read it back
				// with getHead.
				return cframe;
			}
			else{
				// Seven is required exactly; six or eight fields give no solution.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 4 body, run once the seven fields have been adjoined to the environment. It first
		/// replaces Body with a Seq of five Def terms followed by the old Body elements. It then
		/// returns a Seq holding a ChangeRubyEventParamsToWfcEvents call, whose arguments are a
		/// segment of two VbArg terms and the VbSubDecl rebuilt from the bound fields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRelation (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Locals
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstDefinition;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondDefinition;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdDefinition;

			// Body
			seq = env.lookupVariable(SymbolRegistry.Seq);

			// Def of DefNameA as an Integer, with ListItemG as its value.
			firstDefinition = env.lookupVariable(SymbolRegistry.Def).apply(SymbolAtomTable.DefNameA.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

			// Def of DefNameB as an Integer. Its value is a Dot of a ValInArray term and Id
			// IdAtomE. The ValInArray term indexes, by ListItemG, a Dot of the IdAtomA cast to the
			// ConstructorAtomB constructor and Id IdAtomC. Each IdList or ConstructorList field is
			// built on first use through ?? and the assignment, then reused on later runs.
			secondDefinition = env.lookupVariable(SymbolRegistry.Def).apply(SymbolAtomTable.DefNameB.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(
				env.lookupVariable(SymbolRegistry.ValInArray).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListA ?? (SymbolAtomTable.IdListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.ConstructorListB ?? (SymbolAtomTable.ConstructorListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorAtomB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListC ?? (SymbolAtomTable.IdListC = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomC, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListE ?? (SymbolAtomTable.IdListE = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

			// Same shape as secondDefinition, with Id IdAtomD where secondDefinition has Id
			// IdAtomC.
			thirdDefinition = env.lookupVariable(SymbolRegistry.Def).apply(SymbolAtomTable.DefNameC.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(
				env.lookupVariable(SymbolRegistry.ValInArray).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListA ?? (SymbolAtomTable.IdListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.ConstructorListB ?? (SymbolAtomTable.ConstructorListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorAtomB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListD ?? (SymbolAtomTable.IdListD = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomD, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.IdListE ?? (SymbolAtomTable.IdListE = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdAtomE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

			// Body is read before it is overwritten. crossAppend splices the old Body elements
			// after the DefNameD and DefNameE Defs instead of nesting them as one item. The stream
			// returned by setVariable is forced with forceAllSolutions before the return statement
			// looks Body up again.
			env.setVariable(SymbolRegistry.Body, seq.apply(firstDefinition.crossCons(secondDefinition.crossCons(thirdDefinition.crossCons(env.lookupVariable(SymbolRegistry.Def).apply(SymbolAtomTable.DefNameD.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Def).apply(SymbolAtomTable.DefNameE.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)).forceAllSolutions();

			// The rebuilt VbSubDecl reuses every field unchanged except Body. Both VbArg terms
			// carry FALSE as their first field. The first pairs an Object type with NilOperand,
			// and the second pairs a ConstructorAtomF constructor with ListItemC.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.ConstructorListF ?? (SymbolAtomTable.ConstructorListF = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorAtomF, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}


		/// <summary>
		/// Rule 2 match: exactly one argument, bound as Pairs. Its shape is not checked here; only
		/// AssertAndQuery reads it, through the rule-3 closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local Let* Bindings
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Match Tests
			if (!(
				(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				||
				(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				// The same one-element test as EvaluateHead guards this binding, so an empty list
				// or two arguments give no solution.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Pairs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));

				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Returns a rule-3 closure over the environment that now holds Pairs. When it is later
		/// applied to a VbSubDecl term, it sees both that binding and the term's own fields, which
		/// makes rule 2 a curried first step of rule 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateStageThree (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new RuleClosure9(3, env, globals);
		}


		/// <summary>
		/// Rule 3 entry match, the same shape as EvaluateHead: one argument, checked as a VbSubDecl
		/// term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local Let* Bindings
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Match Tests
			if (!(
				(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				||
				(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return MatchFunctorClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts only a VbSubDecl application and passes its field list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null){
				return BindDatabaseFacts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Same seven positional bindings as BindSevenArgs, and AssertAndQuery relies on this order
		/// when it rebuilds the term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDatabaseFacts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp.Length() == 7){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 3 body. Pairs comes from the environment captured by CreateStageThree, and the
		/// seven fields come from the frame that apply or call adjoined on top of it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertAndQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new Body is a Seq of the list returned by
			// RubyEventParamsToEventArgsPropsParameterCorrection, given ListItemC, Args and Pairs,
			// with the old Body elements appended after it. As in rule 4, Body is read before it
			// is replaced, and the setVariable stream is forced.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventParamsToEventArgsPropsParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Pairs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

			// Same output shape as ExecuteRelation. Here the two VbArg terms use constructors
			// built from NewEventSenderArg and NewEventArgs, which are looked up in the
			// environment rather than taken from SymbolAtomTable.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventSenderArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}


		/// <summary>
		/// Rule 0 match: exactly three arguments, bound in order as EventParamName, Args and
		/// TargetProps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local Let* Bindings
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Match Tests
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TargetProps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Applies a fresh rule-1 closure to each element of Args through MapSegment, then flattens
		/// the returned segments with SegmentFlatten. The rule-1 closure captures this environment,
		/// which is how each application sees EventParamName and TargetProps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentFlatten).apply(env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure9(1, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}


		/// <summary>
		/// Rule 1 match: exactly one argument, bound as Param.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local Let* Bindings
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Match Tests
			if (!(
				(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				||
				(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Param, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));

				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 1 body, which delegates straight to ResolveSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithEnv (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveSegments(env, globals);
		}


		/// <summary>
		/// Builds a segment from Param and TargetProps and matches it as a VbArg with three fields,
		/// followed by a segment that contains an Epair keyed by that VbArg's value variable. Only
		/// the first solution of this lazy match is used. On success it returns a Segment of one
		/// Def; otherwise it returns a Segment of no elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegments (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Locals
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segmentHead;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Body
			segmentHead = env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Param).crossCons(env.lookupVariable(SymbolRegistry.TargetProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();

			// The empty stream is compared by reference, so any other stream means at least one
			// frame was found.
			if (!((match = ExtractSegment(segmentHead, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				// Only the first frame is adjoined, so later solutions in match are never pulled.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));

				// Example: with ValueVariable v, Type1 T, EventParamName e and TargetName n, this
				// returns a Segment holding one Def of v with type T and value Dot(Id e, Id n).
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons(env.lookupVariable(SymbolRegistry.Type1).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.TargetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else{
				// No match: env is extended from PairFrame.nil instead of a match frame, and the
				// result is an empty Segment.
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));

				return env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}


		/// <summary>
		/// Accepts only a SegmentAtom and walks its element list; any other term gives no
		/// solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ExpandSegmentStream(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Matches the first element as a VbArg. For each frame that yields, matching continues
		/// with the remaining elements through call label 2. An empty list has no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentStream (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// GenericInternalFunction label 2 keeps exp.cdr, env and globals as state[0],
				// state[1] and state[2]. The frame from the head match arrives as the argument.
				return MatchLeadFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Requires exactly one remaining element, the TargetProps part. Any extra element fails
		/// the whole match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (!(
				(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				||
				(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
				return ExtractSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// That element must itself be a SegmentAtom, and its element list is then searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSegmentValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the scan with the candidate position and the segment start both at the head of
		/// the list, so S begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Finds each position whose element matches as an Epair keyed by the value variable, with
		/// S bound to the elements before it. At the first hit it returns that hit's solutions
		/// interleaved with a promise that resumes one element later, so later hits are computed
		/// only if the stream is pulled further. Example: for (a, Epair(v,n), b), the scan fails at
		/// a, grows S to (a), and matches next with TargetName n and T = (b); the promise then
		/// resumes at (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Locals
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailResult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;

			// Body
			savedFrame = cframe;

			// S spans from iseg to exp; with both equal it starts empty.
			segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			// The frame holds this same SegmentAtom object, so setEnd below widens S in the frame
			// without rebinding it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));

			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// ProcessSegmentTail receives the frame that holds S, so every frame it yields
				// carries S.
				if (!((tailResult = ProcessSegmentTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					// The promise keeps savedFrame, the frame from before S was added, so the
					// resumed scan binds its own S. Label 1 in call resumes at exp.cdr with a
					// fresh SegmentAtom that already covers this hit's element.
					return tailResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, savedFrame, env, globals));
				}
				else{
					// No match at this element: it joins S and the scan moves to the next one.
					exp = exp.cdr;

					segment.setEnd(exp);
				}
			}

			// Reached only when no position matched. exp is nil here, so this returns the empty
			// stream.
			return ProcessSegmentTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Matches the element at exp as an Epair, then binds T to the elements after it through
		/// call label 0. A nil list has no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Label 0 target. exp is the rest of the list after the matched Epair, and cframe is the
		/// frame from that match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentScan (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Binds T to a segment running from exp to nil, which is the whole remainder. The
		/// assignment expression returns the extended frame as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Accepts only an Epair functor application; its two fields are checked next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Epair)) != null){
				return CheckPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Requires exactly two fields. The first must be equalp to the value already bound to
		/// ValueVariable by BindTripleArgs, and the second is bound as TargetName. ValueVariable is
		/// present because the frame flows from MatchLeadFunctor through call label 2 and
		/// InterleaveSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp.Length() == 2){
				// A key that differs from the value variable rejects this Epair, and the scan
				// moves on.
				if (!cframe.getBinding(SymbolRegistry.ValueVariable).firstValue().equalp(exp.car))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TargetName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The first segment element must be a VbArg application.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null){
				return BindTripleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the three VbArg fields in order as F1, Type1 and ValueVariable. Type1 and
		/// ValueVariable feed the Def built in ResolveSegments, and ValueVariable is the key that
		/// the Epair search compares against.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Match Tests
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ValueVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label picks the step, and state holds the values captured at
		/// creation, in the order they were passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch(label){
				// Labels 4 and 3 resume the flatmapped path of rules 4 and 3. Each frame from the
				// match is adjoined onto this closure's env, stored in the static
				// InternalFunction.addjoinresult and read straight back, and the rule body runs
				// with globals taken from state[0].
				case 4:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));

					return ExecuteRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));

					return AssertAndQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				// Label 2: arg is the frame from the VbArg match, and state holds the remaining
				// segment elements, env and globals.
				case 2:
					return ParseSegmentClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				// Label 1: resumes the Epair scan one element past the last hit, starting from the
				// frame saved before S was bound.
				case 1:
					return InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
				// Label 0: arg is the frame from the Epair match, and state[0] is the list after
				// that Epair.
				case 0:
					return BeginSegmentScan(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));			}
			// Any other label yields null.
			return null;
		}

		/// <summary>
		/// Selects the rule that apply runs: 0, 1, 2, 3 or 4.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env is passed to the base class.
		/// </summary>
		public RuleClosure9(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args, where a successful match x is a stream of
		/// frames. Rules 4 and 3 use only the first frame unless exp is CallXOperator, in which
		/// case every frame is flatmapped through call with label 4 or 3. Rules 0, 1 and 2 always
		/// use the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			switch(this.closureid)
			{
				// Rule 3: match a VbSubDecl term and rewrite its Body using the Pairs binding
				// captured from rule 2.
				case 3:
					x = ParseFirstClause(args, env, globals);
					if (x != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolRegistry.CallXOperator)
							result = AssertAndQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)x.getHead())), globals);
						else
							result = x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
					break;
				// Rule 1: bind Param, then resolve it against TargetProps.
				case 1:
					x = BindOneArg(args, env, globals);
					if (x != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ContinueWithEnv(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)x.getHead())), globals);
					break;
				// Rule 4: match a VbSubDecl term and put the five Defs at the front of its Body.
				case 4:
					x = EvaluateHead(args, env, globals);
					if (x != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolRegistry.CallXOperator)
							result = ExecuteRelation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)x.getHead())), globals);
						else
							result = x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
					break;
				// Rule 2: bind Pairs and return a rule-3 closure.
				case 2:
					x = BindSingleArg(args, env, globals);
					if (x != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = CreateStageThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)x.getHead())), globals);
					break;
				// Rule 0: bind the three arguments, then map rule 1 over Args.
				case 0:
					x = BindThreeArgs(args, env, globals);
					if (x != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = RunQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)x.getHead())), globals);
					break;
			}
			// On a failed match the result depends on exp. CallXOperator gets the empty stream, a
			// SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException
			// carrying exp.
			if (x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator )
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else

						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);			}
			return result;

		}

		/// <summary>
		/// Copies the rule choice onto a new environment. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure9(this.closureid, env, null);
		}
	}
}
