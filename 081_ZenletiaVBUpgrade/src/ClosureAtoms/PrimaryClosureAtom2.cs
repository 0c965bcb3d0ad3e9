/*
 * Dispatches calls for two closure types, each holding an integer id that picks one of four
 * match-and-apply rules. For the chosen rule, apply first runs a Match method that accepts only a
 * one-element argument list and binds that element under ArgumentVariable in a new frame. On
 * success the frame is adjoined to the closure's environment, and the Apply method calls a
 * function looked up there with a constant list that is built once and then reused. When matching
 * fails, the exp argument decides the outcome: the no-match symbol gives the empty stream, any
 * other symbol is returned as is, and anything else throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

using System;
namespace Zenletia.VBUpgrade.ClosureAtoms {
	/// <summary>
	/// Closure whose id selects a rule: 0 MsgBoxRtlReading, 1 MsgBoxSetForeground, 2
	/// MsgBoxYesNoCancel, 3 StrConvFromUnicode.
	/// </summary>
	[Serializable]
	public class PrimaryClosureAtom2 : ClosureAtom {
		/// <summary>
		/// Chooses the Match/Apply pair that apply runs, and getcopy carries it to each copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public PrimaryClosureAtom2(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// args is tested by the selected Match method; exp matters only when that match fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable sexecuting_flow = null;
			Flowable uok_flow = null;
			switch (closureid) {
				case 3:
					uok_flow = MatchStrConvFromUnicode(args, env, globals);
					// Match returns the shared empty stream on failure, so a reference comparison
					// against it is the failure test.
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						// The cast to Frame relies on Match having returned a frame; adjoining it
						// makes the ArgumentVariable binding part of the environment that Apply
						// looks up in.
						sexecuting_flow = ApplyStrConvFromUnicode(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 2:
					uok_flow = MatchMsgBoxYesNoCancel(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxYesNoCancel(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 1:
					uok_flow = MatchMsgBoxSetForeground(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxSetForeground(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 0:
					uok_flow = MatchMsgBoxRtlReading(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxRtlReading(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
			}
			// Runs only when the selected Match rejected args.
			if((Object) uok_flow == (Object) KStream.theEmptyStream)
			{
			// Example: with args holding two elements and exp equal to NoMatchSymbol, apply
			// returns the empty stream instead of raising an error.
			if((Object) exp == (Object) SymbolNames.NoMatchSymbol)
			{
				sexecuting_flow = KStream.theEmptyStream;
			}
			else if(exp is SymbolAtom)
			{
				// Any other symbol is handed back unchanged as the result.
				sexecuting_flow = exp;
			}
			else
			{
				// A non-symbol exp on a failed match is treated as outside the language.
				throw new OutOfTheLanguageException(exp);
			}
			}
			return sexecuting_flow;
		}

		/// <summary>
		/// The copy keeps closureid but binds to the given environment; passing null for globals
		/// has no effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PrimaryClosureAtom2(closureid, env, null);
		}

		/* Start of IF */
		public Flowable MatchStrConvFromUnicode(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			// Accepts exactly one argument: Compound.nil means no arguments, and a non-nil cdr
			// means two or more. Example: (x) matches, while () and (x y) do not.
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				// The sole argument goes into a fresh frame, which apply later adjoins to the
				// closure's environment.
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyStrConvFromUnicode(Environment env, Globals globals)
		{
			// Unlike the other Apply methods, this one gets its function from
			// MUtils.the_sexecuting using ExecutingKey and the value of TargetVariable. It passes
			// a two-element list of StringsHelperName and the conversion constant, built on the
			// first call and stored in ReservedCompound101 for later calls.
			return MUtils.the_sexecuting(SymbolNames.ExecutingKey, env.lookupVariable(SymbolNames.TargetVariable)).apply(((VbConstantMappings.ReservedCompound101 != null) ? VbConstantMappings.ReservedCompound101 : (VbConstantMappings.ReservedCompound101 = new Compound(VbConstantMappings.StringsHelperName, new Compound(VbConstantMappings.VbStrConvFromUnicodeEnum, Compound.nil)))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxYesNoCancel(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxYesNoCancel(Environment env, Globals globals)
		{
			// Applies the MappingFunction found in the adjoined environment to a one-element list
			// holding the constant; the list is created on the first call and cached in
			// ReservedCompound102.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound102 != null) ? VbConstantMappings.ReservedCompound102 : (VbConstantMappings.ReservedCompound102 = new Compound(VbConstantMappings.MsgBoxYesNoCancelEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxSetForeground(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxSetForeground(Environment env, Globals globals)
		{
			// Same pattern as ApplyMsgBoxYesNoCancel, with its list cached in ReservedCompound103.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound103 != null) ? VbConstantMappings.ReservedCompound103 : (VbConstantMappings.ReservedCompound103 = new Compound(VbConstantMappings.MsgBoxSetForegroundEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxRtlReading(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxRtlReading(Environment env, Globals globals)
		{
			// Same pattern again, with its list cached in ReservedCompound104.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound104 != null) ? VbConstantMappings.ReservedCompound104 : (VbConstantMappings.ReservedCompound104 = new Compound(VbConstantMappings.MsgBoxRtlReadingEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
	} // End of Closure class PrimaryClosureAtom2
	/// <summary>
	/// Second closure with the same dispatch and fallback as PrimaryClosureAtom2. Ids select 0
	/// MsgBoxYesNo, 1 MsgBoxSystemModal, 2 MsgBoxHelp, 3 MsgBoxRight.
	/// </summary>
	[Serializable]
	public class SecondaryClosureAtom2 : ClosureAtom {
		public int closureid = 0;
		public SecondaryClosureAtom2(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Same flow as PrimaryClosureAtom2.apply: match args against the rule chosen by closureid,
		/// then either apply it or fall back on exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable sexecuting_flow = null;
			Flowable uok_flow = null;
			switch (closureid) {
				case 3:
					uok_flow = MatchMsgBoxRight(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxRight(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 2:
					uok_flow = MatchMsgBoxHelp(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxHelp(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 1:
					uok_flow = MatchMsgBoxSystemModal(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxSystemModal(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
				case 0:
					uok_flow = MatchMsgBoxYesNo(args, env, globals);
					if((Object) uok_flow != (Object) KStream.theEmptyStream)
					{
						sexecuting_flow = ApplyMsgBoxYesNo(env.adjoin((Frame) uok_flow.getHead()), globals);
					}
					break;
			}
			// A failed match falls back on exp here, exactly as in PrimaryClosureAtom2.
			if((Object) uok_flow == (Object) KStream.theEmptyStream)
			{
			if((Object) exp == (Object) SymbolNames.NoMatchSymbol)
			{
				sexecuting_flow = KStream.theEmptyStream;
			}
			else if(exp is SymbolAtom)
			{
				sexecuting_flow = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
			}
			return sexecuting_flow;
		}

		/// <summary>
		/// Keeps the rule id and rebinds the copy to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SecondaryClosureAtom2(closureid, env, null);
		}

		/* Start of IF */
		public Flowable MatchMsgBoxRight(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			// The one-argument test is the same as in every Match method: a non-empty list whose
			// cdr is nil.
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxRight(Environment env, Globals globals)
		{
			// Looks up MappingFunction in the adjoined environment, with the constant list cached
			// in ReservedCompound105.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound105 != null) ? VbConstantMappings.ReservedCompound105 : (VbConstantMappings.ReservedCompound105 = new Compound(VbConstantMappings.MsgBoxRightEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxHelp(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxHelp(Environment env, Globals globals)
		{
			// Same pattern, cached in ReservedCompound106.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound106 != null) ? VbConstantMappings.ReservedCompound106 : (VbConstantMappings.ReservedCompound106 = new Compound(VbConstantMappings.MsgBoxHelpEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxSystemModal(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxSystemModal(Environment env, Globals globals)
		{
			// Same pattern, cached in ReservedCompound107.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound107 != null) ? VbConstantMappings.ReservedCompound107 : (VbConstantMappings.ReservedCompound107 = new Compound(VbConstantMappings.MsgBoxSystemModalEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
		/* Start of IF */
		public Flowable MatchMsgBoxYesNo(Compound exp, Environment env, Globals globals)
		{
			Frame indiv_scheme = PairFrame.nil;
			if((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				indiv_scheme = indiv_scheme.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
				return indiv_scheme;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMsgBoxYesNo(Environment env, Globals globals)
		{
			// Same pattern, cached in ReservedCompound108.
			return env.lookupVariable(SymbolNames.MappingFunction).apply(((VbConstantMappings.ReservedCompound108 != null) ? VbConstantMappings.ReservedCompound108 : (VbConstantMappings.ReservedCompound108 = new Compound(VbConstantMappings.MsgBoxYesNoEnum, Compound.nil))), null, globals);
		}
		/* End of IF */
	} // End of Closure class SecondaryClosureAtom2
} // End of namespace Zenletia.VBUpgrade.ClosureAtoms
