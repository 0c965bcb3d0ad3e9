/*
 * Implements an interpreted closure whose apply picks one of two bodies by closureid. Both bodies
 * require exactly one argument and bind it to the Cancel symbol in a fresh frame. They then
 * evaluate against the closure's environment extended by that frame. Any other argument count
 * falls back to an empty stream, the expression itself, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq {
	[Serializable()]
	public class StreamClosure: ClosureAtom {
		
		/// <summary>
		/// Selects the body in apply: 1 runs ComposeFlowable and 0 runs ComposeSequence. getcopy
		/// carries it to copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Globals is not stored; only the id and the environment passed to the base are kept.
		/// </summary>
		public  StreamClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable argsProcessed = null;
			switch (closureid) {
				
				case 1:
					argsProcessed = ExtractFirstArgument(args, env, globals);
					if ((argsProcessed != KStream.theEmptyStream)) {
						result = ComposeFlowable(env.adjoin(((Frame)(argsProcessed.getHead()))), globals);
					}
					break;
				
				case 0:
					argsProcessed = BindHeadArgument(args, env, globals);
					if ((argsProcessed != KStream.theEmptyStream)) {
						result = ComposeSequence(env.adjoin(((Frame)(argsProcessed.getHead()))), globals);
					}
					break;
				
				default:
					break;
			}
			// An empty stream here means the arity check failed. For example, two arguments give
			// no frame, so CallXOperator yields an empty stream, a symbol returns itself, and
			// anything else throws.
			if ((argsProcessed == KStream.theEmptyStream)) {
				if ((exp == SymbolTable2.CallXOperator)) {
					result = KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom)) {
						result = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame f = PairFrame.nil;
			// Only a one-element list passes, since a non-nil exp with a nil cdr holds exactly one
			// item. An empty or longer list gives the empty stream instead of a frame.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
				f = f.addBinding(new Binding(SymbolTable2.Cancel, ((Flowable)(exp.car))));
				return f;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ComposeFlowable(Environment env, Globals globals) {
			Flowable procExp1 = env.lookupVariable(SymbolTable2.IfKeyword);
			// Applies Diamond to a two-item list: Id applied to the bound Cancel value, then
			// ZeroValue. The result becomes the If test.
			Flowable procExp2 = env.lookupVariable(SymbolTable2.DiamondKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedCompounds.ZeroValue)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
			Flowable procExp3 = env.lookupVariable(SymbolTable2.FuncallKeyword);
			Flowable procExp4 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable procExp5 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
			Flowable procExp6 = env.lookupVariable(SymbolTable2.IdKeyword);
			// The one-element list holding CancelEditName is built on first use and reused by
			// later calls.
			if ((CachedCompounds.EventCompoundSlot01 == null)) {
				CachedCompounds.EventCompoundSlot01 = new Compound(((Sexp)(CachedCompounds.CancelEditName)), ((Compound)(Compound.nil)));
			}
			Flowable procExp7 = procExp6.apply(CachedCompounds.EventCompoundSlot01, ((Flowable)(null)), globals);
			// Calls If with the test and one branch: Funcall applied to Dot of the new-event
			// object and the Id result for CancelEditName.
			return procExp1.apply(procExp2.crossCons(procExp3.apply(procExp4.apply(procExp5.crossCons(procExp7.crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Same one-argument check and Cancel binding as ExtractFirstArgument, used by body 0.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
			Frame f = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
				f = f.addBinding(new Binding(SymbolTable2.Cancel, ((Flowable)(exp.car))));
				return f;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ComposeSequence(Environment env, Globals globals) {
			// Calls Def with three items: the bound Cancel value, Integer applied to no arguments,
			// and ZeroValue.
			return env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedCompounds.ZeroValue)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals);
		}
		
		public override ClosureAtom getcopy(Environment env) {
			// Rebinds the same body to a new environment. Null globals is passed because the
			// constructor does not keep it.
			return new StreamClosure(this.closureid, env, null);
		}
	}
}
