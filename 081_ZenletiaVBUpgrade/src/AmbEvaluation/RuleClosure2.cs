/*
 * Computes facts about a member access for the upgrade rules by calling functions bound in the
 * environment and pattern-matching their results. RuleClosure2 is one closure type, and its
 * closureid picks the entry point in apply: 3 checks for and reports an undefined member, 2
 * returns Id, 1 returns Item, and 0 computes a member's type into Result. The matchers pass a
 * Frame through nested checks. Each returns that frame on success or KStream.theEmptyStream on
 * failure, merges alternatives with interleave, and sends continuations back through call by an
 * integer label. The entry points read Item, Id, SymbolTable and the other named variables from
 * the captured environment.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.AmbEvaluation {
	/// <summary>
	/// Closure whose behaviour is fixed at construction by closureid. Each entry point takes no
	/// arguments and reads everything from the environment it runs in; ReportUndefinedMember and
	/// ResolveMemberType also define ItemType there, and ResolveMemberType defines Result.
	/// </summary>
	[Serializable()]
	public class RuleClosure2: ClosureAtom {
		/// <summary>
		/// Runs eight guards in order. The first one whose test yields anything other than FALSE
		/// returns TRUE and suppresses the report. ReportUndefinedMember runs only when every guard
		/// falls through, and its value is then the result.
		/// </summary>
		public Flowable CheckUndefinedMember(Environment env, Globals globals) {
			// IsDesignMode is read as a plain value, not called; any head other than FALSE
			// suppresses the report.
			if(!env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// Asp is called with an empty argument list.
			if(!env.lookupVariable(UpgradeSymbols.Asp).apply(Compound.nil,null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// Skips when the item's own type from the symbol table equals the unresolved marker,
			// so only items with a known type go on.
			if(!env.lookupVariable(UpgradeSymbols.IsEqual).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			if(!env.lookupVariable(UpgradeSymbols.IsAUserControl).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil),null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// This guard is inverted compared with the others. It skips when GetDotType on the
			// item's type, with Id and FALSE, is not the unresolved marker. Only members whose
			// type cannot be found continue.
			if(env.lookupVariable(UpgradeSymbols.IsEqual).apply(MUtils.the_sexecuting(UpgradeSymbols.GetDotType,env.lookupVariable(UpgradeSymbols.SymbolTable)).
				apply(MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Globals.FALSE.crossCons(Compound.nil))),null,globals).
				crossCons(env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil))
				,null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// Skips when IsProjectId accepts Item.
			if(!env.lookupVariable(UpgradeSymbols.IsProjectId).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil),null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// This guard and the next both test the value DotMarker builds from Item and Id, so
			// each exception check sees the whole member access.
			if(!env.lookupVariable(UpgradeSymbols.WebClassPropertyException).apply(env.lookupVariable(UpgradeSymbols.DotMarker).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			if(!env.lookupVariable(UpgradeSymbols.IsEwi1037Exception).apply(env.lookupVariable(UpgradeSymbols.DotMarker).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead().Equals(Globals.FALSE))
				return Globals.TRUE;

			// Reached only when all eight guards returned FALSE.
			return ReportUndefinedMember(env,globals);
		}
		/// <summary>
		/// Chooses which message to print for an unresolved member. It first defines ItemType from
		/// GetType on Item and forces that definition, so ItemType is bound before
		/// IsVariantItemType and LogMemberNotDefined read it.
		/// </summary>
		public Flowable ReportUndefinedMember(Environment env, Globals globals) {
			Flowable __ConversionVariable1;
			((Sexp)env.defineVariable(UpgradeSymbols.ItemType,MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			// The LogmCreateObjectType message needs two conditions: ItemType must be the bare
			// variant marker, and IsCreateObjectType on it must be non-FALSE. A non-variant type
			// short-circuits to FALSE without evaluating IsCreateObjectType.
			if(!IsVariantItemType(env,globals).getHead().Equals(Globals.FALSE))
				__ConversionVariable1 = MUtils.the_sexecuting(UpgradeSymbols.IsCreateObjectType,env.lookupVariable(UpgradeSymbols.ItemType));
			else
				__ConversionVariable1 = Globals.FALSE;
			// Any FALSE outcome, including a variant type that fails IsCreateObjectType, falls
			// back to the generic not-defined message.
			if(__ConversionVariable1.getHead().Equals(Globals.FALSE))
				return LogMemberNotDefined(env,globals);

			// Message arguments are the message key, Self twice, then Item; LogMemberNotDefined
			// passes the same Self, Self prefix.
			return env.lookupVariable(UpgradeSymbols.PrintDefaultPropertyEwi).apply(env.lookupVariable(UpgradeSymbols.LogmCreateObjectType).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Returns TRUE when the head of ItemType is a compound headed by VariantMarker with no
		/// arguments, and FALSE otherwise; a marker carrying any argument does not count.
		/// </summary>
		public Flowable IsVariantItemType(Environment env, Globals globals) {
			Sexp _ConversionVariable1 = env.lookupVariable(UpgradeSymbols.ItemType).getHead();
			Flowable _ConversionVariable2 = null;
			Frame _ConversionVariable3 = PairFrame.nil;
			if(!((_ConversionVariable2 = MatchVariantType(_ConversionVariable1,_ConversionVariable3,env,globals)) == KStream.theEmptyStream))
				return Globals.TRUE;
			_ConversionVariable2 = PairFrame.nil;
			return Globals.FALSE;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives non-null only when exp is headed by the given functor.
		/// The cdr of the returned compound is the argument list handed to the Args matcher. Every
		/// Match/MatchArgs pair below uses the same two-step shape.
		/// </summary>
		public Flowable MatchVariantType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.VariantMarker))!=null) {
				return MatchVariantTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on an empty argument list, returning the incoming frame unchanged.
		/// </summary>
		public Flowable MatchVariantTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Equals(Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Prints the message for a member Id missing from ItemType. When ItemType equals
		/// KnownSymbols.MinusOne, it is first replaced by Item, so the message carries Item in its
		/// place; otherwise ItemType is left as is.
		/// </summary>
		public Flowable LogMemberNotDefined(Environment env, Globals globals) {
			Flowable __ConversionVariable1;
			if(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(KnownSymbols.MinusOne.crossCons(Compound.nil)),null,globals).getHead().Equals(Globals.FALSE))
				__ConversionVariable1 = Globals.TRUE;
			else
				__ConversionVariable1 = env.setVariable(UpgradeSymbols.ItemType,env.lookupVariable(UpgradeSymbols.Item));
			// Forces either the setVariable stream or the TRUE placeholder, so any replacement is
			// in place before ItemType is read for the message.
			__ConversionVariable1.forceAllSolutions();
			// When IsReflectionHelperActive returns non-FALSE, one global message through LogEwi
			// replaces the per-member one, and neither Id nor ItemType is passed.
			if(env.lookupVariable(UpgradeSymbols.IsReflectionHelperActive).apply(Compound.nil,null,globals).getHead().Equals(Globals.FALSE))
				return env.lookupVariable(UpgradeSymbols.PrintDefaultPropertyEwi).apply(env.lookupVariable(UpgradeSymbols.LogmIdNotDefinedInType).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(Compound.nil)))))
				,null,globals);
			else
				return env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmMemberNotDefinedInTypeGlobal).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Entry point for closureid 2; returns the Id binding as it stands.
		/// </summary>
		public Flowable GetId(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.Id);
		}
		/// <summary>
		/// Entry point for closureid 1; returns the Item binding as it stands.
		/// </summary>
		public Flowable GetItem(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.Item);
		}
		/// <summary>
		/// Entry point for closureid 0. Result is defined as nil so ComputeMemberType's branches
		/// can set it, and ItemType is defined from GetType on Item. Each step is forced in turn
		/// because later ones read what earlier ones bound. The caller receives Result, not
		/// ComputeMemberType's return value.
		/// </summary>
		public Flowable ResolveMemberType(Environment env, Globals globals) {
			((Sexp)env.defineVariable(UpgradeSymbols.Result,Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(UpgradeSymbols.ItemType,MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Forced only for its effect on Result.
			ComputeMemberType(env,globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.Result);
		}
		/// <summary>
		/// Classifies the member by matching the pair that Epair builds from ItemType and Id
		/// against four patterns in order, taking the first that yields a frame. The patterns are a
		/// control-array item, a position property of a control, a colour property of a control,
		/// and any pair while IsType holds. If none matches, ResolveDotTypeOrCast decides. The
		/// matched frame is adjoined to env so bindings made by a pattern, such as TypeDot, are
		/// visible when Result is built.
		/// </summary>
		public Flowable ComputeMemberType(Environment env, Globals globals) {
			Sexp _ConversionVariable1 = env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil)),null,globals).getHead();
			Flowable _ConversionVariable2 = null;
			Frame _ConversionVariable3 = PairFrame.nil;
			// Example: type TypeMarker(ControlArrayName, T) with Id IdMarker(ItemName) binds
			// TypeDot to T, and Result becomes TypeMarker applied to ControlArrayName and T.
			bool __ConversionVariable4 = (_ConversionVariable2 = MatchControlArrayPair(_ConversionVariable1,_ConversionVariable3,env,globals)) != KStream.theEmptyStream;
			if(__ConversionVariable4)
			{
				env = env.adjoin((Frame)_ConversionVariable2.getHead());
				return env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.TypeMarker).apply(KnownSymbols.ControlArrayName.crossCons(env.lookupVariable(UpgradeSymbols.TypeDot).crossCons(Compound.nil)),null,globals));
			}
			else
			{
				// Position pattern: the pair's type must inherit VbControlName, and the id must be
				// Left, Top, Height or Width. Result is then IntegerMarker called with no
				// arguments.
				__ConversionVariable4 = (_ConversionVariable2 = MatchPositionPair(_ConversionVariable1,_ConversionVariable3,env,globals)) != KStream.theEmptyStream;
				if(__ConversionVariable4)
				{
					env = env.adjoin((Frame)_ConversionVariable2.getHead());
					return env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.IntegerMarker).apply(Compound.nil,null,globals));
				}
				else
				{
					// Colour pattern: type TypeMarker(ControlName) or TypeMarker(UserControlName)
					// with id BackColor or ForeColor.
					__ConversionVariable4 = (_ConversionVariable2 = MatchColorPair(_ConversionVariable1,_ConversionVariable3,env,globals)) != KStream.theEmptyStream;
					if(__ConversionVariable4)
					{
						env = env.adjoin((Frame)_ConversionVariable2.getHead());
						// The argument list holding OleColorName is built on first use and kept in
						// KnownSymbols.CachedCompound07, so later calls reuse the same compound.
						return env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.TypeMarker).apply(KnownSymbols.CachedCompound07 ?? (KnownSymbols.CachedCompound07=new Compound(KnownSymbols.OleColorName,Compound.nil)),null,globals));
					}
					else
					{
						// MatchAny accepts every pair, so IsType alone decides this branch: it is
						// taken unless IsType is FALSE or yields nothing.
						__ConversionVariable4 = (_ConversionVariable2 = FilterIsType(MatchAny(_ConversionVariable1,_ConversionVariable3,env,globals),env,globals)) != KStream.theEmptyStream;
						if(__ConversionVariable4)
						{
							env = env.adjoin((Frame)_ConversionVariable2.getHead());
							return env.setVariable(UpgradeSymbols.Result,ResolveDotTypeWithIsType(env,globals));
						}
						else
						{
							// No pattern matched. An empty frame is adjoined, and
							// ResolveDotTypeOrCast both assigns Result and supplies the return
							// value.
							_ConversionVariable2 = PairFrame.nil;
							env = env.adjoin((Frame)_ConversionVariable2.getHead());
							return ResolveDotTypeOrCast(env,globals);
						}
					}
				}
			}
		}
		/// <summary>
		/// Sets Result to GetDotType on ItemType, Id and FALSE, then decides whether also to call
		/// CastToScopeType on Item. The cast happens only when four things hold: Result is not the
		/// unresolved marker, Item is IdMarker with exactly one argument, TyperType of Item is not
		/// null, and GetDotType on that TyperType with the same Id is unresolved. Otherwise the
		/// method returns TRUE.
		/// </summary>
		public Flowable ResolveDotTypeOrCast(Environment env, Globals globals) {
			Flowable __ConversionVariable1;
			// Forced at once because the comparison below reads Result.
			env.setVariable(UpgradeSymbols.Result, MUtils.the_sexecuting(UpgradeSymbols.GetDotType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// A non-FALSE equality here means Result is unresolved, which sets the condition to
			// FALSE; the nested tests run only for a resolved Result.
			if(!env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead().Equals(Globals.FALSE))
				__ConversionVariable1 = Globals.FALSE;
			else
				if(IsIdItem(env,globals).getHead().Equals(Globals.FALSE))
					__ConversionVariable1 = Globals.FALSE;
				else
					if(!env.lookupVariable(UpgradeSymbols.IsNull).apply(MUtils.the_sexecuting(UpgradeSymbols.TyperType,env.lookupVariable(UpgradeSymbols.Item)).crossCons(Compound.nil),null,globals).getHead().Equals(Globals.FALSE))
						__ConversionVariable1 = Globals.FALSE;
					else
						__ConversionVariable1 = env.lookupVariable(UpgradeSymbols.IsEqual).apply(MUtils.the_sexecuting(UpgradeSymbols.GetDotType,env.lookupVariable(UpgradeSymbols.SymbolTable)).
						apply(MUtils.the_sexecuting(UpgradeSymbols.TyperType,env.lookupVariable(UpgradeSymbols.Item)).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(Globals.FALSE.crossCons(Compound.nil))),null,globals).
						crossCons(env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil))
						,null,globals);
			// When the condition fails, TRUE is returned and no cast is attempted.
			if(__ConversionVariable1.getHead().Equals(Globals.FALSE))
				return Globals.TRUE;
			// CastToScopeType is looked up for Item and applied with no arguments; its result
			// becomes this method's return value.
			return MUtils.the_sexecuting(UpgradeSymbols.CastToScopeType, env.lookupVariable(UpgradeSymbols.Item)).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// TRUE when Item's head is headed by IdMarker with exactly one argument, whatever that
		/// argument is.
		/// </summary>
		public Flowable IsIdItem(Environment env, Globals globals) {
			Sexp _ConversionVariable1 = env.lookupVariable(UpgradeSymbols.Item).getHead();
			Flowable _ConversionVariable2 = null;
			Frame _ConversionVariable3 = PairFrame.nil;
			if(!((_ConversionVariable2 = MatchIdItem(_ConversionVariable1,_ConversionVariable3,env,globals)) == KStream.theEmptyStream))
				return Globals.TRUE;
			_ConversionVariable2 = PairFrame.nil;
			return Globals.FALSE;
		}
		public Flowable MatchIdItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker))!=null) {
				return MatchIdItemArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a list of exactly one element: non-empty with an empty tail.
		/// </summary>
		public Flowable MatchIdItemArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up the member type passing the current IsType value, not FALSE, as GetDotType's
		/// third argument. If the result is the unresolved marker with no arguments, a fresh
		/// UnresolvedTypeMarker call is returned. Any other result is dropped, and IdToType applied
		/// to Self is returned instead.
		/// </summary>
		public Flowable ResolveDotTypeWithIsType(Environment env, Globals globals) {
			Sexp _ConversionVariable1 = MUtils.the_sexecuting(UpgradeSymbols.GetDotType,env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(env.lookupVariable(UpgradeSymbols.IsType).crossCons(Compound.nil))),null,globals).getHead();
			Flowable _ConversionVariable2 = null;
			Frame _ConversionVariable3 = PairFrame.nil;
			if(!((_ConversionVariable2 = MatchUnresolvedType(_ConversionVariable1,_ConversionVariable3,env,globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)_ConversionVariable2.getHead());
				return env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(Compound.nil,null,globals);
			}
			_ConversionVariable2 = PairFrame.nil;
			env = env.adjoin((Frame)_ConversionVariable2.getHead());
			return env.lookupVariable(UpgradeSymbols.IdToType).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Same functor-then-arguments shape as MatchVariantType, here for UnresolvedTypeMarker
		/// with no arguments.
		/// </summary>
		public Flowable MatchUnresolvedType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.UnresolvedTypeMarker))!=null) {
				return MatchUnresolvedTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchUnresolvedTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Equals(Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps a match only when IsType, evaluated in env adjoined with the matched frame, is not
		/// FALSE. An empty match or an empty condition gives the empty stream, and a singleton
		/// condition is decided at once. A condition with several values is flatmapped through call
		/// label 9, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterIsType(Flowable matchresult, Environment env, Globals globals) {
			Flowable __ConversionVariable1;
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			__ConversionVariable1 = null;
			__ConversionVariable1=IsTypeCondition(env.adjoin((Frame)matchresult), globals);
			if(__ConversionVariable1 == KStream.theEmptyStream)
				__ConversionVariable1 = KStream.theEmptyStream;
			else {
				if(__ConversionVariable1.isSingletonStream()) {
					if(__ConversionVariable1 == Globals.FALSE)
						__ConversionVariable1 = KStream.theEmptyStream;
					else
						__ConversionVariable1 = matchresult;
				}
				else
					__ConversionVariable1 = __ConversionVariable1.flatmap(new GenericInternalFunction(this,9,matchresult));
			}
			return __ConversionVariable1;
		}
		/// <summary>
		/// Condition for FilterIsType; returns the IsType binding as is, without calling it.
		/// </summary>
		public Flowable IsTypeCondition(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.IsType);
		}
		/// <summary>
		/// Matches any expression without checking it or adding bindings.
		/// </summary>
		public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Colour pair: MatchControlType checks the first argument. For each frame it yields, the
		/// remaining arguments go to MatchColorIdArgs through call label 8.
		/// </summary>
		public Flowable MatchColorPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.Epair))!=null) {
				return MatchColorPairArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchColorPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil))
				return MatchControlType(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The id part must be a single element.
		/// </summary>
		public Flowable MatchColorIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchColorId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchColorId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker))!=null) {
				return MatchColorIdValue(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// IdMarker must hold exactly one value, which is then matched against the colour names.
		/// </summary>
		public Flowable MatchColorIdValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchColorName(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// BackColor is tried first. ForeColor is deferred behind a GenericPromise that calls back
		/// with label 7, and interleave merges the two, so either name succeeds with the same
		/// frame.
		/// </summary>
		public Flowable MatchColorName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _ConversionVariable1 = cframe;
			Flowable __ConversionVariable2;
			__ConversionVariable2 = MatchBackColor(exp, cframe, env, globals);
			return __ConversionVariable2.interleave(new GenericPromise(this,7,exp,_ConversionVariable1,env,globals));
		}
		/// <summary>
		/// This test and MatchBackColor, MatchUserControl, MatchControl, MatchWidth, MatchHeight,
		/// MatchTop and MatchLeft add no bindings. Each returns cframe on an equalp match and the
		/// empty stream otherwise.
		/// </summary>
		public Flowable MatchForeColor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.ForeColorName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchBackColor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.BackColorName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Type part of the colour pair: TypeMarker with exactly one argument, checked in
		/// MatchControlTypeArgs, which must name Control or UserControl.
		/// </summary>
		public Flowable MatchControlType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.TypeMarker))!=null) {
				return MatchControlTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchControlTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchControlName(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ControlName is tested first; UserControlName is deferred through call label 6 and merged
		/// by interleave.
		/// </summary>
		public Flowable MatchControlName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _ConversionVariable1 = cframe;
			Flowable __ConversionVariable2;
			__ConversionVariable2 = MatchControl(exp, cframe, env, globals);
			return __ConversionVariable2.interleave(new GenericPromise(this,6,exp,_ConversionVariable1,env,globals));
		}
		public Flowable MatchUserControl(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.UserControlName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchControl(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.ControlName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Position pair: the first argument is bound as ItemType and filtered by FilterVbControl,
		/// and only then is the id checked, through call label 5.
		/// </summary>
		public Flowable MatchPositionPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.Epair))!=null) {
				return MatchPositionPairArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPositionPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The type is bound, not compared, so any type reaches FilterVbControl, and the
			// inherits check alone decides.
			if(!exp.Equals(Compound.nil))
				return FilterVbControl(BindItemType(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchPositionIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchPositionId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPositionId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker))!=null) {
				return MatchPositionIdValue(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The single IdMarker value must be one of the four position names.
		/// </summary>
		public Flowable MatchPositionIdValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchPositionName(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tests LeftName now and chains Top, Height and Width through call labels 4, 3 and 2, each
		/// nested inside the previous promise, so the four tests merge into one stream.
		/// </summary>
		public Flowable MatchPositionName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _ConversionVariable1 = cframe;
			Flowable __ConversionVariable2;
			__ConversionVariable2 = MatchLeft(exp, cframe, env, globals);
			return __ConversionVariable2.interleave(new GenericPromise(this,4,exp,_ConversionVariable1,env,globals));
		}
		public Flowable MatchWidth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.WidthName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchHeight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.HeightName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.TopName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.equalp(KnownSymbols.LeftName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same filtering steps as FilterIsType, with InheritsVbControl as the condition and call
		/// label 1 for several values. The condition runs in env adjoined with the frame that
		/// BindItemType filled, so the ItemType bound for this pair is in scope.
		/// </summary>
		public Flowable FilterVbControl(Flowable matchresult, Environment env, Globals globals) {
			Flowable __ConversionVariable1;
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			__ConversionVariable1 = null;
			__ConversionVariable1=InheritsVbControl(env.adjoin((Frame)matchresult), globals);
			if(__ConversionVariable1 == KStream.theEmptyStream)
				__ConversionVariable1 = KStream.theEmptyStream;
			else {
				if(__ConversionVariable1.isSingletonStream()) {
					if(__ConversionVariable1 == Globals.FALSE)
						__ConversionVariable1 = KStream.theEmptyStream;
					else
						__ConversionVariable1 = matchresult;
				}
				else
					__ConversionVariable1 = __ConversionVariable1.flatmap(new GenericInternalFunction(this,1,matchresult));
			}
			return __ConversionVariable1;
		}
		/// <summary>
		/// Asks TypeInheritsCompleteName whether the complete name that GetCompleteName gives for
		/// ItemType inherits from VbControlName.
		/// </summary>
		public Flowable InheritsVbControl(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.TypeInheritsCompleteName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(Compound.nil),null,globals).crossCons(KnownSymbols.VbControlName.crossCons(Compound.nil))
			,null,globals);
		}
		/// <summary>
		/// Always succeeds. The frame returned by addBinding is the one passed on, which is why
		/// cframe is reassigned before returning.
		/// </summary>
		public Flowable BindItemType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ItemType,exp));
			return cframe;
		}
		/// <summary>
		/// Control-array pair: MatchControlArrayType checks the type, then the id goes through call
		/// label 0 into MatchItemIdArgs.
		/// </summary>
		public Flowable MatchControlArrayPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.Epair))!=null) {
				return MatchControlArrayPairArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchControlArrayPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil))
				return MatchControlArrayType(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
		public Flowable MatchItemIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))) {
				return MatchItemId(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchItemId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker))!=null) {
				return MatchItemIdValue(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchItemIdValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The only id accepted here is IdMarker holding exactly ItemName.
			if(!exp.Equals(Compound.nil)&&(exp.cdr.Equals(Compound.nil))&&(exp.car.equalp(KnownSymbols.ItemName))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchControlArrayType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.TypeMarker))!=null) {
				return MatchControlArrayTypeArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: the first must be equalp to ControlArrayName, and the
		/// second is bound as TypeDot. Example: arguments ControlArrayName and T bind TypeDot to T;
		/// ControlArrayName alone has length 1 and fails.
		/// </summary>
		public Flowable MatchControlArrayTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp.Length())==2) {
				if(!exp.car.equalp(KnownSymbols.ControlArrayName))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(UpgradeSymbols.TypeDot,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap and promise callbacks created above. label picks
		/// the step, and state holds the values captured when the callback was made. Flatmap labels
		/// 0, 5 and 8 get the previous match's frame as arg. Promise labels 2, 3, 4, 6 and 7 take
		/// their frame from state and ignore arg. Filter labels 1 and 9 get one condition value.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable __ConversionVariable1 = null;
			switch(label) {
				// Keeps the captured frame unless the condition value is FALSE.
				case 9:
					if(arg != Globals.FALSE)
						__ConversionVariable1 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 8:
					__ConversionVariable1 = MatchColorIdArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Deferred alternative from MatchColorName.
				case 7:
					__ConversionVariable1 = MatchForeColor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				// Deferred alternative from MatchControlName.
				case 6:
					__ConversionVariable1 = MatchUserControl((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 5:
					__ConversionVariable1 = MatchPositionIdArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Tests Top now, then Height and Width through further promises carrying the same
				// state; this is the tail of MatchPositionName's chain.
				case 4:
					__ConversionVariable1=MatchTop((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
					GenericPromise(this,3,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					break;
				case 3:
					__ConversionVariable1=MatchHeight((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
					GenericPromise(this,2,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					break;
				case 2:
					__ConversionVariable1 = MatchWidth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 1:
					if(arg != Globals.FALSE)
						__ConversionVariable1 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 0:
					__ConversionVariable1 = MatchItemIdArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			return __ConversionVariable1;
		}
		/// <summary>
		/// Selects the entry point in apply and is copied by getcopy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only the environment goes to the base closure.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals):base(env){
			closureid=cid;
		}
		/// <summary>
		/// Runs the entry point chosen by closureid in env adjoined with an empty frame. Every
		/// entry point accepts only an empty argument list. When arguments are passed, the call
		/// returns the empty stream if exp is CallXOperator, returns exp itself if it is a
		/// SymbolAtom, and throws OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args ,Flowable exp, Globals globals) {
			Flowable __ConversionVariable1 = null;
			Flowable v = null;
			switch(closureid) {
				case 3:
					if(args.Equals(Compound.nil)) {
						v=PairFrame.nil;
						__ConversionVariable1=CheckUndefinedMember(env.adjoin((Frame)v.getHead()),globals);
					}
					else
						v=KStream.theEmptyStream;
					break;
				case 2:
					if(args.Equals(Compound.nil)) {
						v=PairFrame.nil;
						__ConversionVariable1=GetId(env.adjoin((Frame)v.getHead()),globals);
					}
					else
						v=KStream.theEmptyStream;
					break;
				case 1:
					if(args.Equals(Compound.nil)) {
						v=PairFrame.nil;
						__ConversionVariable1=GetItem(env.adjoin((Frame)v.getHead()),globals);
					}
					else
						v=KStream.theEmptyStream;
					break;
				case 0:
					if(args.Equals(Compound.nil)) {
						v=PairFrame.nil;
						__ConversionVariable1=ResolveMemberType(env.adjoin((Frame)v.getHead()),globals);
					}
					else
						v=KStream.theEmptyStream;
					break;
			}
			// v is the empty stream only when a known entry point was given arguments.
			if(v == KStream.theEmptyStream)
				if(exp == UpgradeSymbols.CallXOperator)
					__ConversionVariable1 = KStream.theEmptyStream;
				else
					if(exp is SymbolAtom)
						__ConversionVariable1=exp;
					else
						throw new OutOfTheLanguageException(exp);
			return __ConversionVariable1;
		}
		/// <summary>
		/// Rebinds the same entry point to another environment; globals is passed as null, which
		/// the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure2(closureid,env,null);
		}
	}
}
