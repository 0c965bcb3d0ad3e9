/*
 * Implements a closure atom holding four rewrite rules, one of which `apply` picks by `closureid`.
 * Each rule first binds the argument list into a fresh frame. If that succeeds, it evaluates a
 * body in the closure environment extended by that frame. Bodies that match a nested expression
 * walk it through a chain of Expand, Bind and Check methods, each returning either a frame with
 * new bindings or `KStream.theEmptyStream` to signal no match. The `Call` pattern resumes through
 * `flatmap` continuations that re-enter this object via `call` with labels 1 and 0. Variables
 * bound during matching are read back from the environment and passed to functions looked up by
 * name to build the result, and three bodies cache constant argument lists in static `FormSymbols`
 * slots on first use.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
    [ Serializable ( ) ] 
    public class  DispatchClosure  :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  {
        /// <summary>
        /// Rule 3 argument binder. It accepts exactly one argument and binds it to `Expression` in
        /// a new frame. For example, args `(a)` give a frame with `Expression = a`, while `()` or
        /// `(a b)` give `theEmptyStream`, which `apply` treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil check must come first, because reading `exp.cdr` on the nil compound is not
            // guarded here. A non-nil `cdr` means more than one argument was supplied.
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ||  (object)exp.cdr  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.Expression,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
            return  frame;
        }
        /// <summary>
        /// Rule 3 body entry point. It takes the environment already extended with `Expression` and
        /// delegates unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateDefault( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            return  EvaluateBinding(env, globals)  ;
        }
        /// <summary>
        /// Matches the bound expression against the shape `(Call (DotRef X Y) (ParamList) . T)`. On
        /// a match it builds a helper call on `ArrowRes` applied to `X`; on no match it returns
        /// `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateBinding( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            // `getHead` takes the first value bound to `Expression`, which `BindSingleArgument`
            // stored from the single argument.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  head = env.lookupVariable( SymbolRegistry.Expression ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty `PairFrame`. The result is compared by reference with
            // the shared empty-stream object, so only that exact instance counts as failure.
            if ( (object)( cframe = ExpandExpression(  head , frame , env , globals )  ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            // Only the first frame of the match stream is used; any further alternative matches
            // are ignored. Its bindings (`X`, `Y`, `T`) are layered on top of the current
            // environment.
            env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead() );
            // Builds the list `(FormHelperSymbol PrintFormSymbol r)`, where `r` is `ArrowRes`
            // applied to the one-element list `(X)`. That list is then applied through the
            // executor that `MUtils.the_sexecuting` returns for `ScFunCall` and the `Helpers`
            // binding. The `crossCons` onto `Compound.nil` is what turns `r` into the final
            // element of a proper list.
            return  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolRegistry.ScFunCall ,  env.lookupVariable( SymbolRegistry.Helpers ) ).apply( ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.FormHelperSymbol ).crossCons( ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.PrintFormSymbol ).crossCons( env.lookupVariable( SymbolRegistry.ArrowRes ).apply( env.lookupVariable( SymbolRegistry.X ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  .crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) ) ,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  ;
        }
        /// <summary>
        /// First step of the `Call` match. `wfeFunctorCheckExpression` returns a non-null value
        /// only when `exp` has the `Call` functor, and the operand list (the `cdr`) is then matched
        /// by `ExpandOperands`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            // `exp` is reassigned to the checked result, so the cast below operates on what the
            // helper returned rather than on the original argument.
            if ( (object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Call )  ) != null ) {
                return  ExpandOperands( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first operand as a `DotRef` pair, then defers the rest of the operand list
        /// to a continuation. Every frame produced for the first operand is fed on to `ProcessHead`
        /// through label 1. An empty operand list fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)exp  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                // Produces a frame with `X` and `Y` bound, or the empty stream if the first
                // operand is not a two-operand `DotRef`.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable  frames = ExpandFunctorOperands(exp.car, cframe, env, globals);
                DispatchClosure  closure = this;
                int label = 1;
                // The continuation state is positional, and `call` reads it back as `[0]`
                // remaining operands, `[1]` environment and `[2]` globals. Changing the order here
                // requires the same change in `call`.
                object[] state = new object[] { exp.cdr, env, globals };
                // `flatmap` invokes the wrapped continuation once per frame in `frames`, passing
                // the frame as `arg`. Label 1 routes that call to `ProcessHead` inside `call`.
                return  frames.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state ) )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second operand step, reached via label 1. It requires the next operand to be an empty
        /// `(ParamList)` form, then passes every remaining operand to `CollectArgumentList` through
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)exp  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                // Extends the incoming frame `cframe`, which already holds `X` and `Y`, rather
                // than starting a new one, so all bindings accumulate in one frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable  frames = ExpandCheckedExpression(exp.car, cframe, env, globals);
                DispatchClosure  closure = this;
                int label = 0;
                object[] state = new object[] { exp.cdr, env, globals };
                // Label 0 makes `call` dispatch to `CollectArgumentList`, with `exp.cdr` carrying
                // the operands after `ParamList`.
                return  frames.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state ) )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Final operand step, reached via label 0. It passes the same list as both the `exp` and
        /// `iseg` arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CollectArgumentList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            return  BindSegmentArguments(exp, exp, cframe, env, globals)  ;
        }
        /// <summary>
        /// Binds `T` to a `SegmentAtom` spanning from `exp` up to `Compound.nil`, so `T` covers all
        /// remaining operands. This step never fails: zero remaining operands still yield a
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            // `iseg` is not consulted here; the segment's bounds come solely from `exp` and nil.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.T,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )  )  ;
            return  cframe;
        }
        /// <summary>
        /// Checks that `exp` is a `ParamList` form, then requires that form to have no operands.
        /// For example, `(ParamList)` passes while `(ParamList a)` fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandCheckedExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.ParamList )  ) != null ) {
                return  ConsumeEmptyTail( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, only when the operand list is the nil compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ConsumeEmptyTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  cframe;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for a `DotRef` form and hands its operands to `BindTwoArguments`. Any other head
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandFunctorOperands( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.DotRef )  ) != null ) {
                return  BindTwoArguments( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two operands of a `DotRef` to `X` and `Y`, in that order. For example, `(p q)`
        /// binds `X = p` and `Y = q`, while `(p)` or `(p q r)` fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTwoArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            // The length check guarantees that both `exp.car` and `exp.cdr.car` below exist.
            if ( exp.Length() == 2 ) {
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.X,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
                exp = exp.cdr;
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.Y,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
                return  cframe;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 2 argument binder. It accepts exactly one argument and binds it to `Expression`,
        /// returning the empty stream for zero or several arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindOneArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ||  (object)exp.cdr  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.Expression,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
            return  frame;
        }
        /// <summary>
        /// Rule 2 body entry point. It delegates unchanged to `EvaluateMappingBody`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateMapping( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            return  EvaluateMappingBody(env, globals)  ;
        }
        /// <summary>
        /// Builds a helper call on the result of `IdKeyword` applied to `(ThisKeyword)`. No part of
        /// the bound expression enters that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateMappingBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  head = env.lookupVariable( SymbolRegistry.Expression ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  cframe = null;
            // `PassThroughFrame` returns the `PairFrame.nil` it is given, so this test depends
            // only on whether that object is the same reference as `theEmptyStream`.
            if ( (object)( cframe = PassThroughFrame(  head , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env , globals )  ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            // Adjoins the frame returned by the pass-through step, which carries no new bindings
            // of its own.
            env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead() );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  executor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolRegistry.ScFunCall ,  env.lookupVariable( SymbolRegistry.Helpers ) );
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  helperSymbol = FormSymbols.FormHelperSymbol;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  printSymbol = FormSymbols.PrintFormSymbol;
            // `IdKeyword` is looked up after the adjoin, so a binding in the adjoined frame would
            // take precedence over outer ones.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idFunction = env.lookupVariable( SymbolRegistry.IdKeyword );
            // Lazily initialised shared list `(ThisKeyword)`. The first call stores it in
            // `FormSymbols.CompoundSlot002`, and later calls reuse the same instance.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  idArguments = FormSymbols.CompoundSlot002;
            if ( (object)idArguments == null ) {
                idArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.ThisKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
                FormSymbols.CompoundSlot002 = idArguments;
            }
            // Produces `(FormHelperSymbol PrintFormSymbol i)` with `i` the result of `IdKeyword`
            // applied to `(ThisKeyword)`, and applies it through the `ScFunCall`/`Helpers`
            // executor.
            return  executor.apply( ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)helperSymbol ).crossCons( ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)printSymbol ).crossCons( idFunction.apply( idArguments , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  .crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) ) ,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  ;
        }
        /// <summary>
        /// Accepts any expression and returns `cframe` unchanged, without inspecting `expr`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  PassThroughFrame( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            return  cframe  ;
        }
        /// <summary>
        /// Rule 1 argument binder. It binds a single argument to `Expression` and rejects zero or
        /// several arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindOneParameter( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ||  (object)exp.cdr  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.Expression,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
            return  frame;
        }
        /// <summary>
        /// Rule 1 body entry point. It delegates unchanged to `EvaluateSequenceBody`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            return  EvaluateSequenceBody(env, globals)  ;
        }
        /// <summary>
        /// Matches `(DotRef X (IdRef Count))` and rebuilds it as a call to `DotKeyword` on the
        /// `ArrowRes` of `X` and the `IdKeyword` of `Count`. On no match it returns `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSequenceBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  head = env.lookupVariable( SymbolRegistry.Expression ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A failed match at any depth returns the empty stream unchanged up this chain, so one
            // reference test here covers every failure.
            if ( (object)( cframe = ExpandSequenceElement(  head , frame , env , globals )  ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead() );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  dotFunction = env.lookupVariable( SymbolRegistry.DotKeyword );
            // Rewrites the matched left operand first: `ArrowRes` receives the one-element list
            // `(X)`.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  target = env.lookupVariable( SymbolRegistry.ArrowRes ).apply( env.lookupVariable( SymbolRegistry.X ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  idFunction = env.lookupVariable( SymbolRegistry.IdKeyword );
            // Lazily initialised shared list `(CountSymbol)`, cached in
            // `FormSymbols.CompoundSlot089` after the first call.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  idArguments = FormSymbols.CompoundSlot089;
            if ( (object)idArguments == null ) {
                idArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.CountSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
                FormSymbols.CompoundSlot089 = idArguments;
            }
            // Applies `DotKeyword` to the two-element list `(target i)`, where `i` is `IdKeyword`
            // applied to `(CountSymbol)`.
            return  dotFunction.apply( target.crossCons( idFunction.apply( idArguments , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  .crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) ,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  ;
        }
        /// <summary>
        /// Checks for a `DotRef` form and passes its operands to `BindHeadAndTail`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSequenceElement( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.DotRef )  ) != null ) {
                return  BindHeadAndTail( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first `DotRef` operand to `X`, then requires exactly one more operand and
        /// matches it as an `IdRef`. For example, `(p (IdRef Count))` succeeds with `X = p`, while
        /// `(p)` and `(p q r)` fail at the second check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindHeadAndTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // `X` is added before the second operand is checked. On a later failure this frame is
            // simply discarded, because the empty stream is returned instead.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.X,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
            exp = exp.cdr;
            // After advancing, nil means only one operand was given, and a non-nil `cdr` means
            // more than two.
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ||  (object)exp.cdr  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return  ExpandLastElement(exp.car, cframe, env, globals)  ;
        }
        /// <summary>
        /// Checks that the second `DotRef` operand is an `IdRef` form and passes that form's
        /// operands to `CheckEmptyTail`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandLastElement( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            if ( (object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.IdRef )  ) != null ) {
                return  CheckEmptyTail( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp ).cdr, cframe, env, globals )  ;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts an `IdRef` whose sole operand equals `CountSymbol` by `equalp`. For example,
        /// `(Count)` passes, while `()`, `(Other)` and `(Count Count)` fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckEmptyTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            // The conditions are evaluated left to right, so `exp.cdr` and `exp.car` are read only
            // after the nil check has passed.
            if ( (object)exp  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  &&  (object)exp.cdr  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  &&  exp.car.equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.CountSymbol ) ) {
                return  cframe;
            }
            return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 0 argument binder. Unlike the other binders it binds the single argument to
        /// `SymbolE`, which `EvaluateConditional` reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindPairArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ||  (object)exp.cdr  != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(  SymbolRegistry.SymbolE,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )  )  ;
            return  frame;
        }
        /// <summary>
        /// Rule 0 body. It calls `Segment` with `(TRUE)`, passes that result as the argument list
        /// of `GenerateCollectionReferenceMappingFunction`, and applies the function this returns
        /// to `(SymbolE)`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateConditional( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  mappingFunction = env.lookupVariable( SymbolRegistry.GenerateCollectionReferenceMappingFunction );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segmentFunction = env.lookupVariable( SymbolRegistry.Segment );
            // Lazily initialised shared list `(TRUE)`, cached in `FormSymbols.CompoundSlot003`
            // after the first call.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentArguments = FormSymbols.CompoundSlot003;
            if ( (object)segmentArguments == null ) {
                segmentArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
                FormSymbols.CompoundSlot003 = segmentArguments;
            }
            // `crossAppend` with `Compound.nil` uses the segment result itself as the argument
            // list, rather than wrapping it as one element the way `crossCons` does. The second
            // `apply` runs on whatever the mapping function returns.
            return  mappingFunction.apply( segmentFunction.apply( segmentArguments , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  .crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  .apply( env.lookupVariable( SymbolRegistry.SymbolE ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals )  ;
        }
        /// <summary>
        /// Selects which of the four bind and evaluate pairs `apply` runs. Values 0 to 3 are
        /// handled; any other value leaves both `frame` and `result` null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base class, and `apply` later reads it as the inherited
        /// `env` field. `globals` is not stored.
        /// </summary>
        public DispatchClosure( int cid ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  : base( env )  {
            closureid = cid;
        }
        /// <summary>
        /// Continuation entry point for the `GenericInternalFunction` objects built in
        /// `ExpandOperands` and `ProcessHead`. `arg` is the frame produced by the previous match
        /// step, and `state` holds the remaining operands, environment and globals in that order.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call( int label ,  object[] state ,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg )  {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  newexpr = null;
            // Label 1 comes from `ExpandOperands` and moves on to `ParamList` matching; label 0
            // comes from `ProcessHead` and binds the tail segment. Any other label returns null.
            switch ( label ) {
                case 1:  newexpr = ProcessHead( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] );
                    break;
                case 0:  newexpr = CollectArgumentList( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] );
                    break;
            }
            return  newexpr;
        }
        /// <summary>
        /// Entry point when this closure is applied to `args`. It runs the argument binder for
        /// `closureid` and, on success, evaluates the matching body in `env` extended with the new
        /// frame. `exp` is used only when binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args ,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp ,  Zenletia.Kablok.Runtime.evaluator.Globals  globals )  {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  frame = null;
            switch ( closureid ) {
                case 3:
                    frame = BindSingleArgument( args, env, globals );
                    // Success is decided by reference comparison with `theEmptyStream`, and the
                    // first frame of the binder's result is the one adjoined.
                    if ( (object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateDefault( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead() ), globals );
                    }
                    break;
                case 2:
                    frame = BindOneArgument( args, env, globals );
                    if ( (object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateMapping( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead() ), globals );
                    }
                    break;
                case 1:
                    frame = BindOneParameter( args, env, globals );
                    if ( (object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateSequence( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead() ), globals );
                    }
                    break;
                case 0:
                    frame = BindPairArgument( args, env, globals );
                    if ( (object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateConditional( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead() ), globals );
                    }
                    break;
            }
            // Fallback for a failed argument binding. An unknown `closureid` leaves `frame` null,
            // so this block is skipped and null is returned.
            if ( (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // When invoked with the `CallXOperator` marker, a failed match yields an empty
                // stream rather than an error.
                if ( (object)exp == (object)SymbolRegistry.CallXOperator ) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
                }
            }
            return  result;
        }
        /// <summary>
        /// Rebinds the closure to a new environment while keeping the same rule. Passing null
        /// globals loses nothing, because the constructor does not keep them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env )  {
            return  new DispatchClosure( closureid, env, null );
        }
    }
}
