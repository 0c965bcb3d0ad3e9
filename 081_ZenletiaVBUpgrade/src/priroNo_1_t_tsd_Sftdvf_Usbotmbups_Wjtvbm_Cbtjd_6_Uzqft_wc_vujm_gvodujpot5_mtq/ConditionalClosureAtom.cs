/*
 * Holds steps that test a condition value, choose among query-building procedures and take apart a
 * body form, all by applying procedures looked up by symbol in the environment. The Reduce and
 * Simplify methods accept only a non-symbolic value and throw otherwise. They pass the value
 * through unless it is the FALSE constant, where the Reduce pair start a further Apply stream
 * instead. Each query builder first forces every solution of a preparation procedure, then builds
 * argument lists with crossCons onto Compound.nil and applies procedures such as Combine, Concat,
 * Render or EmitCall, and EvaluateBranchQuery picks one builder from a chain of tests. The form
 * chain from CollectBodyFromForm down to BindSegment matches a body form and binds its argument
 * tail as a segment in the frame.
 */
using System ;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class ConditionalClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Continues from a condition value with three outcomes: a symbolic arg is rejected, the
		/// FALSE constant starts a new stream, and every other value is returned as the result
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceFalseBranch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// When symbolicP reports true, the value cannot be compared with FALSE as a constant,
			// so evaluation stops with an exception rather than choosing a branch.
			if( arg.symbolicP( ) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			// Comparison is by reference against the single FALSE object, so only that exact
			// object takes this branch; any other non-symbolic value falls through to the return
			// below.
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// Applies the procedure bound to ApplySymbol to the two-element list (value of
				// ContextSymbol, SuccessFrame), then flatmaps each solution through a
				// GenericInternalFunction on this atom that carries env and globals, so the
				// follow-up step runs with the same environment.
				return env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.ContextSymbol ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this ,  24 ,  new Object[]{ env, globals } ) ) ;
			}
			// A non-FALSE constant is returned directly as the method's Flowable result, with no
			// lookups in env.
			return arg ;
		}
		
		/// <summary>
		/// Uses the same checks as ReduceFalseBranch but starts no follow-up stream. Both branches
		/// return the very object passed in, because the FALSE branch returns the constant that arg
		/// was just found to equal, so the method only filters out symbolic values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SimplifyFalseCondition( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( arg.symbolicP( ) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
			}
			return arg ;
		}
		
		/// <summary>
		/// Builds the main query by combining five parts in order: Concat of rendered Source and
		/// the quoted main keyword, Wrap of rendered Name with the separator, Convert of Target,
		/// List of Arguments() and Parameter, and FormatResult of Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildMainQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// forceAllSolutions drives the PrepareMain procedure on Source through every solution
			// before the query below is built; the solutions are discarded, so the call is kept
			// only for what it does while it runs.
			env.lookupVariable( SymbolCatalog.PrepareMainSymbol ).apply( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).forceAllSolutions( ) ;
			// Each apply receives a Compound list built by crossCons and ending in nil. Values
			// such as Parameter go in exactly as looked up, while the others go in as results of
			// nested applies. MainQuoteList is created once as the one-element list
			// (MainQuoteKeyword) and stored in the static Keywords field, so later calls reuse it;
			// Quote is therefore applied to the keyword alone.
			return env.lookupVariable( SymbolCatalog.CombineSymbol ).apply( env.lookupVariable( SymbolCatalog.ConcatSymbol ).apply( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.QuoteSymbol ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.MainQuoteList) == null?(Keywords.MainQuoteList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.MainQuoteKeyword , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )):Keywords.MainQuoteList ,  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.WrapSymbol ).apply( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SeparatorKeyword).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ConvertSymbol ).apply( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ListSymbol ).apply( env.lookupVariable( SymbolCatalog.ArgumentsSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.FormatResultSymbol ).apply( env.lookupVariable( SymbolCatalog.ResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ),  null , globals ) ;
		}
		
		/// <summary>
		/// Runs PrepareFinal to completion, then emits a call from the four looked-up values Name,
		/// Target, Parameter and Result, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteFinalQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Compound.nil cast to Compound is the empty argument list, so the procedure is called
			// with zero arguments; forcing every solution finishes its work before EmitCall's
			// arguments are looked up.
			env.lookupVariable( SymbolCatalog.PrepareFinalSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).forceAllSolutions( ) ;
			return env.lookupVariable( SymbolCatalog.EmitCallSymbol ).apply( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( env.lookupVariable( SymbolCatalog.ResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null , globals ) ;
		}
		
		/// <summary>
		/// Chooses among five outcomes by testing, in order, Flag, an Apply over CurrentValue,
		/// TypeCheck of Value and then AlternateCheck of Value. Each test looks only at the head of
		/// a stream and compares it by reference with the FALSE object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateBranchQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// PrepareBranch runs through every solution before Flag is read on the next line; its
			// results are discarded.
			env.lookupVariable( SymbolCatalog.PrepareBranchSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).forceAllSolutions( ) ;
			// Flag is read as a value and not applied. Any head other than the FALSE object, not
			// only a true constant, selects the combined query.
			if( env.lookupVariable( SymbolCatalog.FlagSymbol ).getHead( ) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// Combines four parts: Concat of rendered Source with the quoted branch keyword,
				// rendered Target, List of Arguments() and Parameter, and rendered
				// AlternateResult. Unlike the main query, there is no Wrap of Name and no Convert
				// of Target. BranchQuoteList is cached lazily in Keywords, in the same way as
				// MainQuoteList.
				return env.lookupVariable( SymbolCatalog.CombineSymbol ).apply( env.lookupVariable( SymbolCatalog.ConcatSymbol ).apply( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.QuoteSymbol ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.BranchQuoteList) == null?(Keywords.BranchQuoteList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.BranchQuoteKeyword , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )):Keywords.BranchQuoteList ,  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ListSymbol ).apply( env.lookupVariable( SymbolCatalog.ArgumentsSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.AlternateResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null , globals ) ;
			}
			// Applies Apply to (Context, CurrentValue()) and flatmaps the result through a
			// GenericInternalFunction on this atom that carries env and globals. Only the head of
			// the resulting stream decides, and only the FALSE object leads to EmitBranch.
			if( env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.ContextSymbol ).crossCons( env.lookupVariable( SymbolCatalog.CurrentValueSymbol ).apply(  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this ,  23 ,  new Object[]{ env, globals } ) ).getHead( ) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// EmitBranch receives five arguments: Context, Source, Name, the result of
				// BuildCall on (Context, Target, Parameter, AlternateResult), and Default.
				return env.lookupVariable( SymbolCatalog.EmitBranchSymbol ).apply( env.lookupVariable( SymbolCatalog.ContextSymbol ).crossCons( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( env.lookupVariable( SymbolCatalog.BuildCallSymbol ).apply( env.lookupVariable( SymbolCatalog.ContextSymbol ).crossCons( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( env.lookupVariable( SymbolCatalog.AlternateResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.DefaultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ),  null , globals ) ;
			}
			// Reached only when Flag's head is FALSE and the Apply test did not give FALSE. A
			// FALSE head from TypeCheck on Value moves on to the AlternateCheck test; any other
			// head goes to BuildAlternateQuery below.
			if( env.lookupVariable( SymbolCatalog.TypeCheckSymbol ).apply( env.lookupVariable( SymbolCatalog.ValueSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).getHead( ) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// When AlternateCheck also gives FALSE, ExecuteFallbackQuery runs PrepareFinal
				// first and then emits the same call that the return below emits directly.
				if( env.lookupVariable( SymbolCatalog.AlternateCheckSymbol ).apply( env.lookupVariable( SymbolCatalog.ValueSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).getHead( ) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					return this.ExecuteFallbackQuery( env, globals ) ;
				}
				// AlternateCheck gave a head other than FALSE, so the call is emitted with
				// AlternateResult and without running PrepareFinal first.
				return env.lookupVariable( SymbolCatalog.EmitCallSymbol ).apply( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( env.lookupVariable( SymbolCatalog.AlternateResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null , globals ) ;
			}
			// TypeCheck gave a head other than FALSE, so the five-part alternate query is built.
			return this.BuildAlternateQuery( env, globals ) ;
		}
		
		/// <summary>
		/// Same guard and FALSE branch as ReduceFalseBranch; the only difference is the integer
		/// passed to GenericInternalFunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceDeferredCondition( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( arg.symbolicP( ) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.ContextSymbol ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this ,  22 ,  new Object[]{ env, globals } ) ) ;
			}
			return arg ;
		}
		
		/// <summary>
		/// Same in effect as SimplifyFalseCondition: a symbolic value throws, and every other value
		/// is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SimplifyDeferredCondition( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( arg.symbolicP( ) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
			}
			return arg ;
		}
		
		/// <summary>
		/// Follows the same steps as BuildMainQuery, including the forced PrepareMain run and the
		/// shared MainQuoteList cache. The only change is the fifth combined part, which is Render
		/// applied to AlternateResult instead of FormatResult applied to Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildAlternateQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			env.lookupVariable( SymbolCatalog.PrepareMainSymbol ).apply( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).forceAllSolutions( ) ;
			return env.lookupVariable( SymbolCatalog.CombineSymbol ).apply( env.lookupVariable( SymbolCatalog.ConcatSymbol ).apply( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.SourceSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.QuoteSymbol ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.MainQuoteList) == null?(Keywords.MainQuoteList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.MainQuoteKeyword , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )):Keywords.MainQuoteList ,  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.WrapSymbol ).apply( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SeparatorKeyword).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ConvertSymbol ).apply( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ListSymbol ).apply( env.lookupVariable( SymbolCatalog.ArgumentsSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null , globals ).crossCons( env.lookupVariable( SymbolCatalog.RenderSymbol ).apply( env.lookupVariable( SymbolCatalog.AlternateResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ),  null , globals ) ;
		}
		
		/// <summary>
		/// Same as ExecuteFinalQuery except that AlternateResult, not Result, is the last argument
		/// to EmitCall. EvaluateBranchQuery calls it when both TypeCheck and AlternateCheck give
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteFallbackQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			env.lookupVariable( SymbolCatalog.PrepareFinalSymbol ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,  null , globals ).forceAllSolutions( ) ;
			return env.lookupVariable( SymbolCatalog.EmitCallSymbol ).apply( env.lookupVariable( SymbolCatalog.NameSymbol ).crossCons( env.lookupVariable( SymbolCatalog.TargetSymbol ).crossCons( env.lookupVariable( SymbolCatalog.ParameterSymbol ).crossCons( env.lookupVariable( SymbolCatalog.AlternateResultSymbol ).crossCons( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null , globals ) ;
		}
		
		/// <summary>
		/// First step of the form chain. It accepts exp only when WfeHelper matches it against
		/// BodySymbol and then hands on the elements after the first. A null from the check means
		/// no match, so a non-matching form yields the empty stream, with no solutions and no
		/// error.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CollectBodyFromForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// exp is reassigned to the checker's result, which is then cast to Compound; its cdr
			// drops the first element.
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.BodySymbol ) ) != null )
			{
				return this.CompileSingleForm( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals ) ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		
		/// <summary>
		/// Accepts only a two-element list whose first element is the empty list nil. For (()
		/// (arguments a b)), the first test passes and exp becomes ((arguments a b)); the second
		/// test sees a single element, so (arguments a b) goes to CompileArgumentsForm. An empty
		/// list, a non-nil first element, or anything other than exactly one element after it
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompileSingleForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The double negation reads as "exp is non-empty and its car is nil". Testing exp
			// against nil first keeps exp.car from being read on the empty list.
			if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.car == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Likewise reads as "what remains is non-empty and its cdr is nil", so exactly one
			// element is left.
			if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				return this.CompileArgumentsForm( exp.car, cframe, env, globals ) ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		
		/// <summary>
		/// Accepts exp only when WfeHelper matches it against ArgumentsSymbol and passes the
		/// elements after the first to the segment step; no match yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompileArgumentsForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ArgumentsSymbol ) ) != null )
			{
				return this.CompileSegmentArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals ) ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		
		/// <summary>
		/// Passes the same list as both the first and the second argument of BindSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CompileSegmentArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return this.BindSegment( exp, exp, cframe, env, globals ) ;
		}
		
		/// <summary>
		/// Returns the frame that results from binding SegmentSymbol to a new SegmentAtom built
		/// from exp and nil; for (arguments a b), exp here is (a b). The assignment to cframe
		/// changes only this method's parameter, so callers see the new frame only through the
		/// return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.SegmentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ;
		}
	}
}
