/*
 * Rewrites one expression argument into new expression trees using one of four rules, chosen by
 * the closure's id, in an environment extended with that argument bound to Exp. Rules 1 to 3 first
 * match the argument against a call pattern: the Call or Funcall keyword, then a function
 * reference, a cancel argument and any remaining arguments. That matcher returns lazy streams of
 * binding frames, and its deferred steps re-enter the class through call with a numeric label.
 * Each body defines working variables in a fixed order, then builds its output by applying
 * procedures looked up in the environment, such as Seq, New, Dot and Id. Constant argument lists
 * are built on first use and cached in static slots of CachedCompounds, and several slots are
 * shared between rules.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Closure whose apply runs one of four rules, 0 to 3, chosen by closureid. Each rule has its
	/// own numbered set of matcher methods, and call maps continuation labels back to them.
	/// </summary>
	[System.Serializable]
	public  class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0 runs MatchArgs0 then Body0, 1 runs MatchArgs1 then Body1,
		/// and so on up to 3. getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env goes to the base class, and cid becomes closureid.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a deferred matcher step. Labels 0, 2 and 4 are the promises made by
		/// MatchCallOperator1, 2 and 3: their state holds the operator expression, the frame as it
		/// was before matching, the environment and globals, and they try the Funcall keyword.
		/// Labels 1, 3 and 5 are the functions MatchCallElements1, 2 and 3 flatmap over operator
		/// frames: their state holds the list after the operator, the environment and globals, and
		/// the frame arrives as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 5:
					result = MatchCallRest3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = MatchFuncallKeyword3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					result = MatchCallRest2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = MatchFuncallKeyword2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result = MatchCallRest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					result = MatchFuncallKeyword1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			// A label not listed above returns null.
			return result;
		}
		
		/// <summary>
		/// Matches args against the rule's one-argument pattern. On success, the body runs in env
		/// extended with the resulting frame, where Exp is bound; the head of the match result is
		/// cast to Frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
			switch (closureid)
			{
				case 3:
					tmp = MatchArgs3(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = Body3(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				case 2:
					tmp = MatchArgs2(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = Body2(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				case 1:
					tmp = MatchArgs1(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = Body1(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				case 0:
					tmp = MatchArgs0(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						result = Body0(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
			}
			// When the arguments don't fit, the result depends on exp: the CallX operator gives
			// the empty stream, any other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException. For example, two arguments with a plain symbol as exp
			// return that symbol.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the rule id and takes the new environment; null is passed for globals
		/// because the constructor doesn't read them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, which it binds to Exp in a fresh frame.
		/// The test reads as "not empty and the tail is empty". So (x) gives a frame with Exp = x,
		/// while () or (x y) give the empty stream.
		/// </summary>
		public Flowable MatchArgs3(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// CancelExp is defined first with Nop applied to no arguments; this is the value kept when
		/// the call pattern fails. Then ComputeNewParams3 runs, and on a match it reassigns
		/// CancelExp to the bound Cancel. If the two defines were swapped, the Nop value would
		/// overwrite the matched one.
		/// </summary>
		public Flowable Body3(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.NewParams, ComputeNewParams3(env, globals))).forceAllSolutions();
			// Returns Seq over three items in this order: LogAmpersandGetEwi applied to
			// LogmFunctionParameterRemoved, EventName and CancelName; Rem applied to CancelExp;
			// and ChangeCallEventParams applied to Exp and NewParams.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp) CachedCompounds.EventName).crossCons(((Sexp) CachedCompounds.CancelName).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.CancelExp).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matches the first solution of Exp against the call pattern, starting from an empty
		/// frame. On success the first frame is adjoined so that FunctionRef, Cancel and Rest are
		/// visible to BuildNewParams3. Otherwise NewParams becomes the empty compound.
		/// </summary>
		public Flowable ComputeNewParams3(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable exchange = null;
			Frame frame = PairFrame.nil;
			if (!((exchange = MatchCall3(head, frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) exchange.getHead());
				return BuildNewParams3(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// First reassigns CancelExp to the matched Cancel argument, which Body3 then passes to
		/// Rem. It then builds New applied to two items: Constructor of the cell event-args type
		/// name, and Param of two zero values.
		/// </summary>
		public Flowable BuildNewParams3(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.Cancel)).forceAllSolutions();
			Flowable proc1 = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable proc2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			// If the static slot is empty, the list is built and stored back, so later calls reuse
			// the same Compound. Slot 38 holds a one-element list containing the type name.
			Compound args2 = (Compound) CachedCompounds.EventCompoundSlot38;
			if (args2 == null)
			{
				args2 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot38 = args2;
			}
			Flowable par1 = proc2.apply(args2, null, globals);
			Flowable proc3 = env.lookupVariable(SymbolTable2.ParamKeyword);
			Compound args4 = (Compound) CachedCompounds.EventCompoundSlot27;
			if (args4 == null)
			{
				// Slot 27 holds the two-element list of zero values that Param receives.
				args4 = new Compound(CachedCompounds.ZeroValue, new Compound(CachedCompounds.ZeroValue, Compound.nil));
				CachedCompounds.EventCompoundSlot27 = args4;
			}
			return proc1.apply(par1.crossCons(proc3.apply(args4, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Returns the empty stream when wfeCheckExpression returns null. Otherwise its result is
		/// treated as a Compound whose elements are matched in turn.
		/// </summary>
		public Flowable MatchCall3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallElements3((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the operator first. For each frame that match yields, a deferred function with
		/// label 5 matches the remaining elements through call and MatchCallRest3, and flatmap
		/// joins the resulting streams. An empty list matches nothing.
		/// </summary>
		public Flowable MatchCallElements3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchCallOperator3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two elements after the operator: the first binds FunctionRef, the second
		/// binds Cancel, and whatever follows, possibly nothing, becomes the Rest segment. For
		/// example, (f c a b) yields FunctionRef = f, Cancel = c and Rest over (a b), while (f)
		/// yields the empty stream.
		/// </summary>
		public Flowable MatchCallRest3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over the remaining list, which may be empty. The extended
		/// frame itself is returned as the match result.
		/// </summary>
		public Flowable BindRestSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Tries the Call keyword now and the Funcall keyword later. The promise with label 4 runs
		/// MatchFuncallKeyword3 with the frame as it was before, and interleave merges the frames
		/// of both alternatives. An operator equal to neither keyword yields the empty stream.
		/// </summary>
		public Flowable MatchCallOperator3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf0 = cframe;
			Flowable op = null;
			op = MatchCallKeyword3(exp, cframe, env, globals);
			return op.interleave(new GenericPromise(this, 4, new object[] { exp, cf0, env, globals }));
		}
		
		/// <summary>
		/// Matches when exp equals the Funcall keyword, either directly or as the expression inside
		/// a typed expression. The frame comes back unchanged because the keyword binds nothing.
		/// </summary>
		public Flowable MatchFuncallKeyword3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchFuncallKeyword3, but for the Call keyword. This is the alternative
		/// MatchCallOperator3 tries first.
		/// </summary>
		public Flowable MatchCallKeyword3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same one-element pattern as MatchArgs3, binding Exp.
		/// </summary>
		public Flowable MatchArgs2(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same steps, order and Seq result as Body3; only ComputeNewParams2 differs.
		/// </summary>
		public Flowable Body2(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.NewParams, ComputeNewParams2(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(((Sexp) CachedCompounds.EventName).crossCons(((Sexp) CachedCompounds.CancelName).crossCons((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.CancelExp).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same matching as ComputeNewParams3, handing the adjoined environment to BuildNewParams2
		/// on success.
		/// </summary>
		public Flowable ComputeNewParams2(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable exchange = null;
			Frame frame = PairFrame.nil;
			if (!((exchange = MatchCall2(head, frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) exchange.getHead());
				return BuildNewParams2(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// After reassigning CancelExp to the matched Cancel, builds New over two items. The first
		/// is Constructor of the row event-args type name. The second is Param of
		/// ValInArray(Dot(Id(object name of Exp), Id(Rows)), zero).
		/// </summary>
		public Flowable BuildNewParams2(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.Cancel)).forceAllSolutions();
			Flowable proc1 = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable proc2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound args2 = (Compound) CachedCompounds.EventCompoundSlot28;
			if (args2 == null)
			{
				args2 = new Compound(CachedCompounds.RowEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot28 = args2;
			}
			Flowable par1 = proc2.apply(args2, null, globals);
			Flowable proc3 = env.lookupVariable(SymbolTable2.ParamKeyword);
			Flowable proc4 = env.lookupVariable(SymbolTable2.ValInArrayKeyword);
			Flowable proc5 = env.lookupVariable(SymbolTable2.DotKeyword);
			// The object name comes from the whole Exp argument, which stays visible through the
			// adjoined environment.
			Flowable proc6 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RubyCallGetObjectName).apply(env.lookupVariable(SymbolTable2.Exp).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			Flowable proc7 = env.lookupVariable(SymbolTable2.IdKeyword);
			// Slot 33 is shared with Body0 and Body1, so whichever runs first creates the Rows
			// list.
			Compound args8 = (Compound) CachedCompounds.EventCompoundSlot33;
			if (args8 == null)
			{
				args8 = new Compound(CachedCompounds.RowsName, Compound.nil);
				CachedCompounds.EventCompoundSlot33 = args8;
			}
			return proc1.apply(par1.crossCons(proc3.apply(proc4.apply(proc5.apply(proc6.crossCons(proc7.apply(args8, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) CachedCompounds.ZeroValue).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same checks as MatchCall3, continuing into rule 2's element matcher.
		/// </summary>
		public Flowable MatchCall2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallElements2((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like MatchCallElements3, but the deferred rest match uses label 3, which call routes to
		/// MatchCallRest2.
		/// </summary>
		public Flowable MatchCallElements2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchCallOperator2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same FunctionRef, Cancel and Rest binding as MatchCallRest3, with the same two-element
		/// minimum.
		/// </summary>
		public Flowable MatchCallRest2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment over what remains, possibly empty, and returns the frame.
		/// </summary>
		public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Call keyword first, then the Funcall keyword through the promise with label 2, merged by
		/// interleave.
		/// </summary>
		public Flowable MatchCallOperator2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf0 = cframe;
			Flowable op = null;
			op = MatchCallKeyword2(exp, cframe, env, globals);
			return op.interleave(new GenericPromise(this, 2, new object[] { exp, cf0, env, globals }));
		}
		
		/// <summary>
		/// Funcall keyword test, direct or inside a typed expression; binds nothing.
		/// </summary>
		public Flowable MatchFuncallKeyword2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Call keyword test, direct or inside a typed expression; binds nothing.
		/// </summary>
		public Flowable MatchCallKeyword2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same one-element pattern as MatchArgs3, binding Exp.
		/// </summary>
		public Flowable MatchArgs1(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines CancelExp from Nop, then defines GridReference as RubyCallGetObjectName applied
		/// to Exp. Every Id(GridReference) built below looks it up, so GridReference must be
		/// defined first.
		/// </summary>
		public Flowable Body1(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.GridReference, env.lookupVariable(SymbolTable2.RubyCallGetObjectName).apply(env.lookupVariable(SymbolTable2.Exp).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// env0 and env are the same environment; NewVarName is defined in it once all the
			// pieces below are built.
			Environment env0 = env;
			SymbolAtom v = SymbolTable2.NewVarName;
			// GetNewVarDeclCached will receive four items: the cancel event-arg name, Constructor
			// of the data-row-change event-args type, a New expression, and the row-correction
			// name.
			Flowable p0 = env.lookupVariable(SymbolTable2.GetNewVarDeclCached);
			StringAtom a0 = CachedCompounds.CancelEventArgName;
			Flowable p1a = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound args0a = (Compound) CachedCompounds.EventCompoundSlot29;
			if (args0a == null)
			{
				args0a = new Compound(CachedCompounds.DataRowChangeEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot29 = args0a;
			}
			Flowable p0a = p1a.apply(args0a, null, globals);
			Flowable p3a = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable p4a = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			// Slot 29 was filled just above if it was empty, so this lookup reuses that compound.
			Compound args0b = (Compound) CachedCompounds.EventCompoundSlot29;
			if (args0b == null)
			{
				args0b = new Compound(CachedCompounds.DataRowChangeEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot29 = args0b;
			}
			Flowable p3 = p4a.apply(args0b, null, globals);
			Flowable p5 = env.lookupVariable(SymbolTable2.ParamKeyword);
			Flowable p6 = env.lookupVariable(SymbolTable2.ValInArrayKeyword);
			Flowable p7a = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p8 = env.lookupVariable(SymbolTable2.CastKeyword);
			Flowable p9a = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p10a = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.GridReference).crossCons((Flowable) Compound.nil), null, globals);
			Flowable p11a = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args12a = (Compound) CachedCompounds.EventCompoundSlot35;
			if (args12a == null)
			{
				args12a = new Compound(CachedCompounds.DataSourceName, Compound.nil);
				CachedCompounds.EventCompoundSlot35 = args12a;
			}
			// p9 is Dot(Id(GridReference), Id(DataSource)).
			Flowable p9 = p9a.apply(p10a.crossCons(p11a.apply(args12a, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p12 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound args12b = (Compound) CachedCompounds.EventCompoundSlot34;
			if (args12b == null)
			{
				args12b = new Compound(CachedCompounds.DataTableTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot34 = args12b;
			}
			// p6a is Cast of p9 to Constructor of the data table type name.
			Flowable p6a = p8.apply(p9.crossCons(p12.apply(args12b, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p13a = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args2 = (Compound) CachedCompounds.EventCompoundSlot33;
			if (args2 == null)
			{
				args2 = new Compound(CachedCompounds.RowsName, Compound.nil);
				CachedCompounds.EventCompoundSlot33 = args2;
			}
			// p7 is Dot(p6a, Id(Rows)).
			Flowable p7 = p7a.apply(p6a.crossCons(p13a.apply(args2, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p14 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p15 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p16 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.GridReference).crossCons((Flowable) Compound.nil), null, globals);
			Flowable p17 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args17 = (Compound) CachedCompounds.EventCompoundSlot32;
			if (args17 == null)
			{
				args17 = new Compound(CachedCompounds.CurrentCellName, Compound.nil);
				CachedCompounds.EventCompoundSlot32 = args17;
			}
			// p15a is Dot(Id(GridReference), Id(CurrentCell)).
			Flowable p15a = p15.apply(p16.crossCons(p17.apply(args17, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p18 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args18 = (Compound) CachedCompounds.EventCompoundSlot31;
			if (args18 == null)
			{
				args18 = new Compound(CachedCompounds.RowIndexName, Compound.nil);
				CachedCompounds.EventCompoundSlot31 = args18;
			}
			// p6b is ValInArray(p7, Dot(p15a, Id(RowIndex))). It becomes the first Param item, and
			// Id of the delete action name is the second.
			Flowable p6b = p6.apply(p7.crossCons(p14.apply(p15a.crossCons(p18.apply(args18, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p19 = env.lookupVariable(SymbolTable2.IdKeyword);
			// The New expression passed as the third item is New(Constructor(data-row-change
			// event-args type), Param(p6b, Id(delete action))). NewParams is then taken from
			// ComputeNewParams1.
			Compound args19 = (Compound) CachedCompounds.EventCompoundSlot30;
			if (args19 == null)
			{
				args19 = new Compound(CachedCompounds.DataRowActionDeleteName, Compound.nil);
				CachedCompounds.EventCompoundSlot30 = args19;
			}
			((Sexp) env0.defineVariable(v, p0.apply(((Sexp) a0).crossCons(p0a.crossCons(p3a.apply(p3.crossCons(p5.apply(p6b.crossCons(p19.apply(args19, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) CachedCompounds.RowCorrectionName).crossCons((Flowable) Compound.nil)))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.NewParams, ComputeNewParams1(env, globals))).forceAllSolutions();
			// Returns Seq over a single item: ChangeCallEventParams applied to Exp and
			// Id(NewVarName). It refers to the declared variable by name rather than repeating the
			// built expression.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// On a call-pattern match, reassigns CancelExp to the matched Cancel and returns what
		/// setVariable returns; otherwise it returns the empty compound. Unlike rules 2 and 3, no
		/// parameter expression is built here.
		/// </summary>
		public Flowable ComputeNewParams1(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable exchange = null;
			Frame frame = PairFrame.nil;
			if (!((exchange = MatchCall1(head, frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) exchange.getHead());
				return env.setVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.Cancel));
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Same checks as MatchCall3, continuing into rule 1's element matcher.
		/// </summary>
		public Flowable MatchCall1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallElements1((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallElements1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The deferred rest match uses label 1, which call routes to MatchCallRest1.
				return MatchCallOperator1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same FunctionRef, Cancel and Rest binding as MatchCallRest3.
		/// </summary>
		public Flowable MatchCallRest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			checking = (exp == Compound.nil);
			if (!checking)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment over what remains, possibly empty, and returns the frame.
		/// </summary>
		public Flowable BindRestSegment1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchCallOperator1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf0 = cframe;
			Flowable op = null;
			op = MatchCallKeyword1(exp, cframe, env, globals);
			// Call keyword first, then the Funcall keyword through the promise with label 0,
			// merged by interleave.
			return op.interleave(new GenericPromise(this, 0, new object[] { exp, cf0, env, globals }));
		}
		
		/// <summary>
		/// Funcall keyword test, direct or inside a typed expression; binds nothing.
		/// </summary>
		public Flowable MatchFuncallKeyword1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Call keyword test, direct or inside a typed expression; binds nothing.
		/// </summary>
		public Flowable MatchCallKeyword1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolTable2.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same one-element pattern as MatchArgs3, binding Exp.
		/// </summary>
		public Flowable MatchArgs0(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolTable2.Exp, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs without call-pattern matching. It defines GridReference from Exp, builds and
		/// defines NewParams, and returns ChangeCallEventParams applied to Exp and NewParams, with
		/// no Seq around it.
		/// </summary>
		public Flowable Body0(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.GridReference, env.lookupVariable(SymbolTable2.RubyCallGetObjectName).apply(env.lookupVariable(SymbolTable2.Exp).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			Environment env0 = env;
			// NewParams will be New over two items: Constructor of the
			// WinFormsDataRowChangeEventArgsTypeName type, and a Param with the same shape Body1
			// builds for its New expression.
			SymbolAtom atm0 = SymbolTable2.NewParams;
			Flowable p0 = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable p1 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound args0 = (Compound) CachedCompounds.EventCompoundSlot36;
			if (args0 == null)
			{
				args0 = new Compound(CachedCompounds.WinFormsDataRowChangeEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot36 = args0;
			}
			Flowable p0a = p1.apply(args0, null, globals);
			Flowable p1a = env.lookupVariable(SymbolTable2.ParamKeyword);
			Flowable p2 = env.lookupVariable(SymbolTable2.ValInArrayKeyword);
			Flowable p3a = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p4 = env.lookupVariable(SymbolTable2.CastKeyword);
			Flowable p5a = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p6 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.GridReference).crossCons((Flowable) Compound.nil), null, globals);
			Flowable p7b = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args8 = (Compound) CachedCompounds.EventCompoundSlot35;
			if (args8 == null)
			{
				args8 = new Compound(CachedCompounds.DataSourceName, Compound.nil);
				CachedCompounds.EventCompoundSlot35 = args8;
			}
			// p5 is Dot(Id(GridReference), Id(DataSource)), and p2a below casts it to Constructor
			// of the data table type name.
			Flowable p5 = p5a.apply(p6.crossCons(p7b.apply(args8, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p9a = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound args10 = (Compound) CachedCompounds.EventCompoundSlot34;
			if (args10 == null)
			{
				args10 = new Compound(CachedCompounds.DataTableTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot34 = args10;
			}
			Flowable p2a = p4.apply(p5.crossCons(p9a.apply(args10, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p11 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args12 = (Compound) CachedCompounds.EventCompoundSlot33;
			if (args12 == null)
			{
				args12 = new Compound(CachedCompounds.RowsName, Compound.nil);
				CachedCompounds.EventCompoundSlot33 = args12;
			}
			// p12 is Dot(p2a, Id(Rows)).
			Flowable p12 = p3a.apply(p2a.crossCons(p11.apply(args12, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p13 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p14 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable p15 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.GridReference).crossCons((Flowable) Compound.nil), null, globals);
			Flowable p16 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args17 = (Compound) CachedCompounds.EventCompoundSlot32;
			if (args17 == null)
			{
				args17 = new Compound(CachedCompounds.CurrentCellName, Compound.nil);
				CachedCompounds.EventCompoundSlot32 = args17;
			}
			Flowable p14a = p14.apply(p15.crossCons(p16.apply(args17, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p17 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args18 = (Compound) CachedCompounds.EventCompoundSlot31;
			if (args18 == null)
			{
				args18 = new Compound(CachedCompounds.RowIndexName, Compound.nil);
				CachedCompounds.EventCompoundSlot31 = args18;
			}
			// p13a is ValInArray(p12, Dot(Dot(Id(GridReference), Id(CurrentCell)), Id(RowIndex))).
			// It is the first Param item, followed by Id of the delete action name.
			Flowable p13a = p2.apply(p12.crossCons(p13.apply(p14a.crossCons(p17.apply(args18, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable p18 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound args19 = (Compound) CachedCompounds.EventCompoundSlot30;
			if (args19 == null)
			{
				args19 = new Compound(CachedCompounds.DataRowActionDeleteName, Compound.nil);
				CachedCompounds.EventCompoundSlot30 = args19;
			}
			((Sexp) env0.defineVariable(atm0, p0.apply(p0a.crossCons(p1a.apply(p13a.crossCons(p18.apply(args19, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			// NewParams is looked up only after the define above, so the returned expression holds
			// the value just built.
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons((Flowable) Compound.nil)), null, globals);
		}
	}
}
