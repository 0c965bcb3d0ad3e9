/*
 * Implements four Kablok rewrite rules over parsed VB declarations in one closure type, with
 * closureid choosing the rule. Each rule pattern-matches its argument list into a Frame of symbol
 * bindings, then evaluates a body in the closure's environment extended by that frame to build a
 * new VB form. Matching is split into nested helpers that return either a Frame or
 * KStream.theEmptyStream. Where one step can yield several frames, the next step is chained
 * through flatmap or interleave using GenericInternalFunction or GenericPromise objects, whose
 * integer labels route back into call. The evaluators read pattern variables by SymbolRegistry
 * symbol and define new ones in the same extended environment, so the order of their
 * defineVariable and setVariable calls matters.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	
	/// <summary>
	/// Closure whose closureid, set at construction and carried over by getcopy, picks the rule
	/// that apply runs: 0 pairs MatchWfcEventArgs with EvalWfcEventBody, 1 pairs
	/// MatchFetchRowStyleArgs with EvalFetchRowStyleBody, 2 pairs MatchKeyEventArgs with
	/// EvalKeyEventBody, and 3 pairs MatchCallEventArgs with EvalCallEventBody.
	/// </summary>
	[System.Serializable()]
	public class EventParamsClosure : ClosureAtom
	{
		
		/// <summary>
		/// Only env is passed to the base class; the globals parameter is neither stored nor used
		/// here, so callers can pass null for it.
		/// </summary>
		public EventParamsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Rule selector read by apply. An id outside 0 to 3 matches no case, leaves frames and res
		/// both null, and apply then returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Rule 3 accepts exactly one argument. For example, the list (x) binds Exp to x, while an
		/// empty list or one with two or more items yields the empty stream, which apply treats as
		/// no match.
		/// </summary>
		public Flowable MatchCallEventArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Compares by reference with Compound.nil; the cdr test rejects any argument list
			// longer than one item.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				// The single binding made here is the frame that apply adjoins before calling
				// EvalCallEventBody.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines ColArgs as a NewKeyword form built from a Constructor form over the one-item
		/// list CachedListH and an empty ParamKeyword form. It then passes (Exp ColArgs) to
		/// whatever ChangeCalleventparams is bound to. CachedListH is created on first use and
		/// reused afterwards. ColArgs must be defined first, and the define is forced with
		/// forceAllSolutions, because the return statement looks it up.
		/// </summary>
		public Flowable EvalCallEventBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(SymbolRegistry.ColArgs, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListH ?? (SymbolAtomTable.CachedListH = new Compound((Sexp) SymbolAtomTable.ListItemH, (Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			
			// The rule's result is whatever ChangeCalleventparams returns; the ColArgs definition
			// itself is discarded once it has been forced.
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 2 accepts exactly one argument, which must be a VbSubDecl form with exactly seven
		/// parts. The check runs through MatchKeyEventSubDecl and then BindKeyEventSubDeclParts,
		/// starting from an empty frame.
		/// </summary>
		public Flowable MatchKeyEventArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchKeyEventSubDecl(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchKeyEventSubDecl(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is treated as the VbSubDecl form:
			// it is cast to Compound, and its cdr, the parts after the head, is matched. A null
			// result means no match.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindKeyEventSubDeclParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly seven parts and binds them by position as Modifiers, Type, MethodName,
		/// Args, Imps, Body and HandlesName. EvalKeyEventBody rebuilds the declaration in this same
		/// slot order. Six or eight parts give the empty stream.
		/// </summary>
		public Flowable BindKeyEventSubDeclParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				// Each addBinding result is kept in cframe, and exp steps one cdr forward, so
				// every binding reads the next part in order.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs in the environment extended by the key-event frame. EventArgsName must be defined
		/// before NewBody, because BuildKeyEventBody looks it up. Each define is forced with
		/// forceAllSolutions before the next statement runs, so the later lookups see it.
		/// </summary>
		public Flowable EvalKeyEventBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(SymbolRegistry.EventArgsName, (Flowable) SymbolAtomTable.ListItemC)).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolRegistry.NewArgsDecls, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Compound) Compound.nil, null, globals).crossCons(((Sexp) SymbolAtomTable.NilOperand).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListH ?? (SymbolAtomTable.CachedListH = new Compound((Sexp) SymbolAtomTable.ListItemH, (Compound) Compound.nil))), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemC).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolRegistry.NewBody, BuildKeyEventBody(env, globals))).forceAllSolutions();
			
			// Rebuilds the VbSubDecl with the same seven slots bound in BindKeyEventSubDeclParts,
			// but with NewArgsDecls in place of Args and NewBody in place of Body. Modifiers,
			// Type, MethodName, Imps and HandlesName pass through unchanged.
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgsDecls).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.NewBody).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable) Compound.nil))))))), null, globals);
		}
		
		/// <summary>
		/// Turns the old three-parameter list into local definitions read from the event-args
		/// parameter, then wraps the original body. Args must be a SegmentAtom holding exactly
		/// three VbArg forms of three parts each, whose third parts bind ColIndexName, KeyAsciiName
		/// and CancelNameText. If the shape does not match, Body is returned unchanged.
		/// </summary>
		public Flowable BuildKeyEventBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the Args value is matched.
			Sexp args = env.lookupVariable(SymbolRegistry.Args).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			// The match may yield no frames; when it yields some, only the first frame is used.
			if ((object) (res = MatchKeyEventParamSegment(args, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Adjoining brings ColIndexName, KeyAsciiName, CancelNameText, F1 to F3 and Type1
				// to Type3 into scope for the lookups below.
				env = env.adjoin((Frame) res.getHead());
				// seq is looked up once here and applied at the end to the four built statements.
				Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
				
				Flowable colIndexDef = env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ColIndexName).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListI ?? (SymbolAtomTable.CachedListI = new Compound((Sexp) SymbolAtomTable.ListItemI, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
				
				// The initialiser for KeyAsciiName depends on GenerateCsharp. When its head is
				// anything other than Globals.FALSE, Dot(Id(EventArgsName), Id(K)) is wrapped in a
				// Cast to Integer(). Otherwise the same Dot form is passed to a Funcall of Id(J).
				Flowable keyAsciiDef = env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.KeyAsciiName).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals).crossCons(((object) env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != (object) Globals.FALSE ? env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListK ?? (SymbolAtomTable.CachedListK = new Compound((Sexp) SymbolAtomTable.ListItemK, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.Funcall).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListJ ?? (SymbolAtomTable.CachedListJ = new Compound((Sexp) SymbolAtomTable.ListItemJ, (Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListK ?? (SymbolAtomTable.CachedListK = new Compound((Sexp) SymbolAtomTable.ListItemK, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)).crossCons((Flowable) Compound.nil))), null, globals);
				
				// Builds a Def of CancelNameText as Integer(), initialised from a Conditional over
				// Dot(Id(EventArgsName), Id(L)) with ListItemF and ListItemG as its other two
				// operands.
				Flowable cancelDef = env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.CancelNameText).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListL ?? (SymbolAtomTable.CachedListL = new Compound((Sexp) SymbolAtomTable.ListItemL, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemF).crossCons(((Sexp) SymbolAtomTable.ListItemG).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
				
				// The original Body is spliced into a Seq with crossAppend and placed in a Try.
				// The Try's Finally part assigns Dot(Id(EventArgsName), Id(L)) from
				// NotEqual(Id(CancelNameText), ListItemG), writing back the same member that
				// cancelDef reads.
				Flowable tryBlock = env.lookupVariable(SymbolRegistry.Try).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Catches).apply(env.lookupVariable(SymbolRegistry.Finally).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListL ?? (SymbolAtomTable.CachedListL = new Compound((Sexp) SymbolAtomTable.ListItemL, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.CancelNameText).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemG).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				
				// The order matters for the generated code: the three definitions come before
				// tryBlock, so both the body and its Finally part can use the locals they declare.
				return seq.apply(colIndexDef.crossCons(keyAsciiDef.crossCons(cancelDef.crossCons(tryBlock.crossCons((Flowable) Compound.nil)))), null, globals);
			}
			
			// No-match path: an empty frame is adjoined, so the lookup returns the caller's Body
			// as it was.
			cframe = PairFrame.nil;
			env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(SymbolRegistry.Body);
		}
		
		/// <summary>
		/// The parameter list must be a SegmentAtom; its segmentValue is the plain list of
		/// parameters matched next.
		/// </summary>
		public Flowable MatchKeyEventParamSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchKeyEventParams(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First of three steps. The first parameter is matched as the column-index VbArg, and
		/// every frame it yields continues, through flatmap and call label 11, into
		/// MatchKeyAsciiAndCancelParams with the rest of the list. An empty list gives no frames.
		/// </summary>
		public Flowable MatchKeyEventParams(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchColIndexArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second step: matches the next parameter as the KeyAscii VbArg, then continues through
		/// label 10 into MatchCancelParam with whatever is left.
		/// </summary>
		public Flowable MatchKeyAsciiAndCancelParams(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchKeyAsciiArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last step: exactly one parameter must remain, so the whole list must hold exactly three.
		/// A fourth parameter makes this return the empty stream.
		/// </summary>
		public Flowable MatchCancelParam(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCancelArg(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCancelArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindCancelArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the three parts of the cancel VbArg as F3, Type3 and CancelNameText; any other
		/// part count fails.
		/// </summary>
		public Flowable BindCancelArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F3, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type3, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelNameText, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchKeyAsciiArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindKeyAsciiArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the three parts of the KeyAscii VbArg as F2, Type2 and KeyAsciiName; any other
		/// part count fails.
		/// </summary>
		public Flowable BindKeyAsciiArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.KeyAsciiName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchColIndexArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindColIndexArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the three parts of the column-index VbArg as F1, Type1 and ColIndexName; any other
		/// part count fails.
		/// </summary>
		public Flowable BindColIndexArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ColIndexName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 1 expects two arguments: a new argument list and a VbSubDecl. Frames from matching
		/// the first argument are passed, through label 8, to MatchRowStyleSubDeclArg with the
		/// remaining arguments.
		/// </summary>
		public Flowable MatchFetchRowStyleArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				return MatchNewArgList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rejects zero or more than one remaining argument, so the rule accepts exactly two
		/// arguments in all.
		/// </summary>
		public Flowable MatchRowStyleSubDeclArg(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchRowStyleSubDecl(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRowStyleSubDecl(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindRowStyleSubDeclParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Modifiers, Type and MethodName from the first three parts and fails if the list
		/// runs out earlier. The fourth part must be the parameter segment, and frames from it
		/// continue through label 7 into BindSubDeclTail with the parts after it. A matching
		/// declaration therefore has seven parts, as in the key-event rule, but its parameters are
		/// matched one by one.
		/// </summary>
		public Flowable BindRowStyleSubDeclParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool a = exp == Compound.nil;
			if (!a)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
			}
			
			else
			{
				return KStream.theEmptyStream;
			}
			a = exp == Compound.nil;
			if (!a)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car));
				exp = exp.cdr;
			}
			
			else
			{
				return KStream.theEmptyStream;
			}
			a = exp == Compound.nil;
			if (!a)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			
			else
			{
				return KStream.theEmptyStream;
			}
			a = exp == Compound.nil;
			if (!a)
			{
				return MatchRowStyleParamSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly three trailing parts, bound as Imps, Body and Handles. This rule uses
		/// Handles, not HandlesName, and EvalFetchRowStyleBody reads Handles.
		/// </summary>
		public Flowable BindSubDeclTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Handles, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRowStyleParamSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-segment fourth part makes the whole declaration fail to match.
			if (exp is SegmentAtom)
			{
				return MatchSplitParam(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Parameter chain for this rule: the split VbArg, then through label 6 the bookmark VbArg,
		/// then through label 5 exactly one row-style VbArg. The segment must therefore hold
		/// exactly three parameters.
		/// </summary>
		public Flowable MatchSplitParam(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchSplitArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBookmarkParam(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				return MatchBookmarkArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRowStyleParam(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a single remaining parameter is accepted here, which fixes the total at three.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchRowStyleArg(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRowStyleArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return MatchRowStyleArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRowStyleArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanRowStyleName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment-variable scan: St3 is bound to the parts before RowStyleName, which must be the
		/// last part. vseg starts empty, with start and end both at exp, and its end moves forward
		/// with exp each time BindRowStyleName fails. For parts (a b c), (a b c) and (b c) fail,
		/// and at (c) the frame binds St3 to the segment a b and RowStyleName to c.
		/// </summary>
		public Flowable ScanRowStyleName(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame keeps the caller's frame without St3, so a resumed scan binds a fresh segment
			// instead of adding a second St3.
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.St3, (Flowable) vseg));
			
			while ((object) exp != (object) Compound.nil)
			{
				
				if ((object) (res = BindRowStyleName(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					// The first success is combined with interleave and a promise that, through
					// call label 4, rescans from exp.cdr. BindRowStyleName needs exactly one
					// remaining part, so that rescan starts at nil and adds no frames.
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			
			// Any non-empty list has a one-element tail, so the loop always returns for non-empty
			// input. This line runs only for an empty part list and yields the empty stream.
			return BindRowStyleName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element list, binding its single item.
		/// </summary>
		public Flowable BindRowStyleName(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.RowStyleName, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBookmarkArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return MatchBookmarkArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchBookmarkArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanBookmarkName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as ScanRowStyleName, but it binds St2 to the leading parts and BookmarkName to
		/// the last part; call label 3 resumes it.
		/// </summary>
		public Flowable ScanBookmarkName(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.St2, (Flowable) vseg));
			
			while ((object) exp != (object) Compound.nil)
			{
				
				if ((object) (res = BindBookmarkName(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			
			return BindBookmarkName(exp, cframe, env, globals);
		}
		
		public Flowable BindBookmarkName(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.BookmarkName, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSplitArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return MatchSplitArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSplitArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanSplitName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan again, binding St1 to the leading parts and SplitName to the last part; call
		/// label 2 resumes it.
		/// </summary>
		public Flowable ScanSplitName(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.St1, (Flowable) vseg));
			
			while ((object) exp != (object) Compound.nil)
			{
				
				if ((object) (res = BindSplitName(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			
			return BindSplitName(exp, cframe, env, globals);
		}
		
		public Flowable BindSplitName(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SplitName, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the argument-list segment, then, for every frame it yields, binds NewArgList to
		/// the unchanged segment atom through label 1. EvalFetchRowStyleBody puts that atom back as
		/// the declaration's parameter list.
		/// </summary>
		public Flowable MatchNewArgList(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			
			res = MatchNewArgSegment(exp, cframe, env, globals);
			
			return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		
		public Flowable BindNewArgList(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NewArgList, (Flowable) exp));
			return cframe;
		}
		
		public Flowable MatchNewArgSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// Anything other than a SegmentAtom fails, so the rule's first argument must be a
				// segment.
				return MatchSenderAndArgs(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment must hold exactly two items. The first is bound as Sender without any check,
		/// and the second must be a VbArg whose last part becomes ArgsName. For example, (s v) can
		/// match, but (s) and (s v w) cannot.
		/// </summary>
		public Flowable MatchSenderAndArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool a = exp == Compound.nil;
			if (!a)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Sender, (Flowable) exp.car));
				exp = exp.cdr;
			}
			
			else
			{
				return KStream.theEmptyStream;
			}
			// Fails when nothing follows Sender or when more than one item does.
			a = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!a)
			{
				return MatchArgsVbArg(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgsVbArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return MatchArgsVbArgParts(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgsVbArgParts(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanArgsName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the args VbArg, binding Sts to the parts before the last and ArgsName to the last
		/// part; call label 0 resumes it.
		/// </summary>
		public Flowable ScanArgsName(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Sts, (Flowable) vseg));
			
			while ((object) exp != (object) Compound.nil)
			{
				
				if ((object) (res = BindArgsName(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			
			return BindArgsName(exp, cframe, env, globals);
		}
		
		public Flowable BindArgsName(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsName, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Three passes, each reassigning Body with setVariable. If FindId's head for a name and
		/// the current Body is not Globals.FALSE, Body becomes Seq(DefList(Segment(), Segment(Def
		/// ...)), Body...); otherwise it becomes Seq(Nop(), Body...). Each pass wraps the previous
		/// result, so when all three names are found, the SplitName definition comes first, then
		/// BookmarkName, then RowStyleName, then the original statements.
		/// </summary>
		public Flowable EvalFetchRowStyleBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// RowStyleName is typed with a Constructor over CachedListM and initialised from
			// Dot(Id(ArgsName), Id(N)), where ArgsName is the last part of the new args VbArg.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(((object) env.lookupVariable(SymbolRegistry.FindId).apply(env.lookupVariable(SymbolRegistry.RowStyleName).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable) Compound.nil)), null, globals).getHead() != (object) Globals.FALSE ? env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.RowStyleName).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListM ?? (SymbolAtomTable.CachedListM = new Compound((Sexp) SymbolAtomTable.ListItemM, (Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.ArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListN ?? (SymbolAtomTable.CachedListN = new Compound((Sexp) SymbolAtomTable.ListItemN, (Compound) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.Nop).apply((Compound) Compound.nil, null, globals)).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
			
			// BookmarkName gets an Object()-typed Def with no initialiser. The test is written
			// with == FALSE and the branches swapped, which chooses the same way as the pass
			// above.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(((object) env.lookupVariable(SymbolRegistry.FindId).apply(env.lookupVariable(SymbolRegistry.BookmarkName).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable) Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(SymbolRegistry.Nop).apply((Compound) Compound.nil, null, globals) : env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.BookmarkName).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
			
			// SplitName is defined as Long() from Dot(Id(ArgsName), Id(SplitName)), a member of
			// the args parameter with the same name as the local.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(((object) env.lookupVariable(SymbolRegistry.FindId).apply(env.lookupVariable(SymbolRegistry.SplitName).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable) Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(SymbolRegistry.Nop).apply((Compound) Compound.nil, null, globals) : env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.SplitName).crossCons(env.lookupVariable(SymbolRegistry.Long).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.ArgsName).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.SplitName).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
			
			// Rebuilds the declaration with NewArgList, the sender-and-args segment from the first
			// argument, in place of the old parameter segment, and with the rewritten Body. The
			// other five slots come from BindRowStyleSubDeclParts and BindSubDeclTail.
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgList).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.Handles).crossCons((Flowable) Compound.nil))))))), null, globals);
		}
		
		/// <summary>
		/// Rule 0 takes exactly one argument and binds it as SubDecl without checking its shape.
		/// </summary>
		public Flowable MatchWfcEventArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SubDecl, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds a two-item segment, VbArg(FALSE, Constructor(A), NilOperand) followed by
		/// VbArg(FALSE, Constructor(O), ListItemC), and passes it with SubDecl to whatever
		/// ChangeRubyFetchRowStyleEventParamsToWfcEvents is bound to. That shape, a segment of one
		/// item plus a three-part VbArg followed by a declaration, is what MatchFetchRowStyleArgs
		/// accepts, with ListItemC as the last part that would become ArgsName.
		/// </summary>
		public Flowable EvalWfcEventBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ChangeRubyFetchRowStyleEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound((Sexp) SymbolAtomTable.ListItemA, (Compound) Compound.nil))), null, globals).crossCons(((Sexp) SymbolAtomTable.NilOperand).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListO ?? (SymbolAtomTable.CachedListO = new Compound((Sexp) SymbolAtomTable.ListItemO, (Compound) Compound.nil))), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemC).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SubDecl).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label selects the method to resume, and state holds the values
		/// captured when the object was created. For flatmap continuations, arg is the frame from
		/// the previous step; labels 0, 2, 3 and 4 resume a scan and ignore arg. Unlisted labels
		/// return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{
				case 12: 
					// Labels 12 and 9 serve apply's CallXOperator path: each frame is adjoined to
					// the closure's env, held in the static InternalFunction.addjoinresult, and
					// passed to the evaluator, with globals taken from state[0].
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvalKeyEventBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 11: 
					// state holds {remaining parameters, env, globals} as captured by
					// MatchKeyEventParams, and arg is the frame from the column-index match.
					res = MatchKeyAsciiAndCancelParams((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 10: 
					res = MatchCancelParam((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 9: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvalFetchRowStyleBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 8: 
					res = MatchRowStyleSubDeclArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 7: 
					res = BindSubDeclTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 6: 
					res = MatchBookmarkParam((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 5: 
					res = MatchRowStyleParam((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 4: 
					// state[0] is the tail where the previous scan succeeded, so scanning resumes
					// one element further. state[2] is the frame saved before the St3 binding.
					res = ScanRowStyleName((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 3: 
					res = ScanBookmarkName((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 2: 
					res = ScanSplitName((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 1: 
					// state[0] is the whole segment atom captured in MatchNewArgList, not the
					// frame, so NewArgList is bound to the original argument.
					res = BindNewArgList((Sexp) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0: 
					res = ScanArgsName((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				default: 
					break;
				
			}
			return res;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. For rules 3 and 0, and for rules 2 and 1
		/// unless exp is CallXOperator, only the first frame is evaluated. With CallXOperator,
		/// rules 2 and 1 evaluate every frame through flatmap.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			Flowable frames = null;
			
			switch (closureid)
			{
				case 3: 
					frames = MatchCallEventArgs(args, env, globals);
					if ((object) frames != (object) KStream.theEmptyStream)
					{
						res = EvalCallEventBody(env.adjoin((Frame) frames.getHead()), globals);
					}
					break;
				
				case 2: 
					frames = MatchKeyEventArgs(args, env, globals);
					if ((object) frames != (object) KStream.theEmptyStream)
					{
						// Any exp other than CallXOperator evaluates just the head frame, so a
						// match with several frames keeps only its first.
						if ((object) exp != (object) SymbolRegistry.CallXOperator)
						{
							res = EvalKeyEventBody(env.adjoin((Frame) frames.getHead()), globals);
						}
						else
						{
							res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					frames = MatchFetchRowStyleArgs(args, env, globals);
					if ((object) frames != (object) KStream.theEmptyStream)
					{
						if ((object) exp != (object) SymbolRegistry.CallXOperator)
						{
							res = EvalFetchRowStyleBody(env.adjoin((Frame) frames.getHead()), globals);
						}
						else
						{
							res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					frames = MatchWfcEventArgs(args, env, globals);
					if ((object) frames != (object) KStream.theEmptyStream)
					{
						res = EvalWfcEventBody(env.adjoin((Frame) frames.getHead()), globals);
					}
					break;
				
			}
			
			// Fallback on no match: with CallXOperator the empty stream reports failure; a
			// SymbolAtom exp is returned as the value; any other exp raises
			// OutOfTheLanguageException.
			if ((object) frames == (object) KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolRegistry.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Copy with the same rule id bound to the given environment; the constructor ignores
		/// globals, so passing null has no effect.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new EventParamsClosure(closureid, env, null);
		}
	}
}
