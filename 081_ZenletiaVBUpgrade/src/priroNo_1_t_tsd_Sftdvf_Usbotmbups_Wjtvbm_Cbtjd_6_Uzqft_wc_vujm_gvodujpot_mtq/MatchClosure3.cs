/*
 * Implements four one-argument pattern clauses of a closure, selected by closureid in apply. Each
 * matcher returns a binding frame or the empty stream, and on a match the paired body runs in the
 * closure's environment extended by that frame. Clause 3 turns the argument into an integer atom,
 * clause 2 returns the type keyword for VbType arguments, and clause 0 returns an unknown-target
 * tag. Clause 1 classifies a Vb6Ref argument as field, function or enum through symbol-table
 * lookups. call is the flatmap callback for the enum test, and getcopy rebuilds the same clause
 * over another environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
	[System.Serializable]
	public class MatchClosure3 : ClosureAtom
	{
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil ;
			 // Matches only a one-element argument list: nil, or a list with a non-nil tail,
			 // yields the empty stream, so (x) matches while () and (x y) do not.
			 if (!(exp == Compound.nil ||exp.cdr != Compound.nil)) {
				// Binds Number to the argument so ParseIntegerVariable can read it from the
				// adjoined environment.
				result = result.addBinding(new Binding(Symbols.Number, (Flowable)exp.car));
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ParseIntegerVariable(Environment env, Globals globals)
		{
			// Reads Number's value as a string and converts it with Utils.ConvertStringToLong
			// before wrapping it as an IntegerAtom.
			return new IntegerAtom(Utils.ConvertStringToLong(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.Number))));
		}

		public Flowable CheckTypeArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil ;
			var cond = exp == Compound.nil ||exp.cdr != Compound.nil;
			 if (!(cond)) {
			// Checked only after the arity test passes; the clause succeeds only for a VbType
			// argument, and the returned frame binds nothing.
			cond = AMHelper.isType(Symbols.VbType, exp.car, (Environment)env, globals);
				if (!(cond)) {
					return KStream.theEmptyStream;
				}
				else return result;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnConstant(Environment env, Globals globals)
		{
			return UpgradeSymbols.TypeKeyword;
		}

		public Flowable BindNonTypeArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil ;
			var cond = exp == Compound.nil ||exp.cdr != Compound.nil;
			 if (!(cond)) {
			// cond holds the negation, so Ref is bound exactly when the argument is of Vb6Ref
			// type; any other argument fails the clause.
			cond = !AMHelper.isType(Symbols.Vb6Ref, exp.car, (Environment)env, globals);
				if (!(cond)) {
					result = result.addBinding(new Binding(Symbols.Ref, (Flowable)exp.car));
				}
				else {
					return KStream.theEmptyStream;
				}
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Defines Result as the field keyword when IsARealProperty holds for the complete name of
		/// GetRef(Ref), otherwise as nil. Only if IsNull then reports Result as null is it replaced
		/// by EvaluateMatch's classification. Each step's result is forced with forceAllSolutions
		/// before Result is read back.
		/// </summary>
		public Flowable ExecuteAssignment(Environment env, Globals globals)
		{
			((env.defineVariable(Symbols.Result, (env.lookupVariable(Symbols.IsARealProperty).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.GetRef).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? UpgradeSymbols.FieldKeyword : Compound.nil))) as Sexp).forceAllSolutions();
			((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Result).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ?Globals.TRUE : env.setVariable(Symbols.Result, EvaluateMatch(env, globals)))as Sexp).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}

		public Flowable EvaluateMatch(Environment env, Globals globals)
		{
			// Takes only the first solution of the symbol table's type for Ref.
			var ex = MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead();
			Flowable checkresult=null;
			var initFrame1 = PairFrame.nil ;
			// The function check runs first, so a type in functor form is reported as a function
			// even if it would also pass the enum test.
			var cond = (checkresult = CheckWfeFunctor(ex ,initFrame1, env,  globals)) == KStream.theEmptyStream ;
			 if (!(cond)) {
				return UpgradeSymbols.FunctionKeyword;
			}
			// Binds Type to the looked-up type and asks IsEnum through ExtendMatchFrame; any
			// non-empty answer means enum, and field is the fallback.
			cond = (checkresult = ExtendMatchFrame(AddResultBinding(ex ,initFrame1, env,  globals), env,  globals)) == KStream.theEmptyStream ;
			 if (!(cond)) {
				return UpgradeSymbols.EnumKeyword;
			}
			return UpgradeSymbols.FieldKeyword;
		}

		public Flowable ExtendMatchFrame(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match frame fails at once, before IsEnum is evaluated.
			var cond = (matchresult) != KStream.theEmptyStream;
			 if (!(cond)) {
				return KStream.theEmptyStream;
			}
			Flowable cond2 = null;
			cond2=ApplyDeferredLookup(env.adjoin((Frame)(matchresult)),  globals);
			cond = ((cond2) != KStream.theEmptyStream);
			 if (!(cond)) {
				cond2 = KStream.theEmptyStream;
			} 
			else {
			// A single answer is judged directly, while several answers are filtered one by one
			// through call.
			cond = !(cond2).isSingletonStream();
			 if (!(cond)) {
			// A single FALSE answer rejects the frame; any other single answer yields the original
			// match frame.
			cond = (cond2) == Globals.FALSE;
				if (!(cond)) {
					cond2 = matchresult;
				} 
				else {
					cond2 = KStream.theEmptyStream;
				}
			} 
			else {
			// Label 0 in call maps each answer to matchresult, or to the empty stream when it is
			// FALSE.
			cond2 = cond2.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			  }
			}
			return cond2 ;
		}

public Flowable ApplyDeferredLookup(Environment env, Globals globals)
{
	// Both IsEnum and Type are resolved from env, so this must run in an environment adjoined with
	// the Type binding.
	return env.lookupVariable(Symbols.IsEnum).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals);
}

		public Flowable AddResultBinding(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp));
			return cframe as Flowable;
		}

		public Flowable CheckWfeFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
	// A null result means exp does not fit the FunTypeSymbol functor form; otherwise its tail
	// becomes the Rest segment.
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null ) {
			return ProcessSegmentArguments(((Compound)(exp)).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ProcessSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp,exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a SegmentAtom spanning the whole tail list, with nil as its end.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil )));
		}

		public Flowable ReturnFrameOrEmpty(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil ;
			 // Same arity rule as the other matchers, but nothing is bound.
			 if (!(exp == Compound.nil ||exp.cdr != Compound.nil)) {
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnSuccessResult(Environment env, Globals globals)
		{
			return UpgradeSymbols.UnknownTargetTag;
		}

		/// <summary>
		/// Flatmap callback from ExtendMatchFrame: label 0 passes state[0], the match frame,
		/// through for any non-FALSE element and turns FALSE into the empty stream; other labels
		/// return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
Flowable result = null;
switch (label)
				{
					 case 0:
					 		if(!(arg == Globals.FALSE) ){
					result = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				}
				return result;
		}
		/// <summary>
		/// Chooses the clause apply runs; an id outside 0 to 3 leaves ctemp null, so apply returns
		/// null without the mismatch handling.
		/// </summary>
		public int closureid = 0;
		public MatchClosure3(int cid,Environment env,Globals globals):base(env){
		closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
		Flowable ctemp=null;
		switch(closureid){
	 
		 		case 3:
		// Only the first frame produced by the matcher extends the environment for the body.
		ctemp = BindFirstArgument(args,env, globals);
		if(ctemp != KStream.theEmptyStream){
		result = ParseIntegerVariable(env.adjoin((Frame)(ctemp.getHead())), globals); 
		}
		break;

		 		case 2:
		ctemp = CheckTypeArgument(args,env, globals);
		if(ctemp != KStream.theEmptyStream){
		result = ReturnConstant(env.adjoin((Frame)(ctemp.getHead())), globals); 
		}
		break;

		 		case 1:
		ctemp = BindNonTypeArgument(args,env, globals);
		if(ctemp != KStream.theEmptyStream){
		result = ExecuteAssignment(env.adjoin((Frame)(ctemp.getHead())), globals); 
		}
		break;

		 		case 0:
		ctemp = ReturnFrameOrEmpty(args,env, globals);
		if(ctemp != KStream.theEmptyStream){
		result = ReturnSuccessResult(env.adjoin((Frame)(ctemp.getHead())), globals); 
		}
		break;
		 		}
		// On a failed match: the CallXOperator marker gives the empty stream, any other symbol is
		// returned unchanged, and a non-symbol raises OutOfTheLanguageException.
		if(ctemp == KStream.theEmptyStream ){
		if(!(!(exp == Symbols.CallXOperator)) ){
			result = KStream.theEmptyStream;
			}
			else{
			if(!(!(exp is SymbolAtom)) ){
			 return exp;
			}
			 throw new OutOfTheLanguageException(exp);
	        }
	    }
	    return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			// Passing null globals is harmless because the constructor does not use that
			// parameter.
			return new MatchClosure3(closureid, env, null);
		}
	}
}
