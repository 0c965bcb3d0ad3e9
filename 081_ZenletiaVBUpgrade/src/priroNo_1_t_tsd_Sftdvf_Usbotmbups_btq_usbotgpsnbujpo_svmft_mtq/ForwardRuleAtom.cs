/*
 * Implements two closure atoms that share one structure: apply picks one of four match/apply pairs
 * by the closureid set at construction. Each match step accepts only a one-element argument list
 * and yields a frame binding XSymbol to that element, or the empty stream. On a match, the frame
 * is adjoined to the captured environment. The apply step then runs the EwiLog function over a log
 * tag and two MigrationConstants values, and returns the IdKeyword function applied to a cached
 * one-element list. When no match occurs, apply returns the empty stream, echoes a symbol, or
 * throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
	using System;

	/// <summary>
	/// Rule closure whose behaviour is fixed by closureid; the four numbered Match/Apply method
	/// pairs are only reached through apply's switch.
	/// </summary>
	[System.Serializable()]
	public class ForwardRuleAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Match step for closureid 3; the result doubles as a success flag (anything but the empty
		/// stream) and as the carrier of the bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the empty frame, so the returned frame holds exactly one binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only for a list of exactly one element: (a) matches, while the empty list
			// fails the first test and (a b) fails the second.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// XSymbol is bound to the sole argument; addBinding's result is reassigned, so the
				// frame is used as a value, not mutated in place.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				// The frame is returned as a Flowable; apply recovers it with getHead and a cast
				// to Frame.
				return frame;
			}
			else {
				// The shared empty-stream instance marks failure, and apply tests for it by
				// reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Receives the environment already extended with the match frame and produces the
		/// closure's result for closureid 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Builds the list (value of UndeclaredConstantLog, z1243675, z1243667) and passes it
			// to EwiLog. The result is forced to completion and discarded, so the logging finishes
			// before the return value is built.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243675.crossCons(MigrationConstants.z1243667.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// The one-element list (z1243675) is built on first use and stored in a static
			// MigrationConstants field; later calls, from any instance, reuse that same list.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m243676 ?? (MigrationConstants.m243676 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1243675, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 2; it applies the same one-element test and XSymbol binding as
		/// case 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, m243666, z1243667) and then returns IdKeyword applied
		/// to the cached list (m243666). As in every apply case, the first logged constant is the
		/// one handed to IdKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243666.crossCons(MigrationConstants.z1243667.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m243668 ?? (MigrationConstants.m243668 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m243666, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 1, with the same test: exactly one argument, bound to XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, z1243659, m243660) and returns IdKeyword over the
		/// list (z1243659), cached in z1243661.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243659.crossCons(MigrationConstants.m243660.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1243661 ?? (MigrationConstants.z1243661 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1243659, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 0, with the same one-element test and binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, z1243653, z1243647) and returns IdKeyword over the
		/// list (z1243653), cached in m243654.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243653.crossCons(MigrationConstants.z1243647.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m243654 ?? (MigrationConstants.m243654 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1243653, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Selects the case run by apply; only the values 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but not stored; only the environment goes to the base
		/// class.
		/// </summary>
		public ForwardRuleAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Calls the match step chosen by closureid against args. On success, it runs the paired
		/// apply step in this.env adjoined with the match frame. On failure, it decides from exp
		/// what to return.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// ret stays null unless a branch assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// temp stays null when closureid has no case, which keeps the failure test below
			// false, so apply then returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// Exactly one case runs, and there is no fall-through to another case on a failed
			// match.
			switch (this.closureid) {
				case 3:
					temp = MatchCase3(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The match result's head is cast to Frame. The adjoined environment
						// exists only for this call, and this.env itself is left as it was.
						ret = ApplyCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 2:
					temp = MatchCase2(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 1:
					temp = MatchCase1(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 0:
					temp = MatchCase0(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
			}
			// Entered only when the chosen match step failed.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// If exp is CallXOperatorSymbol (compared with ==), the empty stream is returned.
				// Any other symbol atom is returned unchanged, and any other exp raises
				// OutOfTheLanguageException carrying it.
				if (exp == SymbolCatalog.CallXOperatorSymbol)
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// The unmatched symbol itself becomes the result.
					ret = exp;
				}
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// This is the apply step's stream, the empty stream, the echoed symbol, or null when
			// closureid is outside 0 to 3.
			return ret;
		}
		/// <summary>
		/// Rebinds the same case to a different environment. Passing null for globals is harmless
		/// here, because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ForwardRuleAtom(this.closureid, env, null);
		}
	}
	/// <summary>
	/// Has the same dispatch structure as ForwardRuleAtom, with four cases chosen by closureid;
	/// only the constants used by each apply step differ.
	/// </summary>
	[System.Serializable()]
	public class BackwardRuleAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Match step for closureid 3: a one-element argument list binds XSymbol to its element,
		/// and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// (a) passes; the empty list and (a b c) do not.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, m243646, z1243647), forces the log, then returns
		/// IdKeyword over the list (m243646), cached in m243648. z1243647 is also the second logged
		/// value of ForwardRuleAtom case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243646.crossCons(MigrationConstants.z1243647.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m243648 ?? (MigrationConstants.m243648 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m243646, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 2, with the same one-element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, z1243637, m243638) and returns IdKeyword over
		/// (z1243637), cached in z1243639.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243637.crossCons(MigrationConstants.m243638.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1243639 ?? (MigrationConstants.z1243639 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1243637, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 1, with the same one-element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, m243630, z1243631) and returns IdKeyword over
		/// (m243630), cached in m243632.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243630.crossCons(MigrationConstants.z1243631.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m243632 ?? (MigrationConstants.m243632 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m243630, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Match step for closureid 0, with the same one-element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs (UndeclaredConstantLog value, m243624, z1243617) and returns IdKeyword over
		/// (m243624), cached in z1243625.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243624.crossCons(MigrationConstants.z1243617.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1243625 ?? (MigrationConstants.z1243625 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m243624, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Only 0 to 3 select a case; any other value makes apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept, as in ForwardRuleAtom.
		/// </summary>
		public BackwardRuleAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// The same flow as ForwardRuleAtom.apply: match, adjoin the frame, and apply, or take the
		/// fallback on a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch (this.closureid) {
				case 3:
					temp = MatchCase3(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The cast assumes the match step's head is the Frame it built.
						ret = ApplyCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 2:
					temp = MatchCase2(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 1:
					temp = MatchCase1(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
				case 0:
					temp = MatchCase0(args, this.env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						ret = ApplyCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
					}
					break;
			}
			// The fallback runs only after a failed match: the empty stream for
			// CallXOperatorSymbol, the symbol itself for other symbols, and an exception
			// otherwise.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperatorSymbol)
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					ret = exp;
				}
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// The result is null if closureid matched no case.
			return ret;
		}
		/// <summary>
		/// Returns a BackwardRuleAtom with the same closureid over the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new BackwardRuleAtom(this.closureid, env, null);
		}
	}
}
