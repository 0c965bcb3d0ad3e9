/*
 * Decides whether the rule applies to the node bound in the environment, and what code it
 * produces. The two predicates run a matcher from an empty frame. They return Globals.TRUE when
 * the matcher yields anything other than KStream.theEmptyStream, and Globals.FALSE otherwise.
 * EvaluateRule qualifies the bound name, checks the node against a lookup table and a set of
 * processed names, and returns a pair of generated values through the Values procedure;
 * BuildClauseBody supplies the second value in one case. Steps pass data through environment
 * variables, so each definition or assignment must run before the code that reads it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Predicate that succeeds when the bound node passes CheckType. It maps the stream result
        /// onto Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Flowable EvaluateTypeCheck(Environment env, Globals globals)
        {
            // The node is not a parameter; it is the head of the value bound to NodeSymbol in the
            // environment.
            Sexp node = env.lookupVariable(SymbolCatalog.NodeSymbol).getHead();
            Flowable result = null;
            // Any non-empty result counts as success, and the frame inside it is discarded.
            if (!((result = CheckType(node, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }

        }

        /// <summary>
        /// Matcher step that returns the incoming frame unchanged when expr has the type named by
        /// ExpectedTypeSymbol, and fails otherwise.
        /// </summary>
        public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // A failed type test returns KStream.theEmptyStream, which callers read as no match.
            if ((!AMHelper.isType(SymbolCatalog.ExpectedTypeSymbol, expr, env, globals)))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Predicate that succeeds when the bound node matches MatchExpression2, starting from the
        /// empty PairFrame.nil.
        /// </summary>
        public Flowable TestExpression(Environment env, Globals globals)
        {
            Sexp node = env.lookupVariable(SymbolCatalog.NodeSymbol).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // Only whether the stream is empty matters here; any bindings the match produced are
            // dropped.
            if (!((result = MatchExpression2(node, frame, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }

        }

        /// <summary>
        /// Matches an expression that passes the functor check for FunctorSymbol and has exactly
        /// one argument, and binds that argument to ValueSymbol.
        /// </summary>
        public Flowable MatchExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means no match. Otherwise exp is replaced by the
            // checked expression, whose cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.FunctorSymbol)) != null)
            {
                return BindSingleton(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Binds ValueSymbol to the only element of exp. For exp = (x), the frame gains Value = x;
        /// for () or (x y), the match fails with the empty stream.
        /// </summary>
        public Flowable BindSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Both tests are needed: nil has no element to bind, and a non-nil cdr means there is
            // more than one argument.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(
                new Binding(SymbolCatalog.ValueSymbol, (Flowable)exp.car));

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            // LookupResultSymbol is defined as the result of the lookup table's IndexOf method
            // applied to the node. forceAllSolutions evaluates it now, so the tests below read a
            // settled value.
            env.defineVariable(SymbolCatalog.LookupResultSymbol, MUtils.the_sexecuting(SymbolCatalog.IndexOfMethodSymbol, env.lookupVariable(SymbolCatalog.LookupTableSymbol)).apply(env.lookupVariable(SymbolCatalog.NodeSymbol).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            // The new Name joins Prefix, Scope and the current Name with DotSeparator. That result
            // is passed, together with the old Name and the context's field, to the context's
            // QualifyMethod. The arguments read Name before setVariable replaces it, so running
            // this step twice would qualify an already qualified name.
            env.setVariable(SymbolCatalog.NameSymbol, MUtils.the_sexecuting(SymbolCatalog.QualifyMethodSymbol, env.lookupVariable(SymbolCatalog.ContextSymbol)).apply(env.lookupVariable(SymbolCatalog.ConcatSymbol).apply(env.lookupVariable(SymbolCatalog.PrefixSymbol).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.ScopeSymbol).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons((Flowable)Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(MUtils.the_sexecuting(SymbolCatalog.ContextFieldSymbol, env.lookupVariable(SymbolCatalog.ContextSymbol)).crossCons((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
            Flowable found;
            Flowable returnValue = null;
            // A lookup result equal to MinusOneValue marks the node as absent from the table, so
            // found becomes FALSE; any other result sets it to TRUE.
            if (env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.LookupResultSymbol).crossCons(KnownSymbols.MinusOneValue.crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                Flowable notFound = Globals.FALSE;
                found = notFound;
            }
            else
            {
                found = Globals.TRUE;
            }

            // When found is FALSE, the condition short-circuits to FALSE. Otherwise it
            // concatenates LookupResult, DotSeparator and the node's Value field, and tests
            // whether Contains reports that key in ProcessedNames by comparing the result to TRUE.
            if ((found.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.ContainsSymbol).apply(env.lookupVariable(SymbolCatalog.ConcatSymbol).apply(env.lookupVariable(SymbolCatalog.LookupResultSymbol).crossCons(KnownSymbols.DotSeparator.crossCons(MUtils.the_sexecuting(SymbolCatalog.ValueSymbol, env.lookupVariable(SymbolCatalog.NodeSymbol)).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ProcessedNamesSymbol).crossCons((Flowable)Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)), null, globals)).getHead() != Globals.FALSE)
            {
                // Code is generated only when conversion is enabled; the disabled path yields the
                // same pair of nils as the final fallback.
                if (env.lookupVariable(SymbolCatalog.ConversionEnabledSymbol).getHead() != Globals.FALSE)
                {
                    // Returns an assignment to the qualified Name of a call built by the code
                    // model's CreateCallMethodSymbol method. That call gets ArraysHelperName,
                    // InitializeArrayName, the node's type and an argument list made from
                    // Dimensions. The assignment is paired with the loop from BuildClauseBody.
                    // That loop reads Name, so it must be built after the update above; it is
                    // evaluated as an argument here and runs only on this path.
                    return env.lookupVariable(SymbolCatalog.ValuesSymbol).apply(env.lookupVariable(SymbolCatalog.ExpressionStatementSymbol).apply(env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.CreateCallMethodSymbol, env.lookupVariable(SymbolCatalog.CodeModelSymbol)).apply(KnownSymbols.ArraysHelperName.crossCons(KnownSymbols.InitializeArrayName.crossCons(env.lookupVariable(SymbolCatalog.TypeOfSymbol).apply(env.lookupVariable(SymbolCatalog.NodeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListSymbol).apply(env.lookupVariable(SymbolCatalog.DimensionsSymbol).crossAppend((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(BuildClauseBody(env, globals).crossCons((Flowable)Compound.nil)), null, globals);
                }
                else
                {
                    // CompoundSlot24 is built once as a two-element list of nils and cached in the
                    // static field; every later call reuses that list.
                    returnValue = env.lookupVariable(SymbolCatalog.ValuesSymbol).apply((KnownSymbols.CompoundSlot24 != null ? KnownSymbols.CompoundSlot24 : KnownSymbols.CompoundSlot24 = new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, (Compound)Compound.nil))), null, globals);
                }

            }
            else if (env.lookupVariable(SymbolCatalog.ConversionEnabledSymbol).getHead() != Globals.FALSE)
            {
                // Runs when the node is absent from the table or its key is not yet processed. It
                // declares the node under the qualified Name, with Dimensions appended and
                // modifiers built from the cached one-element list holding Globals.FALSE, passes
                // the declaration through ParseKey, and pairs it with an empty block.
                return env.lookupVariable(SymbolCatalog.ValuesSymbol).apply(env.lookupVariable(SymbolCatalog.ParseKey).apply(env.lookupVariable(SymbolCatalog.DeclarationSymbol).apply(env.lookupVariable(SymbolCatalog.ModifiersSymbol).apply((KnownSymbols.CompoundSlot17 != null ? KnownSymbols.CompoundSlot17 : KnownSymbols.CompoundSlot17 = new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NodeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.DimensionsSymbol).crossAppend((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.EmptyBlockSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else
            {
                // Gives the same two nils as the disabled branch above, but assigns them to
                // returnValue instead of returning directly.
                returnValue = env.lookupVariable(SymbolCatalog.ValuesSymbol).apply((KnownSymbols.CompoundSlot24 != null ? KnownSymbols.CompoundSlot24 : KnownSymbols.CompoundSlot24 = new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, (Compound)Compound.nil))), null, globals);
            }

            // Only the two paths that produce nils reach this point; both conversion paths return
            // earlier.
            return returnValue;
        }

        /// <summary>
        /// Builds a block that declares an integer index set to ZeroValue, then loops with foreach
        /// over this.Name, holding each item in the temporary Element. Each pass stores the result
        /// of calling CloneMethodName on the element into ResultName.Name at the index, then
        /// increments the index by OneValue.
        /// </summary>
        public Flowable BuildClauseBody(Environment env, Globals globals)
        {
            // Element and IndexVariable get names from NewTempNameSymbol, seeded with
            // CloneArrayName and IndexName. They are defined before the tree is built because the
            // tree reads them back from the environment.
            env.defineVariable(SymbolCatalog.ElementSymbol, env.lookupVariable(SymbolCatalog.NewTempNameSymbol).apply((KnownSymbols.CompoundSlot16 != null ? KnownSymbols.CompoundSlot16 : KnownSymbols.CompoundSlot16 = new Compound((Sexp)KnownSymbols.CloneArrayName, (Compound)Compound.nil)), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IndexVariableSymbol, env.lookupVariable(SymbolCatalog.NewTempNameSymbol).apply((KnownSymbols.CompoundSlot15 != null ? KnownSymbols.CompoundSlot15 : KnownSymbols.CompoundSlot15 = new Compound((Sexp)KnownSymbols.IndexName, (Compound)Compound.nil)), null, globals)).forceAllSolutions();
            // The loop variable takes the node's type from TypeOfSymbol. The same Name serves as
            // the member of this being iterated and as the member of ResultName being filled.
            return env.lookupVariable(SymbolCatalog.BlockSymbol).apply(env.lookupVariable(SymbolCatalog.LocalDeclarationSymbol).apply(env.lookupVariable(SymbolCatalog.IndexVariableSymbol).crossCons(env.lookupVariable(SymbolCatalog.IntegerTypeSymbol).apply((Compound)Compound.nil, null, globals).crossCons(KnownSymbols.ZeroValue.crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForEachSymbol).apply(env.lookupVariable(SymbolCatalog.LoopVariableSymbol).apply(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.ElementSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeOfSymbol).apply(env.lookupVariable(SymbolCatalog.NodeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberAccessSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.BlockSymbol).apply(env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.IndexerSymbol).apply(env.lookupVariable(SymbolCatalog.MemberAccessSymbol).apply(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply((KnownSymbols.CompoundSlot23 != null ? KnownSymbols.CompoundSlot23 : KnownSymbols.CompoundSlot23 = new Compound((Sexp)KnownSymbols.ResultName, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.IndexVariableSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.InvokeSymbol).apply(env.lookupVariable(SymbolCatalog.MemberAccessSymbol).apply(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.ElementSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply((KnownSymbols.CompoundSlot21 != null ? KnownSymbols.CompoundSlot21 : KnownSymbols.CompoundSlot21 = new Compound((Sexp)KnownSymbols.CloneMethodName, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IncrementSymbol).apply(env.lookupVariable(SymbolCatalog.IdentifierSymbol).apply(env.lookupVariable(SymbolCatalog.IndexVariableSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(KnownSymbols.OneValue.crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
    }
}
