/*
 * Rewrites a form matched from the caller's arguments into a list expression that migrates the
 * PressedLinkChanged event. apply binds the KindSymbol pattern variable from the arguments and
 * passes the resulting environment to SubscribePressedLinkChanged. That method tries the
 * declaration matcher first and the call matcher second. Each matcher accepts only a bare marker
 * compound with no operands: it returns the starting frame unchanged on success, or the empty
 * stream on failure. A matched declaration yields an event-migration form with extra statements, a
 * matched call yields a call-event form, and anything else yields the empty list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// A closure atom whose apply matches against the environment it was constructed with.
/// </summary>
[System.Serializable()]
public class ActiveBar2Library_ActiveBar2_BandOpen : ClosureAtom {
    public ActiveBar2Library_ActiveBar2_BandOpen(Environment env) : base(env) {
    }
    /// <summary>
    /// The exp parameter is not used; the result depends only on what args binds to KindSymbol.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment matchEnv = null;
        matchEnv = MUtils.mmpat(ParserSymbols.KindSymbol, args, env);
        return SubscribePressedLinkChanged(matchEnv,globals);
    }
    public Flowable SubscribePressedLinkChanged(Environment env, Globals globals) {
        // The head of the bound value is the single expression that both matchers test.
        Sexp __whenTemplateVariable0=env.lookupVariable(ParserSymbols.KindSymbol).getHead();
        // Matching starts from the empty frame, and both Finish methods return it unchanged, so a
        // successful match adds no new bindings.
        Frame cframe = PairFrame.nil;
        Flowable answer = null;
        // flag0 is TRUE exactly when the matcher returned something other than the empty stream;
        // answer keeps that result so its head can be adjoined below.
        Object flag0 = (answer = MatchBandFrame(__whenTemplateVariable0, cframe, env, globals)) == KStream.theEmptyStream ? null : Globals.TRUE;
        if (flag0 != null) {
            // The frame is adjoined first, so the ListSymbol lookups in the builder below go
            // through the extended environment.
            env = env.adjoin((Frame) answer.getHead());
            return env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DefaultRubyEventMigrationFun)).crossCons((new QuotedAtom(new StringAtom("PressedLinkChanged"))).crossCons((new QuotedAtom(new StringAtom("DevExpress.XtraBars.HighlightedLinkChangedEventArgs"))).crossCons((new QuotedAtom(new StringAtom("DevExpress.XtraBars.HighlightedLinkChangedEventHandler"))).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.RubyEventCorrectionAddStatements)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.SegmentSymbol)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IfKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.OrKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.InequalityKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DotKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("eventArgs"))).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("Link"))).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.NothingKeyword)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.InequalityKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DotKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("eventArgs"))).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("PrevLink"))).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.NothingKeyword)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.ReturnKeyword)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.UpgradeTodoKeyword)).crossCons((new QuotedAtom(new IntegerAtom(2081L))).crossCons((new QuotedAtom(new StringAtom("Cancel"))).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DefKeyword)).crossCons((new QuotedAtom(new StringAtom("Cancel"))).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.BooleanKeyword)).crossCons(Compound.nil), null, globals).crossCons((new QuotedAtom(Globals.FALSE)).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DefKeyword)).crossCons((new QuotedAtom(new StringAtom("Band"))).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.ConstructorKeyword)).crossCons((new QuotedAtom(new StringAtom("DevExpress.XtraBars.Bar"))).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DotKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DotKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.CastKeyword)).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("eventSender"))).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.ConstructorKeyword)).crossCons((new QuotedAtom(new StringAtom("DevExpress.XtraBars.BarManager"))).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("HighlightedLink"))).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.IdKeyword)).crossCons((new QuotedAtom(new StringAtom("Bar"))).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
        } else {
            // Reached only when the declaration match fails, so a declaration marker always takes
            // precedence over a call marker.
            Object flag1 = (answer = MatchLinkFrame(__whenTemplateVariable0, cframe, env, globals)) == KStream.theEmptyStream ? null : Globals.TRUE;
            if (flag1 != null) {
                env = env.adjoin((Frame) answer.getHead());
                // Builds the call-side form: DefaultRubyCallEventFun with the event name and a
                // params-as-properties assignment. That assignment names the event-args type and a
                // segment of Band and Cancel, the same two names the declaration branch defines as
                // locals.
                return env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.DefaultRubyCallEventFun)).crossCons((new QuotedAtom(new StringAtom("PressedLinkChanged"))).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.RubyCallEventAssignParamsAsProperties)).crossCons((new QuotedAtom(new StringAtom("DevExpress.XtraBars.HighlightedLinkChangedEventArgs"))).crossCons(env.lookupVariable(ParserSymbols.ListSymbol).apply((new QuotedAtom(ParserSymbols.SegmentSymbol)).crossCons((new QuotedAtom(new StringAtom("Band"))).crossCons((new QuotedAtom(new StringAtom("Cancel"))).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
            } else {
                // Neither marker matched, so the empty list is returned.
                return Compound.nil;
            }
        }
    }
    /// <summary>
    /// Succeeds only when the expression is a compound headed by ApplyEventCallMarker; the cast to
    /// Compound depends on wfeFunctorCheckExpression returning non-null only in that case.
    /// </summary>
    public Flowable MatchLinkFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ApplyEventCallMarker)) != null) {
            return FinishLinkFrameMatch(((Compound)exp).cdr,cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The operands after the marker must be empty. For example, (ApplyEventCallMarker) returns
    /// cframe, while (ApplyEventCallMarker x) returns the empty stream.
    /// </summary>
    public Flowable FinishLinkFrameMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same check as MatchLinkFrame, but for the ApplyEventDeclMarker functor.
    /// </summary>
    public Flowable MatchBandFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ApplyEventDeclMarker)) != null) {
            return FinishBandFrameMatch(((Compound)exp).cdr,cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same rule as FinishLinkFrameMatch: only a marker with no operands matches, and the frame
    /// comes back unchanged.
    /// </summary>
    public Flowable FinishBandFrameMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
