/*
 * Builds the statements emitted for ADODB_Command_Execute and matches the shape of its arguments
 * as s-expressions. RunExecute defines a fresh temporary name in env. It then hands two forms to
 * the StatementsControl handler under AddPreStats: first a ForEachKeyword form over TheParameters
 * whose body calls a DotKeyword chain with the temporary, then a DefKeyword form that gives the
 * temporary a ConstructorKeyword value. The other methods form matcher chains that each take an
 * expression, a frame of bindings, env and globals, and return a stream of frames: a returned
 * frame is one success and KStream.theEmptyStream is no match. Functor steps strip a head with
 * WfeHelper.wfeFunctorCheckExpression and list steps test length. Lists of several items continue
 * through flatmap into deferred calls routed back to this object as DelayedCallInterface with an
 * argument array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps {
public partial class ADODB_Command_Execute
: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Runs three steps, and their order matters because the later two look up TmpVariableName in
    /// env. First it applies the GenerateNewName function to a one-item list holding
    /// AdoMappings.TempParameterName and defines the result under TmpVariableName. It forces all
    /// solutions so the definition exists before the next lookup. Each AdoMappings *Compound field
    /// used here is built on first use as a one-item list ending in Compound.nil. The test against
    /// null then reuses it on every later call, so these caches are state shared by all calls.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecute(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
          env).defineVariable
             (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
               ReservedSymbols.TmpVariableName),
              ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
               env.lookupVariable
                   (ReservedSymbols.GenerateNewName)).apply
                  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                    ((AdoMappings.TempParameterNameCompound != null)
                         ? AdoMappings.TempParameterNameCompound
                         : (AdoMappings.TempParameterNameCompound =
                                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                     AdoMappings.TempParameterName),
                                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                   ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                   globals))).forceAllSolutions();
        // Adds the ForEachKeyword form through the handler that the_sexecuting returns for
        // AddPreStats and StatementsControl. Its parts, innermost first, are IdKeyword of the
        // temporary, ArrowRes of TheParameters, and a SeqKeyword body. That body is a
        // FuncallKeyword over DotKeyword of (DotKeyword of ArrowRes X and IdKeyword
        // ParametersMemberName) and IdKeyword AddCall, with IdKeyword of the temporary as its
        // argument. Each crossCons ending in Compound.nil closes one argument list, and
        // forceAllSolutions makes the form be added before the DefKeyword step runs.
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting
            (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
              ReservedSymbols.AddPreStats),
             env.lookupVariable
                 (ReservedSymbols.StatementsControl)).apply
            (env.lookupVariable
                 (ReservedSymbols.ForEachKeyword).apply
                (env.lookupVariable
                     (ReservedSymbols.IdKeyword).apply
                    (env.lookupVariable
                         (ReservedSymbols.TmpVariableName).crossCons
                         ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                     ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                     globals).crossCons
                    (env.lookupVariable
                         (ReservedSymbols.ArrowRes).apply
                        (env.lookupVariable
                             (ReservedSymbols.TheParameters).crossCons
                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                         ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                         globals).crossCons
                        (env.lookupVariable
                             (ReservedSymbols.SeqKeyword).apply
                            (env.lookupVariable
                                 (ReservedSymbols.FuncallKeyword).apply
                                (env.lookupVariable
                                     (ReservedSymbols.DotKeyword).apply
                                    (env.lookupVariable
                                         (ReservedSymbols.DotKeyword).apply
                                        (env.lookupVariable
                                             (ReservedSymbols.ArrowRes).apply
                                            (env.lookupVariable
                                                 (ReservedSymbols.X).crossCons
                                                 ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                             globals).crossCons
                                            (env.lookupVariable
                                                 (ReservedSymbols.IdKeyword).apply
                                                (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                  ((AdoMappings.ParametersMemberNameCompound != null)
                                                       ? AdoMappings.ParametersMemberNameCompound
                                                       : (AdoMappings.ParametersMemberNameCompound =
                                                              new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                                                                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                                                   AdoMappings.ParametersMemberName),
                                                                  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                                   Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                                                 ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                                 globals).crossCons
                                                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                         ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                         globals).crossCons
                                        (env.lookupVariable
                                             (ReservedSymbols.IdKeyword).apply
                                            (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                              ((AdoMappings.AddCallCompound != null)
                                                   ? AdoMappings.AddCallCompound
                                                   : (AdoMappings.AddCallCompound =
                                                          new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                                               AdoMappings.AddCall),
                                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                             globals).crossCons
                                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                     ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                     globals).crossCons
                                    (env.lookupVariable
                                         (ReservedSymbols.IdKeyword).apply
                                        (env.lookupVariable
                                             (ReservedSymbols.TmpVariableName).crossCons
                                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                         ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                         globals).crossCons
                                        ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                 ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                                 globals).crossCons
                                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                             globals).crossCons
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                 ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                 globals).crossCons
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
             globals).forceAllSolutions();
        // Adds a DefKeyword form that declares the temporary with a ConstructorKeyword value built
        // from AdoMappings.SqlParameterTypeWithSpace. Unlike the two earlier steps, this stream is
        // not forced here; it is returned as it stands to the caller.
        return
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting
                (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                  ReservedSymbols.AddPreStats),
                 env.lookupVariable
                     (ReservedSymbols.StatementsControl)).apply
                (env.lookupVariable
                     (ReservedSymbols.DefKeyword).apply
                    (env.lookupVariable
                         (ReservedSymbols.TmpVariableName).crossCons
                        (env.lookupVariable
                             (ReservedSymbols.ConstructorKeyword).apply
                            (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                              ((AdoMappings.SqlParameterTypeWithSpaceCompound != null)
                                   ? AdoMappings.SqlParameterTypeWithSpaceCompound
                                   : (AdoMappings.SqlParameterTypeWithSpaceCompound =
                                          new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                               AdoMappings.SqlParameterTypeWithSpace),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                             ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                             globals).crossCons
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                     ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                     globals).crossCons
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                 ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),
                 globals);
    }
    /// <summary>
    /// Accepts only a SegmentAtom, whose segmentValue list goes to BindPair for destructuring. Any
    /// other kind of expression is a non-match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The type test comes first because segmentValue exists only on SegmentAtom; the double
        // cast passes its list to BindPair typed as a Compound.
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
            return
                this.BindPair
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                      (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                      exp).segmentValue(),
                     cframe,
                     env,
                     globals);
        }
        else {
            // Returning the empty stream rather than the incoming frame makes the whole pattern
            // fail, not succeed with no bindings.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Destructures a list of at least two items into the frame: the first is bound to
    /// TheRecordsAffected, the second to TheParameters, and whatever is left goes to BindSegment3
    /// as Rest. For example, (a b c d) binds a and b and leaves (c d). (a b) leaves an empty Rest,
    /// while (a) and () yield the empty stream. cframe is reassigned to the frame each addBinding
    /// returns, so later bindings build on earlier ones.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (
            !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               exp) ==
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ) {
            // Binds the head of the list, typed as a Flowable, to TheRecordsAffected.
            cframe = cframe.addBinding
                         (new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                              (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                                ReservedSymbols.TheRecordsAffected),
                               ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                exp.car)));
            // Advancing exp here is what lets the next block see the second item.
            exp = exp.cdr;
        }
        else {
            // An empty list has no item for TheRecordsAffected, so the pattern fails.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if
            (
            !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               exp) ==
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ) {
            // Binds the new head, the second item of the original list, to TheParameters.
            cframe = cframe.addBinding
                         (new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                              (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                                ReservedSymbols.TheParameters),
                               ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                exp.car)));
            // After this step exp holds only the items beyond the first two.
            exp = exp.cdr;
        }
        else {
            // Only one item was present, so nothing can be bound to TheParameters and the pattern
            // fails.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // The remaining list is passed for both list parameters of BindSegment3.
        return
            this.BindSegment3
                (exp,
                 exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Binds Rest to a SegmentAtom built from the remaining list and Compound.nil, and returns the
    /// resulting frame as the single success. It has no path that returns the empty stream, so a
    /// nil remainder such as the one left by (a b) still matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment3
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             exp,
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             iseg,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The assignment to cframe is also the value returned.
        return
            cframe =
                cframe.addBinding
                    (new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                         (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                           ReservedSymbols.Rest),
                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                           new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                               (exp,
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
    }
    /// <summary>
    /// Tries two alternatives on the same expression and merges their solutions with interleave.
    /// The first comes from MatchPairFunctor at once. The second is wrapped in a GenericPromise
    /// that calls back into this object with the number 38 and the array (exp, savecframe, env,
    /// globals), so it is deferred rather than computed here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // savecframe keeps the frame as it was on entry, which hands the deferred alternative the
        // same starting bindings as the first one.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame savecframe =
            cframe;
        // tag11 holds the first alternative's stream so that interleave can be called on it.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tag11 = null;
        tag11 =
            this.MatchPairFunctor
                (exp,
                 cframe,
                 env,
                 globals);
        // interleave takes a Forzable, so the promise is cast to that interface before being
        // merged with the first stream.
        return
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
             tag11).interleave
                (((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
                  new Zenletia.Kablok.Runtime.utils.GenericPromise
                      (((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                        this),
                       38,
                       new object[] { exp, savecframe, env, globals }))
                     );
    }
    /// <summary>
    /// Forwards all four arguments unchanged to CheckFunctorArguments and adds no bindings of its
    /// own.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.CheckFunctorArguments
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Forwards all four arguments unchanged to MatchTailAfterFunctor; whatever stream that returns
    /// is the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrapped
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.MatchTailAfterFunctor
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Forwards all four arguments unchanged to MatchVariableSequence; the frame is passed as
    /// received.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.MatchVariableSequence
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Forwards all four arguments unchanged to MatchHeadedSingle and returns its stream as is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeferred
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.MatchHeadedSingle
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Forwards all four arguments unchanged to MatchNestedFunctor and returns its stream as is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindings
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.MatchNestedFunctor
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Checks exp against the EPair functor with WfeHelper.wfeFunctorCheckExpression. A non-null
    /// result replaces exp and is treated as a list whose cdr holds the arguments, which go to
    /// EvaluateArgumentsFlat. A null result means no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArguments
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            ((exp =
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                      (exp,
                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        ReservedSymbols.EPair)))) !=
             null) {
            // exp was reassigned inside the condition, so this cast and cdr act on the checked
            // form, not on the original argument.
            return
                this.EvaluateArgumentsFlat
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
        }
        else {
            // A failed functor check ends this chain with no solutions.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the first argument with CheckArgumentFunctor. Through flatmap, each frame that match
    /// yields continues into a GenericInternalFunction that calls back into this object with the
    /// number 33 and the array (exp.cdr, env, globals). The frame is not in that array; it comes
    /// from the stream being flatmapped, so bindings made for the first argument carry into the
    /// rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsFlat
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (!(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                exp) ==
               ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ) {
            return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                 this.CheckArgumentFunctor
                     (exp.car,
                      cframe,
                      env,
                      globals)).flatmap
                    (((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                          (((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                            this),
                           33,
                           new object[] { exp.cdr, env, globals }))
                         );
        }
        else {
            // An empty argument list fails instead of succeeding with the incoming frame.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Succeeds only on a list of exactly one item, which goes to EvaluateSingletonFunctor. The
    /// test reads as not (empty or has a second item). For (a) both parts are false, so it
    /// proceeds; () makes the first part true and (a b) the second, so each returns the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The || short-circuits, so exp.cdr is read only when exp is not nil.
        if
            (
            !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               exp) ==
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             || !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   exp.cdr) ==
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            ) {
            // Only the single item is passed on; the list wrapper is dropped.
            return
                this.EvaluateSingletonFunctor
                    (exp.car,
                     cframe,
                     env,
                     globals);
        }
        else {
            // Zero or two or more items give no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires the AmpCallExplicit functor. On a match, the checked form's cdr, its argument list,
    /// goes to EvaluateSingletonArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingletonFunctor
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp =
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                      (exp,
                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        ReservedSymbols.AmpCallExplicit)))) !=
            null) {
            // exp now holds the checked form from the condition, so its cdr skips the functor
            // head.
            return
                this.EvaluateSingletonArgs
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
        }
        else {
            // Any expression that is not an AmpCallExplicit form is a non-match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Applies the same one-item test as EvaluateSingleton to the AmpCallExplicit arguments:
    /// exactly one argument is passed to CheckSecondFunctor, and zero or two or more give the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingletonArgs
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (
            !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               exp) ==
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             || !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   exp.cdr) ==
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            ) {
            // The lone argument is itself matched as a functor form in the next step.
            return
                this.CheckSecondFunctor
                    (exp.car,
                     cframe,
                     env,
                     globals);
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires the AmpCall functor on that lone argument and sends the checked form's cdr to
    /// EvaluateSecondArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp =
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                      (exp,
                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        ReservedSymbols.AmpCall)))) !=
            null) {
            // The cast is needed because the check returns a Sexp, while the argument list is read
            // as a Compound.
            return
                this.EvaluateSecondArgs
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the first item with CheckFirstFunctor, then flatmaps each resulting frame into a
    /// deferred call on this object with the number 32 and the array (exp.cdr, env, globals). The
    /// remaining items are thereby matched under the frames the first item produced.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgs
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (!(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                exp) ==
               ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ) {
            // Because CheckFirstFunctor yields at most the incoming frame, the flatmap here runs
            // the continuation once or not at all.
            return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                 this.CheckFirstFunctor
                     (exp.car,
                      cframe,
                      env,
                      globals)).flatmap
                    (((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                          (((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                            this),
                           32,
                           new object[] { exp.cdr, env, globals }))
                         );
        }
        else {
            // An empty AmpCall argument list fails.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Starts EvaluateSequenceLoop with the same list passed for both exp and iseg. The loop
    /// advances exp and carries iseg unchanged into its deferred continuation.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.EvaluateSequenceLoop
                (exp,
                 exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Walks the list item by item with ReturnFrame2. It stays in a plain loop while each step
    /// yields exactly one frame and switches to flatmap once a step yields several. cframe1 carries
    /// the frame from one step into the next, while cframe stays the frame the loop was called
    /// with.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceLoop
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             exp,
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             iseg,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // rc holds the stream from the current item's step, so it can be tested against the empty
        // stream and then for a single solution.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rc = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 =
            cframe;
        // The loop ends when every item has been consumed, or earlier through one of the returns
        // inside.
        while (!(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  exp) ==
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            // theEmptyStream is compared by reference. When a step fails, exp is not yet nil, so
            // FinishSequence is handed a non-empty list and also returns the empty stream.
            if ((rc =
                     this.ReturnFrame2
                         (exp.car,
                          cframe1,
                          env,
                          globals)) ==
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return
                    this.FinishSequence
                        (exp,
                         cframe,
                         env,
                         globals);
            }
            // exp is advanced before the branch below, so a deferred continuation receives only
            // the items after the current one.
            exp = exp.cdr;
            // A single solution is unwrapped with getHead, and the loop goes on without building a
            // stream.
            if (rc.isSingletonStream()) {
                cframe1 =
                    ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                     rc.getHead());
            }
            else {
                // Several solutions: each is passed through flatmap to a deferred call on this
                // object with the number 31 and the array (exp, iseg, env, globals), and the loop
                // stops here.
                return
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                     rc).flatmap
                        (((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                          new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                              (((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                this),
                               31,
                               new object[] { exp, iseg, env, globals }))
                             );
            }
        }
        // Reached only after every item produced a single frame. exp is nil here, so
        // FinishSequence returns cframe, the frame passed into the loop. For (a b), ReturnFrame2
        // returns its frame for a and then for b, and if that frame counts as a singleton stream,
        // the result is the caller's frame.
        return
            this.FinishSequence
                (exp,
                 cframe,
                 env,
                 globals);
    }
    /// <summary>
    /// Matches any item by returning the incoming frame unchanged; exp, env and globals are not
    /// read, so no binding is added.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame2
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return cframe;
    }
    /// <summary>
    /// Succeeds with cframe only when the whole list has been consumed, and otherwise returns the
    /// empty stream. The loop calls it both on completion and after a failed step, and this nil
    /// test is what tells the two apart.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              exp) ==
             ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            ) {
            // The returned frame is the only solution.
            return cframe;
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires the AmpDotWith functor and passes the checked form's cdr to CheckBindingMatch. If
    /// the functor check fails, the empty stream is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp =
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                      (exp,
                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        ReservedSymbols.AmpDotWith)))) !=
            null) {
            // exp was replaced by the checked form in the condition, so cdr yields the AmpDotWith
            // arguments.
            return
                this.CheckBindingMatch
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// A test, not a binding: it succeeds with cframe unchanged only when exp has exactly one item
    /// and that item is equalp to the first value bound to ReservedSymbols.Y in the frame. Empty or
    /// longer lists, or an unequal value, give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingMatch
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Thanks to short-circuit evaluation, the lookup of ReservedSymbols.Y and the read of
        // exp.car happen only once the list is known to hold exactly one item.
        if
            (
            !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               exp) ==
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             || !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   exp.cdr) ==
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                   Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
             || !cframe.getBinding
                     (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                       ReservedSymbols.Y)).firstValue().equalp
                     (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                       exp.car)))
            ) {
            // No binding is added, so a match passes the caller's frame through as its single
            // solution.
            return cframe;
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires the AmpCall functor and passes its argument list to EvaluateArgumentsChain.
    /// EvaluateArgumentsFlat calls it on the head of its list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentFunctor
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp =
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                      (exp,
                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        ReservedSymbols.AmpCall)))) !=
            null) {
            // The checked form replaced exp in the condition, so cdr drops the AmpCall head.
            return
                this.EvaluateArgumentsChain
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the first argument with MatchTaggedList, then flatmaps each resulting frame into a
    /// deferred call on this object with the number 30 and the array (exp.cdr, env, globals). An
    /// empty argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsChain
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if
            (!(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                exp) ==
               ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ) {
            // The continuation does not take the frame in its array, because flatmap supplies each
            // solution of MatchTaggedList in turn.
            return
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                 this.MatchTaggedList
                     (exp.car,
                      cframe,
                      env,
                      globals)).flatmap
                    (((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                      new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                          (((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                            this),
                           30,
                           new object[] { exp.cdr, env, globals }))
                         );
        }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Hands the list to MatchElements, passing the same list for both list parameters, in the same
    /// way that EvaluateSequence starts its loop.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameSequence
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
             exp,
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
            this.MatchElements
                (exp,
                 exp,
                 cframe,
                 env,
                 globals);
    }
}
}
