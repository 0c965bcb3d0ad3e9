/*
 * Implements one rule clause as a closure atom. With closure id 0, apply checks that the argument
 * list has exactly five elements, binds them in a new frame, and passes them on as a five-element
 * list to the function bound to SelectiveRuleAdodbFieldValueTransformation. BuildFrame and
 * InvokeBody share data only through that frame, which apply layers onto the closure's captured
 * environment between the two calls. When the argument count is wrong, apply inspects its second
 * argument instead.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq {
	
	
	[System.Serializable()]
	public class AddStatementsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// When exp has exactly five elements, builds a frame binding them in order to Block,
		/// Reference, DummyValue, RefStr and Assignment, so for (a b c d e) Block gets a and
		/// Assignment gets e. Any other length, including zero, yields theEmptyStream, which apply
		/// tests for by reference; env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 5)) {
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Block, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Reference, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DummyValue, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RefStr, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Assignment, exp.car));
				exp = exp.cdr;
				return frm;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Reads the five bindings back from env, so env must already contain BuildFrame's
			// frame, rebuilds them as a list in the same order ending in Compound.nil, and applies
			// the transformation to it with a null second argument.
			return env.lookupVariable(RuleSymbols.SelectiveRuleAdodbFieldValueTransformation).apply(env.lookupVariable(RuleSymbols.Block).crossCons(env.lookupVariable(RuleSymbols.Reference).crossCons(env.lookupVariable(RuleSymbols.DummyValue).crossCons(env.lookupVariable(RuleSymbols.RefStr).crossCons(env.lookupVariable(RuleSymbols.Assignment).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		
		public int closureid = 0;
		
		public AddStatementsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tm = null;
			bool test;
			int tempPc = closureid;
			if ((tempPc == 0)) {
				tm = this.BuildFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), @env, globals);
				test = ((object)(tm) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if (!(test)) {
					// The env here is the one given to the base constructor; the frame taken from
					// the head of tm is adjoined to it so InvokeBody's lookups find the five
					// bindings.
					result = this.InvokeBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tm.getHead()))), globals);
				}
			}
			test = !(((object)(tm) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
			if (!(test)) {
				// Runs when tm is theEmptyStream, that is, when the arity check failed: the
				// CallXOperator symbol, compared by reference, gives an empty stream, any other
				// symbol is returned as is, and anything else raises OutOfTheLanguageException.
				test = ((object)(@exp) == (object)(RuleSymbols.CallXOperator));
				if (test) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					test = (@exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (test) {
						result = @exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(@exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the closure id but captures the given environment; globals is passed as
		/// null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq.AddStatementsClosure(this.closureid, env, null);
		}
	}
}
