/*
 * Evaluates a special form by running rules on the value bound to Rtl in an evaluator environment,
 * and matches s-expression trees against fixed patterns. EvaluateForm stores the results of the
 * IsConst and IsEnumElement rules as environment variables. It then either computes a constant
 * value through EvaluateConstValue or builds a conditional from the ForceType and GetRighttoLeft
 * rules. The matchers walk a tree one functor at a time, returning the incoming frame (sometimes
 * with an added binding) on success or the shared empty stream on failure. The Check and Match
 * methods turn that outcome into Globals.TRUE or Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
#region 
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;
#endregion

	public partial class AmbSpecialForm : ClosureAtom {
		/// <summary>
		/// Defines ConstPredicateSymbol and EnumPredicateSymbol from IsConst and IsEnumElement
		/// applied to the one-element list (Rtl). All solutions are forced so that the lookups
		/// below, and the one inside EvaluateConstValue, read computed values.
		/// </summary>
		public Flowable EvaluateForm(Environment env, Globals globals)
		{
			Flowable result;
			{
				((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol , env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil) , null , globals))).forceAllSolutions();
				((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol , env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil) , null , globals))).forceAllSolutions();
			}
			// The const predicate is flatmapped through internal function 7, with env and globals
			// captured. Any head other than Globals.FALSE takes the constant path, and only a
			// FALSE head falls through to the conditional.
			if (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 7, new Object[] {env, globals})).getHead() != Globals.FALSE) {
				result = EvaluateConstValue(env, globals);
			}
			else {
				// The one-element lists (TRUE) and (FALSE) are built once and kept in static
				// fields of VbConstantMappings, so later calls reuse the same instances.
				if (VbConstantMappings.CompoundRule211 == null) {
					VbConstantMappings.CompoundRule211 = new Compound((Sexp)Globals.TRUE, Compound.nil);
				}
				Compound trueArguments = VbConstantMappings.CompoundRule211;
				if (VbConstantMappings.CompoundRule210 == null) {
					VbConstantMappings.CompoundRule210 = new Compound((Sexp)Globals.FALSE, Compound.nil);
				}
				Compound falseArguments = VbConstantMappings.CompoundRule210;
				// Conditional receives three arguments: ForceType applied to (Boolean(), Rtl),
				// then GetRighttoLeft applied to (TRUE), then GetRighttoLeft applied to (FALSE).
				// Each crossCons onto Compound.nil builds its argument list from the last element
				// back.
				result = env.lookupVariable(RuleSymbols.ConditionalSymbol).apply(
					env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply(Compound.nil , null , globals).crossCons(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil)) , null , globals)
						.crossCons(env.lookupVariable(RuleSymbols.GetRighttoLeftSymbol).apply(trueArguments , null , globals)
						.crossCons(env.lookupVariable(RuleSymbols.GetRighttoLeftSymbol).apply(falseArguments , null , globals).crossCons(Compound.nil))) , null , globals);
			}
			return result;
		}
		/// <summary>
		/// Continuation on one computed value. A symbolic value cannot be decided and raises
		/// UnknownErrorException. Globals.FALSE moves on to the enum predicate through internal
		/// function 6, and any other value is itself the result.
		/// </summary>
		public Flowable ContinueWithEnumPredicate(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			return ((arg == Globals.FALSE)
				? env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this, 6, new Object[] {env, globals}))
				: arg);
		}
		/// <summary>
		/// Uses the same symbolic check as ContinueWithEnumPredicate but tries no further
		/// predicate, so a non-symbolic value, FALSE or not, is returned as the result.
		/// </summary>
		public Flowable ContinueWithCondition(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			return ((arg == Globals.FALSE)
				? Globals.FALSE
				: arg);
		}
		/// <summary>
		/// Chooses the value source from the head of ConstPredicateSymbol. A FALSE head reads the
		/// value through GetValueFromEnumMember, and any other head reads it through GetConstValue,
		/// both applied to (Rtl). The value is stored as ConstValueSymbol and forced before the
		/// boolean test reads it.
		/// </summary>
		public Flowable EvaluateConstValue(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol , ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE)
				? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil) , null , globals)
				: env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil) , null , globals)))).forceAllSolutions();
			// If BooleanPredicate rejects the stored value (head FALSE), the result is ForceType
			// applied to Boolean() and Rtl. Otherwise GetRighttoLeft is applied to the constant
			// value itself.
			return ((env.lookupVariable(RuleSymbols.BooleanPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil) , null , globals).getHead() == Globals.FALSE)
				? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply(Compound.nil , null , globals).crossCons(env.lookupVariable(RuleSymbols.RtlSymbol).crossCons(Compound.nil)) , null , globals)
				: env.lookupVariable(RuleSymbols.GetRighttoLeftSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil) , null , globals));
		}
		public Flowable MatchDotWithPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDotWith(exp, cframe, env, globals); 
		}
		/// <summary>
		/// When NullPredicate accepts the first element of the with-expression stack, the answer is
		/// Globals.FALSE and no type lookup is made.
		/// </summary>
		public Flowable CheckWithExpressionType(Environment env, Globals globals)
		{
			Flowable notNull;
			{
				notNull = ((env.lookupVariable(RuleSymbols.NullPredicateSymbol).apply(env.lookupVariable(RuleSymbols.GetFirstElementFromWithExpressionStackSymbol).apply(Compound.nil , null , globals).crossCons(Compound.nil) , null , globals).getHead() != Globals.FALSE)
					? Globals.FALSE
					: Globals.TRUE);
			}
			return ((notNull.getHead() == Globals.FALSE)
				? Globals.FALSE
				: MatchWithExpressionType(env, globals));
		}
		public Flowable MatchWithExpressionType(Environment env, Globals globals)
		{
			Sexp withType;
			{
				// The type comes from the GetType entry of the symbol table, reached through
				// MUtils.the_sexecuting and applied to the first with-stack element. Only the head
				// of the resulting stream is matched.
				withType = MUtils.the_sexecuting(RuleSymbols.GetTypeSymbol, env.lookupVariable(RuleSymbols.SymbolTableSymbol)).apply(env.lookupVariable(RuleSymbols.GetFirstElementFromWithExpressionStackSymbol).apply(Compound.nil , null , globals).crossCons(Compound.nil) , null , globals).getHead();
			}
			// Matching starts from PairFrame.nil. Success means any result other than
			// KStream.theEmptyStream, compared by reference, and the frame itself is discarded.
			Frame frame = PairFrame.nil;
			return ((MatchWithTypePattern(withType, frame, env, globals) != KStream.theEmptyStream)
				? Globals.TRUE
				: Globals.FALSE);
		}
		public Flowable MatchWithTypePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the given functor. On a match,
			// exp is reassigned and its cdr is the argument list.
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TypeSymbol)) != null))
				? MatchWithTypeArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchWithTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must hold exactly one element: it is not nil and has a nil cdr.
			// For (Type T) the list is (T), and T must pass isType against
			// RighttoLeftCompatibleSymbol. The frame is then returned unchanged as the single
			// success.
			return (((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil))) && AMHelper.isType(RuleSymbols.RighttoLeftCompatibleSymbol, ((Compound)exp).car, env, globals))
				? (Flowable)cframe
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only (DotWith (Id x)) where x is equalp to VbConstantMappings.RightToLeft.
			// Each level returns the empty stream as soon as a functor or the argument count
			// differs.
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotWithSymbol)) != null))
				? MatchDotWithArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotWithArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil)))
				? MatchDotWithId(((Compound)exp).car, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotWithId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
				? MatchDotWithIdArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotWithIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Compares with equalp rather than by reference.
			return (((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil))) && ((Sexp) ((Compound)exp).car).equalp((Sexp)VbConstantMappings.RightToLeft))
				? (Flowable)cframe
				: KStream.theEmptyStream); 
		}
		/// <summary>
		/// Matches the type of the value bound to Id1Symbol against the one-argument Type pattern,
		/// with no null guard before the lookup.
		/// </summary>
		public Flowable CheckIdType(Environment env, Globals globals)
		{
			return MatchIdType(env, globals);
		}
		public Flowable MatchDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDot(exp, cframe, env, globals); 
		}
		public Flowable MatchIdType(Environment env, Globals globals)
		{
			Sexp idType;
			{
				idType = MUtils.the_sexecuting(RuleSymbols.GetTypeSymbol, env.lookupVariable(RuleSymbols.SymbolTableSymbol)).apply(env.lookupVariable(RuleSymbols.Id1Symbol).crossCons(Compound.nil) , null , globals).getHead();
			}
			Frame frame = PairFrame.nil;
			return ((MatchIdTypePattern(idType, frame, env, globals) != KStream.theEmptyStream)
				? Globals.TRUE
				: Globals.FALSE);
		}
		public Flowable MatchIdTypePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TypeSymbol)) != null))
				? MatchIdTypeArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchIdTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil))) && AMHelper.isType(RuleSymbols.RighttoLeftCompatibleSymbol, ((Compound)exp).car, env, globals))
				? (Flowable)cframe
				: KStream.theEmptyStream);
		}
		public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null))
				? MatchDotArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Dot needs at least one argument. The first is matched as the target, and each
			// resulting frame is passed to internal function 1 together with the remaining
			// arguments, so a target with several solutions continues once per frame.
			return ((exp != Compound.nil)
				? MatchDotTarget(((Compound)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {((Compound)exp).cdr, env, globals}))
				: KStream.theEmptyStream);
		}
		/// <summary>
		/// The argument list must hold exactly one element of the form (Id x), with x equalp to
		/// RightToLeft; any other shape yields the empty stream.
		/// </summary>
		public Flowable MatchDotMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil)))
				? MatchDotMemberId(((Compound)exp).car, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotMemberId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
				? MatchDotMemberIdArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotMemberIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (((! ((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil))) && ((Sexp) ((Compound)exp).car).equalp((Sexp)VbConstantMappings.RightToLeft))
				? (Flowable)cframe
				: KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the target as (Id v), then flatmaps the frames through internal function 0.
		/// Because exp is passed by value, the captured exp is still the whole (Id v) and not the
		/// argument list that MatchDotTargetId reassigned.
		/// </summary>
		public Flowable MatchDotTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable targetFrames;
			{
				targetFrames = MatchDotTargetId(exp, cframe, env, globals);
			}
			return targetFrames.flatmap(new GenericInternalFunction(this, 0, new Object[] {exp, env, globals}));
		}
		/// <summary>
		/// Adds a binding of Id1Symbol to the whole expression onto the given frame. MatchIdType
		/// reads Id1Symbol from env.
		/// </summary>
		public Flowable BindId1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(RuleSymbols.Id1Symbol,(Flowable) exp));
		}
		public Flowable MatchDotTargetId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
				? MatchDotTargetIdArguments(((Compound)exp).cdr, cframe, env, globals)
				: KStream.theEmptyStream); 
		}
		public Flowable MatchDotTargetIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the inverse of the exactly-one-element test: a nil or longer list fails. For
			// (Id v), the single argument v is bound to VarSymbol without any check on what v is.
			return (((exp == Compound.nil) || ! (((Compound)exp).cdr == Compound.nil))
				? KStream.theEmptyStream
				: (Flowable)cframe.addBinding(new Binding(RuleSymbols.VarSymbol,(Flowable) exp.car)));
		}
	}
}
