/*
 * Rewrites parsed program trees by pattern matching: each instance, chosen by closureid, matches
 * an argument list against one rule and builds a replacement tree from the bound variables. The
 * rules are a declaration inside a segment, a single statement, a switch with statements around
 * it, and one switch case. Matchers pass an immutable Frame of bindings along and return either
 * KStream.theEmptyStream for failure or a Flowable of frames. Segment variables are tried at every
 * split point, and the remaining splits are produced lazily by GenericPromise and
 * GenericInternalFunction objects that call back into call with numbered labels. Builders run in
 * the closure's environment adjoined with a matched frame, looking up keyword functions and bound
 * variables and applying them. The switch builder defines two variables in its environment and
 * creates a case closure (id 1) that reads them later while rewriting each case.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
     using Zenletia.Kablok.Runtime.exceptions;
     using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
     using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
     using Zenletia.Kablok.Runtime.parser.sexpressions;
     using Zenletia.Kablok.Runtime.utils;
     using Zenletia.Kablok.Runtime.evaluator.streams;
     using Zenletia.Kablok.Runtime.evaluator.environments;
     using Zenletia.Kablok.Runtime.evaluator;
     using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// The captured environment comes from ClosureAtom; apply is the entry point, and call resumes
	/// the matching steps that were suspended along the way.
	/// </summary>
	[System.Serializable]
	public class SequenceMatchClosure : ClosureAtom	{
	
		//-------------------------------
		public Flowable MatchDeclarationRule(Compound exp, Environment env, Globals globals)
		{
			// Declaration rule (closure id 3): args must hold exactly one element, and that
			// element must be a segment atom; anything else fails with the empty stream.
			Frame cframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
return MatchDeclarationSegment(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchDeclarationSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only SegmentAtom arguments are matched; the list of elements inside the segment is
			// scanned for a declaration.
			if (exp is SegmentAtom)
return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the leading-statement scan with the whole list as both the scan position and
			// the segment start, so S1 begins empty.
			return MatchLeadingStats(exp,exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchLeadingStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Matches S1 as the shortest prefix before a def form, then lazily offers longer
			// prefixes; mframe keeps the frame without S1 so a resumed scan can bind a fresh
			// segment. Example: for (a b D c) where only D is a def form, a and b fail, S1 grows
			// to (a b), D matches with S2 = (c), and the label 7 promise later resumes at c with
			// S1 starting as (a b D).
			Frame mframe=cframe; Flowable matchresult=null;
			SegmentAtom cseg=new SegmentAtom(iseg,exp);
			// The binding holds cseg itself, so each setEnd below widens the value S1 has in
			// cframe until a match returns.
			cframe=cframe.addBinding(new Binding(MigrationSymbols.S1,cseg));
			while (exp!=Compound.nil)
			{
				// On success the current solutions come first, interleaved with a promise (label
				// 7) that resumes one element later; the scan restarts there instead of continuing
				// this loop, because cseg is shared with the returned frame and must not change
				// after it is handed out.
				if ((matchresult=MatchDeclarationAndRest(exp,cframe,env,globals))!=KStream.theEmptyStream)
				return ((Flowable)matchresult).interleave(new GenericPromise(this,7,
				new object[]{exp,iseg,mframe,env,globals}));
				
				// Moves the scan position one element on and extends S1 to end there.
				cseg.setEnd(exp=exp.cdr);				
			}
			// Reached with exp at nil, so this yields the empty stream: a declaration must be
			// present.
			return MatchDeclarationAndRest(exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchDeclarationAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head element must be a def form; for each frame it yields, label 6 in call binds
			// the rest of the list as S2.
			if (exp!=Compound.nil)
return MatchDefFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,
new object[]{exp.cdr,env,globals}));
return KStream.theEmptyStream;
		}
		
		
		//-------------------------------
		public Flowable MatchTrailingStats(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Trailing statements take everything after the declaration with no further checks.
			return BindTrailingStats(exp,exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable BindTrailingStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the segment from exp to the end of the list; the returned Frame is
			// itself the single solution.
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.S2,new SegmentAtom(exp,Compound.nil)));
		}
		
		
		//-------------------------------
		public Flowable MatchDefFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives back the form when it is headed by the def keyword
			// and null otherwise; matching then works on its arguments only.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.DefKeyword))!=null)
return MatchDefArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchDefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Def arguments start with a possibly empty run of special modifiers.
			return MatchSpecialMods(exp,exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchSpecialMods(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same prefix scan as MatchLeadingStats, binding SpecialMods to the elements before
			// the identifier; the label 5 promise resumes one element further. Example: for (p x T
			// v) with an empty SpecialMods, p is tried as identifier and x as type; if x is not an
			// RType that fails, and the next attempt binds SpecialMods = (p), identifier x, type
			// T, initial value v.
			Frame mframe=cframe; Flowable matchresult=null;
			SegmentAtom cseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.SpecialMods,cseg));
			while (exp!=Compound.nil)
			{
				if ((matchresult=MatchDefFields(exp,cframe,env,globals))!=KStream.theEmptyStream)
				return ((Flowable)matchresult).interleave(new GenericPromise(this,5,
				new object[]{exp,iseg,mframe,env,globals}));
				
				cseg.setEnd(exp=exp.cdr);				
			}
			// With exp at nil, MatchDefFields fails at once, so identifier, type and value are
			// required.
			return MatchDefFields(exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchDefFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires at least three elements in fixed order: an identifier (any expression), a
			// type accepted by AMHelper.isType for RType, and an initial value; fewer elements or
			// a non-type in the second slot fail.
			if (exp==Compound.nil)
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(MigrationSymbols.IdentSymbol,exp.car)); exp=exp.cdr;
if (exp==Compound.nil)
return KStream.theEmptyStream;
if (!AMHelper.isType(MigrationSymbols.RType,exp.car,env,globals))
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(MigrationSymbols.Tipo,exp.car)); exp=exp.cdr;
if (exp==Compound.nil)
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(MigrationSymbols.InitValue,exp.car)); exp=exp.cdr;
// Whatever follows the initial value is matched as the modifier list.
return MatchModifiers(exp,exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Every remaining element must pass MatchModifier; the first one that does not sends
			// the match to MatchEnd with a non-nil list, which fails. The Modifiers segment grows
			// with each accepted element, and cframe, not mframe, carries that binding to
			// MatchEnd.
			Flowable matchresult=null; Frame mframe=cframe;
			SegmentAtom cseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Modifiers,cseg));
			while (exp!=Compound.nil)
			{
				if ((matchresult=MatchModifier(exp.car,mframe,env,globals))!=KStream.theEmptyStream)
{exp=exp.cdr;
// A singleton result stays in the loop with its frame. Otherwise each frame goes through label 4,
// which restarts this method after the accepted modifier with a new segment from iseg.
if (matchresult.isSingletonStream())
mframe=(Frame)matchresult.getHead();
else
return matchresult.flatmap(new GenericInternalFunction(this,4,
new object[]{exp,iseg,env,globals}));
}else
return MatchEnd(exp,cframe,env,globals);
				// Extends the Modifiers segment to cover the accepted element.
				cseg.setEnd(exp);				
			}
			// The loop ended at nil, so MatchEnd succeeds with the frame holding Modifiers.
			return MatchEnd(exp,cframe,env,globals);
		}
		
		
		//-------------------------------
		public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A modifier adds no binding; on success the incoming frame is passed through as the
			// solution.
			if (!AMHelper.isType(MigrationSymbols.RModifier,exp,env,globals))
return KStream.theEmptyStream;
return cframe;
		}
		
		
			
		//-------------------------------
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds, returning the frame, only when the whole list has been consumed.
			if (exp==Compound.nil)
return cframe;
return KStream.theEmptyStream;
		}
		
			
		//-------------------------------
		public Flowable BuildDeclarationExpression(Environment env, Globals globals)
{
// Builds S1 ++ [assign(id(IdentSymbol), InitValue)] ++ S2, wraps it with the segment function and
// passes that one segment to ReplaceDeclarationsToExpressions; type, special modifiers and
// modifiers are not used. Example: S1 = (a), a declaration of x with value v, and S2 = (c) give
// the segment (a, assign(id(x), v), c).
return env.lookupVariable(MigrationSymbols.ReplaceDeclarationsToExpressions).apply(
	env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
		env.lookupVariable(MigrationSymbols.S1).crossAppend(
			env.lookupVariable(MigrationSymbols.AssignKeyword).apply(
				env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.IdentSymbol).crossCons(Compound.nil),null,globals).crossCons(
					env.lookupVariable(MigrationSymbols.InitValue).crossCons(Compound.nil)),
				null,globals).crossCons(
			env.lookupVariable(MigrationSymbols.S2).crossAppend(Compound.nil))),
		null,globals).crossCons(Compound.nil),
	null,globals);
}	
		//-------------------------------
		public Flowable MatchStatsRule(Compound exp, Environment env, Globals globals)
		{
			// Statement rule (closure id 2): exactly one argument, bound as Stats.
			Frame cframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
cframe=cframe.addBinding(new Binding(MigrationSymbols.Stats,exp.car));
return cframe;
			}
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable BuildStats(Environment env, Globals globals)
		{
			// Returns the bound argument unchanged.
			return env.lookupVariable(MigrationSymbols.Stats);
		}
		
		
		
		//-------------------------------
		public Flowable MatchSwitchRule(Compound exp, Environment env, Globals globals)
		{
			// Switch rule (closure id 0): the first argument is PreStats, the second PostStats,
			// and the rest must be exactly one switch form; fewer than two arguments fail.
			Frame cframe=PairFrame.nil;
			if (exp==Compound.nil)
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(MigrationSymbols.PreStats,exp.car)); exp=exp.cdr;
if (exp==Compound.nil)
return KStream.theEmptyStream;
// PostStats is tested before the switch form is examined; label 2 then matches the remaining list
// for each surviving frame.
return CheckPostStats(BindPostStats(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,2,
new object[]{exp.cdr,env,globals}));
		}
		
		
		
		//-------------------------------
		public Flowable MatchSwitchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a single remaining element is accepted.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
return MatchSwitchFunctor(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchSwitchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a form headed by the switch keyword and matches its arguments.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.SwitchKeyword))!=null)
return MatchSwitchArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchSwitchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A switch form needs exactly two arguments, bound as Expr and Cases.
			if (exp.Length()==2)
			{
cframe=cframe.addBinding(new Binding(MigrationSymbols.Expr,exp.car)); exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MigrationSymbols.Cases,exp.car)); exp=exp.cdr;
return cframe;
			}
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable CheckPostStats(Flowable matchresult, Environment env, Globals globals)
		{
			// Filters the frame by the PostStats test, evaluated in env extended with that frame;
			// a FALSE result drops the frame, and any other result keeps the original frame.
			if (matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
			Flowable result=EvaluatePostStats(env.adjoin((Frame)matchresult),globals);
			if (result == KStream.theEmptyStream)
result=KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				// Compared by reference with Globals.FALSE, the object EvaluatePostStats returns
				// for a rejected test.
				if ((object)result == (object)Globals.FALSE)
result=KStream.theEmptyStream;
				else
result=matchresult;
			}
			else
result=result.flatmap(new GenericInternalFunction(this,1,
new object[]{matchresult}));
			return result;
		}
		
		
		
		//-------------------------------
		public Flowable EvaluatePostStats(Environment env, Globals globals)
		{
			// When EmptySegment applied to PostStats gives anything but FALSE, the test yields
			// FALSE and the switch match is rejected; only a FALSE from EmptySegment lets it pass.
			if ((object)env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil),null,globals).getHead() != (object)Globals.FALSE)
return Globals.FALSE;
return Globals.TRUE;
		}
		
		
		
		//-------------------------------
		public Flowable BindPostStats(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(MigrationSymbols.PostStats,exp));
			return cframe;
		}
		
		
		//-------------------------------
		public Flowable BuildSwitchExpression(Environment env, Globals globals)
{
// The one-element list holding the matches keyword is built once and cached in
// SexpressionAtoms.CompoundSlot17, so later calls reuse the same Compound as the argument to
// GetNewVarName.
Compound newVarArgs=SexpressionAtoms.CompoundSlot17;
if (newVarArgs == null)
{
newVarArgs=new Compound(SexpressionAtoms.MatchesKeyword,Compound.nil);
SexpressionAtoms.CompoundSlot17=newVarArgs;
}
((Sexp)env.defineVariable(MigrationSymbols.NewVarName,env.lookupVariable(MigrationSymbols.GetNewVarName).apply(newVarArgs,null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(MigrationSymbols.AssignMatches,env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(Compound.nil),null,globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// The two definitions above run first, each forced with forceAllSolutions. NewVarName is fixed
// before AssignMatches, assign(id(NewVarName), TRUE), is built from it, and both live in env for
// the case closure created below. ReduceSeq receives PreStats ++ [deflist with def(NewVarName,
// boolean, FALSE), switch(Expr, MapSegment of the id 1 closure over Cases),
// if(not(id(NewVarName)), seq(PostStats))].
return env.lookupVariable(MigrationSymbols.ReduceSeq).apply(
	env.lookupVariable(MigrationSymbols.PreStats).crossAppend(
		env.lookupVariable(MigrationSymbols.DefListKeyword).apply(
			env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(Compound.nil,null,globals).crossCons(
				env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
					env.lookupVariable(MigrationSymbols.DefKeyword).apply(
						env.lookupVariable(MigrationSymbols.NewVarName).crossCons(
							env.lookupVariable(MigrationSymbols.BooleanKeyword).apply(Compound.nil,null,globals).crossCons(
								((Sexp)Globals.FALSE).crossCons(Compound.nil))),
						null,globals).crossCons(Compound.nil),
					null,globals).crossCons(Compound.nil)),
			null,globals).crossCons(
		env.lookupVariable(MigrationSymbols.SwitchKeyword).apply(
			env.lookupVariable(MigrationSymbols.Expr).crossCons(
				env.lookupVariable(MigrationSymbols.MapSegment).apply(
					new SequenceMatchClosure(1,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Cases).crossCons(Compound.nil)),
					null,globals).crossCons(Compound.nil)),
			null,globals).crossCons(
		env.lookupVariable(MigrationSymbols.IfKeyword).apply(
			env.lookupVariable(MigrationSymbols.NotKeyword).apply(
				env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),
				null,globals).crossCons(
			env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),
			null,globals).crossCons(Compound.nil)))),
	null,globals);
}	
		//-------------------------------
		public Flowable MatchCaseRule(Compound exp, Environment env, Globals globals)
		{
			// Case rule (closure id 1): exactly one argument, bound as CaseSymbol.
			Frame cframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
cframe=cframe.addBinding(new Binding(MigrationSymbols.CaseSymbol,exp.car));
return cframe;
			}
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable BuildCase(Environment env, Globals globals)
{
// All case rewriting is done by TransformCase.
return TransformCase(env,globals);
}	
		//-------------------------------
		public Flowable TransformCase(Environment env, Globals globals)
{
// Tries three shapes in order, a case form, then an else form, then anything else; only the first
// frame of a successful match is used.
Sexp expr=env.lookupVariable(MigrationSymbols.CaseSymbol).getHead();
Flowable matchresult=null;
Frame cframe=PairFrame.nil;
if ((matchresult=MatchCaseFunctor(expr,cframe,env,globals))!=KStream.theEmptyStream)
{
// For case(conds..., seq(stats...)) the result is case(conds..., seq(PostStats ++ [AssignMatches]
// ++ CaseStats)); PostStats and AssignMatches are found in the environment the switch builder gave
// this closure.
env=env.adjoin((Frame)matchresult.getHead());
return env.lookupVariable(MigrationSymbols.CaseKeyword).apply(
	env.lookupVariable(MigrationSymbols.Conds).crossAppend(
		env.lookupVariable(MigrationSymbols.SeqKeyword).apply(
			env.lookupVariable(MigrationSymbols.PostStats).crossAppend(
				env.lookupVariable(MigrationSymbols.AssignMatches).crossCons(
					env.lookupVariable(MigrationSymbols.CaseStats).crossAppend(Compound.nil))),
			null,globals).crossCons(Compound.nil)),
	null,globals);
}
if ((matchresult=MatchElseFunctor(expr,cframe,env,globals))!=KStream.theEmptyStream)
{
// For else(seq(stats...)) the result is else(seq(PostStats ++ [AssignMatches] ++ ElseStats)).
env=env.adjoin((Frame)matchresult.getHead());
return env.lookupVariable(MigrationSymbols.ElseKeyword).apply(
	env.lookupVariable(MigrationSymbols.SeqKeyword).apply(
		env.lookupVariable(MigrationSymbols.PostStats).crossAppend(
			env.lookupVariable(MigrationSymbols.AssignMatches).crossCons(
				env.lookupVariable(MigrationSymbols.ElseStats).crossAppend(Compound.nil))),
		null,globals).crossCons(Compound.nil),
	null,globals);
}
// Any other case expression is returned as it was.
if ((matchresult=BindOtherCase(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)matchresult.getHead());
return env.lookupVariable(MigrationSymbols.OtherSymbol);
}
throw new OutOfTheLanguageException(SexpressionAtoms.MatchCaseKeyword);
}
		
		
		//-------------------------------
		public Flowable BindOtherCase(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole expression as OtherSymbol without checking its shape.
			cframe=cframe.addBinding(new Binding(MigrationSymbols.OtherSymbol,expr));
			return cframe;
		}
		
		
		
		//-------------------------------
		public Flowable MatchElseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a form headed by the else keyword.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.ElseKeyword))!=null)
return MatchElseArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchElseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An else form must have exactly one argument, which must be a seq form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
return MatchElseSeqFunctor(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		//-------------------------------
		public Flowable MatchElseSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The seq form's arguments become ElseStats.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.SeqKeyword))!=null)
return MatchElseSeqArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchElseSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindElseStats(exp,exp,cframe,env,globals);
		}
		
		
		//-------------------------------
		public Flowable BindElseStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ElseStats to all of the seq arguments, possibly none.
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.ElseStats,new SegmentAtom(exp,Compound.nil)));
		}
		
		
		//-------------------------------
		public Flowable MatchCaseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a form headed by the case keyword.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.CaseKeyword))!=null)
return MatchCaseArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Case arguments are conditions followed by a final seq body.
			return MatchConds(exp,exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchConds(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Prefix scan like MatchLeadingStats: Conds grows until the rest is a single seq form,
			// and the label 0 promise resumes one element further. Example: for (c1 c2 S) with S a
			// seq form, the tries at c1 and c2 fail because more than one element remains, and at
			// S the match binds Conds = (c1 c2).
			Frame mframe=cframe; Flowable matchresult=null;
			SegmentAtom cseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Conds,cseg));
			while (exp!=Compound.nil)
			{
				if ((matchresult=MatchCaseBody(exp,cframe,env,globals))!=KStream.theEmptyStream)
				return ((Flowable)matchresult).interleave(new GenericPromise(this,0,
				new object[]{exp,iseg,mframe,env,globals}));
				
				cseg.setEnd(exp=exp.cdr);				
			}
			return MatchCaseBody(exp,cframe,env,globals);
		}
		
		
		
		//-------------------------------
		public Flowable MatchCaseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The body must be the last remaining element.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
return MatchCaseSeqFunctor(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchCaseSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a form headed by the seq keyword.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.SeqKeyword))!=null)
return MatchCaseSeqArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
		}
		
		
		
		//-------------------------------
		public Flowable MatchCaseSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCaseStats(exp,exp,cframe,env,globals);
		}
		
		
		//-------------------------------
		public Flowable BindCaseStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds CaseStats to all of the seq arguments.
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.CaseStats,new SegmentAtom(exp,Compound.nil)));
		}
		
		
		//-------------------------------
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// label picks the suspended step, state holds the values captured when it was
			// suspended, and arg is the value passed on, usually a frame. Labels 7, 5 and 0
			// continue prefix scans one element past the stored position; labels 6, 4 and 2
			// continue a match with the frame in arg.
			Flowable result=null;
switch(label)
{
case 8:
{InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=BuildDeclarationExpression(InternalFunction.addjoinresult,(Globals)state[0]);
break;	}
case 7:
{result=MatchLeadingStats(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;	}
case 6:
{result=MatchTrailingStats((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;	}
case 5:
{result=MatchSpecialMods(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;	}
case 4:
{result=MatchModifiers((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;	}
case 3:
{InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=BuildSwitchExpression(InternalFunction.addjoinresult,(Globals)state[0]);
break;	}
case 2:
{result=MatchSwitchTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;	}
case 1:
{if ((object)arg != (object)Globals.FALSE)
	result=(Flowable)state[0];
else
return KStream.theEmptyStream;
break;	}
case 0:
{result=MatchConds(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;	}
}
		return result;}
			
		/// <summary>
		/// Selects the rule apply runs: 0 switch, 1 case, 2 statements, 3 declaration.
		/// </summary>
		public int closureid=0;
        //-------------------------------
        public SequenceMatchClosure(int cid, Environment env,Globals globals) : base(env)
        {
            // globals is not stored; only env is passed to the base class.
            closureid=cid;
        }
		
		
		// Lambda Apply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Runs the rule chosen by closureid on args. When exp is the CallXOperator marker, the
			// switch and declaration rules return every solution as a stream built through labels
			// 3 and 8; otherwise only the first frame is used.
			Flowable result=null; Flowable matchresult=null;
			switch (closureid)
			{
			case 1:
			matchresult=MatchCaseRule(args,env,globals);
			if ( matchresult != KStream.theEmptyStream)
				result=BuildCase(env.adjoin((Frame)matchresult.getHead()),globals);
			break;
			case 3:
			matchresult=MatchDeclarationRule(args,env,globals);
			if ( matchresult != KStream.theEmptyStream)
			if ((object)exp != (object)MigrationSymbols.CallXOperator)
				result=BuildDeclarationExpression(env.adjoin((Frame)matchresult.getHead()),globals);
			else
				result=matchresult.flatmap(new GenericInternalFunction(this,8,
				new object[]{globals}));
			break;
			case 2:
			matchresult=MatchStatsRule(args,env,globals);
			if ( matchresult != KStream.theEmptyStream)
				result=BuildStats(env.adjoin((Frame)matchresult.getHead()),globals);
			break;
			case 0:
			matchresult=MatchSwitchRule(args,env,globals);
			if ( matchresult != KStream.theEmptyStream)
			if ((object)exp != (object)MigrationSymbols.CallXOperator)
				result=BuildSwitchExpression(env.adjoin((Frame)matchresult.getHead()),globals);
			else
				result=matchresult.flatmap(new GenericInternalFunction(this,3,
				new object[]{globals}));
			break;
			
			}

			// On no match, CallXOperator gets the empty stream, a symbol exp is returned as the
			// result, and anything else raises OutOfTheLanguageException.
			if (matchresult == KStream.theEmptyStream)
			{
				if ((object)exp == (object)MigrationSymbols.CallXOperator)
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
						result=exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		
		/// <summary>
		/// Copies this rule into another environment, keeping closureid; the constructor does not
		/// read globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (new SequenceMatchClosure(closureid,env,null));
		}
	}
}
