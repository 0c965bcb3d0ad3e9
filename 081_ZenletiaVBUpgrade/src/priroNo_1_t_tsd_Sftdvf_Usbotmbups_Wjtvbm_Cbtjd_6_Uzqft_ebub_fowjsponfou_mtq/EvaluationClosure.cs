/*
 * Builds and evaluates s-expression forms for the Kablok runtime through one closure atom, whose
 * apply method picks a form by closureid when it is called with an empty argument list. Each
 * evaluate method looks up operators by keyword in the environment and applies them to operand
 * lists. Those lists are chained with crossCons and ended by Compound.nil, so nested applications
 * make up the final form. EvaluateSequence calls EvaluateRelease twice, and one-element argument
 * lists are created lazily in CachedAtoms fields and reused on later calls.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq {
	/// <summary>
	/// Serializable closure atom; its public closureid field is the only state of its own and
	/// decides which form apply evaluates.
	/// </summary>
	[System.Serializable()]
	public class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Wraps one atom as a one-element list, (atom . nil). Callers store the result with the ??
		/// pattern, so each cached list is built on first use and reused afterwards.
		/// </summary>
		private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SingletonList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp atom) {
			return new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Applies the operator bound to Keywords.m148024 to an empty list; apply routes closureid
		/// 3 here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOfNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Keywords.m148024).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Same body as EvaluateHeadOfNil; apply routes closureid 2 here, so the two ids currently
		/// give the same result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailOfNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Keywords.m148024).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Builds one block for a single variable. The three parameters are one-element lists made
		/// by SingletonList: the variable, its prog id and its field. The result is the conditional
		/// operator applied to three items: creation, field, and a body wrapping a condition over
		/// sequence, isOpen and close.
		/// </summary>
		private Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRelease(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound variableList, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound progIdList, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fieldList) {
			// conditional, body and condition are kept as the looked-up operators themselves and
			// only applied in the final return.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditional = env.lookupVariable(Keywords.z1149063);
			// creation applies m149064 to two items: the variable passed through z1148061, and the
			// prog id list passed through the operator from MUtils.the_sexecuting.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable creation = env.lookupVariable(Keywords.m149064).apply(env.lookupVariable(Keywords.z1148061).apply(variableList, null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m148474, env.lookupVariable(Keywords.z1148475)).apply(progIdList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable field = env.lookupVariable(Keywords.z1148061).apply(fieldList, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(Keywords.m148128);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(Keywords.z1148527);
			// sequence applies m149070 to an empty list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequence = env.lookupVariable(Keywords.m149070).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			// isOpen nests three levels. It joins the variable with StateName through m148184,
			// then joins ObjectStateEnumName with AdStateOpenName through m148096, z1148095 and
			// m148094. Both parts are finally passed to z1149071.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isOpen = env.lookupVariable(Keywords.z1149071).apply(env.lookupVariable(Keywords.m148184).apply(env.lookupVariable(Keywords.z1148061).apply(variableList, null, globals).crossCons(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound29 ?? (CachedAtoms.CachedCompound29 = SingletonList(CachedAtoms.StateName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(CachedAtoms.CachedCompound28 ?? (CachedAtoms.CachedCompound28 = SingletonList(CachedAtoms.ObjectStateEnumName)), null, globals).crossCons(env.lookupVariable(Keywords.m148096).apply(CachedAtoms.CachedCompound26 ?? (CachedAtoms.CachedCompound26 = SingletonList(CachedAtoms.AdStateOpenName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// close joins the variable with CloseName through m148184, then wraps that in m149072
			// and m148128. variableList is evaluated separately here, in creation and in isOpen,
			// so each use gets its own result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable close = env.lookupVariable(Keywords.m148128).apply(env.lookupVariable(Keywords.m149072).apply(env.lookupVariable(Keywords.m148184).apply(env.lookupVariable(Keywords.z1148061).apply(variableList, null, globals).crossCons(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound25 ?? (CachedAtoms.CachedCompound25 = SingletonList(CachedAtoms.CloseName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// The argument order is creation, field, then body. Within the condition the order is
			// sequence, isOpen, close.
			return conditional.apply(creation.crossCons(field.crossCons(body.apply(condition.apply(sequence.crossCons(isOpen.crossCons(close.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Routed from closureid 1. Builds a body of four items under a condition on the disposing
		/// parameter: a marker and release for the recordset, then a marker and release for the
		/// connection, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequence = env.lookupVariable(Keywords.m148024);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(Keywords.z1148527);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable disposing = env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound09 ?? (CachedAtoms.CachedCompound09 = SingletonList(CachedAtoms.DisposingParameterName)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(Keywords.m148128);
			// Both markers apply m149044 to the same cached list CachedCompound14, so the second
			// call reuses the list made by the first.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recordsetMarker = env.lookupVariable(Keywords.m149044).apply(CachedAtoms.CachedCompound14 ?? (CachedAtoms.CachedCompound14 = SingletonList(CachedAtoms.OneValue)), null, globals);
			// Recordset release uses CachedCompound08, 07 and 06 for variable, prog id and field.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recordsetRelease = EvaluateRelease(env, globals, CachedAtoms.CachedCompound08 ?? (CachedAtoms.CachedCompound08 = SingletonList(CachedAtoms.RecordsetVariableName)), CachedAtoms.CachedCompound07 ?? (CachedAtoms.CachedCompound07 = SingletonList(CachedAtoms.RecordSetProgId)), CachedAtoms.CachedCompound06 ?? (CachedAtoms.CachedCompound06 = SingletonList(CachedAtoms.RecordsetsFieldName)));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable connectionMarker = env.lookupVariable(Keywords.m149044).apply(CachedAtoms.CachedCompound14 ?? (CachedAtoms.CachedCompound14 = SingletonList(CachedAtoms.OneValue)), null, globals);
			// Connection release uses CachedCompound05, 39 and 04. The cache slots are not
			// numbered in sequence, so check CachedAtoms before reusing an index.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable connectionRelease = EvaluateRelease(env, globals, CachedAtoms.CachedCompound05 ?? (CachedAtoms.CachedCompound05 = SingletonList(CachedAtoms.ConnectionVariableName)), CachedAtoms.CachedCompound39 ?? (CachedAtoms.CachedCompound39 = SingletonList(CachedAtoms.ConnectionProgId)), CachedAtoms.CachedCompound04 ?? (CachedAtoms.CachedCompound04 = SingletonList(CachedAtoms.ConnectionsFieldName)));
			// Nesting from the outside in: m148024( z1148527( disposing, m148128( four items ) )
			// ).
			return sequence.apply(condition.apply(disposing.crossCons(body.apply(recordsetMarker.crossCons(recordsetRelease.crossCons(connectionMarker.crossCons(connectionRelease.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Routed from closureid 0. Builds m148024 over a body of two items. The first applies
		/// m148140 to DisposeName and Globals.TRUE. The second applies m148140 to a m148184 pair
		/// (GarbageCollectorName, SuppressFinalizeName) followed by MeKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.m148128).apply(env.lookupVariable(Keywords.m148140).apply(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound13 ?? (CachedAtoms.CachedCompound13 = SingletonList(CachedAtoms.DisposeName)), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.m148140).apply(env.lookupVariable(Keywords.m148184).apply(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound12 ?? (CachedAtoms.CachedCompound12 = SingletonList(CachedAtoms.GarbageCollectorName)), null, globals).crossCons(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound11 ?? (CachedAtoms.CachedCompound11 = SingletonList(CachedAtoms.SuppressFinalizeName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1148061).apply(CachedAtoms.CachedCompound10 ?? (CachedAtoms.CachedCompound10 = SingletonList(CachedAtoms.MeKeyword)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Selects the switch branch in apply. Values 0 to 3 have branches. Any other value leaves
		/// head1 and rV null, skips the fallback check, and so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env, passed to the base class, and cid are
		/// kept.
		/// </summary>
		public EvaluationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Each branch matches only when args is Compound.nil by reference; an empty list built
		/// separately would not match. A non-empty args sets head1 to the empty-stream sentinel,
		/// and the fallback after the switch then handles exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rV = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable head1 = null;
			bool tmp = false;
			switch (closureid) {
				case 3 :
					tmp = ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (tmp) {
						// The environment is extended with the head of PairFrame.nil before the
						// form is built, and the form is evaluated in that extended environment.
						head1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rV = EvaluateHeadOfNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) head1.getHead()), globals);
					} else {
						head1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2 :
					tmp = ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (tmp) {
						head1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rV = EvaluateTailOfNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) head1.getHead()), globals);
					} else {
						head1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1 :
					tmp = ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (tmp) {
						head1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rV = EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) head1.getHead()), globals);
					} else {
						head1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0 :
					tmp = ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (tmp) {
						head1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rV = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) head1.getHead()), globals);
					} else {
						head1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Fallback for unmatched arguments. An exp equal by reference to Keywords.z1148023
			// yields the empty stream. A SymbolAtom is returned unchanged. Anything else throws
			// OutOfTheLanguageException carrying exp.
			tmp = ((object) head1 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (tmp) {
				tmp = ((object) exp == (object) Keywords.z1148023);
				if (!(tmp)) {
					tmp = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!(tmp)) {
						throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} else {
						rV = exp;
					}
				} else {
					rV = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return rV;
		}
		/// <summary>
		/// Copies keep the same closureid but bind to the given env. Passing null for globals has
		/// no effect, because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new EvaluationClosure(closureid, env, null);
		}
	}
}
