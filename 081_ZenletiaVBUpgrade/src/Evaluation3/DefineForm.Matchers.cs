/*
 * Rewrites pieces of a parsed program (s-expressions) and tests their types, reading and writing
 * shared values through the `env` environment rather than through fields. The pattern matchers
 * follow one convention: each returns the frame it was given, possibly with a new binding, when
 * the expression fits its shape, and `KStream.theEmptyStream` when it does not. Callers compare
 * the result against the empty stream and adjoin the matched frame to `env` before reading the
 * bound names. `BuildRenamedCall` and `MapDotCall` build new call expressions from `Functor`,
 * `Exps`, `XSymbol` and the symbol, renaming and mapping tables. `MapDotCall` must define `Result`
 * before it calls `CheckNotSupportedType`, because that check reads `Result`. `IsMdiFormType`
 * reduces the `MatchMdiFormType` pattern to `TRUE` or `FALSE`.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation3 {
    public partial class DefineForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Works out the new name for the called member, stores it in `NewName`, and returns a
        /// `FuncallKeyword` expression that calls it with the type-forced arguments. The first
        /// statement asks the renaming table's `GetRenamedReferenceName` for a name. It passes a
        /// four-element list: the result of `GetType` called with no arguments, the complete name
        /// of `Functor` from the symbol table, the `IdName` executor over `IdSymbol`, and `FALSE`.
        /// It uses `defineVariable`, so `NewName` exists in `env` before the later steps read it or
        /// replace it with `setVariable`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRenamedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.NewName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetRenamedReferenceName, env.lookupVariable(WellKnownSymbols.RenamingTable)).apply(env.lookupVariable(WellKnownSymbols.GetType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.IdName, env.lookupVariable(WellKnownSymbols.IdSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// `falseResult` is a scratch value that both branch tests below set to `FALSE`.
			// `notFromTlb` and `isGlobalClass` hold `TRUE` or `FALSE` and are read through
			// `getHead()`.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult, notFromTlb;
			// Looks up the module that defines `Functor` and asks `IsFromActivexManagedTlb` about
			// it. Any answer other than `FALSE` makes `notFromTlb` false, and then the `NewName`
			// computed above is kept as it is.
			if( env.lookupVariable(WellKnownSymbols.IsFromActivexManagedTlb).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetModule, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
				{
					falseResult= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					notFromTlb= falseResult;
				}
				
			}
			else
			{
				// The module is not from the managed type library. The statement after this
				// if/else therefore replaces `NewName` with `MakePropName`, applied to
				// `IsFromUser(Functor)`, the `VbNameTable.GetWord` symbol and the current
				// `NewName`. When `notFromTlb` is `FALSE`, that conditional yields `TRUE` and does
				// nothing.
				notFromTlb= Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			((notFromTlb.getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(WellKnownSymbols.NewName, env.lookupVariable(WellKnownSymbols.MakePropName).apply(env.lookupVariable(WellKnownSymbols.IsFromUser).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.GetWord).crossCons(env.lookupVariable(WellKnownSymbols.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isGlobalClass;
			// Looks up `Functor`'s module in the `GlobalClasses` hash table. `IsNull` answering
			// non-false means there is no entry, so `isGlobalClass` becomes `FALSE`. A non-null
			// entry sets it to `TRUE`.
			if( env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Gethash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetModule, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.GlobalClasses).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
				{
					falseResult= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					isGlobalClass= falseResult;
				}
				
			}
			else
			{
				isGlobalClass= Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			// Picks the shape of the call. For a class that is not global, the callee is
			// `DotKeyword` over `ResArrow(XSymbol)` and `IdKeyword(NewName)`, which is a member
			// access on the receiver. For a global class, the callee is `GetGlobalName` of the
			// module and `NewName`. In both shapes the callee is consed in front of the list from
			// `ForceArgTypes(Functor, Exps)`, and that list is spliced in through `crossAppend`
			// rather than nested as one element.
			return (isGlobalClass.getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.GetGlobalName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetModule, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Looks up every mapping source recorded for `Functor`'s complete name and then dispatches
        /// on the first one, in two cases tried in order. When nothing is recorded the result is
        /// `nil`. Otherwise the source is bound as `Mapping` and called with `Self`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySourceMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // `getHead()` keeps only the first value that `GetMapAllSources` produces. An empty
            // result compares equal to `Compound.nil` in the first case below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sources  = env.lookupVariable(WellKnownSymbols.GetMapAllSources).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match  = null;
            // `MatchNil` is tried first. If `BindMapping` came first, a `nil` source would also be
            // bound as `Mapping` and then applied.
            if (( (match = MatchNil(sources, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))  !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            // `BindMapping` has no failure branch, so any non-`nil` head reaches this case.
            if (( (match = BindMapping(sources, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))  !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){
                // Adjoins the matched frame to `env`, so the `lookupVariable(Mapping)` call below
                // finds the source bound by `BindMapping`.
                env= env.adjoin((object)match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // The bound `Mapping` value is applied as a function to a one-element list holding
                // `Self`, and its result is returned directly.
                return env.lookupVariable(WellKnownSymbols.Mapping).apply(env.lookupVariable(WellKnownSymbols.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            throw  new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbNameTable.MatchCaseName);
        }
        /// <summary>
        /// Accepts any expression. It binds the whole expression to `Mapping` in a new frame built
        /// from `cframe` and returns that frame as the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMapping(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Mapping, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Succeeds only when `expr` is the `Compound.nil` object itself, checked by reference. It
        /// then returns `cframe` with no new binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (expr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )){
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Converts a dot call on `XSymbol` through the mapping table and returns the converted
        /// expression held in `Result`. `ResetMapDot` runs first, and its result is forced so it
        /// takes effect before `MapDot` is asked for anything. In the following statement `MapDot`
        /// receives three items: `XSymbol`'s type from the symbol table, `IdSymbol`, and an
        /// `AmpCall` expression. That expression is built from `Functor`, an `AmpParamList` of the
        /// relocated `Exps` arguments, and `IsStatement` appended after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapDotCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ResetMapDot, env.lookupVariable(WellKnownSymbols.MappingTable)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.Result, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.MapDot, env.lookupVariable(WellKnownSymbols.MappingTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AmpCall).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.AmpParamList).apply(env.lookupVariable(WellKnownSymbols.RelocateArguments).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IsStatement).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Runs after `Result` has been defined, because `CheckNotSupportedType` reads it. Its
            // own return value is forced and thrown away. Only the `LoggedNotSupportedWarn` flag
            // it may set persists.
            CheckNotSupportedType(env, globals).forceAllSolutions();
            // Reads `Result` back from `env` rather than keeping the value the `defineVariable`
            // call returned.
            return env.lookupVariable(WellKnownSymbols.Result);
        }
        /// <summary>
        /// Sets `LoggedNotSupportedWarn` to `TRUE` only when `MapDot` produced a null `Result` and
        /// `XSymbol`'s type is reported by `IsNotSupportedType`. In every other case it returns
        /// `nil` or `FALSE` and changes nothing. Two type shapes are checked in order, `AmpFunType`
        /// first and then `AmpType`. A type that matches neither falls through to `nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotSupportedType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The type of `XSymbol` comes from the symbol table, and only the first answer is
            // examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeExpr  = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match  = null;
            // Both matchers start from the same empty frame, so a binding from one attempt is not
            // carried into the other.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame     = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For a function type such as (AmpFunType R P), `TypeSymbol` is bound to R. The
            // complete name of R is then what gets tested.
            if (( (match = MatchFunType(typeExpr, frame, env, globals))  !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){
                env= env.adjoin((object)match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // The nested conditional acts as an "and". If `IsNull(Result)` is `FALSE`, the
                // inner expression is `FALSE` and the outer test returns `nil`. Otherwise
                // `IsNotSupportedType` decides: a `FALSE` answer returns `nil`, and anything else
                // sets the warning flag and returns what `setVariable` returns.
                return ((env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(WellKnownSymbols.IsNotSupportedType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(WellKnownSymbols.LoggedNotSupportedWarn, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
            }
            // Reached only when the type is not a well-formed `AmpFunType`, for example when
            // (AmpFunType R) has one argument, which `MatchFunTypeArgs` rejects.
            if (( (match = MatchAmpType(typeExpr, frame, env, globals))  !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){
                env= env.adjoin((object)match.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // Uses the same null-result and unsupported-type logic as the function-type case.
                // The difference is that `GetCompleteName` receives the `AmpType` binding from
                // `env` applied to the bound type, not the bare type.
                return ((env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(WellKnownSymbols.IsNotSupportedType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.AmpType).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(WellKnownSymbols.LoggedNotSupportedWarn, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
            }
            // No type shape matched, so no warning is considered.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Matches an expression whose functor is `AmpType` and hands its argument list to
        /// `MatchAmpTypeArgs`. `wfeFunctorCheckExpression` gives null when the functor differs;
        /// otherwise its result is treated as a compound whose `cdr` is the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AmpType)) != null)  ){
                return MatchAmpTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument and binds it to `TypeSymbol`. (AmpType T) binds T, while
        /// (AmpType) and (AmpType A B) fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The `nil` check comes first, so `exp.cdr` is read only on a non-empty list.
            if ( ((exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))  ){
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The sole argument is `exp.car`. It is bound under `TypeSymbol`, which is the name
            // `CheckNotSupportedType` reads after adjoining the frame.
            cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Matches an expression whose functor is `AmpFunType` and checks its arguments with
        /// `MatchFunTypeArgs`. Any other functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AmpFunType)) != null)  ){
                return MatchFunTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments and binds only the first to `TypeSymbol`. The second is
        /// checked for presence but otherwise ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // `Length()` counts the arguments after the functor. (AmpFunType R P) gives 2 and
            // matches, while (AmpFunType R) gives 1 and fails.
            if ((exp.Length() != 2)){
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // For (AmpFunType R P), `exp.car` is R.
            cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Gives `TRUE` when `XSymbol`'s type from the symbol table fits the `MatchMdiFormType`
        /// pattern, and `FALSE` otherwise. The bindings of the match are not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMdiFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeExpr  = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match  = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame     = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The only test is whether `MatchMdiFormType` returned the `theEmptyStream` object
            // itself. Any other stream counts as a match.
            if (( (match = MatchMdiFormType(typeExpr, frame, env, globals))  ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )){
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Builds a stream of matches from two alternatives. The first is the literal form from
        /// `MatchAmpTypeLiteral`. The second is deferred in a `GenericPromise` that holds this
        /// object, selector 0 and the same arguments, and the two are combined with `interleave`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMdiFormType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame  = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalMatches = null;
			// `startFrame` was captured before this call, so the deferred alternative starts from
			// the caller's frame, not from anything the literal match added.
			literalMatches= MatchAmpTypeLiteral(exp, cframe, env, globals);
			// `interleave` takes the literal matches first and holds the promise for the rest of
			// the stream.
			return literalMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, startFrame, env, globals }));
        }
        /// <summary>
        /// Exposes the name form of the MDI-form pattern under its own method, using
        /// `MatchAmpTypeName` with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMdiFormNameAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAmpTypeName(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches an `AmpType` expression and checks its arguments with `MatchMdiFormName`. Any
        /// other functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AmpType)) != null)  ){
                return MatchMdiFormName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument that is `equalp` to `VbNameTable.MdiFormName`. It returns
        /// `cframe` unchanged, so this pattern adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMdiFormName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The three tests run left to right. `exp.cdr` and `exp.car` are read only after the
            // list is known to be non-empty.
            if ( ((exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.MdiFormName))  ){
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matches an `AmpType` expression and passes its argument list to `MatchSingleLiteral`.
        /// Any other functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AmpType)) != null)  ){
                // The cast is done only after `wfeFunctorCheckExpression` returned non-null. Its
                // `cdr` is the argument list after the `AmpType` functor.
                return MatchSingleLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
