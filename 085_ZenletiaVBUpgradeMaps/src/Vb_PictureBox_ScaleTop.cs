/*
 * Four closures that each turn one argument into a call built from functions looked up in the
 * environment. apply accepts exactly one argument, binds it to E in a fresh frame adjoined to the
 * captured environment, and otherwise throws. It then applies Segment to a two-element list of a
 * name constant from VbUpgradeMaps and a type value, passes that result through
 * StandardFieldOptions, and applies what comes back to the list (E). The classes differ only in
 * the name constant and the type value: SingleMarker(), IntegerMarker(), or for DrawStyle a
 * TypeDotMarker combination of two IdMarker results.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// apply adjoins the argument frame to the inherited env field, so lookups see the bound E
	/// first and the captured environment behind it.
	/// </summary>
	[Serializable]
	public class Vb_PictureBox_ScaleTop
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Vb_PictureBox_ScaleTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment argEnv = null;
			// BindFirstArgument does not read its env parameter, so the null argEnv here has no
			// effect; argEnv gets its real value only after binding succeeds.
			Flowable argout = BindFirstArgument(args, argEnv, globals);
			// Any count other than one, such as () or (a b), ends the mapping with an exception
			// rather than a fallback value.
			if (argout == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argout.getHead());
			// Read inside out: SingleMarker() gives the type value, (ScaleTopName type) is passed
			// to Segment, that result is crossAppended with nil and given to StandardFieldOptions,
			// and the function it returns is applied to (E).
			return argEnv.lookupVariable(KnownSymbols.StandardFieldOptions)
				.apply(argEnv.lookupVariable(KnownSymbols.Segment)
				.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeMaps.ScaleTopName)
				.crossCons(argEnv.lookupVariable(KnownSymbols.SingleMarker)
				.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.apply(argEnv.lookupVariable(KnownSymbols.E)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Returns a Frame binding E to the first element when the list has exactly one element,
		/// otherwise the empty stream, which apply treats as failure.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame argEnv = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				argEnv = argEnv.addBinding(new Binding(KnownSymbols.E, exp.car));
				return argEnv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same shape as Vb_PictureBox_ScaleTop, using ScaleWidthName with SingleMarker() as the type
	/// value.
	/// </summary>
	[Serializable]
	public class Vb_PictureBox_ScaleWidth
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Vb_PictureBox_ScaleWidth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment argEnv = null;
			Flowable argout = BindFirstArgument(args, argEnv, globals);
			if (argout == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argout.getHead());
			return argEnv.lookupVariable(KnownSymbols.StandardFieldOptions)
				.apply(argEnv.lookupVariable(KnownSymbols.Segment)
				.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeMaps.ScaleWidthName)
				.crossCons(argEnv.lookupVariable(KnownSymbols.SingleMarker)
				.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.apply(argEnv.lookupVariable(KnownSymbols.E)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame argEnv = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				argEnv = argEnv.addBinding(new Binding(KnownSymbols.E, exp.car));
				return argEnv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same shape again, but with DrawWidthName and IntegerMarker() as the type value.
	/// </summary>
	[Serializable]
	public class Vb_PictureBox_DrawWidth
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Vb_PictureBox_DrawWidth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment argEnv = null;
			Flowable argout = BindFirstArgument(args, argEnv, globals);
			if (argout == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argout.getHead());
			return argEnv.lookupVariable(KnownSymbols.StandardFieldOptions)
				.apply(argEnv.lookupVariable(KnownSymbols.Segment)
				.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeMaps.DrawWidthName)
				.crossCons(argEnv.lookupVariable(KnownSymbols.IntegerMarker)
				.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.apply(argEnv.lookupVariable(KnownSymbols.E)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame argEnv = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				argEnv = argEnv.addBinding(new Binding(KnownSymbols.E, exp.car));
				return argEnv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same one-argument binding as the others; only the type value placed after DrawStyleName is
	/// built differently.
	/// </summary>
	[Serializable]
	public class Vb_PictureBox_DrawStyle
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Vb_PictureBox_DrawStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment argEnv = null;
			Flowable argout = BindFirstArgument(args, argEnv, globals);
			if (argout == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argout.getHead());
			Flowable outout = argEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable funout = argEnv.lookupVariable(KnownSymbols.Segment);
			StringAtom stmtout = VbUpgradeMaps.DrawStyleName;
			Flowable varout = argEnv.lookupVariable(KnownSymbols.TypeDotMarker);
			// thisout and varouts both hold the IdMarker function; one is applied to each cached
			// list.
			Flowable thisout = argEnv.lookupVariable(KnownSymbols.IdMarker);
			Compound param;
			// Both argument lists are built on first use and stored in static fields of
			// VbUpgradeMaps, so later calls, across all instances, reuse the same Compound
			// objects.
			if (VbUpgradeMaps.DrawStyleMap != null)
				param = VbUpgradeMaps.DrawStyleMap;
			else
			{
				param = new Compound(VbUpgradeMaps.VbRunName, Compound.nil);
				VbUpgradeMaps.DrawStyleMap = param;
			}
			// stmtouts is IdMarker applied to the one-element list (VbRunName).
			Flowable stmtouts = thisout.apply(param, null, globals);
			Flowable varouts = argEnv.lookupVariable(KnownSymbols.IdMarker);
			Compound paramout;
			if (VbUpgradeMaps.FillStyleMap != null)
				paramout = VbUpgradeMaps.FillStyleMap;
			else
			{
				paramout = new Compound(VbUpgradeMaps.DrawStyleConstantsName, Compound.nil);
				VbUpgradeMaps.FillStyleMap = paramout;
			}
			// Builds TypeDotMarker((IdMarker-of-VbRunName, IdMarker-of-constants)), pairs it with
			// DrawStyleName for Segment, then follows the same StandardFieldOptions and (E) steps
			// as the other classes.
			return outout.apply(funout.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)stmtout)
				.crossCons(varout.apply(stmtouts.crossCons(varouts.apply(paramout, null, globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.apply(argEnv.lookupVariable(KnownSymbols.E)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Identical to the other BindFirstArgument methods: a one-element list binds E, anything
		/// else yields the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame argEnv = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				argEnv = argEnv.addBinding(new Binding(KnownSymbols.E, exp.car));
				return argEnv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
