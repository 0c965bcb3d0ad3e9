/*
 * Implements rule closures for an upgrade step. Given a flat complete type name, the rules decide
 * whether the type is a control, register a stub class or stub enum for it, and return a
 * constructor expression for that stub. A RuleFlow's closureid picks which rule apply runs. Each
 * rule first matches its argument list into a frame, then evaluates its body in the closure
 * environment extended by that frame. Lazy results are chained through numbered continuations:
 * flatmap hands each solution back to call with a label and saved state, so the labels passed in
 * apply and the helpers must stay in step with the cases in call. Rule bodies define variables
 * such as IsControl, Typeinfo and ClassName in the adjoined environment, and later steps look them
 * up again, so the order of definitions matters.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
 
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{ 
    /// <summary>
    /// A closure whose rule is chosen by closureid. Rule 0 returns its second argument, 1 turns a
    /// type name into a stub, 2 matches anything and yields FALSE, 3 yields TRUE when its second
    /// argument fits the control-object pattern, and 4 adds a stub enum. The nested
    /// ControlObjectPatternMatcher supplies the pattern that rule 3 uses.
    /// </summary>
    [Serializable()]
	public class RuleFlow : ClosureAtom
	{
		/// <summary>
		/// Chooses which match-and-body pair apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment (passed to the base) and the id
		/// are kept.
		/// </summary>
		public RuleFlow(int cid, Environment env, Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// On a match, the body runs in env adjoined with the first matching frame. When exp is
		/// CallXOperator, every matching frame is flatmapped through the body via labels 5, 4 and 8
		/// in call. Rules 4 and 0 always use only the first frame. On no match, CallXOperator gets
		/// the empty stream, a symbol exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
			switch(closureid)
			{
				case 3:
					// Rule 3 expects (className expression), where the expression must fit
					// ControlObjectPatternMatcher.
					tmp  = MatchControlObjectArgs(args,env,globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperator)
						{ 	
							result = ReturnTrue(env.adjoin((Frame)tmp.getHead()),globals);
						}
						else 
						{
							// Label 5 adjoins each matching frame and yields TRUE for it.
							result = tmp.flatmap(new GenericInternalFunction(this,5,new Object[]{globals}));
						}
					}
					break;
				case 2:
					// MatchAnyArgs never returns the empty stream, so rule 2 always takes this
					// branch.
					tmp  = MatchAnyArgs(args,env,globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperator)
						{ 	
							result = ReturnFalse(env.adjoin((Frame)tmp.getHead()),globals);
						}
						else 
						{
							// Label 4 adjoins each frame and yields FALSE for it.
							result = tmp.flatmap(new GenericInternalFunction(this,4,new Object[]{globals}));
						}
					}
					break;
				case 4:
					// Rule 4 takes exactly one argument, bound as FixedCompleteName.
					tmp  = MatchEnumArgs(args,env,globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = AddStubEnum(env.adjoin((Frame)tmp.getHead()),globals);
					}
					break;
				case 1:
					// Rule 1 takes a flat complete name plus one more argument, and matches only
					// while stubs generation is on.
					tmp  = MatchTypeArgs(args,env,globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperator)
						{ 	
							result = FixTypeName(env.adjoin((Frame)tmp.getHead()),globals);
						}
						else 
						{
							// Label 8 runs FixTypeName once per frame that passed the stubs
							// filter.
							result = tmp.flatmap(new GenericInternalFunction(this,8,new Object[]{globals}));
						}
					}
					break;
				case 0:
					// Rule 0 takes exactly two arguments and yields the second.
					tmp  = MatchResultArgs(args,env,globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = ReturnResult(env.adjoin((Frame)tmp.getHead()),globals);
					}
					break;
			}
			// tmp equals the empty stream only when matching failed; a successful match has
			// already set result above.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result = exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleFlow(closureid,env,null);
		}

		/// <summary>
		/// Continuation entry point for flatmap. The label picks the step, and state holds the
		/// values saved when the GenericInternalFunction was built, in the same order as the new
		/// Object[] that created it. Labels 8, 5 and 4 store the adjoined environment in the static
		/// InternalFunction.addjoinresult before running the body.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = FixTypeName(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					// State is {remaining args, env, globals} from MatchTypeArgs; arg is a frame
					// that passed FilterByStubsGeneration.
					result = BindResult((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					// Per-answer filter used by FilterByStubsGeneration: each non-FALSE answer
					// yields the saved match frame, and each FALSE answer yields nothing.
					if ((object)arg != (object)Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					// Labels 3, 2, 1 and 0 continue the short-circuit conditions built in
					// FixTypeName, each with state {env, globals}.
					result = OrProxyIsZero(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					result = EndProxyCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					result = OrInheritsVbControl(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					result = EndControlCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Succeeds only for a one-element list. For (N), exp is non-nil and its cdr is nil, so N
		/// is bound to FixedCompleteName. For () or (N M) the empty stream is returned. The
		/// returned frame itself serves as the single solution.
		/// </summary>
		public Flowable MatchEnumArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.FixedCompleteName,(Flowable)exp.car));
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// EnumNameJoined is FixedCompleteName appended with EnumName. ConstructorName becomes the
		/// upgrade stubs name, DotSeparator and EnumNameJoined; when IsGlobalInterfacesEnabled is
		/// not FALSE, the global interfaces namespace is put in front. Each forceAllSolutions makes
		/// a lazy call run at once, so its side effects land before the next step reads the
		/// variables.
		/// </summary>
		public Flowable AddStubEnum(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.EnumNameJoined, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.FixedCompleteName).crossCons(((Sexp)UpgradeConstants.EnumName).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			// Registers EnumNameJoined as a member in StubMigrationStubEnums before the
			// constructor name is built.
			env.lookupVariable(SymbolAtoms.StubAddMemberInClass).apply(env.lookupVariable(SymbolAtoms.EnumNameJoined).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ConstructorName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.EnumNameJoined).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
			(((object)env.lookupVariable(SymbolAtoms.IsGlobalInterfacesEnabled).getHead() == (object)Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolAtoms.ConstructorName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GlobalInterfacesGetNamespace).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.EnumNameJoined).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();
			// Constructor receives whichever ConstructorName the conditional step left, with or
			// without the namespace.
			return env.lookupVariable(SymbolAtoms.Constructor).apply(env.lookupVariable(SymbolAtoms.ConstructorName).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds the first argument as CompleteNameFlat and drops the match if stubs generation is
		/// off. Label 7 then requires exactly one further argument and binds it as Result. For (T
		/// R) this gives one frame with both bindings; (T) and (T R X) give the empty stream.
		/// </summary>
		public Flowable MatchTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(!(exp == Compound.nil))
			{
				Flowable tmp = FilterByStubsGeneration(BindCompleteNameFlat(exp.car, cframe, env, globals), env, globals);
    			return tmp.flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr,env,globals}));
			}
            else
            {
                return KStream.theEmptyStream;
            }		
		}

		/// <summary>
		/// Same one-element test as MatchEnumArgs, applied to the arguments left after the complete
		/// name; it extends the frame from FilterByStubsGeneration.
		/// </summary>
		public Flowable BindResult(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.Result,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Keeps matchresult only when IsStubsGenerationOn, evaluated in env extended by that
		/// frame, is true. An empty answer drops the frame. A single answer is compared with FALSE
		/// directly. A stream of several answers is flatmapped through label 6, which yields the
		/// frame once per non-FALSE answer.
		/// </summary>
		public Flowable FilterByStubsGeneration(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tmpresult = null;
			tmpresult = (Flowable)IsStubsGenerationOn(env.adjoin((Frame)matchresult), globals);
			if(tmpresult == KStream.theEmptyStream)
			{
				tmpresult = KStream.theEmptyStream;
			}
			else if(tmpresult.isSingletonStream())
			{
				// The singleton is compared by reference with Globals.FALSE, so only that exact
				// object counts as false.
				if((object)tmpresult != (object)Globals.FALSE)
				{	
					tmpresult = matchresult;
				}
				else
				{
					tmpresult = KStream.theEmptyStream;
				}
			}
			else 
            {
                tmpresult = tmpresult.flatmap(new GenericInternalFunction(this,6,new Object[]{matchresult}));
			}
			return (Flowable)tmpresult;
		}

		/// <summary>
		/// Returns FALSE whenever Asp() gives anything other than FALSE. Only when Asp() gives
		/// FALSE does result become TRUE, and then the switchable feature manager decides whether
		/// SwFeatureStubsGeneration is on.
		/// </summary>
		public Flowable IsStubsGenerationOn(Environment env, Globals globals)
		{
			Flowable result = (env.lookupVariable(SymbolAtoms.Asp).apply((Compound)Compound.nil, null, globals).getHead() == Globals.FALSE)?Globals.TRUE:Globals.FALSE;
			return ((result.getHead()==Globals.FALSE))?Globals.FALSE:MUtils.the_sexecuting(SymbolAtoms.IsFeatureOn, env.lookupVariable(SymbolAtoms.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolAtoms.SwFeatureStubsGeneration).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds exp as CompleteNameFlat without checking its shape; this never fails.
		/// </summary>
		public Flowable BindCompleteNameFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.CompleteNameFlat,(Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Decides IsControl for CompleteNameFlat, renames the type, creates a stub enum or stub
		/// class for it, and returns the constructor kept in Ret. IsControl starts as FALSE and
		/// Typeinfo is fetched from the complete name before any test reads them.
		/// </summary>
		public Flowable FixTypeName(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.IsControl, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.Typeinfo, env.lookupVariable(SymbolAtoms.GetTypeinfoFromCompleteName).apply(env.lookupVariable(SymbolAtoms.CompleteNameFlat).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// NullQ of Typeinfo starts an or-chain. Through labels 3 and 2, tmp2 is true when
			// Typeinfo is null or its GetProxy result equals ZeroInteger.
			Flowable tmp1 = env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.Typeinfo).crossCons((Flowable)Compound.nil), null, globals);
			Flowable tmp2;
			tmp2 = tmp1.flatmap(new GenericInternalFunction(this, 3, new Object[]{env,globals}));

			Flowable tmp3;
			// tmp3 negates tmp2, so the control test below runs only for a non-null Typeinfo whose
			// proxy is not zero.
			tmp3 = (((object)tmp2.getHead() == (object)Globals.FALSE)?Globals.TRUE:Globals.FALSE);
			Flowable tmp4;
			if (tmp3.getHead() != Globals.FALSE)
			{
				// IsControl becomes true when IsAxControl of Typeinfo equals OneInteger.
				// Otherwise, through labels 1 and 0, it takes the answer of
				// TypeInheritsCompleteNameQ for CompleteNameFlat and VbControlLowerName.
				tmp4 = env.setVariable(SymbolAtoms.IsControl, env.lookupVariable(SymbolAtoms.Equal).apply(MUtils.the_sexecuting(SymbolAtoms.IsAxControl, env.lookupVariable(SymbolAtoms.Typeinfo)).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.OneInteger).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{env,globals})));
			}
			else
			{
				// In this case IsControl keeps the FALSE defined at the start.
				tmp4 = Globals.TRUE;
			}
			
			// Forcing applies the IsControl update now. The two definitions that follow bind
			// SpecialPatternLookForControlObjectInTypename to closures 2 and 3 over this
			// environment. Closure 2 matches any arguments and yields FALSE. Closure 3 yields TRUE
			// only when its second argument fits ControlObjectPatternMatcher for the class name
			// given first.
			tmp4.forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.SpecialPatternLookForControlObjectInTypename, new RuleFlow(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.SpecialPatternLookForControlObjectInTypename, new RuleFlow(3,env,globals))).forceAllSolutions();
			Flowable tmp5;
			// tmp5 is true while IsControl is still FALSE; only then is the special pattern
			// applied to CompleteNameFlat and CurrentStatement to set IsControl. After that,
			// FixedCompleteName is CompleteNameFlat passed through RenamingTable, TypeIsAEnum is
			// checked on it via SymbolTable, ClassName is its stub target name, and Ret is
			// AddStubClass for non-enums or StubAddEnumFixedName for enums.
			tmp5 = (((object)env.lookupVariable(SymbolAtoms.IsControl).getHead() == (object)Globals.FALSE)?Globals.TRUE:Globals.FALSE);
			(((object)tmp5.getHead() == (object)Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolAtoms.IsControl, env.lookupVariable(SymbolAtoms.SpecialPatternLookForControlObjectInTypename).apply(env.lookupVariable(SymbolAtoms.CompleteNameFlat).crossCons(env.lookupVariable(SymbolAtoms.CurrentStatement).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.FixedCompleteName, MUtils.the_sexecuting(SymbolAtoms.GetRenamedCompleteName, env.lookupVariable(SymbolAtoms.RenamingTable)).apply(env.lookupVariable(SymbolAtoms.CompleteNameFlat).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.TypeIsAEnum, env.lookupVariable(SymbolAtoms.IsAEnum).apply(MUtils.the_sexecuting(SymbolAtoms.CompleteNameToTypeDot, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FixedCompleteName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ClassName, env.lookupVariable(SymbolAtoms.StubToTargetName).apply(env.lookupVariable(SymbolAtoms.FixedCompleteName).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.Ret, ((env.lookupVariable(SymbolAtoms.TypeIsAEnum).getHead() == Globals.FALSE)?AddStubClass(env,globals):env.lookupVariable(SymbolAtoms.StubAddEnumFixedName).apply(env.lookupVariable(SymbolAtoms.StubToTargetName).apply(env.lookupVariable(SymbolAtoms.FixedCompleteName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals)))).forceAllSolutions();
			Flowable result ;
			// When CompleteNameFlat equals CurrentForeachGroupTypeName, ClassName also gets a
			// public GetEnumeratorName method returning EnumeratorTypeName. Its body emits a
			// not-supported statement for FixedCompleteName plus GetEnumeratorSuffix and then
			// returns nothing; in every other case result is just TRUE.
			if (env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.CompleteNameFlat).crossCons(env.lookupVariable(SymbolAtoms.CurrentForeachGroupTypeName).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				// CompoundSlot09 is built on first use and reused on later calls.
				result = env.lookupVariable(SymbolAtoms.StubAddMemberInClass).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.PercentMethod).apply(((Sexp)UpgradeConstants.GetEnumeratorName).crossCons(env.lookupVariable(SymbolAtoms.PercentUserType).apply((UpgradeConstants.CompoundSlot09)??(UpgradeConstants.CompoundSlot09=new Compound(UpgradeConstants.EnumeratorTypeName, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentArgs).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentSeq).apply(env.lookupVariable(SymbolAtoms.GenerateNotSupportedStatement).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.FixedCompleteName).crossCons(((Sexp)UpgradeConstants.GetEnumeratorSuffix).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentReturn).apply(env.lookupVariable(SymbolAtoms.PercentNothing).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentPublic).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons((Flowable)Compound.nil))), null, globals);
			}
			else
			{
				result = Globals.TRUE;
			}
			
			result.forceAllSolutions();
			// Ret is returned, not result; result only served to add the enumerator method.
			return env.lookupVariable(SymbolAtoms.Ret);
		}

		/// <summary>
		/// Records the dotted stub class name in ExposedUserTypes with TRUE, adds ClassName to
		/// StubMigrationStubClasses, and returns the stub's constructor. It reads ClassName and
		/// IsControl, so FixTypeName must define both before calling it.
		/// </summary>
		public Flowable AddStubClass(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ExposedUserTypes).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			
			Flowable tmp0 = env.lookupVariable(SymbolAtoms.StubAddMemberInClass);
			Flowable tmp0_1 = env.lookupVariable(SymbolAtoms.ClassName);
			Flowable tmp0_2;

			if (env.lookupVariable(SymbolAtoms.IsControl).getHead() != Globals.FALSE)
			{
				// A control stub gets an extends clause naming WinFormsControlTypeName;
				// CompoundSlot10 caches that list after its first use.
				tmp0_2 = env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentExtends).apply((UpgradeConstants.CompoundSlot10)??(UpgradeConstants.CompoundSlot10=new Compound(UpgradeConstants.WinFormsControlTypeName, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);

			}
			else
			{
				// For a non-control type the segment is empty, so crossAppend below adds no
				// element.
				tmp0_2 = env.lookupVariable(SymbolAtoms.Segment).apply((Compound)Compound.nil, null, globals);

			}

			// The argument list is ClassName, then the segment's elements spliced in, then
			// StubMigrationStubClasses.
			tmp0.apply(tmp0_1.crossCons(tmp0_2.crossAppend(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ConstructorName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
			(((object)env.lookupVariable(SymbolAtoms.IsGlobalInterfacesEnabled).getHead() == (object)Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolAtoms.ConstructorName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GlobalInterfacesGetNamespace).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.InterfacePrefix).crossCons(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();
			// With global interfaces on, ConstructorName is namespace, stubs name, InterfacePrefix
			// and ClassName, whereas AddStubEnum uses DotSeparator in that position.
			return env.lookupVariable(SymbolAtoms.Constructor).apply(env.lookupVariable(SymbolAtoms.ConstructorName).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds the first argument as ClassName and requires exactly one more. That argument is
		/// matched through MatchSchArgs against ControlObjectPatternMatcher, and the resulting
		/// frames are flatmapped with SchMatcherInternalFunction. An empty list, a single argument,
		/// or three or more give the empty stream.
		/// </summary>
		public Flowable MatchControlObjectArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(!(exp == Compound.nil))
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.ClassName,(Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            return new MatchSchArgs().apply(new SchMatcherFuncList(new ControlObjectPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Sch, new SchMatcherFuncList(new ControlObjectPatternMatcher(env), null), exp.car, env));
			return KStream.theEmptyStream;
		}

		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}

		/// <summary>
		/// Never fails: even an empty argument list is bound as Rest.
		/// </summary>
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the whole argument list in a SegmentAtom bound to Rest; iseg is not read.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// A non-FALSE arg (Typeinfo was null) is returned as is. A FALSE arg triggers the proxy
		/// comparison with ZeroInteger, whose answers pass through label 2. A symbolic arg, not
		/// reduced to a constant, raises UnknownErrorException.
		/// </summary>
		public Flowable OrProxyIsZero(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.Equal).apply(MUtils.the_sexecuting(SymbolAtoms.GetProxy, env.lookupVariable(SymbolAtoms.Typeinfo)).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)UpgradeConstants.ZeroInteger).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{env,globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Ends the proxy chain: yields FALSE or the true value unchanged, after the same constant
		/// check.
		/// </summary>
		public Flowable EndProxyCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Short-circuit step after the IsAxControl test: a true value is returned as is, and FALSE
		/// falls through to the VbControlLowerName inheritance test via label 0.
		/// </summary>
		public Flowable OrInheritsVbControl(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolAtoms.TypeInheritsCompleteNameQ).apply(env.lookupVariable(SymbolAtoms.CompleteNameFlat).crossCons(((Sexp)UpgradeConstants.VbControlLowerName).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{env,globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Ends the control chain with the same constant check; its answer becomes IsControl.
		/// </summary>
		public Flowable EndControlCheck(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Uses Length instead of nil tests: (T R) binds CompleteNameFlat to T and Result to R, and
		/// any other length gives the empty stream. The trailing cdr steps leave exp at nil.
		/// </summary>
		public Flowable MatchResultArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe  = (Frame)cframe.addBinding(new Binding(SymbolAtoms.CompleteNameFlat,(Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe  = (Frame)cframe.addBinding(new Binding(SymbolAtoms.Result,(Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ReturnResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.Result);
		}

		/// <summary>
		/// Matches AmpEquals(AmpCall(AmpId(TypeNameKey), AmpParamList(candidate)),
		/// classNameCandidate). It binds ControlObjectCandidate and ClassNameCandidate, and keeps
		/// the frame only when StringCiEquals holds for the candidate's type name and
		/// VbControlLowerName, and for ClassName and classNameCandidate. Every step returns the
		/// empty stream on a mismatch.
		/// </summary>
		[Serializable()]
		public class ControlObjectPatternMatcher:SchMatcherFunc
		{
			/// <summary>
			/// The methods below take env as a parameter, which hides this field inside them.
			/// </summary>
			private Environment env = null;
			public ControlObjectPatternMatcher(Environment e)
			:base()
			{
				env = e;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{ 
				return MatchAmpEquals(exp, cframe, env, globals);
			}
			public Flowable MatchAmpEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
			{ 
        		// A non-null result of wfeFunctorCheckExpression is cast to Compound, and its cdr
        		// is taken as the argument list.
        		if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpEquals)) != null )
				{
					return MatchAmpEqualsArgs(((Compound)exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The first argument must fit the AmpCall pattern; for each frame that yields, label 3
			/// matches the remaining arguments.
			/// </summary>
			public Flowable MatchAmpEqualsArgs(Compound exp,Frame cframe, Environment env, Globals globals)
			{
				{ 
				if (exp != Compound.nil) 
				{
		           Flowable tmp = MatchAmpCall(exp.car,cframe,env,globals); 
    	           return tmp.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr,env,globals})); 
				}
				return KStream.theEmptyStream;}
			}

			/// <summary>
			/// Labels 3 and 1 continue the argument match with state {remaining args, env,
			/// globals}. Labels 2 and 0 are the per-answer filters of FilterByClassName and
			/// FilterByControlType, yielding the saved frame for each non-FALSE answer.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
					case 3:
						result = MatchClassNameCandidateArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 2:
						if ((object)arg != (object)Globals.FALSE)
						{
							result = (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					case 1:
						result = MatchParamListArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 0:
						if ((object)arg != (object)Globals.FALSE)
						{
							result = (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return result;
			}

			/// <summary>
			/// Exactly one argument must remain; it is bound as ClassNameCandidate and kept only if
			/// it matches ClassName.
			/// </summary>
			public Flowable MatchClassNameCandidateArg(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FilterByClassName(BindClassNameCandidate(exp.car, cframe, env, globals), env, globals); }
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Same empty, singleton and multi-answer handling as FilterByStubsGeneration, using
			/// ClassNameEqualsCandidate and label 2.
			/// </summary>
			public Flowable FilterByClassName(Flowable matchresult, Environment env, Globals globals)
			{
				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				Flowable tmpresult = null;
				tmpresult = (Flowable)ClassNameEqualsCandidate(env.adjoin((Frame)matchresult), globals);
				if(tmpresult == KStream.theEmptyStream)
				{
					tmpresult = KStream.theEmptyStream;
				}
				else if(tmpresult.isSingletonStream())
				{
					if((object)tmpresult != (object)Globals.FALSE)
					{	
						tmpresult = matchresult;
					}
					else
					{
						tmpresult = KStream.theEmptyStream;
					}
				}
				else 
                {
                    tmpresult = tmpresult.flatmap(new GenericInternalFunction(this,2,new Object[]{matchresult}));
				}
				return (Flowable)tmpresult;
			}

			/// <summary>
			/// ClassName is visible here because the frame extends the one MatchControlObjectArgs
			/// built before matching.
			/// </summary>
			public Flowable ClassNameEqualsCandidate(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolAtoms.StringCiEquals).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.ClassNameCandidate).crossCons((Flowable)Compound.nil)), null, globals);
			}

			public Flowable BindClassNameCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.ClassNameCandidate,(Flowable)exp));
				return cframe;
			}

			public Flowable MatchAmpCall(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
        		if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpCall)) != null )
				{
					return MatchAmpCallArgs(((Compound)exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The first argument must be AmpId holding TypeNameKey; label 1 then requires exactly
			/// one AmpParamList argument after it.
			/// </summary>
			public Flowable MatchAmpCallArgs(Compound exp,Frame cframe, Environment env, Globals globals)
			{
				{ 
				if (exp != Compound.nil) 
				{
		           Flowable tmp = MatchAmpId(exp.car,cframe,env,globals); 
    	           return tmp.flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr,env,globals})); 
				}
				return KStream.theEmptyStream;}
			}


			public Flowable MatchParamListArg(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return MatchAmpParamList(exp.car, cframe, env, globals); }
				return KStream.theEmptyStream;
			}

			public Flowable MatchAmpParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
        		if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpParamList)) != null )
				{
					return MatchParamListArgs(((Compound)exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// AmpParamList must hold exactly one element, which is bound as ControlObjectCandidate
			/// and then filtered by its type.
			/// </summary>
			public Flowable MatchParamListArgs(Compound exp,Frame cframe, Environment env, Globals globals)
			{
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FilterByControlType(BindControlObjectCandidate(exp.car, cframe, env, globals), env, globals); }
				return KStream.theEmptyStream;
			}


			/// <summary>
			/// Same filter shape as FilterByClassName, using ControlTypeIsVbControl and label 0.
			/// </summary>
			public Flowable FilterByControlType(Flowable matchresult, Environment env, Globals globals)
			{
				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				Flowable tmpresult = null;
				tmpresult = (Flowable)ControlTypeIsVbControl(env.adjoin((Frame)matchresult), globals);
				if(tmpresult == KStream.theEmptyStream)
				{
					tmpresult = KStream.theEmptyStream;
				}
				else if(tmpresult.isSingletonStream())
				{
					if((object)tmpresult != (object)Globals.FALSE)
					{	
						tmpresult = matchresult;
					}
					else
					{
						tmpresult = KStream.theEmptyStream;
					}
				}
				else 
                {
                    tmpresult = tmpresult.flatmap(new GenericInternalFunction(this,0,new Object[]{matchresult}));
				}
				return (Flowable)tmpresult;
			}

			/// <summary>
			/// Looks up the type of ControlObjectCandidate in SymbolTable, takes its name with
			/// GetCompleteNameSafe, and compares it with VbControlLowerName using StringCiEquals.
			/// </summary>
			public Flowable ControlTypeIsVbControl(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolAtoms.StringCiEquals).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ControlObjectCandidate).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)UpgradeConstants.VbControlLowerName).crossCons((Flowable)Compound.nil)), null, globals);
			}

			public Flowable BindControlObjectCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.ControlObjectCandidate,(Flowable)exp));
				return cframe;
			}

			public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
        		if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpId)) != null )
				{
					return MatchTypeNameKey(((Compound)exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts only a single argument equalp to TypeNameKey. It adds no binding and returns
			/// the incoming frame unchanged.
			/// </summary>
			public Flowable MatchTypeNameKey(Compound exp,Frame cframe, Environment env, Globals globals)
			{
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeConstants.TypeNameKey)))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

		}
		
	}
}
