/*
 * Turns one bound value into a call to a handler for the "RowDeleting" event. `apply` binds the
 * arguments under `z1773` in the closure's environment, and the dispatcher tests the head of that
 * binding against `m778` and then `m784`. The first match picks the argument list passed to the
 * handler found under `z1779`. When neither matches, the nil list is returned.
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
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeDelete: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_BeforeDelete(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment env = null;
			// The dispatcher reads `z1773` back from this environment, so this binding has to
			// precede it.
			env = MUtils.mmpat(SymbolTable.z1773, args, this.env);
			
			return i__nilx__mf0_env_customCancel_globals(env, globals);
		}

		public Flowable i__nilx__mf0_env_customCancel_globals(Environment env, Globals globals)
		{

			Sexp head = env.lookupVariable(SymbolTable.z1773).getHead();
			Flowable newSf = null;
			Frame newpf = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The `m778` check runs first, so a head satisfying both checks always takes this
			// branch.
			if ((object)(newSf = i__nilx__mf15_exp_newpf_env_globals(head, newpf, env, globals)) != (object)KStream.theEmptyStream) {
				{
					env = env.adjoin((Frame) (object) newSf.getHead());
					// The handler receives five quoted items: the header, "RowDeleting", "Object",
					// the fixed string "System.Data.DataRowChangeEventArgs" and `z1861`. Here the
					// fourth item is a literal, not a value computed at call time.
					return env.lookupVariable(SymbolTable.z1779).apply(((Sexp) new QuotedAtom ((Sexp) SymbolTable.m780)).crossCons(((Sexp) new QuotedAtom (new StringAtom("RowDeleting"))).crossCons(((Sexp) new QuotedAtom (new StringAtom("Object"))).crossCons(((Sexp) new QuotedAtom (new StringAtom("System.Data.DataRowChangeEventArgs"))).crossCons(((Sexp) new QuotedAtom ((Sexp) SymbolTable.z1861)).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
				}
			}
			else
			{
				if ((object)(newSf = i__nilx__mf26_exp_newpf_env_globals(head, newpf, env, globals)) != (object)KStream.theEmptyStream) {
					{
						env = env.adjoin((Frame) (object) newSf.getHead());
						// The fallback passes three quoted items: `z1785`, "RowDeleting" and
						// `m864`.
						return env.lookupVariable(SymbolTable.z1779).apply(((Sexp) new QuotedAtom ((Sexp) SymbolTable.z1785)).crossCons(((Sexp) new QuotedAtom (new StringAtom("RowDeleting"))).crossCons(((Sexp) new QuotedAtom ((Sexp) SymbolTable.m864)).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
					}
				}
				else
				{
					// With no functor matched, the nil list is returned and no handler runs.
					return ((Compound) Compound.nil);
				}
			}
		}

		public Flowable i__nilx__mf26_exp_newpf_env_globals(Sexp exp, Frame newpf, Environment env, Globals globals)
		{
			{

				// A null result means the head is not the `m784` functor. A non-null result is
				// treated as a `Compound` whose `cdr` must be nil.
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

			// For example, a head that is just the functor gives a nil `cdr` and returns the
			// unchanged frame; one trailing element gives the empty stream.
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

				// This checks against `m778`; a match selects the five-argument call with the
				// literal event-args type.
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
	} // /class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeDelete
} // namespace Zenletia.VBUpgrade.Maps
