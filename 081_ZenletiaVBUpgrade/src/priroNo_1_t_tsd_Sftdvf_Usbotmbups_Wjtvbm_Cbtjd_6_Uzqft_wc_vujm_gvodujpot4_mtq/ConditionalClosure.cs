/*
 * Implements four pattern-directed closures for the VB upgrade translator that answer questions
 * about types, and closureid chooses which one runs. apply passes the argument list to a Match
 * method, which returns either a Frame of bindings or KStream.theEmptyStream. On a match, the
 * frame is adjoined to the captured environment and the paired Evaluate method reads those
 * bindings back by symbol. Id 3 tests whether a user type is defined by an enum arrow, id 2
 * answers FALSE for any single argument, id 1 asks whether a value and type have an extended enum
 * name, and id 0 compares an identifier reference's type with the left side of its complete name.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;

    [Serializable()]
    public class ConditionalClosure : ClosureAtom
    {
		public Flowable MatchUserTypeArgument(Compound exp, Environment env, Globals globals)
{
Frame localEnv = PairFrame.nil;
// begin handling OR
if (!(((object)exp == (object)Compound.nil) ||
(!(((object)exp.cdr) == (object)Compound.nil))))
{
// begin handling OR
if (AMHelper.isType(SymbolRegistry.VbUserTypeSymbol, exp.car, env, globals))
{
localEnv = localEnv.addBinding(new Binding(
				SymbolRegistry.TypeSymbol, 
				(Flowable)(exp).car));
}
else
{
return KStream.theEmptyStream;
}
return localEnv;
// end handling OR
}
else
{
return KStream.theEmptyStream;
}
// end handling OR
}

		public Flowable EvaluateTypeDefinitionCheck(Environment env, Globals globals)
{
return CheckTypeDefinitionArrow(env, globals);
}
		public Flowable CheckTypeDefinitionArrow(Environment env, Globals globals)
{
// Looks up the definition of Type through the symbol table's GetType function and keeps only the
// head of the result stream.
Sexp wfeRetVal = MUtils.the_sexecuting(
		SymbolRegistry.GetTypeSymbol, 
		env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(
		(env.lookupVariable(SymbolRegistry.TypeSymbol)).crossCons(
		(Compound)Compound.nil), 
		null, 
		globals).getHead();
Flowable localRet = null;
Frame localEnv = PairFrame.nil;
// The answer is TRUE only when that definition is a TypeDefinitionArrow form whose first argument
// is the Enum keyword; any other shape gives FALSE.
if ((
(localRet = (MatchTypeDefinitionArrow(wfeRetVal, localEnv, env, globals))) != 
(KStream.theEmptyStream)))
{
return Globals.TRUE;
}
return Globals.FALSE;
}
		public Flowable MatchTypeDefinitionArrow(Sexp exp, Frame cframe, 
								Environment env, Globals globals)
{
Sexp xwCheckeDd;
if ((
null != 
(xwCheckeDd = WfeHelper.wfeFunctorCheckExpression(exp, 
					(Sexp)SymbolRegistry.TypeDefinitionArrowSymbol))))
{
// Only the tail after the functor is passed on, so MatchEnumKeyword sees the arrow's arguments
// rather than the functor itself.
return MatchEnumKeyword(((Compound)xwCheckeDd).cdr, 
		cframe, 
		env, 
		globals);
}
else
{
return KStream.theEmptyStream;
}
}
		public Flowable MatchEnumKeyword(Compound exp, 
								Frame cframe, 
								Environment env, 
								Globals globals)
{
// begin handling OR
if ((!(((object)exp == (object)Compound.nil)) && 
(exp).car.equalp((Sexp)UpgradeAtomTable.EnumKeyword)))
{
exp = (exp).cdr;
}
else
{
return KStream.theEmptyStream;
}
// exp now starts after the keyword, so Rest is bound to a segment covering everything that follows
// Enum.
return BindRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment(Compound exp, 
					Compound iseg, 
					Frame cframe, 
					Environment env, 
					Globals globals)
{
// handling function
cframe = cframe.addBinding(new Binding(
				SymbolRegistry.RestSymbol, 
				(Flowable)(new SegmentAtom(exp, (Compound)
					Compound.nil))));
return cframe;
}

		public Flowable MatchSingleArgument(Compound exp, 
								Environment env, 
								Globals globals)
{
Frame localEnv = PairFrame.nil;
// begin handling OR
if ((!(((object)exp == (object)Compound.nil)) && 
(((object)(exp).cdr == (object)Compound.nil))))
{
return localEnv;
}
else
{
return KStream.theEmptyStream;
}
// end handling OR
}
		public Flowable EvaluateFalse(Environment env, Globals globals)
{
return Globals.FALSE;
}
		public Flowable MatchValueAndType(Compound exp, 
								Environment env, 
								Globals globals)
{
Frame localEnv = PairFrame.nil;
// begin handling AND
if (!(exp.Length() == 2))
{
return KStream.theEmptyStream;
}
// end handling AND
localEnv = localEnv.addBinding(new Binding(
				SymbolRegistry.ValueSymbol, 
				(Flowable)(exp).car));
exp = (exp).cdr;
localEnv = localEnv.addBinding(new Binding(
				SymbolRegistry.TypeSymbol, 
				(Flowable)(exp).car));
exp = (exp).cdr;
return localEnv;
}

		public Flowable EvaluateExtendedEnumName(Environment env, Globals globals)
{
return CheckExtendedEnumName(env, globals);
}
		public Flowable CheckExtendedEnumName(Environment env, Globals globals)
{
// Calls the environment's GetExtendedEnumName function with (Value Type) and inspects only the
// first result.
Sexp wfeRetVal = (env.lookupVariable(SymbolRegistry.GetExtendedEnumNameSymbol)).apply(
					(env.lookupVariable(SymbolRegistry.ValueSymbol)).crossCons(
					(env.lookupVariable(SymbolRegistry.TypeSymbol)).crossCons(
					(Compound)Compound.nil)), 
					null, 
					globals).getHead();
Flowable localRet = null;
// begin handling OR
if (((1 != 0) && 
((localRet = (MatchNilResult(wfeRetVal, PairFrame.nil, env, globals))) != 
(KStream.theEmptyStream))))
{
return Globals.FALSE;
}
// end handling OR
// begin handling OR
if (((1 != 0) && 
((localRet = (BindXSymbol(wfeRetVal, PairFrame.nil, env, globals))) != 
(KStream.theEmptyStream))))
{
return Globals.TRUE;
}
// end handling OR
throw new OutOfTheLanguageException(UpgradeAtomTable.MatchCaseMarker);
}
		public Flowable BindXSymbol(Sexp expr, 
								Frame cframe, 
								Environment env, 
								Globals globals)
{
cframe = cframe.addBinding(new Binding(
				SymbolRegistry.XSymbol, 
				(Flowable)expr));
return cframe;
}
		public Flowable MatchNilResult(Sexp expr, 
								Frame cframe, 
								Environment env, 
								Globals globals)
{
// Succeeds only for the nil list and returns the frame unchanged.
if ((!(((object)expr == (object)Compound.nil))))
{
return KStream.theEmptyStream;
}
return cframe;
}

		public Flowable MatchVbIdReferenceArgument(Compound exp, 
								Environment env, 
								Globals globals)
{
Frame localEnv = PairFrame.nil;
// begin handling OR
if (!(((object)exp == (object)Compound.nil) || 
(!(((object)exp.cdr) == (object)Compound.nil))))
{
// begin handling OR
if ((AMHelper.isType(SymbolRegistry.VbIdReferenceSymbol, exp.car, env, globals)))
{
localEnv = localEnv.addBinding(new Binding(
				SymbolRegistry.ExpressionSymbol, 
				(Flowable)(exp).car));
}
else
{
return KStream.theEmptyStream;
}
return localEnv;
}
else
{
return KStream.theEmptyStream;
}
// end handling OR
}

		/// <summary>
		/// Defines Type in the adjoined frame as the symbol table's type for Expression and forces
		/// all solutions. This must happen first, because the lookups below read Type.
		/// </summary>
		public Flowable EvaluateExpressionType(Environment env, Globals globals)
{
((Sexp)(env).defineVariable(SymbolRegistry.TypeSymbol, 
		MUtils.the_sexecuting(
			SymbolRegistry.GetTypeSymbol, 
			env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(
			env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons(
			(Compound)Compound.nil), 
			null, 
			globals))).forceAllSolutions();
// A non-enum type answers FALSE without any further calls. Otherwise the result is IsEqual applied
// to the type's complete name and to the left side of the expression's complete name.
return (((object)env.lookupVariable(SymbolRegistry.IsEnumSymbol).apply(
							env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
							(Compound)Compound.nil), 
							(Flowable)null, 
							globals).getHead() == (object)Globals.FALSE) ? 
Globals.FALSE : 
env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(
		MUtils.the_sexecuting(
			SymbolRegistry.GetCompleteNameSymbol, 
			env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(
			env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
			(Compound)Compound.nil), 
			(Flowable)null, 
			globals).crossCons(
		env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(
			MUtils.the_sexecuting(
				SymbolRegistry.GetCompleteNameSymbol, 
				env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(
				env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons(
				(Compound)Compound.nil), 
				(Flowable)null, 
				globals).crossCons(
			(Compound)Compound.nil), 
			(Flowable)null, 
			globals).crossCons(
		(Compound)Compound.nil)), 
		(Flowable)null, 
		globals));
}

        /// <summary>
        /// Selects which match/evaluate pair apply runs; the switch handles the values 0 to 3.
        /// </summary>
        public int closureid = (0);

        /// <summary>
        /// The globals argument is not stored; only the id and the captured environment are kept.
        /// </summary>
        public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args,
                                       Flowable exp,
                                       Globals globals)
        {
			Flowable result = null;
      Flowable flowCheck = null;
// Each case runs its Match method on args and, on success, evaluates the body in env extended with
// the match's first frame, so bindings such as Type or Expression are visible to the body. An id
// outside 0 to 3 leaves flowCheck null, which skips the fallback and returns null.
switch ((this.closureid)) {
case 3: 
 flowCheck = MatchUserTypeArgument(args, env, globals); 
 if (flowCheck != KStream.theEmptyStream) { 
 result = EvaluateTypeDefinitionCheck(env.adjoin(flowCheck.getHead() as Frame), globals); 
 } 
 break; 
case 2: 
 flowCheck = MatchSingleArgument(args, env, globals); 
 if (flowCheck != KStream.theEmptyStream) { 
 result = EvaluateFalse(env.adjoin(flowCheck.getHead() as Frame), globals); 
 } 
 break; 
case 1: 
 flowCheck = MatchValueAndType(args, env, globals); 
 if (flowCheck != KStream.theEmptyStream) { 
 result = EvaluateExtendedEnumName(env.adjoin(flowCheck.getHead() as Frame), globals); 
 } 
 break; 
case 0: 
 flowCheck = MatchVbIdReferenceArgument(args, env, globals); 
 if (flowCheck != KStream.theEmptyStream) { 
 result = EvaluateExpressionType(env.adjoin(flowCheck.getHead() as Frame), globals); 
 } 
 break; 
} if ((flowCheck == KStream.theEmptyStream))
      {
        // This is the fallback for a failed match: the CallXOperator marker yields the empty
        // stream, a plain symbol is returned as it is, and anything else throws
        // OutOfTheLanguageException.
        if (((object) exp == SymbolRegistry.CallXOperatorSymbol))
        {
          result = KStream.theEmptyStream;
        }
        else
        {
if ((exp is SymbolAtom))
{
        result = exp;
}
else
{
	throw new OutOfTheLanguageException(exp);
}
        }
      }
      return result;
        }

        /// <summary>
        /// Rebinds the same closure id to a new environment; passing null globals is harmless
        /// because the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ConditionalClosure(this.closureid, env, null);
        }
    }
}
