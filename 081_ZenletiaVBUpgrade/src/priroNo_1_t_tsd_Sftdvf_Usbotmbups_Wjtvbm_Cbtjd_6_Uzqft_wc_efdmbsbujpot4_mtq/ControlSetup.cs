/*
 * Pattern matchers for forms of the migrated program, each registering itself in the environment
 * under a type symbol when constructed. Each smatch call starts from an empty frame and yields
 * either a stream of frames holding bindings or the empty stream when nothing matches.
 * ControlSetup and FormEventSetup check an expression's functor and bind Rest to its trailing
 * elements. ControlSetup first requires an empty OptionalType form and resumes through call with
 * label 0. ExtensionSetup and ModuleSetup only test whether the expression has the
 * VbColonStatement type.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	/// <summary>
	/// Matches (ArgMarker (OptionalType) a b) and binds Rest to the segment (a b).
	/// </summary>
	[System.Serializable]
	public class ControlSetup : Property
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor differs, otherwise the
			// expression, whose cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ArgMarker)) != null)
			{
				Flowable retval = MatchRemainder(((Compound)exp).cdr, cframe, env, globals);
				return retval;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An ArgMarker form with no arguments fails, because the OptionalType form must come
			// first.
			if (exp != Compound.nil)
			{
				Flowable fl = MatchArguments(exp.car, cframe, env, globals);
				// Each frame produced for the first argument is passed to call with label 0, and
				// state holds the remaining elements, env and globals in the order call reads them
				// back.
				return fl.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to the segment from exp up to nil, so it covers every remaining
			// element, which may be none.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}

		public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.OptionalType)) != null)
			{
				// The OptionalType form must have no arguments: (OptionalType) matches, while
				// (OptionalType x) gives the empty stream.
				Flowable retval = RequireEmptyList(((Compound)exp).cdr, cframe, env, globals);
				return retval;
			}
			return KStream.theEmptyStream;
		}

		public Flowable RequireEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame itself is returned as the single match result.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				// Label 0 continues ControlSetup matching after the first argument, with arg being
				// a frame from MatchArguments.
				case 0: 
					retval = BindSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Any other label gives null.
				default: 
					break;
			}
			return(retval);
		}

		public ControlSetup(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbOptionalArgDeclaration;
			// Defining the variable makes this matcher reachable in env under its type symbol.
			env.defineVariable(MigrationSymbols.VbOptionalArgDeclaration, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retval = null;
			// Matching starts with no bindings.
			Frame cframe = PairFrame.nil;
			retval = MatchExpression(exp, cframe, env, globals);
			return(retval);
		}
	}

	[System.Serializable]
	public class FormEventSetup : Property
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Unlike ControlSetup, any argument list matches, including none, and all of it
			// becomes Rest.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ArgParamarrayType)) != null)
			{
				Flowable retval = MatchRemainder(((Compound)exp).cdr, cframe, env, globals);
				return retval;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}

		public FormEventSetup(Environment e, Globals g)
		{
			env = e;
			globals = g;
			// This uses the same type symbol as ControlSetup.
			type = MigrationSymbols.VbOptionalArgDeclaration;
			env.defineVariable(MigrationSymbols.VbOptionalArgDeclaration, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			retval = MatchExpression(exp, cframe, env, globals);
			return(retval);
		}
	}

	[System.Serializable]
	public class ExtensionSetup : Property
	{
		public ExtensionSetup(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbStatement;
			env.defineVariable(MigrationSymbols.VbStatement, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			// A match makes no bindings and returns the empty frame only when exp has type
			// VbColonStatement.
			if (!AMHelper.isType(MigrationSymbols.VbColonStatement, exp, env, globals))
				return KStream.theEmptyStream;
			retval = cframe;
			return(retval);
		}
	}

	[System.Serializable]
	public class ModuleSetup : Property
	{
		public ModuleSetup(Environment e, Globals g)
		{
			env = e;
			globals = g;
			// This runs the same test as ExtensionSetup but registers under VbDeclaration.
			type = MigrationSymbols.VbDeclaration;
			env.defineVariable(MigrationSymbols.VbDeclaration, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			if (!AMHelper.isType(MigrationSymbols.VbColonStatement, exp, env, globals))
				return KStream.theEmptyStream;
			retval = cframe;
			return(retval);
		}
	}
}
