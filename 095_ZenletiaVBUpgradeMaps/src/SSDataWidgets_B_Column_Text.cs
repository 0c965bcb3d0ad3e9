/*
 * Rewrites one expression form into another by matching the closure's argument against fixed
 * shapes and building a new form from the pieces it binds. apply binds the argument under
 * ExpressionSymbol, and SelectBranch tries two shapes in turn: a DotAtom pair or Call form, then a
 * CompoundAssign form. Each matcher returns either a Frame of bindings or KStream.theEmptyStream,
 * and is chained to the next step through flatmap or interleave continuations that call()
 * dispatches by label. On the first shape, DefineMatchedForm stores an intermediate access form
 * under AccessSymbol, and ApplyRemainingForms inspects it to pick the output. If neither shape
 * matches, the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// Runtime closure whose apply performs the rewrite; the continuation objects it creates call
	/// back into it through the labelled call override.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Column_Text : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// The environment passed here is kept by the ClosureAtom base and is the env that apply
		/// reads, since apply has no env parameter of its own.
		/// </summary>
		public SSDataWidgets_B_Column_Text(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
		{

        }
		
        /// <summary>
        /// Entry point: binds the incoming argument list and hands the resulting environment to
        /// SelectBranch, whose Flowable is the rewritten form or Compound.nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = null;
			// Matches args against the pattern symbol ExpressionSymbol in the closure's captured
			// env, giving env2 in which that symbol is bound to the argument.
			env2 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
            // All later steps read the argument back from env2 rather than from args.
            return SelectBranch(env2, globals);
        }
		
		
		/// <summary>
		/// Chooses between the two rewrite rules: the DotAtom or Call alternatives are tried first,
		/// and the CompoundAssign rule only when they produce nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the ExpressionSymbol binding, which is the
			// expression every matcher below inspects.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each matching attempt starts from the empty frame, so bindings from one rule never
			// leak into the other.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is signalled by the empty-stream singleton, so the reference comparison is
			// enough to tell whether any frame was produced.
			bool ifex = (result = MatchAlternatives(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (ifex)
			{
				// Only the first frame of the result stream is adjoined; any further solutions
				// from the interleaved alternatives are ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// With X and Y from the first rule now visible, the access form is built and the
				// output chosen from its shape.
				return DefineMatchedForm(env,globals);
			}
			else
			{
				// Fallback rule, reached only when neither DotAtom alternative matched.
				ifex = (result = MatchTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (ifex)
				{
					// The frame here binds X and Y from the DotAtom pair and Value from the single
					// right-hand argument.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
					// Builds Assign(Dot(ColumnsAccessActiveRowCells(X), Id(ValueKey)),
					// ForceType(String(), Value)); for example, a CompoundAssign of (DotAtom a b)
					// and v yields an assignment whose target is the cells access on a and whose
					// source is v forced through String(). The MappingEntry024 test caches the
					// one-element (ValueKey) list in a static on first use and reuses it after
					// that.
					return (env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColumnsAccessActiveRowCellsSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry024 != null)? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry024 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry024 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				}
				else
				{
					// Neither rule matched, so an empty list is returned instead of a rewritten
					// form.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Matches a CompoundAssign form whose arguments are a DotAtom pair followed by exactly one
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means exp is not headed by CompoundAssignSymbol; otherwise its cdr
			// holds the arguments.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol);
			if (exp != null)
			{
				return MatchEachArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument as a DotAtom pair and then continues, through label 4, with
		/// the remaining arguments and the frame that match produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap runs the continuation once for each frame of the first match, passing
				// that frame as arg; the state array supplies the rest of the list, env and
				// globals in the order call() expects.
				return MatchRestArguments(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 4: succeeds only when exactly one argument remains and binds it
		/// to ValueSymbol; for example, the list (v) binds Value to v, while () or (v w) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both conditions together require a list of length exactly one.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// addBinding returns the extended frame, which is reassigned before it is returned
				// as a one-frame success.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a DotAtom form and binds its two operands to X and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
			if (exp != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two operands: for (a b), X is bound to a and Y to b; any other length
		/// fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length check ensures that the cdr step below never runs off the end of the list.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				// After the cdr step, car is the second operand.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines AccessSymbol as ColumnsAccessActiveRowCells applied to the single-element list
		/// (X), then continues with ApplyRemainingForms, which reads that definition back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AccessSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColumnsAccessActiveRowCellsSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// This step must run after the definition, because it looks up AccessSymbol in the
			// same env.
			return ApplyRemainingForms(env, globals);
		}
		
		/// <summary>
		/// Picks the output form by checking whether the access form just defined has the
		/// ValInArray shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemainingForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads back the value stored by DefineMatchedForm; getHead takes its first element as
			// the expression to test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AccessSymbol).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matches a ValInArray form whose first argument is Dot(_, Id(ColumnsKey)) and which
			// has exactly one further argument, bound to IndexSymbol.
			bool ifex = (result = MatchSecondForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (ifex)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// On a match, returns Dot(Access, Dot(Id(HeaderKey), Id(CaptionKey))).
				// MappingEntry052 and MappingEntry045 are one-element key lists that are created
				// and cached in statics on first use.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AccessSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 != null)? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry045 != null)? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry045 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry045 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CaptionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// The no-match path starts from the empty frame, so only names already in env are
				// available, including AccessSymbol.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Fallback output Dot(Access, Id(TextKey)), with the one-element (TextKey) list
				// cached in MappingEntry025 on first use.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AccessSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry025 != null)? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry025 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry025 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TextKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Checks for a ValInArray functor and passes its arguments on to MatchSecondFormRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValInArraySymbol);
			if (exp != null)
			{
				return MatchSecondFormRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first ValInArray argument with MatchThirdForm, then continues through label
		/// 3 with the remaining arguments for each frame that match produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// An empty argument list fails before this point, so a ValInArray with no
				// arguments never matches.
				return MatchThirdForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 3: succeeds only when exactly one argument remains and binds it
		/// to IndexSymbol; for example, (i) binds Index to i.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The binding goes into the frame produced by MatchThirdForm, so on success the
				// frame carries Index.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for a Dot functor and passes its operands to MatchOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol);
			if (exp != null)
			{
				return MatchOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the first operand without binding it and requires exactly one more, which must
		/// match MatchOperand; for example, the operands (a (Id ColumnsKey)) pass, while (a) or (a
		/// b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool ifex = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifex)
			{
				// The first operand is dropped unchecked, so any value is accepted in that
				// position.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when the remaining list is empty or longer than one, and both cases are
			// rejected below.
			ifex = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!ifex)
			{
				return MatchOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an Id functor and passes its arguments to MatchKeywordArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
			if (exp != null)
			{
				return MatchKeywordArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the Id form has exactly one argument equal to ColumnsKey; it binds
		/// nothing and returns the incoming frame unchanged as a one-frame success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The equality test uses equalp, so a structurally equal key matches even when it is a
			// different object.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Tries the bare DotAtom pair shape and the Call shape on the same expression and merges
		/// their frame streams with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeParameter = cframe;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsim;
			// The direct DotAtom match is computed eagerly, and its frames come first.
			rsim = MatchPairForm(exp, cframe, env, globals);
			// The Call alternative is wrapped in a promise under label 2 with the original frame,
			// so it is evaluated only when interleave needs it.
			return rsim.interleave(
			new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, cframeParameter, env, globals}));
		}
		
		/// <summary>
		/// Target of label 2; it forwards to MatchFormsBody with the values saved in the promise
		/// state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllForms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFormsBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks for a Call functor and passes its argument list to MatchFormList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormsBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol);
			if (exp != null)
			{
				return MatchFormList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the first Call argument to be a DotAtom pair (binding X and Y), then continues
		/// through label 1 with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// If the list is empty, the Call has no arguments and the empty stream is
				// returned.
				return MatchHead(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 1: the next element must be an empty ParamList form, and everything
		/// after it is captured through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A Call whose only argument is the DotAtom pair reaches here with an empty list
				// and fails, so at least a ParamList must follow the pair.
				return MatchSegmentForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 0; it binds the whole remaining list as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds FSymbol to a SegmentAtom wrapping the remaining arguments; for example, for (Call
		/// (DotAtom a b) (ParamList) z w), F holds the segment (z w), and for nothing after
		/// ParamList, F holds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment is bound without any check, so this step always succeeds once reached.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Checks for a ParamList functor and requires it to have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol);
			if (exp != null)
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged only for an empty list; any argument inside ParamList
		/// fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for a DotAtom functor as the first element of a Call and passes its operands to
		/// BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
			if (exp != null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same two-operand rule as BindTwoArguments: exactly two operands, bound to X and then Y,
		/// or failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        /// <summary>
        /// Direct DotAtom alternative: the whole expression must itself be a DotAtom pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
			if (exp != null)
			{
				return BindPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two operands are bound to X and Y; for example, (DotAtom a b) gives X = a and Y
		/// = b, and this frame is the first candidate in MatchAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatches continuations created by flatmap and interleave: labels 0, 1, 3 and 4 take
		/// the preceding match's frame as arg, plus the rest list, env and globals from state,
		/// while label 2 takes all four values from state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            // Each label must match the number used when its GenericInternalFunction or
            // GenericPromise was created; changing one without the other routes the call to the
            // wrong matcher.
            switch (label) {
                case 4:
					result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
					result = BindThirdArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
					// The promise passes the frame it saved rather than arg, so the Call
					// alternative starts from the same frame as the DotAtom alternative.
					result = MatchAllForms((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
					result = MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
					result = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // An unknown label leaves result null.
                default:
                    break;
            }
            // The returned Flowable is either a frame, the empty stream, or null for an unknown
            // label.
            return result;
        }
	}
}
