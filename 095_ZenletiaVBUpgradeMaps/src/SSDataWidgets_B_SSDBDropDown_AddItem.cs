/*
 * Matches a call expression against a fixed pattern and, on a match, builds a replacement
 * expression that adds a row through a grid. apply binds the incoming arguments to the expression
 * symbol, and ApplyWithBindings runs the match chain, which is MatchExpressionArgs, then
 * MatchPairExpression, then MatchBindingExpression, then the segment binders, all chained through
 * flatmap continuations that come back in through call. Only the first matching frame is used.
 * ComputeAddItemResult then reads the bound variables and assembles three statements with the
 * interpreter's own constructor functions. It lazily caches one-element name compounds in shared
 * UltraGridSexpressionLibrary fields.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Closure atom whose matching steps are split into separate methods; flatmap resumes them by
    /// integer label through the call override.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBDropDown_AddItem : ClosureAtom
    {
        public SSDataWidgets_B_SSDBDropDown_AddItem(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Binds the raw argument list to the expression symbol in a new environment built on the
        /// closure's captured environment, then hands that environment to ApplyWithBindings.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ExpressionSymbol, args, this.env);
            return ApplyWithBindings(env, globals);
        }

        /// <summary>
        /// Runs the pattern match on the head of the value bound to the expression symbol. It
        /// returns the built expression when any frame matches, and Compound.nil when none does.
        /// </summary>
        public Flowable ApplyWithBindings(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
            Flowable stream = null;
            // Matching starts from an empty frame, so every binding in the resulting frame comes
            // from this match alone.
            Frame frame = PairFrame.nil;
            if ((stream = MatchExpressionArgs(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the head of the solution stream is taken; any further matching frames are
                // ignored, and the binder methods return their frame directly as this solution.
                env = env.adjoin((Frame)stream.getHead());
                return ComputeAddItemResult(env, globals);
            }
            else
            {
                // No frame matched, so the empty compound stands for "no rewrite".
                stream = PairFrame.nil;
                return Compound.nil;
            }
        }

        /// <summary>
        /// Builds a sequence of three statements: define a fresh temporary as a new row, assign to
        /// it the result of calling the add-new member on the first band, and store the
        /// string-typed item in the value of the row's first cell. It needs the marker and item
        /// variables that the match put into env.
        /// </summary>
        public Flowable ComputeAddItemResult(Environment env, Globals globals)
        {
            Environment targetEnv = env;
            SymbolAtom tmpNameSymbol = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.TmpVariableNameSymbol;
            Flowable generateNewName = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.GenerateNewNameSymbol);
            Compound tempRowCompound;
            // Each named compound is created once, on first use, and stored in a shared library
            // field. Later calls, from any instance, reuse that same compound object.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound11 != null) tempRowCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound11;
            else
            {
                tempRowCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.TempRowName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound11 = tempRowCompound;
            }
            ((Sexp)targetEnv.defineVariable(tmpNameSymbol, generateNewName.apply(tempRowCompound, null, globals))).forceAllSolutions();
            Flowable sequence = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.SequenceSymbol);
            Flowable define = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DefineSymbol);
            // This lookup sees the fresh name only because the preceding defineVariable stored it
            // in the target environment. Moving these lookups above that define would leave them
            // without the generated name.
            Flowable tmpVariable = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.TmpVariableNameSymbol);
            Flowable constructor = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ConstructorSymbol);
            Compound rowTypeCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound10 != null) rowTypeCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound10;
            else
            {
                rowTypeCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.UltraGridRowTypeName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound10 = rowTypeCompound;
            }
            // Shape: define(tmp, constructor(row-type-name)), declaring the temporary with a newly
            // constructed row as its initial value.
            Flowable defineRow = define.apply(tmpVariable.crossCons(constructor.apply(rowTypeCompound, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable assignAddNew = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.AssignSymbol);
            // The identifier form of the temporary serves as the assignment target for the add-new
            // result.
            Flowable rowId = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.TmpVariableNameSymbol).crossCons(Compound.nil), null, globals);
            Flowable dotAddNew = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol);
            Flowable dotBands = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol);
            Flowable dotLayout = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol);
            // The value bound to the x marker by BindTwoArguments, which is the first operand of
            // the dot pair in the call, is passed through the result-arrow function to form the
            // grid reference.
            Flowable gridRef = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ResultArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.XMarkerSymbol).crossCons(Compound.nil), null, globals);
            Flowable idLayout = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol);
            Compound layoutCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound23 != null) layoutCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound23;
            else
            {
                layoutCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.DisplayLayoutName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound23 = layoutCompound;
            }
            // Shape: dot(gridRef, id(display-layout)).
            Flowable displayLayout = dotLayout.apply(gridRef.crossCons(idLayout.apply(layoutCompound, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable valInBands = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ValInArraySymbol);
            Flowable idBands = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol);
            Compound bandsCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound22 != null) bandsCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound22;
            else
            {
                bandsCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.Bands, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound22 = bandsCompound;
            }
            // Shape: dot(displayLayout, valInArray(id(bands), zero)), which is the element at the
            // zero index of the layout's bands.
            Flowable firstBand = dotBands.apply(displayLayout.crossCons(valInBands.apply(idBands.apply(bandsCompound, null, globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ZeroValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable funcall = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.FuncallSymbol);
            Flowable idAddNew = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol);
            Compound addNewCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound09 != null) addNewCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound09;
            else
            {
                addNewCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.AddNewName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound09 = addNewCompound;
            }
            // Shape: assign(id(tmp), dot(firstBand, funcall(id(add-new)))). The row created on the
            // first band is assigned to the temporary.
            Flowable addNewStatement = assignAddNew.apply(rowId.crossCons(dotAddNew.apply(firstBand.crossCons(funcall.apply(idAddNew.apply(addNewCompound, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable assignValue = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.AssignSymbol);
            Flowable dotValue = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol);
            Flowable dotCells = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol);
            // A second identifier for the temporary is built rather than reusing rowId, so the two
            // statements do not share one node object.
            Flowable rowIdForCells = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.TmpVariableNameSymbol).crossCons(Compound.nil), null, globals);
            Flowable valInCells = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ValInArraySymbol);
            Flowable idCells = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol);
            Compound cellsCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound08 != null) cellsCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound08;
            else
            {
                cellsCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.CellsName, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound08 = cellsCompound;
            }
            // Shape: dot(id(tmp), valInArray(id(cells), zero)), which is the element at the zero
            // index of the row's cells.
            Flowable firstCell = dotCells.apply(rowIdForCells.crossCons(valInCells.apply(idCells.apply(cellsCompound, null, globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ZeroValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable idValue = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol);
            Compound valueCompound;
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound07 != null) valueCompound = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound07;
            else
            {
                valueCompound = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.Value, Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.GridMappingCompound07 = valueCompound;
            }
            // Shape: dot(firstCell, id(value)), the assignment target for the item.
            Flowable cellValue = dotValue.apply(firstCell.crossCons(idValue.apply(valueCompound, null, globals).crossCons(Compound.nil)), null, globals);
            // The item was bound by AddFirstBinding to the first entry of the parameter list. It
            // is wrapped as forceType(stringType(), item) so that the stored value is
            // string-typed.
            Flowable itemAsString = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.StringTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ItemSymbol).crossCons(Compound.nil)), null, globals);
            // The three statements are returned in order: define, then add-new, then cell
            // assignment. The later two refer to the temporary that the first one declares.
            return sequence.apply(defineRow.crossCons(addNewStatement.crossCons(assignValue.apply(cellValue.crossCons(itemAsString.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Accepts only an expression whose functor is the call marker. Its argument list then goes
        /// to ExpandArgumentsWithLabel; any other expression yields the empty stream.
        /// </summary>
        public Flowable MatchExpressionArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.CallMarkerSymbol)) != null)
            {
                return ExpandArgumentsWithLabel(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as a dot pair. The remaining arguments are carried in the
        /// continuation state, and flatmap resumes them through call label 1 for each frame the
        /// pair match yields. An empty argument list yields no frames.
        /// </summary>
        public Flowable ExpandArgumentsWithLabel(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchPairExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the next argument as a parameter list. Whatever follows it is handed through
        /// call label 0 to BindArgumentSegment, for each frame produced. An empty list yields no
        /// frames, so the call needs at least two arguments.
        /// </summary>
        public Flowable ExpandBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchBindingExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds every argument left after the parameter list, including none, as one segment under
        /// the function symbol.
        /// </summary>
        public Flowable BindArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The extended frame itself is returned as the single solution. For example, with trailing
        /// arguments (f g) the function symbol is bound to the segment (f g).
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.FunctionSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts only an expression whose functor is the parameter-list marker, and passes its
        /// entries to AddFirstBinding.
        /// </summary>
        public Flowable MatchBindingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ParamListMarkerSymbol)) != null)
            {
                return AddFirstBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first entry to the item symbol and the rest to the rest symbol. For entries (a
        /// b c) this gives item = a and rest = (b c); an empty entry list does not match.
        /// </summary>
        public Flowable AddFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ItemSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return AddSegmentRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The remainder may be empty; for the entries (a), rest is bound to an empty segment.
        /// </summary>
        public Flowable AddSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts only an expression whose functor is the dot marker, and passes its operands to
        /// BindTwoArguments.
        /// </summary>
        public Flowable MatchPairExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotMarkerSymbol)) != null)
            {
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands. For operands (g v), x is bound to g and y to v; one or
        /// three operands give no match.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.XMarkerSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.YMarkerSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatch for flatmap. Here arg is the frame produced by the previous step,
        /// and state holds the remaining list, the environment and the globals in that order. Label
        /// 1 comes from ExpandArgumentsWithLabel and label 0 from ExpandBindingList; any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    result = ExpandBindingList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindArgumentSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
}
