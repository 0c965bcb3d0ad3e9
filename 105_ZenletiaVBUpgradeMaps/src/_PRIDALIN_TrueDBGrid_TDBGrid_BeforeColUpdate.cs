/*
 * Turns one bound value into a call to a handler for the "CellUpdating" event. `apply` binds the
 * incoming arguments into the closure's environment under the `z1773` pattern, then hands the new
 * environment to the dispatcher. The dispatcher takes the head of that binding and tries two
 * functor checks in a fixed order, `m778` first and then `m784`. Whichever matches first decides
 * which argument list is passed to the handler found under `z1779`. If neither matches, the result
 * is the nil list.
 */
using System;
using System.Windows.Forms;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SymbolTable = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx;
using LazySymbolTable = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeColUpdate: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_BeforeColUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment env = null;
			// The binding must be made before dispatch, because the dispatcher reads `z1773` back
			// out of this environment rather than out of `args`.
			env = MUtils.mmpat(SymbolTable.z1773, args, this.env);
			
			return i__nilx__mf0_env_col_terminator_globals(env, globals);
		}

		public Flowable i__nilx__mf0_env_col_terminator_globals(Environment env, Globals globals)
		{

			// Only the head of the bound value is examined; if it would satisfy both functor
			// checks, the `m778` branch wins because it is tried first.
			Sexp head = env.lookupVariable(SymbolTable.z1773).getHead();
			Flowable newSf = null;
			// Matching starts from an empty `PairFrame`; a successful match returns this same
			// frame, and it is adjoined to `env` before any lookup.
			Frame newpf = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)(newSf = i__nilx__mf15_exp_newpf_env_globals(head, newpf, env, globals)) != (object)KStream.theEmptyStream) {
				{
					env = env.adjoin((Frame) (object) newSf.getHead());
					Flowable handler = env.lookupVariable(SymbolTable.z1779);
					QuotedAtom eventHeader = new QuotedAtom ((Sexp) SymbolTable.m780);
					QuotedAtom eventName = new QuotedAtom (new StringAtom("CellUpdating"));
					QuotedAtom senderType = new QuotedAtom (new StringAtom("Object"));
					Flowable argsTypeBuilder = env.lookupVariable(SymbolTable.z1825);
					Flowable executor = MUtils.the_sexecuting(SymbolTable.m42, env.lookupVariable(SymbolTable.z143));
					Compound executorArgs;
					// The executor's argument list is built once from `z1849` and stored in
					// `LazySymbolTable.m850`, so every later call reuses that same `Compound`
					// instance.
					if ((object)LazySymbolTable.m850 != null) {
						executorArgs = LazySymbolTable.m850;
					}
					else {
						executorArgs = new Compound((Sexp) LazySymbolTable.z1849, (Compound) Compound.nil);
						LazySymbolTable.m850 = executorArgs;
					}
					// The handler gets a five-element list: the quoted header, "CellUpdating",
					// "Object", the result of `argsTypeBuilder` applied to a one-element list
					// holding the executor's result, and the quoted `z1781`.
					return handler.apply(((Sexp) eventHeader).crossCons(((Sexp) eventName).crossCons(((Sexp) senderType).crossCons(argsTypeBuilder.apply(executor.apply(executorArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) new QuotedAtom ((Sexp) SymbolTable.z1781)).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
				}
			}
			else
			{
				if ((object)(newSf = i__nilx__mf26_exp_newpf_env_globals(head, newpf, env, globals)) != (object)KStream.theEmptyStream) {
					{
						env = env.adjoin((Frame) (object) newSf.getHead());
						// The fallback branch passes a shorter three-element list: the quoted
						// `z1785`, "CellUpdating" and the quoted `z1853`.
						return env.lookupVariable(SymbolTable.z1779).apply(((Sexp) new QuotedAtom ((Sexp) SymbolTable.z1785)).crossCons(((Sexp) new QuotedAtom (new StringAtom("CellUpdating"))).crossCons(((Sexp) new QuotedAtom ((Sexp) SymbolTable.z1853)).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
					}
				}
				else
				{
					// Neither functor matched, so no handler is called.
					return ((Compound) Compound.nil);
				}
			}
		}
		public Flowable i__nilx__mf26_exp_newpf_env_globals(Sexp exp, Frame newpf, Environment env, Globals globals)
		{
			{

				// A non-null result from the check is cast to `Compound`, and its `cdr` alone
				// decides the match; null yields the empty stream.
				if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable.m784)) != null) {
					return i__nilx__mf30_cdr_newpf_env_globals(((Compound) exp).cdr, newpf, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable i__nilx__mf30_cdr_newpf_env_globals(Compound cdr, Frame newpf, Environment env, Globals globals)
		{

			// The match succeeds only when nothing follows the functor. A head with the functor
			// alone has a nil `cdr` and returns the frame unchanged, while any extra element gives
			// the empty stream.
			if ((object)cdr == (object)Compound.nil) {
				return newpf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable i__nilx__mf15_exp_newpf_env_globals(Sexp exp, Frame newpf, Environment env, Globals globals)
		{
			{

				// This checks against `m778`, the functor that selects the five-argument handler
				// call.
				if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable.m778)) != null) {
					return i__nilx__mf19_cdr_newpf_env_globals(((Compound) exp).cdr, newpf, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable i__nilx__mf19_cdr_newpf_env_globals(Compound cdr, Frame newpf, Environment env, Globals globals)
		{

			if ((object)cdr == (object)Compound.nil) {
				return newpf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	} // /class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeColUpdate
} // namespace Zenletia.VBUpgrade.Maps
