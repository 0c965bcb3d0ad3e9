/*
 * Pattern-matches and rewrites Kablok s-expression trees through four entry closures, chosen by
 * closureid in apply. Each matcher returns KStream.theEmptyStream for no match, or a stream of
 * Frames holding variable bindings. apply adjoins the first frame (or, under CallXOperator, every
 * frame) to the captured environment and passes it to a builder method, which looks the names up
 * again and assembles output with apply, crossCons and crossAppend. Multi-step matches suspend
 * their remaining work as GenericInternalFunction or GenericPromise objects that carry a numeric
 * label and a state array, and call resumes them, so each label must agree with the state layout
 * where it is built. The WfcObject rewrite passes state through environment variables defined and
 * then overwritten in a fixed order.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;


using System;

namespace Zenletia.VBUpgrade.Closures16
{
    /// <summary>
    /// Serializable; the only instance state declared here is closureid, plus whatever the
    /// ClosureAtom base holds.
    /// </summary>
    [Serializable()]
    
    public class SpreadLeaveRowClosure : ClosureAtom
    {
      /// <summary>
      /// Closure 3's matcher: it needs exactly two arguments, which are bound in order to
      /// EventParamName and Args in a fresh frame started from PairFrame.nil. Any other count
      /// yields the empty stream, which apply treats as no match.
      /// </summary>
      public Flowable MatchEventParamArgs(Compound exp,Environment env,Globals globals)
      {
        Frame newenv = PairFrame.nil;
        // The length test comes first, so the two car reads below cannot run past the end of the
        // list.
        if ((exp.Length()==2))
        {
          newenv = newenv.addBinding(new Binding(RuleSymbols.EventParamName,((Flowable)(exp.car))));
          exp = exp.cdr;
          newenv = newenv.addBinding(new Binding(RuleSymbols.Args,((Flowable)(exp.car))));
          exp = exp.cdr;
          return newenv;
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Entry body for closure 3; it forwards the environment that already holds EventParamName
      /// and Args.
      /// </summary>
      public Flowable ColumnDefinitionsBody(Environment env,Globals globals)
      {
        return BuildColumnDefinitions(env,globals);
      }
      /// <summary>
      /// Expects the Args binding to be a segment of exactly two VbArg forms. On a match it emits a
      /// Segment of two Def forms, one per argument, whose expressions differ only in the column
      /// name (Col1 or Col2) and in one cached identifier. With no match it emits an empty Segment
      /// rather than failing.
      /// </summary>
      public Flowable BuildColumnDefinitions(Environment env,Globals globals)
      {
        // getHead takes the first value of Args; MatchArgsSegment accepts it only if that value is
        // a SegmentAtom.
        Sexp expressionvar = env.lookupVariable(RuleSymbols.Args).getHead();
        Flowable solvedClosure = null;
        Frame newenv = PairFrame.nil;
        // Only the first solution frame is used, even if the match stream could yield more.
        if (!((solvedClosure = MatchArgsSegment(expressionvar,newenv,env,globals)) == KStream.theEmptyStream)) {
          env = env.adjoin((Frame)(solvedClosure.getHead()));
          // Each Def is built inside-out: IdKey of EventParamName and a cached IdKey are joined by
          // DotKey, then passed to ValInArray with a cached operand, then to Cast with a cached
          // IdKey, then to DotKey with another cached IdKey, and finally to Plus with a cached
          // operand. IntegerP() supplies the declared type. Each CompoundCache list is created on
          // first use and reused after that.
          return (env.lookupVariable(RuleSymbols.Segment).apply(
            env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Col1).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil,null,globals).crossCons(
              env.lookupVariable(RuleSymbols.Plus).apply(
                env.lookupVariable(RuleSymbols.DotKey).apply(
                  env.lookupVariable(RuleSymbols.Cast).apply(
                    env.lookupVariable(RuleSymbols.ValInArray).apply(
                      env.lookupVariable(RuleSymbols.DotKey).apply(
                        env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil),null,globals).crossCons(
                        env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258280==null?CompoundCache.m258280=new Compound(CompoundCache.z1258279,Compound.nil):CompoundCache.m258280),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                      ((Sexp)(CompoundCache.m257288)).crossCons(Compound.nil)),null,globals).crossCons(
                    env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258282==null?CompoundCache.m258282=new Compound(CompoundCache.z1258281,Compound.nil):CompoundCache.m258282),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                  env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258284==null?CompoundCache.m258284=new Compound(CompoundCache.z1258283,Compound.nil):CompoundCache.m258284),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                ((Sexp)(CompoundCache.z1256921)).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals).crossCons(
            env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Col2).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil,null,globals).crossCons(
              env.lookupVariable(RuleSymbols.Plus).apply(
                env.lookupVariable(RuleSymbols.DotKey).apply(
                  env.lookupVariable(RuleSymbols.Cast).apply(
                    env.lookupVariable(RuleSymbols.ValInArray).apply(
                      env.lookupVariable(RuleSymbols.DotKey).apply(
                        env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Compound.nil),null,globals).crossCons(
                        env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258280==null?CompoundCache.m258280=new Compound(CompoundCache.z1258279,Compound.nil):CompoundCache.m258280),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                      ((Sexp)(CompoundCache.m257288)).crossCons(Compound.nil)),null,globals).crossCons(
                    env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258282==null?CompoundCache.m258282=new Compound(CompoundCache.z1258281,Compound.nil):CompoundCache.m258282),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                  env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258286==null?CompoundCache.m258286=new Compound(CompoundCache.z1258285,Compound.nil):CompoundCache.m258286),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                ((Sexp)(CompoundCache.z1256921)).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals));
        }
        else {
          // With no match the result is an empty Segment, so callers still receive a Segment
          // value.
          newenv = PairFrame.nil;
          env = env.adjoin((Frame)(newenv.getHead()));
          return (env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil,null,globals));
        }
        
      }
      /// <summary>
      /// Unwraps a SegmentAtom into its element list; any other value, including a plain Compound,
      /// fails.
      /// </summary>
      public Flowable MatchArgsSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp is SegmentAtom) {
          return MatchArgsList((((SegmentAtom)exp)).segmentValue(), cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Needs at least one element. The first element is matched as a VbArg, and each resulting
      /// frame goes with the remaining list to label 17 (MatchLastArg). Example: two VbArg forms
      /// bind F1, Col1Type and Col1 from the first and F2, Col2Type and Col2 from the second. A
      /// list of one fails because nothing is left, and a list of three fails because more than one
      /// is left.
      /// </summary>
      public Flowable MatchArgsList(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp==Compound.nil)) {
          Flowable solvedSegment = MatchFirstVbArg(exp.car, cframe,env,globals);
          return solvedSegment.flatmap(new GenericInternalFunction(this, 17, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Succeeds only when exactly one element remains, which fixes the argument list at exactly
      /// two VbArgs.
      /// </summary>
      public Flowable MatchLastArg(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))) {
          return MatchSecondVbArg(exp.car, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr holds
      /// the VbArg's arguments; null means the functor did not match.
      /// </summary>
      public Flowable MatchSecondVbArg(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
          return BindSecondVbArg((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable BindSecondVbArg(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // Exactly three VbArg arguments are required. They are added to the incoming frame, so the
        // bindings from the first argument stay visible.
        if ((exp.Length()==3))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.F2,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Col2Type,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Col2,((Flowable)(exp.car))));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchFirstVbArg(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Same functor check as MatchSecondVbArg, leading to the Col1 bindings.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
        {
          return BindFirstVbArg((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable BindFirstVbArg(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // Binds F1, Col1Type and Col1 in order; any other argument count fails.
        if ((exp.Length()==3)) {
          cframe = cframe.addBinding(new Binding(RuleSymbols.F1,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Col1Type,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Col1,((Flowable)(exp.car))));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Closure 2's matcher: exactly two arguments, bound as Body and then SpreadControl.
      /// </summary>
      public Flowable MatchBodyAndSpreadControl(Compound exp,Environment env,Globals globals)
      {
        Frame newenv = PairFrame.nil;
        if ((exp.Length()==2))
        {
          newenv = newenv.addBinding(new Binding(RuleSymbols.Body,((Flowable)(exp.car))));
          exp = exp.cdr;
          newenv = newenv.addBinding(new Binding(RuleSymbols.SpreadControl,((Flowable)(exp.car))));
          exp = exp.cdr;
          return newenv;
        }
        return KStream.theEmptyStream;
      }
      public Flowable TranslateLeaveRowBody(Environment env,Globals globals)
      {
        // TranslateSpreadLeaveRowLeaveCell receives SpreadControl first and Body second, the
        // reverse of the order in which closure 2 takes them.
        return env.lookupVariable(RuleSymbols.TranslateSpreadLeaveRowLeaveCell).apply(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(env.lookupVariable(RuleSymbols.Body).crossCons(Compound.nil)),null,globals);
      }
      /// <summary>
      /// Closure 1's matcher: exactly two arguments. The first is bound as SpreadControl and the
      /// second must be a WfcObject form; an empty list or any other length fails.
      /// </summary>
      public Flowable MatchSpreadControlAndObject(Compound exp,Environment env,Globals globals)
      {
        Frame newenv = PairFrame.nil;
        if (!(exp == Compound.nil))
        {
          newenv = newenv.addBinding(new Binding(RuleSymbols.SpreadControl, ((Flowable)(exp.car))));
          exp = exp.cdr;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        // This test passes only when exactly one element remains after SpreadControl.
        if (!((exp==Compound.nil)||(!(exp.cdr==Compound.nil))))
        {
          return MatchWfcObject(exp.car, newenv,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchWfcObject(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.WfcObject)) != null) {
          return MatchWfcObjectArgs((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchWfcObjectArgs(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // The same list is passed as both the scan position and the segment start, so the
        // Attributes prefix begins empty.
        return MatchWfcObjectSegment(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Tries each split of the WfcObject arguments into an Attributes prefix and a tail, starting
      /// with an empty prefix and moving one element to the right each round. BindWfcObjectFields
      /// needs exactly ten elements, so only one split can succeed. With twelve arguments,
      /// Attributes holds the first two and the fields come from the last ten. With fewer than ten,
      /// nothing matches.
      /// </summary>
      public Flowable MatchWfcObjectSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        // The frame without the Attributes binding is kept so that a resumed scan starts from it
        // and builds its own SegmentAtom.
        Frame savecframe = cframe;
        Flowable solvedsegment = null;
        // newseg spans from iseg up to exp. setEnd below moves its end as exp advances, and the
        // binding refers to this same object, so the bound prefix follows the loop.
        SegmentAtom newseg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.Attributes, (Flowable)newseg));
        while (!(exp == Compound.nil))
        {
          if (!((solvedsegment = BindWfcObjectFields(exp, cframe, env, globals)) == KStream.theEmptyStream))
          {
            // The first successful split is returned interleaved with a GenericPromise (label 15),
            // which holds the scan continuing from the next element.
            return (solvedsegment.interleave(new GenericPromise(this, 15, exp, iseg, savecframe, env, globals)));
          }
          exp = exp.cdr;
          newseg.setEnd(exp);
        }
        // After the loop exp is nil, and this final attempt with an empty tail cannot satisfy the
        // ten-field length test.
        return BindWfcObjectFields(exp, cframe, env, globals);
      }
      public Flowable BindWfcObjectFields(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // The ten WfcObject fields are bound in fixed order; Declarations is the seventh, and
        // RewriteWfcObject later puts NewDeclarations in its place.
        if ((exp.Length()==10))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.IsActiveX,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.ObjectType,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Name,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.DataBindings,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Objects,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.PropertiesSettingsStatements,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Declarations,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Options,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.OldType,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.OldTypeCompleteName,((Flowable)(exp.car))));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
      public Flowable RewriteWfcObject(Environment env,Globals globals)
      {
        // The order of these steps matters. NewDeclarations starts bound to the Declarations value
        // and must exist before ExtractSubLeaveRow, which may set it again. SubLeaveRow must be
        // defined before RewriteNewDeclarations reads it. forceAllSolutions evaluates each lazy
        // stream immediately, so each binding is in place before the next line runs.
        env.defineVariable(RuleSymbols.NewDeclarations,env.lookupVariable(RuleSymbols.Declarations)).forceAllSolutions();
        env.defineVariable(RuleSymbols.SubLeaveRow,ExtractSubLeaveRow(env,globals)).forceAllSolutions();
        env.setVariable(RuleSymbols.NewDeclarations,RewriteNewDeclarations(env,globals)).forceAllSolutions();
        // The object is rebuilt as the Attributes prefix followed by the ten fields, with
        // NewDeclarations in the Declarations slot; every other field passes through unchanged.
        return env.lookupVariable(RuleSymbols.WfcObject).apply(env.lookupVariable(RuleSymbols.Attributes).crossAppend(env.lookupVariable(RuleSymbols.IsActiveX).crossCons(env.lookupVariable(RuleSymbols.ObjectType).crossCons(env.lookupVariable(RuleSymbols.Name).crossCons(env.lookupVariable(RuleSymbols.DataBindings).crossCons(env.lookupVariable(RuleSymbols.Objects).crossCons(env.lookupVariable(RuleSymbols.PropertiesSettingsStatements).crossCons(env.lookupVariable(RuleSymbols.NewDeclarations).crossCons(env.lookupVariable(RuleSymbols.Options).crossCons(env.lookupVariable(RuleSymbols.OldType).crossCons(env.lookupVariable(RuleSymbols.OldTypeCompleteName).crossCons(Compound.nil))))))))))),null,globals);
      }
      /// <summary>
      /// Looks in NewDeclarations for a VbSubDecl whose name is the SpreadControl name followed by
      /// a fixed ten-character suffix, and rebuilds the segment as S1, then the rewritten sub, then
      /// S2. If SubLeaveRow is empty, the sub's Body becomes the only statement of a Seq. Otherwise
      /// the Seq holds one If whose condition is an And of an Equal test and a NotEqual test, and
      /// whose branches are the SubLeaveRow statements followed by Body.
      /// </summary>
      public Flowable RewriteNewDeclarations(Environment env,Globals globals)
      {
        Sexp expressionvar = env.lookupVariable(RuleSymbols.NewDeclarations).getHead();
        Flowable solvedClosure = null;
        Frame newenv = PairFrame.nil;
        if (!((solvedClosure = MatchNewDeclarationsSegment(expressionvar,newenv,env,globals)) == KStream.theEmptyStream)) {
          env = env.adjoin((Frame)(solvedClosure.getHead()));
          // EmptySegment's answer is compared against Globals.FALSE: any answer other than FALSE
          // selects plain Body. The Equal test compares a DotKey of SpreadControl with a cached
          // identifier, and the NotEqual test compares two cached identifiers.
          return (env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.VbSubDecl).apply(env.lookupVariable(RuleSymbols.Modifier).crossCons(env.lookupVariable(RuleSymbols.TypeKey).crossCons(env.lookupVariable(RuleSymbols.EventName).crossCons(env.lookupVariable(RuleSymbols.Args).crossCons(env.lookupVariable(RuleSymbols.Imps).crossCons(env.lookupVariable(RuleSymbols.Seq).apply((env.lookupVariable(RuleSymbols.EmptySegment).apply(env.lookupVariable(RuleSymbols.SubLeaveRow).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE
          ?env.lookupVariable(RuleSymbols.Body)
          :env.lookupVariable(RuleSymbols.IfOp).apply(
            env.lookupVariable(RuleSymbols.AndOp).apply(
              env.lookupVariable(RuleSymbols.EqualOp).apply(
                env.lookupVariable(RuleSymbols.DotKey).apply(
                  env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(Compound.nil),null,globals).crossCons(
                  env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.z1258187==null?CompoundCache.z1258187=new Compound(CompoundCache.m258186,Compound.nil):CompoundCache.z1258187),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.z1258189==null?CompoundCache.z1258189=new Compound(CompoundCache.m258188,Compound.nil):CompoundCache.z1258189),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
              env.lookupVariable(RuleSymbols.NotEqualOp).apply(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258192==null?CompoundCache.m258192=new Compound(CompoundCache.z1258191,Compound.nil):CompoundCache.m258192),null,globals).crossCons(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258194==null?CompoundCache.m258194=new Compound(CompoundCache.z1258193,Compound.nil):CompoundCache.m258194),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
            env.lookupVariable(RuleSymbols.SubLeaveRow).crossAppend(env.lookupVariable(RuleSymbols.Body).crossCons(Compound.nil))),null,globals)).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(RuleSymbols.Handles).crossCons(Compound.nil))))))),null,globals).crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil))),null,globals));
        }
        else {
          newenv = PairFrame.nil;
          env = env.adjoin((Frame)(newenv.getHead()));
          // When no handler matches, the result is the Declarations binding as seen from this
          // environment.
          return (env.lookupVariable(RuleSymbols.Declarations));
        }
        
      }
      public Flowable MatchNewDeclarationsSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Only a SegmentAtom value is searched; any other value fails.
        if (exp is SegmentAtom) {
          return MatchNewDeclarationsList((((SegmentAtom)exp)).segmentValue(), cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchNewDeclarationsList(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchNewDeclarationsPrefix(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Same left-to-right split search as MatchWfcObjectSegment: S1 grows from empty until
      /// MatchSpreadHandler matches at the current position, and a GenericPromise with label 14
      /// resumes the scan one element further on. Here several positions can match, so later
      /// answers are real alternatives; RewriteNewDeclarations uses only the first.
      /// </summary>
      public Flowable MatchNewDeclarationsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        Frame savecframe = cframe;
        Flowable solvedsegment = null;
        SegmentAtom newseg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.S1, (Flowable)newseg));
        while (!(exp == Compound.nil))
        {
          if (!((solvedsegment = MatchSpreadHandler(exp, cframe, env, globals)) == KStream.theEmptyStream))
          {
            return (solvedsegment.interleave(new GenericPromise(this, 14, exp, iseg, savecframe, env, globals)));
          }
          exp = exp.cdr;
          newseg.setEnd(exp);
        }
        return MatchSpreadHandler(exp, cframe, env, globals);
      }
      public Flowable MatchSpreadHandler(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // Matches the element at the current position as a VbSubDecl, keeps only frames that pass
        // IsSpreadHandler (label 12), and then binds everything after that element as S2 (label
        // 13).
        if (!(exp == Compound.nil)) {
          Flowable solvedCons = MatchSpreadHandlerDecl(exp.car, cframe,env,globals);
          // The two flatmaps run in this order, so S2 is bound only on frames that already passed
          // the name test.
          return solvedCons.flatmap(new GenericInternalFunction(this, 12, env,globals)).flatmap(new GenericInternalFunction(this, 13, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      public Flowable BindNewDeclarationsRest(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return BindNewDeclarationsRestSegment(exp,exp,cframe,env,globals);
      }
      public Flowable BindNewDeclarationsRestSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
      {
        // S2 covers every element after the matched declaration, through to the end of the list.
        return cframe = (cframe.addBinding(new Binding(RuleSymbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
      }
      public Flowable IsSpreadHandler(Environment env,Globals globals)
      {
        // Applies StringP to the MethodName characters and compares the result with SpreadControl
        // using EqualP; call treats any answer other than FALSE as a pass.
        return env.lookupVariable(RuleSymbols.EqualP).apply(env.lookupVariable(RuleSymbols.StringP).apply(env.lookupVariable(RuleSymbols.MethodName).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(Compound.nil)),null,globals);
      }
      public Flowable MatchSpreadHandlerDecl(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // The spread handler has the same shape as a VbSubDecl, so this only delegates.
        return MatchVbSubDecl(exp, cframe, env, globals);
      }
      public Flowable MatchVbSubDecl(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Only a VbSubDecl functor qualifies; its arguments are read positionally in
        // BindSubDeclHeader.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null) {
          return BindSubDeclHeader((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Reads Modifier, then TypeKey, then the event name string; the remaining four arguments go
      /// to BindSubDeclTail through label 10. Each missing element fails before the next one is
      /// read.
      /// </summary>
      public Flowable BindSubDeclHeader(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp == Compound.nil))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.Modifier,((Flowable)(exp.car))));
          exp = exp.cdr;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.TypeKey,((Flowable)(exp.car))));
          exp = exp.cdr;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil)) {
          // The name is matched character by character first, and every frame it yields is then
          // extended with the tail bindings.
          Flowable solvedCdr = MatchEventNameString(exp.car, cframe,env,globals);
          return solvedCdr.flatmap(new GenericInternalFunction(this, 10, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Exactly four elements must remain, so a matching VbSubDecl carries seven arguments:
      /// Modifier, TypeKey, EventName, Args, Imps, Body and Handles.
      /// </summary>
      public Flowable BindSubDeclTail(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if ((exp.Length()==4))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.Args,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Imps,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Body,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Handles,((Flowable)(exp.car))));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// MatchEventNameChars splits the string into prefix and suffix. Label 9 then binds the
      /// whole, unsplit string atom as EventName on each resulting frame, so both MethodName and
      /// EventName are available later.
      /// </summary>
      public Flowable MatchEventNameString(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        Flowable exp1 = null;
        exp1 = MatchEventNameChars(exp,cframe,env,globals);
        return exp1.flatmap(new GenericInternalFunction(this, 9, exp, env,globals));
      }
      /// <summary>
      /// exp here is the original string atom saved in the continuation state, not its character
      /// list.
      /// </summary>
      public Flowable BindEventName(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        cframe = cframe.addBinding(new Binding(RuleSymbols.EventName,((Flowable)(exp))));
        return cframe;
      }
      public Flowable MatchEventNameChars(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Only a StringAtom qualifies; its characters are matched as a list.
        if (exp is StringAtom) {
          return MatchEventNameCharList((((StringAtom)exp)).toCharList(), cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchEventNameCharList(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchEventNameSuffix(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// Splits the characters into a MethodName prefix and a suffix that MatchEventSuffix must
      /// accept. The prefix starts empty and grows by one character per round, and label 8 resumes
      /// the search. The suffix must be exactly ten characters, so at most one split works: a
      /// fifteen-character name gives a five-character MethodName.
      /// </summary>
      public Flowable MatchEventNameSuffix( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
      {
        Frame savecframe = cframe;
        Flowable solvedsegment = null;
        SegmentAtom newseg = new SegmentAtom(iseg,exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.MethodName,(Flowable)newseg));
        while(!(exp == Compound.nil))
        {
          if(!((solvedsegment=MatchEventSuffix(exp,cframe,env,globals)) == KStream.theEmptyStream))
          {
            return(solvedsegment.interleave(new GenericPromise(this,8,exp,iseg,savecframe,env,globals)));
          }
          exp=exp.cdr;
          newseg.setEnd(exp);
        }
        return MatchEventSuffix(exp,cframe,env,globals);
      }
      /// <summary>
      /// Accepts exactly ten characters, each compared in turn with a cached atom using equalp. The
      /// first mismatch yields the empty stream; on success the frame passes through unchanged and
      /// nothing new is bound.
      /// </summary>
      public Flowable MatchEventSuffix(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp.Length()==10)) {
          return KStream.theEmptyStream;
        }
        if (!(exp.car.equalp(CompoundCache.m257114))) {
          // The braces after the return form an ordinary block, so the step to the next character
          // always runs once the first check passes.
          return KStream.theEmptyStream; } {
          exp = exp.cdr; }
        if (!(exp.car.equalp(CompoundCache.m258140)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.m258142)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258143)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.m258144)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258145)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258145)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return cframe;
      }
      /// <summary>
      /// Searches Declarations for an UpgradeTodo marker directly followed by the SpreadControl
      /// handler. On a match, RewriteTodoHandler updates the bindings, and the result is a Segment
      /// holding that handler's original Body. With no match the result is an empty Segment, which
      /// RewriteNewDeclarations detects with EmptySegment.
      /// </summary>
      public Flowable ExtractSubLeaveRow(Environment env,Globals globals)
      {
        Sexp expressionvar = env.lookupVariable(RuleSymbols.Declarations).getHead();
        Flowable solvedClosure = null;
        Frame newenv = PairFrame.nil;
        // Only the first match frame is adjoined. Its S1, Modifier, TypeKey, EventName, Args,
        // Imps, Body, Handles and S2 are what RewriteTodoHandler reads.
        if (!((solvedClosure = MatchDeclarationsSegment(expressionvar,newenv,env,globals)) == KStream.theEmptyStream)) {
          env = env.adjoin((Frame)(solvedClosure.getHead()));
          return RewriteTodoHandler(env,globals);
        }
        else {
          newenv = PairFrame.nil;
          env = env.adjoin((Frame)(newenv.getHead()));
          return (env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil,null,globals));
        }
        
      }
      /// <summary>
      /// Sets Declarations to S1, then the handler with its Body wrapped in Seq(If(condition,
      /// Body)), then S2; this drops the UpgradeTodo element. It then sets NewDeclarations to S1
      /// followed by S2, dropping both the marker and the handler, and returns the old Body inside
      /// a Segment. The condition is built exactly as in RewriteNewDeclarations.
      /// </summary>
      public Flowable RewriteTodoHandler(Environment env,Globals globals)
      {
        // tenv is the same object as env, the adjoined environment holding the match bindings, so
        // the assignment goes through it.
        Environment tenv=env;
        SymbolAtom generatedTarget=RuleSymbols.Declarations;
        tenv.setVariable(generatedTarget,env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.VbSubDecl).apply(env.lookupVariable(RuleSymbols.Modifier).crossCons(env.lookupVariable(RuleSymbols.TypeKey).crossCons(env.lookupVariable(RuleSymbols.EventName).crossCons(env.lookupVariable(RuleSymbols.Args).crossCons(env.lookupVariable(RuleSymbols.Imps).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(
          env.lookupVariable(RuleSymbols.IfOp).apply(
            env.lookupVariable(RuleSymbols.AndOp).apply(
              env.lookupVariable(RuleSymbols.EqualOp).apply(
                env.lookupVariable(RuleSymbols.DotKey).apply(
                  env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(Compound.nil),null,globals).crossCons(
                  env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.z1258187==null?CompoundCache.z1258187=new Compound(CompoundCache.m258186,Compound.nil):CompoundCache.z1258187),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.z1258189==null?CompoundCache.z1258189=new Compound(CompoundCache.m258188,Compound.nil):CompoundCache.z1258189),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
              env.lookupVariable(RuleSymbols.NotEqualOp).apply(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258192==null?CompoundCache.m258192=new Compound(CompoundCache.z1258191,Compound.nil):CompoundCache.m258192),null,globals).crossCons(
                env.lookupVariable(RuleSymbols.IdKey).apply((CompoundCache.m258194==null?CompoundCache.m258194=new Compound(CompoundCache.z1258193,Compound.nil):CompoundCache.m258194),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
            env.lookupVariable(RuleSymbols.Body).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(RuleSymbols.Handles).crossCons(Compound.nil))))))),null,globals).crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil))),null,globals)).forceAllSolutions();
        // Both setVariable results are forced at once, so the new values exist before
        // RewriteWfcObject goes on to RewriteNewDeclarations.
        env.setVariable(RuleSymbols.NewDeclarations,env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
        return (env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Body).crossCons(Compound.nil),null,globals));
      }
      public Flowable MatchDeclarationsSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp is SegmentAtom) {
          return MatchDeclarationsList((((SegmentAtom)exp)).segmentValue(), cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchDeclarationsList(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchDeclarationsPrefix(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Same prefix scan again: S1 grows until MatchTodoEntry succeeds at the current element, and
      /// label 7 resumes the scan one element later.
      /// </summary>
      public Flowable MatchDeclarationsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        Frame savecframe = cframe;
        Flowable solvedsegment = null;
        SegmentAtom newseg = new SegmentAtom(iseg,exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.S1,(Flowable)newseg));
        while(!(exp == Compound.nil))
        {
          if(!((solvedsegment=MatchTodoEntry(exp,cframe,env,globals)) == KStream.theEmptyStream))
          {
            return(solvedsegment.interleave(new GenericPromise(this,7,exp,iseg,savecframe,env,globals)));
          }
          exp=exp.cdr;
          newseg.setEnd(exp);
        }
        return MatchTodoEntry(exp,cframe,env,globals);
      }
      public Flowable MatchTodoEntry(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // The current element must be the UpgradeTodo marker; label 6 then checks the element
        // right after it.
        if (!(exp == Compound.nil)) {
          Flowable exp1 = MatchUpgradeTodo(exp.car, cframe,env,globals);
          return exp1.flatmap(new GenericInternalFunction(this, 6, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchTodoSpreadHandler(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp == Compound.nil)) {
          Flowable exp1 = MatchTodoSpreadHandlerDecl(exp.car, cframe,env,globals);
          return exp1.flatmap(new GenericInternalFunction(this, 4, env,globals)).flatmap(new GenericInternalFunction(this, 5, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      public Flowable BindDeclarationsRest(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return BindDeclarationsRestSegment(exp,exp,cframe,env,globals);
      }
      public Flowable BindDeclarationsRestSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
      {
        // S2 runs from the element after the handler to the end of the list.
        return cframe = (cframe.addBinding(new Binding(RuleSymbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
      }
      public Flowable IsTodoSpreadHandler(Environment env,Globals globals)
      {
        // Same comparison as IsSpreadHandler, evaluated on frames from the UpgradeTodo path.
        return env.lookupVariable(RuleSymbols.EqualP).apply(env.lookupVariable(RuleSymbols.StringP).apply(env.lookupVariable(RuleSymbols.MethodName).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(Compound.nil)),null,globals);
      }
      public Flowable MatchTodoSpreadHandlerDecl(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchTodoVbSubDecl(exp, cframe, env, globals);
      }
      public Flowable MatchTodoVbSubDecl(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Same functor check as MatchVbSubDecl.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null) {
          return BindTodoSubDeclHeader((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Same positional layout as BindSubDeclHeader, but it continues through labels 1 and 2
      /// instead of 9 and 10.
      /// </summary>
      public Flowable BindTodoSubDeclHeader(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp == Compound.nil))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.Modifier,((Flowable)(exp.car))));
          exp = exp.cdr;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.TypeKey,((Flowable)(exp.car))));
          exp = exp.cdr;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil)) {
          Flowable exp1 = MatchTodoEventNameString(exp.car, cframe,env,globals);
          return exp1.flatmap(new GenericInternalFunction(this, 2, exp.cdr,env,globals));
        }
        return KStream.theEmptyStream;
      }
      public Flowable BindTodoSubDeclTail(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // Same four-element tail as BindSubDeclTail.
        if ((exp.Length()==4))
        {
          cframe = cframe.addBinding(new Binding(RuleSymbols.Args,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Imps,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Body,((Flowable)(exp.car))));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(RuleSymbols.Handles,((Flowable)(exp.car))));
          exp = exp.cdr;
          return cframe;
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchTodoEventNameString(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        Flowable exp1 = null;
        exp1 = MatchTodoEventNameChars(exp,cframe,env,globals);
        // Label 1 binds the whole string atom as EventName after the character split succeeds.
        return exp1.flatmap(new GenericInternalFunction(this, 1, exp, env,globals));
      }
      public Flowable BindTodoEventName(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        cframe = cframe.addBinding(new Binding(RuleSymbols.EventName,((Flowable)(exp))));
        return cframe;
      }
      public Flowable MatchTodoEventNameChars(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp is StringAtom) {
          return MatchTodoEventNameCharList((((StringAtom)exp)).toCharList(), cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchTodoEventNameCharList(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchTodoEventNameSuffix(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// Same split as MatchEventNameSuffix; the scan resumes through label 0.
      /// </summary>
      public Flowable MatchTodoEventNameSuffix( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
      {
        Frame savecframe = cframe;
        Flowable solvedsegment = null;
        SegmentAtom newseg = new SegmentAtom(iseg,exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.MethodName,(Flowable)newseg));
        while(!(exp == Compound.nil))
        {
          if(!((solvedsegment=MatchTodoEventSuffix(exp,cframe,env,globals)) == KStream.theEmptyStream))
          {
            return(solvedsegment.interleave(new GenericPromise(this,0,exp,iseg,savecframe,env,globals)));
          }
          exp=exp.cdr;
          newseg.setEnd(exp);
        }
        return MatchTodoEventSuffix(exp,cframe,env,globals);
      }
      public Flowable MatchTodoEventSuffix(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        // Same ten-character check as MatchEventSuffix.
        if (!(exp.Length()==10)) {
          return KStream.theEmptyStream;
        }
        if (!(exp.car.equalp(CompoundCache.m257114))) {
          return KStream.theEmptyStream; } {
          exp = exp.cdr; }
        if (!(exp.car.equalp(CompoundCache.m258140)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.m258142)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258143)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.m258144)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258141)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258145)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.z1258145)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return cframe;
      }
      /// <summary>
      /// Only an UpgradeTodo form matches, and MatchUpgradeTodoArgs then requires exactly three
      /// arguments, each equal to its cached atom. Nothing is bound; the frame is returned as
      /// given.
      /// </summary>
      public Flowable MatchUpgradeTodo(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UpgradeTodo)) != null) {
          return MatchUpgradeTodoArgs((((Compound) exp)).cdr, cframe,env,globals);
        }
        return KStream.theEmptyStream;
      }
      public Flowable MatchUpgradeTodoArgs(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (!(exp.Length()==3)) {
          return KStream.theEmptyStream;
        }
        if (!(exp.car.equalp(CompoundCache.m258134))) {
          // As above, the braced block always runs once the first argument matches.
          return KStream.theEmptyStream; } {
          exp = exp.cdr; }
        if (!(exp.car.equalp(CompoundCache.z1257293)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (!(exp.car.equalp(CompoundCache.m257294)))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return cframe;
      }
      /// <summary>
      /// Closure 0's matcher: exactly two arguments, bound as VarName and then Class.
      /// </summary>
      public Flowable MatchVarNameAndClass(Compound exp,Environment env,Globals globals)
      {
        Frame newenv = PairFrame.nil;
        if ((exp.Length()==2))
        {
          newenv = newenv.addBinding(new Binding(RuleSymbols.VarName,((Flowable)(exp.car))));
          exp = exp.cdr;
          newenv = newenv.addBinding(new Binding(RuleSymbols.Class,((Flowable)(exp.car))));
          exp = exp.cdr;
          return newenv;
        }
        return KStream.theEmptyStream;
      }
      /// <summary>
      /// Applies Wc to a cached one-element argument list and forces it for its effect, discarding
      /// the answer. It then returns the Class argument as the closure's result.
      /// </summary>
      public Flowable RegisterClass(Environment env,Globals globals)
      {
        (env.lookupVariable(RuleSymbols.Wc).apply((CompoundCache.z1258121==null?CompoundCache.z1258121=new Compound(CompoundCache.m258120,Compound.nil):CompoundCache.z1258121),null,globals)).forceAllSolutions();
        return env.lookupVariable(RuleSymbols.Class);
      }
    /// <summary>
    /// Continuation dispatcher. Labels reached through GenericInternalFunction receive the current
    /// solution in arg and their captured values in state. Labels reached through GenericPromise
    /// (0, 7, 8, 14, 15) restart a prefix scan from the element after the saved position, using the
    /// saved frame. The state indices in each case must match the argument order at the matching
    /// constructor. An unknown label returns null.
    /// </summary>
    public override Flowable call (int label, object[] state, Sexp arg) {
      switch (label) {
        case 17:
          {
            // state holds the rest of the list, the environment and globals, in the order captured
            // in MatchArgsList.
            return MatchLastArg((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 16:
          {
            // Label 16 serves the CallXOperator path of closure 1. Each solution frame is adjoined
            // to the closure's own environment and rewritten, so every match is produced, not only
            // the first. The adjoined environment goes through the static
            // InternalFunction.addjoinresult field before use.
            InternalFunction.addjoinresult=env.adjoin((Frame)(arg.getHead()));
            return RewriteWfcObject(InternalFunction.addjoinresult,(Globals)state[0]);
          }
        case 15:
          {
            // Resumes the WfcObject split search with the prefix one element longer.
            return MatchWfcObjectSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          }
        case 14:
          {
            return MatchNewDeclarationsPrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          }
        case 13:
          {
            return BindNewDeclarationsRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 12:
          {
            Flowable solvedCdr = null;
            // IsSpreadHandler is evaluated in the captured environment extended with the candidate
            // frame. A single answer that is not FALSE keeps the frame. A stream of several
            // answers is filtered one by one through label 11, which yields the frame once for
            // each answer that is not FALSE.
            if (!((solvedCdr=IsSpreadHandler(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1])) == KStream.theEmptyStream))
            {
              if (!solvedCdr.isSingletonStream())
              {
                return (solvedCdr.flatmap(new GenericInternalFunction(this,11,arg)));
              }
              else if (solvedCdr!=Globals.FALSE)
              {
                return (arg);
              }
            }
            return KStream.theEmptyStream;
          }
        // Label 11 filters a single answer. A non-FALSE answer returns the frame
        // saved in state[0].
        case 11:
          {
            if (arg!=Globals.FALSE)
            {
              return ((Flowable)(state[0]));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
        case 10:
          {
            return BindSubDeclTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 9:
          {
            return BindEventName((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 8:
          {
            return MatchEventNameSuffix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          }
        case 7:
          {
            return MatchDeclarationsPrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          }
        case 6:
          {
            return MatchTodoSpreadHandler((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 5:
          {
            return BindDeclarationsRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 4:
          {
            Flowable solvedCons = null;
            // Same filter as label 12, for the UpgradeTodo path, with label 3 handling streams of
            // several answers.
            if (!((solvedCons=IsTodoSpreadHandler(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1])) == KStream.theEmptyStream))
            {
              if (!solvedCons.isSingletonStream())
              {
                return (solvedCons.flatmap(new GenericInternalFunction(this,3,arg)));
              }
              else if (solvedCons!=Globals.FALSE)
              {
                return (arg);
              }
            }
            return KStream.theEmptyStream;
          }
        case 3:
          {
            // Filter for label 4. It returns the saved frame for any non-FALSE answer.
            if (arg!=Globals.FALSE)
            {
              return ((Flowable)(state[0]));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
        case 2:
          {
            return BindTodoSubDeclTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 1:
          {
            return BindTodoEventName((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          }
        case 0:
          {
            return MatchTodoEventNameSuffix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
          }
        default:
          return null;
      }
    }
    /// <summary>
    /// Selects which of the four closures apply runs; only the constructor sets it.
    /// </summary>
    public int closureid = (0);
    /// <summary>
    /// globals is accepted but not kept; only env goes to the base.
    /// </summary>
    public SpreadLeaveRowClosure(int cid, Environment env,Globals globals):base(env){
      closureid = cid;
    }
    /// <summary>
    /// Runs the matcher chosen by closureid on args. On a match, the first solution frame is
    /// adjoined to the captured env and the builder's result is returned. When nothing matches, exp
    /// decides the outcome: CallXOperator gives the empty stream, any other SymbolAtom is returned
    /// as is, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
        Flowable exp1 = null;
        Flowable solvedArgs = null;
        switch (closureid) {
            case 3:
            {
              if (!((solvedArgs=MatchEventParamArgs(args,env,globals)) == KStream.theEmptyStream))
              {
                return(ColumnDefinitionsBody(env.adjoin((Frame)(solvedArgs.getHead())),globals));
              }
              break;
            }
            case 2:
            {
              if (!((solvedArgs=MatchBodyAndSpreadControl(args,env,globals)) == KStream.theEmptyStream))
              {
                return(TranslateLeaveRowBody(env.adjoin((Frame)(solvedArgs.getHead())),globals));
              }
              break;
            }
            case 1:
            {
              if (!((solvedArgs=MatchSpreadControlAndObject(args,env,globals)) == KStream.theEmptyStream))
              {
                // Under CallXOperator, closure 1 returns every solution lazily through label 16
                // instead of rewriting only the first; exp1 carries that stream to the final
                // return.
                if (exp!=RuleSymbols.CallXOperator)
                {
                  return(RewriteWfcObject(env.adjoin((Frame)(solvedArgs.getHead())),globals));
                }
                else
                {
                  exp1=(solvedArgs.flatmap(new GenericInternalFunction(this,16,globals)));
                }
              }
              break;
            }
            case 0:
            {
              if (!((solvedArgs=MatchVarNameAndClass(args,env,globals)) == KStream.theEmptyStream))
              {
                return(RegisterClass(env.adjoin((Frame)(solvedArgs.getHead())),globals));
              }
              break;
            }
          }
          // Reached after a failed match, or after closure 1 has stored its CallXOperator stream
          // in exp1.
          if (solvedArgs == KStream.theEmptyStream) {
            if (exp == RuleSymbols.CallXOperator) {
              return KStream.theEmptyStream;
            } else if (exp is SymbolAtom){
              return exp;
            } else {
              throw new OutOfTheLanguageException(exp);
            }
          }
          return(exp1);
    }

    /// <summary>
    /// The copy keeps closureid but takes the new environment; globals is passed as null, which the
    /// constructor does not read.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new SpreadLeaveRowClosure(closureid,env,null);
    }}
}
