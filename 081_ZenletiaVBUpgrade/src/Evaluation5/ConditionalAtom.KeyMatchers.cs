/*
 * Supplies continuation steps and pattern matchers for a rule-evaluating closure that adjusts
 * control properties during migration. AnalyzeConditional pairs the TmpAppearance and
 * TmpBorderstyle values with Epair, tests that pair against four fixed integer pairs in turn, and
 * stores a mapped number in TmpFsborderstyle. EvaluateBindingForms runs four checks on
 * ObjectTypeCompleteName. Each check is an IsEqual call whose result is flat-mapped into a
 * GenericInternalFunction continuation, and the outcome decides whether paired assignments run or
 * the Properties list is edited. The small Sexp-taking methods follow one pattern: each throws on
 * a non-constant condition and passes a non-false value through; on FALSE it either tries a
 * further comparison or yields FALSE, which builds short-circuit or-chains.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class ConditionalAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Or-chain link: a constant non-false argument is returned as the answer. Only a FALSE
		/// argument goes on to apply IsNull to the TmpBorderstyle value, and that stream is handed
		/// to continuation 10 with the same env and globals.
		/// </summary>
		public Flowable EvaluateIfFalse(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic argument means the condition could not be reduced to a constant, so no
			// branch can be chosen and evaluation fails.
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.TmpBorderstyle).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,10,new object[]{env,globals}));
			}
		}
		/// <summary>
		/// Final link of an or-chain: with no alternative left to try, FALSE stays FALSE and any
		/// other constant passes through unchanged.
		/// </summary>
		public Flowable ReturnFalseOrSelf(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable AnalyzeConditional(Environment env, Globals globals)
		{
			// Builds an Epair of (TmpAppearance TmpBorderstyle) and keeps only its first solution;
			// all four matchers read this one term.
			Sexp __exp=env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.TmpAppearance).crossCons(env.lookupVariable(MigrationSymbols.TmpBorderstyle).crossCons(Compound.nil)),null,globals).getHead();
			Flowable __answer=null;
			// None of the matchers binds variables, so each starts from the empty frame and
			// returns that same frame on success; the caller then adjoins it to env.
			Frame theframe=PairFrame.nil;
			// Pairs are tried in the order (0 0), (0 1), (1 0), (1 1), and the first hit wins.
			// Example: appearance 0 with border style 1 fails the first test and matches the
			// second, so TmpFsborderstyle becomes 1. The pair (1 1) gives 2, and (0 0) and (1 0)
			// both give 0.
			if((__answer=MatchFourthKeyPair(__exp,theframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)__answer.getHead());
				return env.setVariable(MigrationSymbols.TmpFsborderstyle,SExpressionAtoms.IntegerAtom0);
			}
			if((__answer=MatchThirdKeyPair(__exp,theframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)__answer.getHead());
				return env.setVariable(MigrationSymbols.TmpFsborderstyle,SExpressionAtoms.IntegerAtom1);
			}
			if((__answer=MatchSecondKeyPair(__exp,theframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)__answer.getHead());
				return env.setVariable(MigrationSymbols.TmpFsborderstyle,SExpressionAtoms.IntegerAtom0);
			}
			if((__answer=MatchFirstKeyPair(__exp,theframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)__answer.getHead());
				return env.setVariable(MigrationSymbols.TmpFsborderstyle,SExpressionAtoms.IntegerAtom2);
			}
			// Any other term, whether it is not an Epair or holds values other than 0 and 1, falls
			// through to the default of 0 with the empty frame.
			__answer=PairFrame.nil;
			env=env.adjoin((Frame)__answer.getHead());
			return env.setVariable(MigrationSymbols.TmpFsborderstyle,SExpressionAtoms.IntegerAtom0);
		}
		/// <summary>
		/// Proceeds only when exp is an Epair term, then checks its arguments (the cdr after the
		/// functor). A non-Epair term yields the empty stream, which AnalyzeConditional reads as no
		/// match.
		/// </summary>
		public Flowable MatchFirstKeyPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.Epair))!=null)
			{
				return ExtractFirstKeyPairFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, both equalp to 1. Any other length or value gives the
		/// empty stream; otherwise the incoming frame is returned unchanged.
		/// </summary>
		public Flowable ExtractFirstKeyPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom1)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom1)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same Epair shape test, delegating to the (1 0) argument check.
		/// </summary>
		public Flowable MatchSecondKeyPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.Epair))!=null)
			{
				return ExtractSecondKeyPairFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only the two-argument list whose first element is 1 and whose second is 0.
		/// </summary>
		public Flowable ExtractSecondKeyPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom1)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom0)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same Epair shape test, delegating to the (0 1) argument check.
		/// </summary>
		public Flowable MatchThirdKeyPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.Epair))!=null)
			{
				return ExtractThirdKeyPairFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only the two-argument list whose first element is 0 and whose second is 1.
		/// </summary>
		public Flowable ExtractThirdKeyPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom0)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom1)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same Epair shape test, delegating to the (0 0) argument check.
		/// </summary>
		public Flowable MatchFourthKeyPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.Epair))!=null)
			{
				return ExtractFourthKeyPairFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only the two-argument list whose elements are both 0.
		/// </summary>
		public Flowable ExtractFourthKeyPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom0)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(SExpressionAtoms.IntegerAtom0)))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs its statements in a fixed order, and each one is forced with forceAllSolutions
		/// before the next reads Properties. The first statement compares ObjectTypeCompleteName
		/// with MsComctlPanelName through continuation 1. A FALSE outcome yields TRUE as a no-op;
		/// otherwise RunPairedAssignmentsChecked runs.
		/// </summary>
		public Flowable EvaluateBindingForms(Environment env, Globals globals)
		{
			((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlPanelName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,1,new object[]{env,globals}))).getHead()==Globals.FALSE?Globals.TRUE:RunPairedAssignmentsChecked(env,globals)).forceAllSolutions();
			// A ToolTips entry is added only when the toolbar comparison, through continuation 4,
			// is non-false and Properties has no ToolTips property yet, so a second run does not
			// add it twice.
			if((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlToolbarName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,4,new object[]{env,globals}))).getHead()!=Globals.FALSE&&env.lookupVariable(MigrationSymbols.IsPropertyPresent).apply(SExpressionAtoms.ToolTipsName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE)
			{
				// The (ToolTips 1) compound is built on first use and cached in CachedCompound15.
				// VbPropKeyword turns it into a property entry, which is appended to Properties,
				// and Segment is then applied to the whole list.
				env.setVariable(MigrationSymbols.Properties,env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Properties).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply((SExpressionAtoms.CachedCompound15!=null?SExpressionAtoms.CachedCompound15:SExpressionAtoms.CachedCompound15=new Compound(SExpressionAtoms.ToolTipsName,new Compound(SExpressionAtoms.IntegerAtom1,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			}
			((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlButtonName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,7,new object[]{env,globals}))).getHead()==Globals.FALSE?Globals.TRUE:RunPairedAssignments(env,globals)).forceAllSolutions();
			// The button statement before this mirrors the panel one through continuation 7 but
			// calls RunPairedAssignments. Here a list view match (continuation 9) that already
			// carries NumItems has that property removed, and the setVariable result is returned.
			// Every other case returns TRUE.
			if((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.MsComctlListViewName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,9,new object[]{env,globals}))).getHead()!=Globals.FALSE&&env.lookupVariable(MigrationSymbols.IsPropertyPresent).apply(SExpressionAtoms.NumItemsName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
			{
				return env.setVariable(MigrationSymbols.Properties,env.lookupVariable(MigrationSymbols.RemoveProperty).apply(SExpressionAtoms.NumItemsName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)),null,globals));
			}
			return Globals.TRUE;
		}
		/// <summary>
		/// Middle or-chain link: on FALSE it moves on to comparing ObjectTypeCompleteName with
		/// ComctlListViewName and continues through function 8.
		/// </summary>
		public Flowable ForwardIfFalseB(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlListViewName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,8,new object[]{env,globals}));
			}
		}
		/// <summary>
		/// Same terminal behaviour as ReturnFalseOrSelf, closing another or-chain with FALSE when
		/// no alternative matched.
		/// </summary>
		public Flowable ReturnFalseOrSelfAlt(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Middle or-chain link: on FALSE it compares ObjectTypeCompleteName with
		/// M4ButtonComponentName and continues through function 6.
		/// </summary>
		public Flowable ForwardIfFalseC(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.M4ButtonComponentName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,6,new object[]{env,globals}));
			}
		}
		/// <summary>
		/// Middle or-chain link: on FALSE it compares ObjectTypeCompleteName with ComctlButtonName
		/// and continues through function 5.
		/// </summary>
		public Flowable ForwardIfFalseD(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlButtonName.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,5,new object[]{env,globals}));
			}
		}
		/// <summary>
		/// Terminal or-chain link again: a FALSE argument ends as FALSE and any other constant is
		/// the result.
		/// </summary>
		public Flowable ReturnFalseOrSelfThird(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else if(arg != Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return Globals.FALSE;
			}
		}
	}
}
