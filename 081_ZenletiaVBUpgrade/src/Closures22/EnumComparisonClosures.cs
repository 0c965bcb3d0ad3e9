/*
 * Implements four rule closures for comparison handling in the VB upgrade, and closureid chooses
 * which one apply runs. Each closure first splits its argument list into a Frame of named bindings
 * in its DOMAIN method. If the arguments have the right shape, the body runs in the closure
 * environment extended with that frame; otherwise apply falls back to the empty stream, to the
 * expression itself, or to an exception. The bodies define intermediate variables in a fixed order
 * and join boolean tests with short-circuit OR chains. Each link in a chain is flatmapped through
 * a GenericInternalFunction whose label makes call dispatch to the next SIOR step, with env and
 * globals carried in its state array.
 */
namespace Zenletia.VBUpgrade.Closures22 {
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// One closure atom covers all four lambdas; closureid selects the lambda, and getcopy rebinds
	/// the same lambda to another environment.
	/// </summary>
	[System.Serializable()]
	public class EnumComparisonClosures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds the four argument elements, in list order, to CompOp, Exp1, Exp2 and CompOpRes;
		/// for args (op a b r) the frame holds CompOp=op, Exp1=a, Exp2=b, CompOpRes=r. Any other
		/// length yields theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourPartFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DOMAIN
			Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The exact length check guarantees that exp.car exists for each of the four binding
			// steps below.
			if (exp.Length() == 4) {
				do {
					// Each do/while(false) block runs exactly once, and advancing exp with cdr
					// moves to the element for the next binding.
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.CompOp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.Exp1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.Exp2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.CompOpRes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				// The frame is returned as the Flowable result; apply reads it back from the head
				// and adjoins it to the closure environment.
				return o;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 3, run with Exp1, Exp2, CompOp and CompOpRes bound. It first defines
		/// IsComparingNulls as "Exp1 is Vb6Null OR Exp2 is Vb6Null": HasHeadMatch, then label 11
		/// (ReduceHeadCondition), then label 10 (ReduceToFalse). Next it defines ComparisonOperator
		/// as EqualOperator when CompOpRes IsEqual to EqualCompOp, and as NotEqualOperator
		/// otherwise. Both definitions must come before the return expression, which looks up both
		/// names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourPartRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// STAL-BODY
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.IsComparingNulls, HasHeadMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
										env,
										globals}))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.ComparisonOperator, env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOpRes).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (CompoundCache.EqualCompOp)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? CompoundCache.EqualOperator : CompoundCache.NotEqualOperator))).forceAllSolutions();
			// When IsComparisonToEqual on (Exp1, Exp2, CompOpRes) is FALSE, CompOp is applied to
			// ArrowRes of each operand. Otherwise EquivalentOperator gets the two operands plus an
			// operator: CompOpRes itself when neither operand is Vb6Null, else the
			// ComparisonOperator chosen above. Example: an Exp1 of Vb6Null type and a non-FALSE
			// IsComparisonToEqual give EquivalentOperator(ComparisonOperator, Exp1, Exp2).
			return env.lookupVariable(VbSymbolCatalog.IsComparisonToEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(env.lookupVariable(VbSymbolCatalog.CompOpRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				? env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				: (env.lookupVariable(VbSymbolCatalog.IsComparingNulls).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					? env.lookupVariable(VbSymbolCatalog.EquivalentOperator).apply(env.lookupVariable(VbSymbolCatalog.CompOpRes).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
					: env.lookupVariable(VbSymbolCatalog.EquivalentOperator).apply(env.lookupVariable(VbSymbolCatalog.ComparisonOperator).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Yields TRUE when the head of Exp1 passes CheckHeadType, that is, is of type Vb6Null, and
		/// FALSE otherwise; PairFrame.nil serves only as the frame handed back on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasHeadMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TEST
			return CheckHeadType(env.lookupVariable(VbSymbolCatalog.Exp1).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame when expr is of the Vb6Null matcher type and theEmptyStream
		/// otherwise, so callers test for success by comparing with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ANDOR
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 11, the step of the IsComparingNulls chain in ApplyFourPartRule that receives the
		/// HasHeadMatch result. A symbolic argument cannot be decided and throws. FALSE moves on to
		/// HasSecondMatch, whose result passes through label 10. Any other value is returned
		/// unchanged, so the Exp2 test is skipped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceHeadCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return HasSecondMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
									env,
									globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Same test as HasHeadMatch, but on the head of Exp2; it is reached only when Exp1 was not
		/// Vb6Null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TEST
			return ((Flowable) CheckSecondType(env.lookupVariable(VbSymbolCatalog.Exp2).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Same Vb6Null check as CheckHeadType, used here for Exp2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ANDOR
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 10, the last step of the four-part OR chain: FALSE stays FALSE and any other
		/// constant passes through, so IsComparingNulls takes the Exp2 test's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Binds the three argument elements, in order, to Exp1, Exp2 and NameOpRes; for (a b op)
		/// that is Exp1=a, Exp2=b, NameOpRes=op. Any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreePartFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DOMAIN
			Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The exact length of three guarantees that each of the three car reads below finds an
			// element.
			if (exp.Length() == 3) {
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.Exp1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.Exp2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.NameOpRes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					exp = exp.cdr;
				} while (false);
				return o;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 2, which defines names in this order, each read by later ones.
		/// IsComparingNulls: Exp1 or Exp2 is Vb6Null, via labels 1 and 0. TypeExp1Alt and
		/// TypeExp2Alt from GetOnlyType, and EnumType1 and EnumType2 from GetEnumTypeExp.
		/// OperationToEqual: NameOpRes is EqualOperator or NotEqualOperator, via labels 3 and 2.
		/// EnumComparisonToEquals: FALSE when GenerateCSharp is set, else OperationToEqual AND
		/// either enum type non-null, via labels 5 and 4. IsSpecialExps: FALSE when SpecStmt is
		/// set, else IsComparingNulls OR both types satisfy IsVbTypeWithoutDotnetDefprop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThreePartRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// STAL-BODY
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.IsComparingNulls, HasTailMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
										env,
										globals}))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.TypeExp1Alt, env.lookupVariable(VbSymbolCatalog.GetOnlyType).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.TypeExp2Alt, env.lookupVariable(VbSymbolCatalog.GetOnlyType).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.EnumType1, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.EnumType2, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.OperationToEqual, env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (CompoundCache.EqualOperator)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
										env,
										globals}))))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.EnumComparisonToEquals, env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead() != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (env.lookupVariable(VbSymbolCatalog.OperationToEqual).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Flowable) (env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumType1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
										env,
										globals})) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.IsSpecialExps, env.lookupVariable(VbSymbolCatalog.SpecStmt).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolCatalog.IsComparingNulls).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
										env,
										globals}))))).forceAllSolutions();
			// The result is EnumComparisonToEquals OR IsSpecialExps, through label 9 and then
			// label 8. Example: with GenerateCSharp FALSE, NameOpRes equal to NotEqualOperator and
			// EnumType1 non-null, EnumComparisonToEquals is TRUE and IsSpecialExps is not
			// consulted.
			return env.lookupVariable(VbSymbolCatalog.EnumComparisonToEquals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
								env,
								globals}));
		}
		
		/// <summary>
		/// Label 9: a FALSE EnumComparisonToEquals falls through to IsSpecialExps, flatmapped
		/// through label 8; a non-FALSE value is returned as it is. As in every SIOR step here, a
		/// symbolic value throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLastCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return env.lookupVariable(VbSymbolCatalog.IsSpecialExps).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
									env,
									globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Label 8 closes the final OR chain: it returns the IsSpecialExps value unchanged once the
		/// value is known not to be symbolic.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConstantArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Label 7, applied to IsComparingNulls inside the IsSpecialExps definition. When no
		/// operand is Vb6Null, it checks IsVbTypeWithoutDotnetDefprop on TypeExp1Alt and, only if
		/// that is not FALSE, on TypeExp2Alt, so the pair acts as an AND; the result goes through
		/// label 6. A non-FALSE IsComparingNulls is returned directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWithTailCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return ((Flowable) ((env.lookupVariable(VbSymbolCatalog.IsVbTypeWithoutDotnetDefprop)).apply(((env.lookupVariable(VbSymbolCatalog.TypeExp1Alt)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (env.lookupVariable(VbSymbolCatalog.IsVbTypeWithoutDotnetDefprop)).apply(((env.lookupVariable(VbSymbolCatalog.TypeExp2Alt)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
									env,
									globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Label 6 ends the IsSpecialExps chain, keeping FALSE and passing any other constant
		/// through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTailToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Label 5, applied inside EnumComparisonToEquals to the flag "EnumType1 is not null". If
		/// that flag is FALSE, it computes the same flag for EnumType2 (a non-FALSE IsNull becomes
		/// FALSE, anything else TRUE) and sends it through label 4. Otherwise the TRUE flag is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOnFlag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return ((Flowable) (env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumType2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
										env,
										globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Label 4, the last step of the enum-type OR, so the chain yields FALSE only when IsNull
		/// holds for both EnumType1 and EnumType2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFlagToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Label 3, applied to IsEqual(NameOpRes, EqualOperator). On FALSE it tests NameOpRes
		/// against NotEqualOperator instead, via label 2, so OperationToEqual is non-FALSE for
		/// either operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return env.lookupVariable(VbSymbolCatalog.IsEqual).apply(((env.lookupVariable(VbSymbolCatalog.NameOpRes)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (CompoundCache.NotEqualOperator)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
									env,
									globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Label 2 finishes the OperationToEqual chain with the value of the NotEqualOperator test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Tests whether the head of Exp1 is of type Vb6Null and gives TRUE or FALSE; it is the
		/// first link of IsComparingNulls in ApplyThreePartRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasTailMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TEST
			return ((Flowable) CheckTailType(env.lookupVariable(VbSymbolCatalog.Exp1).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe when expr matches Vb6Null and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ANDOR
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 1, applied to HasTailMatch: FALSE leads to the HasEntryMatch test on Exp2 through
		/// label 0, and any other constant is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceEntryCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return HasEntryMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
									env,
									globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Tests whether the head of Exp2 is of type Vb6Null and gives TRUE or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasEntryMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TEST
			return ((Flowable) CheckEntryType(env.lookupVariable(VbSymbolCatalog.Exp2).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe when expr matches Vb6Null and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEntryType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ANDOR
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 0 ends the three-part IsComparingNulls chain with the value of the Exp2 test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceEntryToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SIOR
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Accepts exactly one argument, and only when it is of matcher type VbUserType, binding it
		/// to TypeSymbol. Example: (T) with T a VbUserType yields a frame with one binding, while
		/// (), (T U) or a T of another type yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DOMAIN
			Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The negated test is true only when exp is non-empty and its cdr is nil, that is, a
			// one-element list.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				// A one-element list that fails the VbUserType test also counts as no match, so
				// apply takes its fallback path.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.VbUserType, exp.car, env, globals)) {
					do {
						o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
					} while (false);
				}else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return o;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 1. It defines TypeComp by applying, to TypeSymbol, the GetCompleteName
		/// entry obtained from SymbolTable through MUtils.the_sexecuting. HasBindingMatch then
		/// reports whether that result is an ImageCompleteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// STAL-BODY
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(VbSymbolCatalog.TypeComp, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			return HasBindingMatch(env, globals);
		}
		
		/// <summary>
		/// TRUE when the head of TypeComp is of type ImageCompleteName, otherwise FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasBindingMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TEST
			return ((Flowable) CheckBindingType(env.lookupVariable(VbSymbolCatalog.TypeComp).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe when expr matches ImageCompleteName and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ANDOR
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolCatalog.ImageCompleteName, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts exactly one argument of any type and binds it to Type1; every other length
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGuardFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DOMAIN
			Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				do {
					o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				} while (false);
				return o;
			}else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 0: it never reads the Type1 binding and always answers FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// STAL-BODY
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built above. The label
		/// picks the SIOR step, state[0] and state[1] are the env and globals captured when the
		/// function was built, and arg is the stream element being flatmapped. Labels 11 and 10
		/// serve the four-part rule; labels 9 down to 0 serve the three-part rule.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
				case 11 :
					ret = this.ReduceHeadCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 10 :
					ret = this.ReduceToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 9 :
					ret = this.ReduceLastCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 8 :
					ret = this.ResolveConstantArg(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 7 :
					ret = this.ReduceWithTailCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 6 :
					ret = this.ReduceTailToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 5 :
					ret = this.ReduceOnFlag(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 4 :
					ret = this.ReduceFlagToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 3 :
					ret = this.ReduceFirstPair(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 2 :
					ret = this.ReduceAlternate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 1 :
					ret = this.ReduceEntryCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
				case 0 :
					ret = this.ReduceEntryToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state [1])));
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Chooses the lambda that apply runs: 3 is the four-part comparison, 2 the three-part enum
		/// comparison, 1 the single user type, 0 the single-argument guard.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not used here. env goes to the base constructor and is read back
		/// as this.env in apply.
		/// </summary>
		public EnumComparisonClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the lambda chosen by closureid: its DOMAIN method splits args, and on success the
		/// body runs in this.env adjoined with that frame. The exp argument matters only when the
		/// arguments did not fit.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable reducible = null;
			switch (this.closureid)
			{
				
				case 3 : 
					// Anonymous lambda
					reducible = this.BuildFourPartFrame(args, this.env, globals);
					if (reducible != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The frame is read from the head of the DOMAIN result and cast back to
						// Frame before adjoining, so the body sees its bindings over the closure
						// environment.
						ret = ApplyFourPartRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (reducible.getHead())))), globals);
					}
					break;
				
				case 2 : 
					// Anonymous lambda
					reducible = this.BuildThreePartFrame(args, this.env, globals);
					if (reducible != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = this.ApplyThreePartRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (reducible.getHead())))), globals);
					}
					break;
				
				case 1 : 
					// Anonymous lambda
					reducible = this.BuildSingleFrame(args, this.env, globals);
					if (reducible != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = this.ApplyBindingRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (reducible.getHead())))), globals);
					}
					break;
				
				case 0 : 
					// Anonymous lambda
					reducible = this.BuildGuardFrame(args, this.env, globals);
					if (reducible != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = this.ReturnFalse(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) (reducible.getHead())))), globals);
					}
					break;
			}
			// Fallback when the arguments did not fit. If exp is CallXOperator the result is
			// theEmptyStream, a symbol exp is returned as the result, and any other exp throws
			// OutOfTheLanguageException.
			if ((reducible == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == VbSymbolCatalog.CallXOperator)) {
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					ret = exp;
				}else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Builds a closure with the same closureid bound to env; null is passed for globals
		/// because the constructor does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EnumComparisonClosures(this.closureid, env, null);
		}
	}
}
