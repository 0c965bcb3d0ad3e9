/*
 * Matches s-expression terms for a rule closure and builds its rewritten term, with results as
 * lazy streams where KStream.theEmptyStream means no match. MatchRule2 is an entry point: it
 * starts from an empty PairFrame, optionally takes a leading scope element, then matches exactly
 * one rule body. MatchInitValue accepts an InitValue term with exactly one argument, binds it to
 * Expr, and keeps the frame only if IsValidInitValue agrees. RewriteVariableDeclaration reads
 * bound variables from the environment and assembles a new sequence term, using
 * MatchesVariableListPattern to decide how NewVarList is wrapped. Steps that continue a match are
 * handed to GenericInternalFunction or GenericPromise objects that carry an index into this
 * closure and their captured arguments.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
   public partial class RuleClosure4 : ClosureAtom {
      public Flowable MatchInitValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // wfeFunctorCheckExpression yields the term when its functor is InitValue and null
         // otherwise, so any other term gives the empty stream.
         if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue))!=null) {
            return MatchInitValueArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable MatchInitValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
         // Only a one-element argument list passes: for (InitValue 5) the cdr is (5), so Expr is
         // bound to 5, while (InitValue) and (InitValue 1 2) both fail.
         if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return CheckInitValueResult(BindExpr(exp.car, cframe, env, globals), env, globals);
         }
         return KStream.theEmptyStream;
      }
      /// <summary>
      /// matchresult is the frame from BindExpr; the validity check runs in env extended with that
      /// frame so Expr resolves to the matched argument.
      /// </summary>
      public Flowable CheckInitValueResult(Flowable matchresult, Environment env, Globals globals) {
         if(matchresult == KStream.theEmptyStream) {
            return KStream.theEmptyStream;
         }
         Flowable res_1 = null;
            res_1 = EvaluateIsValidInitValue(env.adjoin((Frame)matchresult), globals);
         if(res_1 == KStream.theEmptyStream) {
            res_1 = KStream.theEmptyStream;
      }else if(res_1.isSingletonStream()) {
               if(res_1 != Globals.FALSE) {
                  res_1= matchresult;
         }else {
            res_1 = KStream.theEmptyStream;
         }
      }else {
            // With several answers each is filtered by internal function 10, which is given the
            // frame so that accepted answers can yield it.
            res_1 = res_1.flatmap(new GenericInternalFunction(this, 10, new object[] {matchresult}));
      }
         return res_1;
      }
      public Flowable EvaluateIsValidInitValue(Environment env, Globals globals) {
         // Calls the function bound to IsValidInitValue with a one-element list holding the
         // current value of Expr.
         return env.lookupVariable(ParserSymbols.IsValidInitValue).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(Compound.nil), null, globals);
      }
      public Flowable BindExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // The extended frame is itself returned as the result, standing for a single solution.
         cframe = cframe.addBinding(new Binding (ParserSymbols.Expr, exp));
         return cframe;
      }
      public Flowable RewriteVariableDeclaration(Environment env, Globals globals) {
         (env.defineVariable(ParserSymbols.NewVarList, env.lookupVariable(ParserSymbols.VariableList).apply(env.lookupVariable(ParserSymbols.V1).crossAppend(env.lookupVariable(ParserSymbols.V2).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
         (MatchesVariableListPattern(env, globals).getHead() == Globals.FALSE ? env.setVariable(ParserSymbols.NewVarList , env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals)) : env.setVariable(ParserSymbols.NewVarList, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.NewVarList).crossCons(Compound.nil), null, globals))).forceAllSolutions();
         (env.defineVariable(ParserSymbols.NewDecl, env.lookupVariable(ParserSymbols.VariableKeyword).apply(env.lookupVariable(ParserSymbols.VarKeyword).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitValue).apply(env.lookupVariable(ParserSymbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VarType).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
         // Result is DiscardVariables(SeqKeyword(S1 ++ NewVarList ++
         // [EqualsKeyword(IdKeyword(UnderscoreSeparator), Expr)] ++ DiscardAssigns(VarName, S2) ++
         // [Stat(InnerStat1 ++ [SeqKeyword(InnerSeq1 ++ [NewDecl] ++ InnerSeq2)] ++ InnerStat2)]
         // ++ DiscardAssigns(VarName, S3))); crossAppend splices a list while crossCons adds one
         // element, and UsingsCompoundSlot3 is created on first use and reused afterwards.
         return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewVarList).crossAppend(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply((UsingDefaultsTable.UsingsCompoundSlot3 ?? (UsingDefaultsTable.UsingsCompoundSlot3=new Compound(UsingDefaultsTable.UnderscoreSeparator, Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.DiscardAssigns).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(ParserSymbols.Stat).apply(env.lookupVariable(ParserSymbols.InnerStat1).crossAppend(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.InnerSeq1).crossAppend(env.lookupVariable(ParserSymbols.NewDecl).crossCons(env.lookupVariable(ParserSymbols.InnerSeq2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.InnerStat2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.DiscardAssigns).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals);
      }
      public Flowable MatchesVariableListPattern(Environment env, Globals globals) {
         // Only the first element of NewVarList is tested, against a fresh empty frame, and any
         // solution at all counts as TRUE.
         Sexp head = env.lookupVariable(ParserSymbols.NewVarList).getHead();
         Flowable first = null;
         Frame cframe = PairFrame.nil;
         if((first=MatchVariableList(head, cframe, env, globals))!=KStream.theEmptyStream) {
            return Globals.TRUE;
         }
         return Globals.FALSE;
      }
      public Flowable MatchVariableList(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableList))!=null) {
            return MatchVariableListArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable MatchVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchVariableListSegment(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// S1 is bound to a single SegmentAtom that is widened in place by setEnd, so the binding
      /// always covers the items skipped so far. With args (a b K c), where K is a VariableKeyword
      /// term, a and b fail, S1 grows to (a b), and K matches.
      /// </summary>
      public Flowable MatchVariableListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame cframe_1 = cframe;
         Flowable solution = null;
         SegmentAtom segatom = new SegmentAtom(iseg, exp);
         cframe = cframe.addBinding(new Binding (ParserSymbols.S1, segatom));
         while(exp != Compound.nil) {
            if((solution=MatchVariableListElement(exp, cframe, env, globals))!=KStream.theEmptyStream) {
               // The first successful position is returned at once, interleaved with promise 9,
               // which holds the current position, the start of the segment and the frame as it
               // was before S1 was bound.
               return solution.interleave(new GenericPromise(this, 9, new object[] {exp, iseg, cframe_1, env, globals}));
            }
            exp = exp.cdr;
            segatom.setEnd(exp);
         }
         // Reached only when the loop ran off the end, so exp is nil here and this call yields the
         // empty stream.
         return MatchVariableListElement(exp, cframe, env, globals);
      }
      public Flowable MatchVariableListElement(Compound exp, Frame cframe, Environment env, Globals globals) {
         if(exp != Compound.nil) {
            // The list tail after the matched keyword is passed to internal function 8 together
            // with each solution frame.
            return MatchVariableKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
         }
         return KStream.theEmptyStream;
      }
      public Flowable BindS2Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindS2Segment(exp, exp, cframe, env, globals);
      }
      public Flowable BindS2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         // S2 is bound to everything from exp to the end of the list; iseg is not used.
         return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
      }
      public Flowable MatchVariableKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword))!=null) {
            return MatchVariableKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable MatchVariableKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindS3Segment(exp, exp, cframe, env, globals);
      }
      public Flowable BindS3Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         // S3 is bound to all the arguments of the VariableKeyword term.
         return cframe = cframe.addBinding(new Binding(ParserSymbols.S3, new SegmentAtom(exp, Compound.nil)));
      }
      public Flowable MatchRule2(Compound exp, Environment env, Globals globals) {
         Frame cframe = PairFrame.nil;
         return MatchScopedPrefix(exp, cframe, env, globals);
      }
      public Flowable MatchScopedPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
         Flowable first;
         // With no elements, IsScoped is bound to FALSE but nothing is left for the body, so
         // BindIsScoped returns the empty stream.
         if(Compound.nil == exp) {
            return BindIsScoped(new Compound(Globals.FALSE, exp), cframe, env, globals);
         }
         // Both readings are kept: the first element used as the scope marker through internal
         // function 6, and interleaved with them the reading where IsScoped is FALSE and the whole
         // list is left for the body.
         if((first=MatchScopeElement(exp.car, cframe, env, globals))!=KStream.theEmptyStream) {
            return first.flatmap(new GenericInternalFunction(this, 6, new object[] {exp, env, globals}))
            .interleave(BindIsScoped(new Compound(Globals.FALSE, exp), cframe, env, globals));
         }
         return BindIsScoped(new Compound(Globals.FALSE, exp), cframe, env, globals);
      }
      public Flowable MatchScopeElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return ProcessMatchResult(AddListBinding(exp, cframe, env, globals), env, globals);
      }
      public Flowable BindIsScoped(Compound exp, Frame cframe, Environment env, Globals globals) {
         if(exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding (ParserSymbols.IsScoped, exp.car));
            exp = exp.cdr;
      }else{
            return KStream.theEmptyStream;
      }
         // Exactly one element must remain as the rule body; for (body) this passes, while for (s
         // body) in the unscoped reading two remain and it fails.
         if(exp == Compound.nil || exp.cdr != Compound.nil) {
            return KStream.theEmptyStream;
      }
         return MatchRuleBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {env, globals}));
      }
      public Flowable CheckRuleGuard(Environment env, Globals globals) {
         // Gives TRUE only when all four tests are FALSE: VarName is not equal to
         // UnderscoreSeparator, EvaluateMatch is FALSE, and VarName is not used in S2 or in Stat;
         // the && stops at the first test that is not FALSE.
         if(env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons((UsingDefaultsTable.UnderscoreSeparator).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
            && EvaluateMatch(env, globals).getHead() == Globals.FALSE
            && env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
            && env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) {
            return Globals.TRUE;
         }
         return Globals.FALSE;
      }
      public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // The body match is delegated to EvaluateRest with the frame built so far.
         return EvaluateRest(exp, cframe, env, globals);
      }
   }
}
