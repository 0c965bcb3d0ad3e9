/*
 * Rewrites a call-form expression held in the Expression variable. It matches the expression
 * against patterns and emits replacement forms through functions looked up in the evaluation
 * environment. Evaluate hands off to DispatchExpression, which tries three matchers in a fixed
 * order; for the CallType shape it runs ExecuteCallType, which copies Form into FormUnload, may
 * replace FormUnload through a DotWithType match, derives Parent from it, and then emits either a
 * Call/Dot/Id form or a logged not-upgraded form. Matchers return a Frame of new bindings on
 * success or KStream.theEmptyStream on failure, and callers adjoin the first frame to the
 * environment before continuing. Steps share state only through environment variables such as
 * Form, FormUnload and Parent, plus two argument lists cached in static fields of
 * ControlNameTable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	[System.Serializable]
	public partial class CondAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches a one-element argument list and binds its sole element to
		/// ParserSymbols.Expression in a fresh frame. For (a) it returns the frame {Expression: a};
		/// for () or (a b) it returns theEmptyStream, which callers treat as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads as "exp is non-nil and exp.cdr is nil", so exp holds exactly
			// one element.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				// theEmptyStream is compared by reference throughout this class, so a failed match
				// must return this exact object and not some other empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point of the closure. DispatchExpression reads its input from the environment
		/// rather than from parameters, so Expression must already be bound in env before this
		/// runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DispatchExpression(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of the Expression binding is examined; any further solutions in
			// that stream are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable object_ = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The matchers are tried in order, and the first one that does not return
			// theEmptyStream wins. An expression that fits more than one pattern is handled by the
			// earliest, so reordering these branches changes which executor runs. Each matcher
			// starts from the empty PairFrame.nil.
			if ((object) (object_ = ExpandRestFunctor(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is adjoined, so the executor sees only
				// the bindings of the first solution.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) object_.getHead());
				return ExecuteAndDispatch(env, globals);
			}
			else if ((object) (object_ = ExpandFunctorBody(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) object_.getHead());
				return ExecuteFunctorBody(env, globals);
			}
			else if ((object) (object_ = MatchCallType(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) object_.getHead());
				return ExecuteCallType(env, globals);
			}
			else
			{
				// When none of the three patterns matches, the result is Compound.nil rather than
				// an exception, so an unrecognised expression produces an empty list.
				object_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Handles an expression matched as CallType, in three steps that must run in this order.
		/// First FormUnload is defined with the value of Form. Next, ResolveFormUnloadTarget
		/// overwrites FormUnload with setVariable. Last, ResolveParentAndEmit reads the final
		/// FormUnload. forceAllSolutions makes the first two calls evaluate now, since only their
		/// effect on env matters and their results are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCallType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormUnload, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form))).forceAllSolutions();
			// Forced so that the setVariable on FormUnload has already happened when
			// ResolveParentAndEmit reads it.
			ResolveFormUnloadTarget(env, globals).forceAllSolutions();
			return ResolveParentAndEmit(env, globals);
		}
		/// <summary>
		/// Derives the parent of the unload target and emits the replacement. The nested call
		/// evaluates GetOnlyType on FormUnload, passes that through MUtils.the_sexecuting with
		/// LPrint and applies the result with no arguments. That value becomes the single argument
		/// of GetAncestorAllSources. The outer crossCons(nil) turns each solution into a
		/// one-element list, the shape BindParent accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveParentAndEmit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetAncestorAllSources)
				.apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.LPrint, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetOnlyType)
				.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormUnload)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
					.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// BindParent binds Parent to the element inside the first solution's one-element list;
			// only the first solution takes part in this check.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable environment = BindParent((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) pattvar_1.getHead(), env, globals);

			// A failed Parent binding does not count as a non-match; it raises
			// OutOfTheLanguageException carrying ControlNameTable.LetName.
			if ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == (object) environment)
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.LetName);


			// With exactly one solution, the emission runs directly on env extended by that Parent
			// frame. With several, the whole stream is flatmapped through a
			// GenericInternalFunction step that captures env and globals, so each solution is
			// handled there instead.
			if (pattvar_1.isSingletonStream())
				return EmitForFormType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) environment.getHead()), globals);
			else return pattvar_1.flatmap(new GenericInternalFunction(this, 56, new object[] { env, globals }));
		}
		/// <summary>
		/// Chooses the replacement for the unload. When the condition holds, it returns CallKeyword
		/// applied to one argument: DotKeyword applied to ToRes of Form and IdKeyword of the cached
		/// list (CloseName). Otherwise it returns what EmitNotUpgradedUnload builds, which also
		/// logs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitForFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			// The first half of the condition calls EqualPredicate with two arguments. One is the
			// only-type of FormUnload, computed the same way as in ResolveParentAndEmit; the other
			// is ControlNameTable.FormName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.EqualPredicate)
				.apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.LPrint, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetOnlyType)
				.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormUnload)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
					.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
					.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.FormName)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			// The equality result is flatmapped through a GenericInternalFunction step, and only
			// the head of that stream is compared by reference with Globals.FALSE. Any other
			// value, including non-boolean ones, selects the Call/Dot/Id branch.
			if ((object) cond.flatmap(new GenericInternalFunction(this, 55, new object[] { env, globals })).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// These lookups fetch emitter functions from the environment, so the output
				// depends on what the caller's env binds to CallKeyword, DotKeyword, ToRes and
				// IdKeyword.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.CallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_2 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_3 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.ToRes)
					.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
				// UnsetCompound14 is a static cache. The one-element list (CloseName) is built on
				// first use, and every later call reuses that same Compound object.
				if ((object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound14 != null)
					args = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound14;
				else
				{
					args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.CloseName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound14 = args;
				}
				// Read inside out: IdKeyword(args) and ToRes(Form) become the two arguments of
				// DotKeyword, and that result becomes the single argument of CallKeyword. Each
				// crossCons(nil) closes an argument list.
				result = pattvar_1.apply(pattvar_2.apply(pattvar_3.crossCons(pattvar_4.apply(args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else result = EmitNotUpgradedUnload(env, globals);
			return result;
		}
		/// <summary>
		/// Continues a condition after an earlier test produced arg. A symbolic arg is rejected
		/// with UnknownErrorException. Any non-FALSE arg is returned as is, short-circuiting like
		/// an or. When arg is FALSE, the result is FALSE if Parent satisfies NullPredicate, and
		/// otherwise the outcome of IsParentFormType. That value then passes through another
		/// GenericInternalFunction step with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueParentFormCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable object_, object_1;

				// NullPredicate is called on the one-element list (Parent). Any result other than
				// FALSE makes object_1 FALSE; a FALSE result makes it TRUE. This guard keeps
				// IsParentFormType from running when NullPredicate accepts Parent.
				if ((object) env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.NullPredicate)
					.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Parent)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					object_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					object_1 = object_;
				}
				else object_1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// object_1 acts as the left side of an and: FALSE stops here, while TRUE defers to
				// IsParentFormType.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable object_2 = (object) object_1.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					: IsParentFormType(env, globals);
				return object_2.flatmap(new GenericInternalFunction(this, 54, new object[] { env, globals }));
			}
			else return arg;
		}
		/// <summary>
		/// Reports whether the name derived from Parent is a form type name. The name comes from
		/// GetCompleteName run with SymbolTableName through MUtils.the_sexecuting. Returns
		/// Globals.TRUE when MatchFormTypeName yields a frame and Globals.FALSE when it returns
		/// theEmptyStream; the frame's bindings are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsParentFormType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of the complete-name stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetCompleteName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.SymbolTableName)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Parent).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_1 = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((object) (pattvar_1 = MatchFormTypeName(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				pattvar_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Matches exp against the form type names as a stream of alternatives. The VbFormTypeName
		/// test runs here, and its result is interleaved with a GenericPromise that captures exp,
		/// the original frame, env and globals for the remaining alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe0 keeps the incoming frame so that the promised alternative starts from the
			// same bindings as the first test.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;

			f = MatchVbFormTypeName(exp, cframe, env, globals);
			return f
				.interleave(new GenericPromise(this, 53, new object[] { exp, cframe0, env, globals }));
		}
		/// <summary>
		/// Returns cframe unchanged, adding no bindings, only when exp is equalp to
		/// ControlNameTable.VbMdiFormTypeName; any other value gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbMdiFormTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.VbMdiFormTypeName)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Returns cframe unchanged, adding no bindings, only when exp is equalp to
		/// ControlNameTable.VbFormTypeName; any other value gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbFormTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.VbFormTypeName)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Guard on a condition value. A symbolic value raises UnknownErrorException because the
		/// condition must reduce to a constant. FALSE and every other constant come back as the
		/// same object passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else return arg;
		}
		/// <summary>
		/// Builds the replacement when EmitForFormType's condition is FALSE. It first calls LogEwi
		/// with three arguments: LogmObjNotUpgraded, UnloadName, and the result of GetExpr with
		/// FormatExpression applied to Form. It then returns CallKeyword(DotKeyword(ToRes(Form),
		/// IdKeyword((UnloadName)))). That is the same shape as EmitForFormType's other branch,
		/// with UnloadName in place of CloseName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitNotUpgradedUnload(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the logging call run immediately even though its result is
			// discarded.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.LogEwi)
				.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.LogmObjNotUpgraded)
					.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnloadName)
						.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetExpr, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormatExpression))
							.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
							.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.CallKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_2 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_3 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.ToRes)
				.apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattvar_4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			// UnsetCompound15 caches (UnloadName) the same way UnsetCompound14 caches (CloseName):
			// the list is built on the first call and then shared by all later calls.
			if ((object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound15 != null)
				args = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound15;
			else
			{
				args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnloadName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ControlNameTable.UnsetCompound15 = args;
			}
			return pattvar_1.apply(pattvar_2.apply(pattvar_3.crossCons(pattvar_4.apply(args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Uses the same single-element test as BindExpression but binds ParserSymbols.Parent.
		/// ResolveParentAndEmit turns the theEmptyStream result into an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Parent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets FormUnload from the head of Form. If Form has the DotWithType shape, FormUnload
		/// becomes DotType applied to the value of GetFirstElementFromWithExpressionStack (called
		/// with no arguments), followed by the arguments bound to Exp. Otherwise FormUnload is set
		/// to Form itself. setVariable updates the binding that ExecuteCallType defined beforehand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFormUnloadTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of Form is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable object_ = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((object) (object_ = MatchDotWithType(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) object_.getHead());
				// crossAppend splices the elements of Exp into the argument list instead of
				// nesting them. If the Exp segment holds (a b), the call is DotType(first, a, b),
				// where first is the GetFirstElementFromWithExpressionStack result.
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormUnload, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.DotType).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.GetFirstElementFromWithExpressionStack).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
					.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Exp)
						.crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			}
			else
			{
				object_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) object_.getHead());
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.FormUnload, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Form));
			}
		}
		/// <summary>
		/// Recognises a compound whose functor is ParserSymbols.DotWithType, using
		/// WfeHelper.wfeFunctorCheckExpression; a null result means no match. On success, the
		/// arguments after the functor are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotWithType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked result, which is then cast to Compound so that its
			// cdr can be read.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.DotWithType)) != null)
			{
				return MatchDotWithTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotWithTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list is passed both as the list to bind and as the start of the
			// segment.
			return BindExpSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Exp to a SegmentAtom that spans exp up to Compound.nil, capturing the whole
		/// remaining argument list. This step has no failure branch, and an empty list gives an
		/// empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Recognises a compound whose functor is ParserSymbols.CallType and matches its arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.CallType)) != null)
			{
				return MatchCallTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least two arguments. The first is bound to XSymbol and the second must match
		/// ParamListType. Everything after the second is passed on as exp.cdr, together with env
		/// and globals, to a GenericInternalFunction step that receives each frame from the
		/// param-list match. Example: (x (ParamListType p)) binds XSymbol to x, matches the param
		/// list, and passes Compound.nil on as the rest; (x) alone gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchParamListType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 52, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns cframe unchanged only for a one-element list whose element is equalp to
		/// Globals.TRUE. Nil, longer lists or any other element give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Recognises a ParamListType compound and hands its arguments to MatchParamListSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq.ParserSymbols.ParamListType)) != null)
			{
				return MatchParamListSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one element. Nil or a list of two or more gives theEmptyStream; the
		/// single element is matched by MatchParamListElement with the current frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return MatchParamListElement(exp.car, cframe, env, globals);
		}
	}
}
