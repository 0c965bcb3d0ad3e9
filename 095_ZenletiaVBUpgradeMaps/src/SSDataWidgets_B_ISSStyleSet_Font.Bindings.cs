/*
 * Builds interpreter bindings for a style-set closure: three flag symbols, a reference to the
 * current component, that component's resolved name, and an indexed appearance-set string.
 * DefineBindings then defines a value variable for each flag and checks the flag against
 * PropOptions with SegmentIncludes, passing the results through numbered follow-up functions, and
 * returns a result driven by IsDesignMode. HasTypeMatch and MatchType test whether the head of
 * Size is a RescueVbExpression. ApplyWhenFalse and NormalizeCondition reduce a constant condition
 * and raise an error on symbolic ones.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.VBUpgrade.Maps.ControlUpgrade;

    public partial class SSDataWidgets_B_ISSStyleSet_Font : ClosureAtom
    {

        /// <summary>
        /// Each step is forced with forceAllSolutions before the next starts, so later definitions
        /// such as ValueAppearanceSet can read variables bound earlier; reordering the lines would
        /// run a lookup before the variable it reads is defined.
        /// </summary>
        public Flowable DefineBindings( Environment env, Globals globals )
        {
            Flowable empty = (Flowable)Compound.nil;
            ((Sexp)env.defineVariable(WellKnownSymbols.Underline,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.UnderlineArgs ?? (CachedForms.UnderlineArgs = new Compound((Sexp)CachedForms.UnderlineName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.Italic,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.ItalicArgs ?? (CachedForms.ItalicArgs = new Compound((Sexp)CachedForms.ItalicName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.Strikeout,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.StrikeoutArgs ?? (CachedForms.StrikeoutArgs = new Compound((Sexp)CachedForms.StrikeoutName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef,env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons(empty)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName,env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons(empty),null,globals).crossCons(empty),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceSet,env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons(empty)),null,globals).crossCons(empty),null,globals).crossCons(empty))),null,globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(WellKnownSymbols.UnderlineValue,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.ValueArgs ?? (CachedForms.ValueArgs = new Compound((Sexp)CachedForms.ValueName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            // Checks Underline against PropOptions, passes each result through internal function
            // 19 and then through the numbered conditional; the Italic and Strikeout blocks below
            // repeat this with their own numbers.
            env.lookupVariable(WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(WellKnownSymbols.Underline).crossCons(env.lookupVariable(WellKnownSymbols.PropOptions).crossCons(empty)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,19,new object[] { env, globals })).flatmap((InternalFunction)new ifinternalfunction(140,139,this, env, globals)).forceAllSolutions();

            ((Sexp)env.defineVariable(WellKnownSymbols.ItalicValue,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.ValueArgs ?? (CachedForms.ValueArgs = new Compound((Sexp)CachedForms.ValueName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            env.lookupVariable(WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(WellKnownSymbols.Italic).crossCons(env.lookupVariable(WellKnownSymbols.PropOptions).crossCons(empty)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,21,new object[] { env, globals })).flatmap((InternalFunction)new ifinternalfunction(142,141,this, env, globals)).forceAllSolutions();

            ((Sexp)env.defineVariable(WellKnownSymbols.StrikeoutValue,env.lookupVariable(WellKnownSymbols.IdKeyword).apply(CachedForms.ValueArgs ?? (CachedForms.ValueArgs = new Compound((Sexp)CachedForms.ValueName,(Compound)Compound.nil)),null,globals))).forceAllSolutions();
            env.lookupVariable(WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(WellKnownSymbols.Strikeout).crossCons(env.lookupVariable(WellKnownSymbols.PropOptions).crossCons(empty)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,23,new object[] { env, globals })).flatmap((InternalFunction)new ifinternalfunction(144,143,this, env, globals)).forceAllSolutions();

            // Unlike the steps above, this result is returned unforced, so the caller drives the
            // IsDesignMode conditional.
            return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap((InternalFunction)new ifinternalfunction(148,147,this, env, globals));
        }

        public Flowable HasTypeMatch( Environment env, Globals globals )
        {
            Sexp msg = env.lookupVariable(WellKnownSymbols.Size).getHead();
            // Given the empty frame, MatchType returns that frame on a match and the shared empty
            // stream on a failure; a reference test against that instance decides the result.
            if((object)MatchType(msg,PairFrame.nil,env,globals) != (object)KStream.theEmptyStream)return Globals.TRUE;
            else
            {
                return Globals.FALSE;
            }
        }

        public Flowable MatchType( Sexp expr,Frame cframe,Environment env,Globals globals )
        {
            // On a match the incoming frame is returned unchanged, with no bindings added.
            if(!AMHelper.isType(WellKnownSymbols.RescueVbExpression,expr,env,globals))return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable ApplyWhenFalse( Sexp arg,Environment env,Globals globals )
        {
            // A symbolic argument cannot be tested for truth here, so it raises an error instead
            // of being evaluated.
            bool a = !arg.symbolicP();
            if(!a)throw new UnknownErrorException("Condition not reducible to constant");
            // This is a reference comparison: only the Globals.FALSE instance counts as false, and
            // every other value, including a different false-like object, is treated as true and
            // returned.
            a = (object)arg != (object)Globals.FALSE;
            if(!a)
            {
                // In the false case, the pretranslated form of Strikeout is checked against
                // PropOptions, and the result goes to internal function 22.
                return env.lookupVariable(WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(WellKnownSymbols.PretranslatedExp).apply(env.lookupVariable(WellKnownSymbols.Strikeout).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.PropOptions).crossCons((Flowable)Compound.nil)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,22,new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        public Flowable NormalizeCondition( Sexp arg,Environment env,Globals globals )
        {
            bool a = !arg.symbolicP();
            if(!a)throw new UnknownErrorException("Condition not reducible to constant");
            a = (object)arg != (object)Globals.FALSE;
            // Because the comparison is by reference, both branches return the same object as arg,
            // so the method's only effect is the symbolic check above.
            if(!a)return Globals.FALSE;
            else
            {
                return arg;
            }
        }
    }
}
