/*
 * Fills an evaluator Environment with a fixed series of symbol bindings, and keeps a table of
 * shared atoms. initialize first runs BuildEmptyBindings and forces its result. That method binds
 * an indentation symbol to an empty string atom, binds an evaluation symbol to two relation
 * closures, then applies whatever SegmentSymbol is bound to. initialize next binds more generator
 * symbols to closure and stream objects, all built from the same env and globals. Each
 * definition's result is forced as soon as it is made, so the bindings appear in the order they
 * are written. BindingAtoms holds the StringAtom, IntegerAtom and Compound values as static
 * fields.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation4
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Static fields are not part of an object's state under .NET serialization, so serializing a
    /// BindingAtoms instance carries none of these atoms; they live on the type itself.
    /// </summary>
    [Serializable]
    public class BindingAtoms
    {
        /// <summary>
        /// The constructor does nothing, and every member is static, so an instance holds no state
        /// of its own.
        /// </summary>
        public BindingAtoms() { }
		/// <summary>
		/// Static initializers run once, when the type is first used, so every reference to one of
		/// these atoms gets the same object rather than a fresh atom.
		/// </summary>
		public static StringAtom EventParameter=new StringAtom(@"e");
		public static StringAtom CancelEventArgsType=new StringAtom(@"System.ComponentModel.CancelEventArgs");
		public static StringAtom OnClosingEvent=new StringAtom(@"OnClosing");
		public static IntegerAtom OneValue=new IntegerAtom(1);
		/// <summary>
		/// The Compound fields have no initializer, so they are null until something assigns them;
		/// reading one before that gives null, not an empty compound such as Compound.nil.
		/// </summary>
		public static Compound CachedCompoundOne;
		public static Compound CachedCompoundTwo;
		public static StringAtom BindingCollectionName=new StringAtom(@"BindingCollection");
		public static StringAtom StdDataFormatName=new StringAtom(@"Stdformat.StdDataFormat");
		public static StringAtom RemoveAdoBindingName=new StringAtom(@"VB6_RemoveADODataBinding");
		public static StringAtom AddAdoBindingName=new StringAtom(@"VB6_AddADODataBinding");
		public static StringAtom StdFormatTypeName=new StringAtom(@"StdFormat.StdDataFormat");
		public static StringAtom MBindingCollectionType=new StringAtom(@"Microsoft.VisualBasic.Compatibility.VB6.MBindingCollection");
		public static StringAtom DisposeName=new StringAtom(@"Dispose");
		public static StringAtom ClearName=new StringAtom(@"Clear");
		public static StringAtom UpdateControlsName=new StringAtom(@"UpdateControls");
		public static StringAtom UpdateWhenPropertyChangesMode=new StringAtom(@"Microsoft.VisualBasic.Compatibility.VB6.UpdateMode.vbUpdateWhenPropertyChanges");
		public static StringAtom UpdateModeName=new StringAtom(@"UpdateMode");
		public static StringAtom RecordsetName=new StringAtom(@"rs");
		public static StringAtom AddName=new StringAtom(@"Add");
		public static StringAtom VbComboBoxName=new StringAtom(@"VB.ComboBox");
		public static StringAtom ListBoxName=new StringAtom(@"ListBox");
		public static StringAtom ComboBoxName=new StringAtom(@"ComboBox");
		public static StringAtom DataSourceQualifiedName=new StringAtom(@"msdatasrc.DataSource");
		public static StringAtom CTypeName=new StringAtom(@"CType");
		public static StringAtom AdoBindPrefix=new StringAtom(@"ADOBind_");
		public static StringAtom CheckboxFormatTypeName=new StringAtom(@"StdFormat.FormatType.fmtCheckbox");
		public static StringAtom TypeName=new StringAtom(@"Type");
		public static StringAtom StdCheckBoxFormatName=new StringAtom(@"StdCheckBoxFmt");
		public static StringAtom ListFieldName=new StringAtom(@"ListField");
		public static StringAtom DataEnvironmentName=new StringAtom(@"DataEnvironment");
		public static StringAtom DeRuntimeObjectsName=new StringAtom(@"DERuntimeObjects");
		public static StringAtom RecordsetTypeName=new StringAtom(@"Recordset");
		public static StringAtom MsrdcName=new StringAtom(@"MSRDC");
		public static StringAtom AdodcName=new StringAtom(@"Adodc");
		public static StringAtom DataMemberName=new StringAtom(@"DataMember");
		public static StringAtom DePrefix=new StringAtom(@"DE");
		public static StringAtom CheckBoxName=new StringAtom(@"CheckBox");
		public static StringAtom DataFieldName=new StringAtom(@"DataField");
		public static StringAtom MatchCaseName=new StringAtom(@"match-case!");
		public static Compound CachedCompoundThree;
		public static Compound CachedCompoundFour;
		public static Compound CachedCompoundFive;
		public static Compound CachedCompoundSix;
		public static Compound CachedCompoundSeven;
		public static Compound CachedCompoundEight;
		public static Compound CachedCompoundNine;
		public static Compound CachedCompoundTen;
		public static Compound CachedCompoundEleven;
		public static Compound CachedCompoundTwelve;
		public static Compound CachedCompoundThirteen;
		public static Compound CachedCompoundFourteen;
		public static Compound CachedCompoundFifteen;
		public static Compound CachedCompoundSixteen;
		public static Compound CachedCompoundSeventeen;
		public static Compound CachedCompoundEighteen;
		public static Compound CachedCompoundNineteen;
		public static Compound CachedCompoundTwenty;
		public static Compound CachedCompoundTwentyOne;
		public static StringAtom FailureName=new StringAtom(@"Fallo");
		public static Compound CachedCompoundTwentyTwo;
		public static StringAtom DataSourceName=new StringAtom(@"DataSource");
		public static Compound CachedCompoundTwentyThree;
		/// <summary>
		/// EmptyString is the value BuildEmptyBindings binds to DeffIdentationSymbol, so changing
		/// it changes that first binding.
		/// </summary>
		public static StringAtom EmptyString=new StringAtom(@"");


    }

    /// <summary>
    /// The loader declares no fields of its own; every effect of its methods lands in the
    /// Environment passed in.
    /// </summary>
    [Serializable]
    public class DataBindingLoader : FileBase
    {
        



        /// <summary>
        /// Several symbols are passed to defineVariable more than once in a row, for example
        /// IsVb6ActiveXToIntrinsicSymbol with RelationClosure(3) and then AdodcStream(0). Which
        /// object a later lookup sees depends on defineVariable, so keep these lines in their
        /// order. Each result is cast to Sexp before it is forced; a result of another type would
        /// throw InvalidCastException and skip every definition after it.
        /// </summary>
        public int initialize(Environment env,  Globals globals)
        {
            // BuildEmptyBindings has to run first: its Flowable is forced here, so the
            // SegmentSymbol application finishes before any of the closures below exists in env.
            BuildEmptyBindings(env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.IsVb6ActiveXToIntrinsicSymbol, new RelationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.IsVb6ActiveXToIntrinsicSymbol, new AdodcStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.HasComplexDataBoundSymbol, new AdodcStream(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetDataEnvironmentNameSymbol, new AdodcStream(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetDataEnvironmentFirstCommandSymbol, new AdodcStream(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.IsDeclCannotHaveWithEventsSymbol, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddDataBindingsInfoSymbol, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddDataBindingsInfoSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddDataBindingsInfoSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol, new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.InitBindingCollectionSymbol, new EvaluationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.UpdateBindingControlsSymbol, new EvaluationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.RemoveDataBindingsSymbol, new RewriteClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddBindingCollectionsSymbol, new RewriteClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddDataBindingMethodsSymbol, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetStartCollectionsSymbol, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.GetNewBindingCollectionSymbol, new SpecialFormClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.CheckForDimNewDataBindingsSymbol, new BindingStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.AddDisposingForDimNewDataBindingsSymbol, new BindingStream(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.IsItFoundSymbol, new BindingStream(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.IsItFoundSymbol, new FormatStream(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.ReplaceArgToSymbol, new FormatStream(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.ReplaceArgToSymbol, new FormatStream(2, env, globals))).forceAllSolutions();

            // The method returns the constant 1 on every path that completes, so the result tells
            // a caller nothing about which bindings were made.
            return 1;
        }


        /// <summary>
        /// Returns the Flowable produced by applying SegmentSymbol's binding, without forcing it;
        /// initialize forces it right after this call returns.
        /// </summary>
        public Flowable BuildEmptyBindings(Environment env,  Globals globals)
        {
            // These Compound.nil calls are passed neither env nor globals, unlike the
            // defineVariable lines further down that add bindings to env.
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // After this call, DeffIdentationSymbol is bound to BindingAtoms.EmptyString, before
            // EvalDepthFirstSymbol is defined and before the SegmentSymbol lookup.
            Compound.nil.forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.DeffIdentationSymbol,BindingAtoms.EmptyString)).forceAllSolutions();
            // Next, EvalDepthFirstSymbol is defined twice, first with RelationClosure(0) and then
            // with RelationClosure(1), each given the same env and globals; which one a lookup
            // returns depends on defineVariable, so keep their order.
            Compound.nil.forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.EvalDepthFirstSymbol, new RelationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(GeneratorSymbols.EvalDepthFirstSymbol, new RelationClosure(1, env, globals))).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Nothing in this method or in initialize defines SegmentSymbol, so env must already
            // hold a binding for it. That binding is applied to the empty compound Compound.nil,
            // with null as the second argument.
            return env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
        }
	


	}






}
