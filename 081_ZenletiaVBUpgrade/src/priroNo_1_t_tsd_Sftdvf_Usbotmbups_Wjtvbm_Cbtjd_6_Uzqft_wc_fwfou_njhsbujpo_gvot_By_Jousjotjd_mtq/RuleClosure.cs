/*
 * Implements four rewrite rules in one closure, and the closureid chosen at construction decides
 * which one apply runs. Each rule matches its argument list through a chain of small methods. Each
 * method either tests a functor or a list length and adds bindings to a Frame, or returns
 * KStream.theEmptyStream when the match fails. On success, the head frame is adjoined to the
 * closure's environment. A body method then builds the result by looking up rule functions in that
 * environment and applying them to lists built with crossCons. When nothing matches, apply decides
 * the result from the expression it was given.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	/// <summary>
	/// A closure over an Environment whose apply behaviour depends only on closureid (0 to 3). The
	/// call method resumes work that apply or InterleaveExpansion deferred.
	/// </summary>
	[Serializable]
	public class RuleClosure: ClosureAtom
	{
		#region  Constructors 
		/// <summary>
		/// The globals argument is not stored; only the environment, which goes to the base class,
		/// and the rule id are kept.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		#endregion 
		#region  Methods 
		/// <summary>
		/// Rule 3 entry. Matches exactly two arguments, for example (e s), binding EventParamName
		/// to e and Args to s. Any other length yields the empty stream, so apply falls through to
		/// its fallback.
		/// </summary>
		public Flowable BindPair(Compound exp, Environment env, Globals globals)
		{
			Frame env1 = PairFrame.nil;
			// Length 2 is the only accepted shape; each addBinding result is reassigned so both
			// bindings end up in the returned frame.
			if (exp.Length() == 2)
			{
				env1 = env1.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
				exp = exp.cdr;
				env1 = env1.addBinding(new Binding(SymbolRegistry.Args, exp.car));
				exp = exp.cdr;
				return env1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Run(Environment env, Globals globals)
		{
			return this.RunBody(env, globals);
		}
		
		/// <summary>
		/// Expects Args to hold a segment whose single element is a VbArg form with three fields.
		/// If it matches, it emits Segment applied to one Def form built from Node, a constructor
		/// call and a dotted identifier using EventParamName; otherwise Segment is applied to an
		/// empty list.
		/// </summary>
		public Flowable RunBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Args).getHead();
			Flowable p = null;
			Frame join = PairFrame.nil;
			// The match starts from an empty frame, so the only names adjoined are F1, Type1 and
			// Node from BindTriple.
			if ((p = this.ExpandSegment(exp, join, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p.getHead());
				// The cached one-element lists in SymbolAtomTable are created on first use and
				// reused afterwards, so every later call shares the same Compound instance.
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Node).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150059 == null?SymbolAtomTable.z1150059 = new Compound((Sexp) SymbolAtomTable.m150058, (Compound) Compound.nil):SymbolAtomTable.z1150059, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.z1150061 == null?SymbolAtomTable.z1150061 = new Compound((Sexp) SymbolAtomTable.m150060, (Compound) Compound.nil):SymbolAtomTable.z1150061, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// No bindings are needed for the empty result, but an empty frame is still
				// adjoined so both branches use an env of the same shape.
				p = PairFrame.nil;
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
			}
		}

		/// <summary>
		/// Non-segment values for Args, such as a plain atom, fail the match here.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.ExpandSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The test passes only for a one-element list: () fails because it is nil, and (a b) fails
		/// because its cdr is not nil.
		/// </summary>
		public Flowable ExpandSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.ExpandFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The checker returns null when the expression is not a VbArg form. Otherwise the cdr of
		/// the matched form, which holds its fields, goes to BindTriple.
		/// </summary>
		public Flowable ExpandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return this.BindTriple(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three fields, binding them in order to F1, Type1 and Node. Only Node is
		/// read later by RunBody.
		/// </summary>
		public Flowable BindTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Node, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 2 entry. Accepts a one-element argument list and binds its element to Exp.
		/// </summary>
		public Flowable BindSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Computes the new parameter form first, forcing every solution so NewParam holds a
		/// settled value. It then passes the original Exp together with NewParam to
		/// ChangeCalleventparams.
		/// </summary>
		public Flowable DefineAndSolve(Environment env, Globals globals)
		{
            env.defineVariable(SymbolRegistry.NewParam, this.EvaluateHead(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Tries to read Exp as a call form. If it matches, Params decides the output in
		/// EvaluateRest. If it does not match, the result is the constructor form wrapped in
		/// NewKeyword with an empty ParamKeyword.
		/// </summary>
		public Flowable EvaluateHead(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Exp).getHead();
			Flowable p = null;
			Frame cframe = PairFrame.nil;
			// InterleaveExpansion merges two match attempts, one for CallKeyword and one for
			// Funcall. Only the head frame is used, so a single binding of FunctionRef and Params
			// drives the rest.
			if ((p = this.InterleaveExpansion(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p.getHead());
				return this.EvaluateRest(env, globals);
			}
			else
			{
				p = PairFrame.nil;
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150067 == null?SymbolAtomTable.z1150067 = new Compound((Sexp) SymbolAtomTable.m150066, (Compound) Compound.nil):SymbolAtomTable.z1150067, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// A Params segment holding exactly one item, such as (a), binds Node to a and yields
		/// ParamKeyword(a). Any other count, such as () or (a b), yields ParamKeyword with no
		/// arguments.
		/// </summary>
		public Flowable EvaluateRest(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Params).getHead();
			Flowable p = null;
			if ((p = this.ExpandSegmentFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150067 == null?SymbolAtomTable.z1150067 = new Compound((Sexp) SymbolAtomTable.m150066, (Compound) Compound.nil):SymbolAtomTable.z1150067, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.Node).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				p = PairFrame.nil;
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150067 == null?SymbolAtomTable.z1150067 = new Compound((Sexp) SymbolAtomTable.m150066, (Compound) Compound.nil):SymbolAtomTable.z1150067, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Params is always bound as a SegmentAtom by BindSegment or BindTail, so the type test
		/// passes in that path, and the element count decides the branch.
		/// </summary>
		public Flowable ExpandSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				return this.BindSegmentItem(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Node, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second match attempt is wrapped in a GenericPromise with label 1, which call later
		/// turns into ExpandInterleave. That attempt runs only when the interleaved stream needs
		/// it.
		/// </summary>
		public Flowable InterleaveExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame join = cframe;
			Flowable firstExpression = null;
			firstExpression = this.ExpandFirst(exp, cframe, env, globals);
			// The captured state array is ordered exp, frame, env, globals, and call casts the
			// entries back in that order.
			return firstExpression.interleave(new GenericPromise(this, 1, new object[]{exp, join, env, globals}));
		}
		public Flowable ExpandInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandAltFunctor2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a Funcall form and hands the cdr of the matched form to ExpandRest.
		/// </summary>
		public Flowable ExpandAltFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
			{
				return this.ExpandRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element becomes FunctionRef and the remaining elements become Params. A form
		/// with no elements fails, for example (f a b) gives FunctionRef=f and Params=segment (a
		/// b).
		/// </summary>
		public Flowable ExpandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The iseg argument is not read; Params wraps the remaining list as a SegmentAtom with a
		/// nil tail.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches a CallKeyword form and splits it the same way the Funcall branch does.
		/// </summary>
		public Flowable ExpandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
			{
				return this.ExpandTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like ExpandRest: (f) gives FunctionRef=f and an empty Params segment, while an empty
		/// list returns the empty stream.
		/// </summary>
		public Flowable ExpandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rule 1 entry. Accepts exactly one argument, which must be a VbSubDecl form.
		/// </summary>
		public Flowable ExpandSevenArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.ExpandSevenFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSevenFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return this.BindSevenArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A VbSubDecl must carry exactly seven fields, bound in the order Modifiers, Type,
		/// MethodName, Args, Imps, Body, HandlesName. SolveSevenArgs rebuilds the declaration in
		/// that same order, so the two lists must stay aligned.
		/// </summary>
		public Flowable BindSevenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrites Body in place, then builds a new VbSubDecl from all seven bindings. It wraps
		/// that declaration with a two-entry VbArg segment, passes both to
		/// ChangeRubyEventParamsToWfcEvents, and finally to Seq.
		/// </summary>
		public Flowable SolveSevenArgs(Environment env, Globals globals)
		{
            env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTreeViewNodeActionParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
			// Both VbArg entries start with Globals.FALSE and differ only in their constructor
			// list and trailing operand.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA == null?SymbolAtomTable.CachedListA = new Compound((Sexp) SymbolAtomTable.ListItemA, (Compound) Compound.nil):SymbolAtomTable.CachedListA, null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150067 == null?SymbolAtomTable.z1150067 = new Compound((Sexp) SymbolAtomTable.m150066, (Compound) Compound.nil):SymbolAtomTable.z1150067, null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 entry, matching the same two-argument shape as BindPair.
		/// </summary>
		public Flowable BindAltPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RunAlt(Environment env, Globals globals)
		{
			return this.RunAltBody(env, globals);
		}
		
		/// <summary>
		/// Follows the same matching and Segment/Def construction as RunBody, reached through the
		/// Alt chain of methods.
		/// </summary>
		public Flowable RunAltBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Args).getHead();
			Flowable p = null;
			Frame join = PairFrame.nil;
			if ((p = this.ExpandAltSegment(exp, join, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Node).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150059 == null?SymbolAtomTable.z1150059 = new Compound((Sexp) SymbolAtomTable.m150058, (Compound) Compound.nil):SymbolAtomTable.z1150059, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.z1150061 == null?SymbolAtomTable.z1150061 = new Compound((Sexp) SymbolAtomTable.m150060, (Compound) Compound.nil):SymbolAtomTable.z1150061, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				p = PairFrame.nil;
				env = env.adjoin((Frame) p.getHead());
				return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
			}
		}

		public Flowable ExpandAltSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.ExpandAltSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-element test as ExpandSingle: only a list with exactly one item continues.
		/// </summary>
		public Flowable ExpandAltSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.ExpandAltFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return this.BindAltTriple(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Three fields are required and bound as F1, Type1 and Node, mirroring BindTriple.
		/// </summary>
		public Flowable BindAltTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Node, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		#endregion 
		/// <summary>
		/// Selects the rule in apply and is carried over by getcopy; values outside 0 to 3 select
		/// no rule.
		/// </summary>
		public int closureid;
		
		/// <summary>
		/// Resumes deferred work by label: label 0 comes from the flatmap in apply's rule 1, and
		/// label 1 comes from the promise in InterleaveExpansion.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 0:
					
					// Each frame from the flatmap is adjoined to the closure's environment. The
					// result is passed through the static InternalFunction.addjoinresult field
					// before SolveSevenArgs receives it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = this.SolveSevenArgs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					res = this.ExpandInterleave((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return res;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid. If its match fails, the result depends on exp:
		/// CallXOperator gives no solutions, a SymbolAtom is returned unchanged, and anything else
		/// throws.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable val_Renamed = null;
			Flowable dontExpand = null;
			// If closureid is outside 0 to 3, dontExpand stays null, the fallback test fails, and
			// null is returned.
			switch (closureid)
			{
				
				case 3: 
					dontExpand = this.BindPair(args, env, globals);
					if (dontExpand != KStream.theEmptyStream)
					{
						val_Renamed = this.Run(env.adjoin((Frame) dontExpand.getHead()), globals);
					}
					
					break;
				
				case 2: 
					dontExpand = this.BindSingle(args, env, globals);
					if (dontExpand != KStream.theEmptyStream)
					{
						val_Renamed = this.DefineAndSolve(env.adjoin((Frame) dontExpand.getHead()), globals);
					}
					
					break;
				
				case 1: 
					dontExpand = this.ExpandSevenArgs(args, env, globals);
					if (dontExpand != KStream.theEmptyStream)
					{
						// Without CallXOperator only the first matching frame is solved. With it,
						// every frame in the stream is solved lazily through flatmap and call
						// label 0.
						if (exp != SymbolRegistry.CallXOperator)
						{
							val_Renamed = this.SolveSevenArgs(env.adjoin((Frame) dontExpand.getHead()), globals);
						}
						else
						{
							// The globals are captured in the state array because call receives
							// only the label, the state and one frame.
							val_Renamed = dontExpand.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					
					break;
				
				case 0: 
					dontExpand = this.BindAltPair(args, env, globals);
					if (dontExpand != KStream.theEmptyStream)
					{
						val_Renamed = this.RunAlt(env.adjoin((Frame) dontExpand.getHead()), globals);
					}
					
					break;
				}
			// Reached only when the chosen rule's first match step returned the empty stream.
			if (dontExpand == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					val_Renamed = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol is passed back as it is, so the caller receives the unapplied form
					// instead of an error.
					val_Renamed = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return val_Renamed;
		}
		
		/// <summary>
		/// Returns a new closure with the same rule bound to a different environment. Passing null
		/// for globals has no effect because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
	}
}
