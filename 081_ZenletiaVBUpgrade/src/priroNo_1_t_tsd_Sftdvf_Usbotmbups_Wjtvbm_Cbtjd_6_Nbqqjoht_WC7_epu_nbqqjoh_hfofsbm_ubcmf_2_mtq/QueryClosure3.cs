/*
 * Rewrites one input expression into a new expression tree, and closureid (0 to 3) picks which
 * rewrite runs. apply first checks that the argument list holds exactly one element. It binds that
 * element under UpgradeSymbols.Expression in a frame adjoined to the closure's environment. The
 * chosen RunQueryStage method matches that expression against a two-operand DotRef form and, for
 * stages 1 to 3, against an AmpAssignOp form holding such a DotRef plus one more value. Matched
 * parts are bound to SymbolX, SymbolY and SymbolZ, and the output is built by applying operator
 * closures looked up from the environment. Clause matching resumes through flatmap callbacks that
 * re-enter call with a label, and several stages lazily fill and then reuse static argument lists
 * in VbMemberAtoms.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// One class serves four rewrites, selected by closureid; getcopy keeps that id when it rebinds
	/// to another environment.
	/// </summary>
	[Serializable]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Accepts only an argument list of exactly one element: the test rejects nil and any list
		/// whose cdr is not nil. For args (e) the result is a new frame binding Expression to e.
		/// For () or (e f) it is the empty stream, which apply reads as a failed argument check.
		/// </summary>
		public Flowable CollectSingleFrame3(Compound exp, Environment env, Globals globals)
		{

			Frame frame;
			frame = PairFrame.nil;
			if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Expression, ((exp.car))));
				return frame;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// apply calls this with an environment that already holds the Expression binding.
		/// </summary>
		public Flowable ExecuteStage3(Environment env, Globals globals)
		{
			return (RunQueryStage3(env, globals));
		}
		/// <summary>
		/// The plain DotRef form is tried first and the AmpAssignOp form second, so a DotRef
		/// expression never reaches the clause matcher. For (DotRef a b) the result is DotOp over
		/// ResArrow(a) and IdOp(SelectionModeName). For an AmpAssignOp with operands (DotRef a b)
		/// and c, the result is the extender call built from a and c.
		/// </summary>
		public Flowable RunQueryStage3(Environment env, Globals globals)
		{

			Sexp expression;
			// The lookup depends on apply having adjoined the CollectSingleFrame3 frame first;
			// getHead takes the single bound value.
			expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable mgtmatch;
			Frame bindings;
			bindings = PairFrame.nil;
			// Failure is detected by identity with the shared empty-stream instance; a successful
			// match returns a frame holding X and Y.
			if(!((((mgtmatch = ResolveStage3Functor((Sexp)expression, bindings, env, globals))) == (KStream.theEmptyStream))))
			{
				// The match frame must be adjoined before the lookups below, since SymbolX is read
				// from env rather than from the frame.
				env = env.adjoin((Frame)mgtmatch.getHead());
				Flowable dotFunction;
				dotFunction = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target;
				target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals);
				Flowable idFunction;
				idFunction = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs;
				// The one-element list (SelectionModeName) is built on first use and stored in the
				// static CompoundSlot007. Later calls from this stage and from stage 1 reuse that
				// same Compound.
				if(VbMemberAtoms.CompoundSlot007 != null)
				{
					memberArgs = VbMemberAtoms.CompoundSlot007;
				}
				else
				{
					memberArgs = new Compound((Sexp)VbMemberAtoms.SelectionModeName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot007 = memberArgs;
				}
				// Each argument list is formed by crossCons onto Compound.nil, so the order of the
				// crossCons calls is the order of the arguments: target first, member identifier
				// second.
				return dotFunction.apply(target.crossCons(idFunction.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Reached only when the DotRef form failed. bindings is still the empty frame, because
			// matching returns extended frames as results instead of reassigning it.
			mgtmatch = ResolveStage3Clauses((Sexp)expression, bindings, env, globals);
			if(!((mgtmatch == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				Flowable extenderFunction;
				// the_sexecuting takes a property name and an object looked up from env. Its
				// result is used as a callable below, as is the ClassRefStr result taken from
				// Helpers.
				extenderFunction = MUtils.the_sexecuting(UpgradeSymbols.UpgradeExtenderProp, env.lookupVariable(UpgradeSymbols.ExtenderManager));
				Flowable classRefFunction;
				classRefFunction = MUtils.the_sexecuting(UpgradeSymbols.ClassRefStr, env.lookupVariable(UpgradeSymbols.Helpers));
				Compound helperArgs;
				// The one-element list (ListBoxHelperName) is built lazily, cached in the static
				// CompoundSlot006, and reused on every later call.
				if(VbMemberAtoms.CompoundSlot006 != null)
				{
					helperArgs = VbMemberAtoms.CompoundSlot006;
				}
				else
				{
					helperArgs = new Compound((Sexp)VbMemberAtoms.ListBoxHelperName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot006 = helperArgs;
				}
				// The extender receives six arguments in this order: the class reference for
				// ListBoxHelperName, ListBoxHelperInstanceName, SelectionModeName, the value bound
				// to X, Globals.FALSE, and GetSelectionMode applied to the value bound to Z.
				return extenderFunction.apply(classRefFunction.apply(helperArgs, null, globals).crossCons(((Sexp)VbMemberAtoms.ListBoxHelperInstanceName).crossCons(((Sexp)VbMemberAtoms.SelectionModeName).crossCons(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(UpgradeSymbols.GetSelectionMode).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
			}
			// If neither form matched, the result is Compound.nil, which is a different value from
			// the empty stream the matchers use for failure.
			return Compound.nil;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not an AmpAssignOp form. Otherwise its
		/// result is cast to Compound, and the operands after the functor are matched clause by
		/// clause.
		/// </summary>
		public Flowable ResolveStage3Clauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) == null))))
			{
				return (ChainStage3Clauses(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the first operand as a DotRef form, then flatmaps each resulting frame through
		/// call with label 2. The state array carries the remaining operands, env and globals. For
		/// operands ((DotRef a b) c), the first step binds X=a and Y=b, and the callback adds Z=c.
		/// An empty operand list gives the empty stream.
		/// </summary>
		public Flowable ChainStage3Clauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp == Compound.nil)))
			{
				return (ExpandStage3Functor((exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Reached through call label 2 with the operands left after the DotRef. Exactly one must
		/// remain, and it is bound to SymbolZ in the frame from the DotRef match. Zero or several
		/// leftovers give the empty stream, which makes the whole AmpAssignOp match fail.
		/// </summary>
		public Flowable BindSingleClause3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((exp.car))));
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same DotRef check as ResolveStage3Functor, but applied to the first operand of an
		/// AmpAssignOp form instead of the whole expression.
		/// </summary>
		public Flowable ExpandStage3Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindFirstPairStage3(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires exactly two operands, bound in order to SymbolX and SymbolY. For (a b) the
		/// frame gains X=a and Y=b, while (a) or (a b c) gives the empty stream.
		/// </summary>
		public Flowable BindFirstPairStage3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the whole expression as a DotRef form; any other shape gives the empty stream,
		/// and RunQueryStage3 then tries the clause form.
		/// </summary>
		public Flowable ResolveStage3Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindSecondPairStage3(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same two-operand binding as BindFirstPairStage3, used for the top-level DotRef.
		/// </summary>
		public Flowable BindSecondPairStage3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same one-element argument check and Expression binding as CollectSingleFrame3.
		/// </summary>
		public Flowable CollectSingleFrame2(Compound exp, Environment env, Globals globals)
		{

			Frame frame;
			frame = PairFrame.nil;
			if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Expression, ((exp.car))));
				return frame;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ExecuteStage2(Environment env, Globals globals)
		{
			return (RunQueryStage2(env, globals));
		}
		/// <summary>
		/// A plain DotRef form becomes a Helpers FunCall naming GetSelectedIndexName. The
		/// AmpAssignOp form becomes a FunCall naming SetSelectedIndexName. Both calls pass
		/// ListBoxHelperName first.
		/// </summary>
		public Flowable RunQueryStage2(Environment env, Globals globals)
		{

			Sexp expression;
			expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable mgtmatch;
			Frame bindings;
			bindings = PairFrame.nil;
			if(!((((mgtmatch = ExpandStage2Functor((Sexp)expression, bindings, env, globals))) == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				// The FunCall callable gets three arguments: ListBoxHelperName,
				// GetSelectedIndexName, and ResArrow applied to the value bound to X.
				return MUtils.the_sexecuting(UpgradeSymbols.FunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbMemberAtoms.ListBoxHelperName).crossCons(((Sexp)VbMemberAtoms.GetSelectedIndexName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
			mgtmatch = ResolveStage2Clauses((Sexp)expression, bindings, env, globals);
			if(!((mgtmatch == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				// A fourth argument is added: ForceType over the IntegerRefType result (called
				// with no arguments) and the value bound to Z. For target a and value c, the list
				// is ListBoxHelperName, SetSelectedIndexName, ResArrow(a),
				// ForceType(IntegerRefType(), c).
				return MUtils.the_sexecuting(UpgradeSymbols.FunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbMemberAtoms.ListBoxHelperName).crossCons(((Sexp)VbMemberAtoms.SetSelectedIndexName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			return Compound.nil;
		}
		/// <summary>
		/// Recognises the AmpAssignOp form for stage 2 and hands its operands to
		/// ChainStage2Clauses.
		/// </summary>
		public Flowable ResolveStage2Clauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) == null))))
			{
				return (ChainStage2Clauses(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same chaining as ChainStage3Clauses, but callback label 1 sends each frame through call
		/// to BindSingleClause2.
		/// </summary>
		public Flowable ChainStage2Clauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp == Compound.nil)))
			{
				return (ExpandStage2Clauses((exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Needs exactly one leftover operand, which becomes SymbolZ; any other count gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleClause2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((exp.car))));
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the first AmpAssignOp operand as a DotRef form.
		/// </summary>
		public Flowable ExpandStage2Clauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindFirstPairStage2(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the two DotRef operands to SymbolX and SymbolY; any length other than two fails.
		/// </summary>
		public Flowable BindFirstPairStage2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Top-level DotRef check for stage 2; on success the operands go to BindSecondPairStage2.
		/// </summary>
		public Flowable ExpandStage2Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindSecondPairStage2(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same two-operand rule as BindFirstPairStage2.
		/// </summary>
		public Flowable BindSecondPairStage2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same one-element argument check and Expression binding as CollectSingleFrame3.
		/// </summary>
		public Flowable CollectSingleFrame1(Compound exp, Environment env, Globals globals)
		{

			Frame frame;
			frame = PairFrame.nil;
			if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Expression, ((exp.car))));
				return frame;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ExecuteStage1(Environment env, Globals globals)
		{
			return (RunQueryStage1(env, globals));
		}
		/// <summary>
		/// The DotRef form yields the same DotOp read as stage 3. The AmpAssignOp form wraps that
		/// read in AssignOp, using GetSelectionMode applied to Z as the assigned value.
		/// </summary>
		public Flowable RunQueryStage1(Environment env, Globals globals)
		{

			Sexp expression;
			expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable mgtmatch;
			Frame bindings;
			bindings = PairFrame.nil;
			if(!((((mgtmatch = ExpandStage1Functor((Sexp)expression, bindings, env, globals))) == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				Flowable dotFunction;
				dotFunction = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target;
				target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals);
				Flowable idFunction;
				idFunction = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs;
				if(VbMemberAtoms.CompoundSlot007 != null)
				{
					memberArgs = VbMemberAtoms.CompoundSlot007;
				}
				else
				{
					memberArgs = new Compound((Sexp)VbMemberAtoms.SelectionModeName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot007 = memberArgs;
				}
				return dotFunction.apply(target.crossCons(idFunction.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Tried only after the DotRef form failed.
			mgtmatch = ResolveStage1Clauses((Sexp)expression, bindings, env, globals);
			if(!((mgtmatch == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				Flowable assignFunction;
				assignFunction = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable dotFunction;
				dotFunction = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target;
				target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals);
				Flowable idFunction;
				idFunction = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs;
				// Shares the static CompoundSlot007 cache with the DotRef branch above and with
				// stage 3.
				if(VbMemberAtoms.CompoundSlot007 != null)
				{
					memberArgs = VbMemberAtoms.CompoundSlot007;
				}
				else
				{
					memberArgs = new Compound((Sexp)VbMemberAtoms.SelectionModeName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot007 = memberArgs;
				}
				// AssignOp receives two arguments: the DotOp result first and GetSelectionMode(Z)
				// second.
				return assignFunction.apply(dotFunction.apply(target.crossCons(idFunction.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.GetSelectionMode).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}
		public Flowable ResolveStage1Clauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)) == null))))
			{
				return (ChainStage1Clauses(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ChainStage1Clauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp == Compound.nil)))
			{
				// Label 0 sends each frame from the DotRef match to BindSingleClause1 via call.
				return (ExpandStage1Clauses((exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the single leftover operand to SymbolZ; any other count gives the empty stream.
		/// </summary>
		public Flowable BindSingleClause1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((exp.car))));
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ExpandStage1Clauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindFirstPairStage1(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Two operands only: the first becomes SymbolX and the second SymbolY.
		/// </summary>
		public Flowable BindFirstPairStage1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ExpandStage1Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindSecondPairStage1(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same two-operand rule as BindFirstPairStage1, used for the top-level DotRef.
		/// </summary>
		public Flowable BindSecondPairStage1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same one-element argument check and Expression binding as CollectSingleFrame3.
		/// </summary>
		public Flowable CollectSingleFrame0(Compound exp, Environment env, Globals globals)
		{

			Frame frame;
			frame = PairFrame.nil;
			if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Expression, ((exp.car))));
				return frame;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable ExecuteStage0(Environment env, Globals globals)
		{
			return (RunQueryStage0(env, globals));
		}
		/// <summary>
		/// Handles only the DotRef form. Any other expression, including an AmpAssignOp form,
		/// returns Compound.nil.
		/// </summary>
		public Flowable RunQueryStage0(Environment env, Globals globals)
		{

			Sexp expression;
			expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable mgtmatch;
			Frame bindings;
			bindings = PairFrame.nil;
			if(!((((mgtmatch = ExpandStage0Functor((Sexp)expression, bindings, env, globals))) == (KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)mgtmatch.getHead());
				Flowable dotFunction;
				dotFunction = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target;
				target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil),null,globals);
				Flowable innerDotFunction;
				// A second DotOp lookup from the same env, used for the inner access.
				innerDotFunction = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable itemsIdFunction;
				itemsIdFunction = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound itemsArgs;
				// The (ItemsName) list is built once and reused from the static CompoundSlot091.
				if(VbMemberAtoms.CompoundSlot091 != null)
				{
					itemsArgs = VbMemberAtoms.CompoundSlot091;
				}
				else
				{
					itemsArgs = new Compound((Sexp)VbMemberAtoms.ItemsName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot091 = itemsArgs;
				}
				Flowable items;
				items = itemsIdFunction.apply(itemsArgs, null, globals);
				Flowable countIdFunction;
				countIdFunction = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound countArgs;
				// The (CountName) list is built once and reused from the static CompoundSlot110.
				if(VbMemberAtoms.CompoundSlot110 != null)
				{
					countArgs = VbMemberAtoms.CompoundSlot110;
				}
				else
				{
					countArgs = new Compound((Sexp)VbMemberAtoms.CountName, ((Compound) Compound.nil));
					VbMemberAtoms.CompoundSlot110 = countArgs;
				}
				// Builds DotOp(ResArrow(X), DotOp(IdOp(ItemsName), IdOp(CountName))): the inner
				// DotOp result is the second argument of the outer one.
				return dotFunction.apply(target.crossCons(innerDotFunction.apply(items.crossCons(countIdFunction.apply(countArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}
		public Flowable ExpandStage0Functor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) == null))))
			{
				return (BindPairStage0(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires two operands, bound to SymbolX and SymbolY; any other length gives the empty
		/// stream.
		/// </summary>
		public Flowable BindPairStage0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Callback entry for the flatmap step of the clause chains. state holds the remaining
		/// operands, the environment and globals, in that order, and arg is one frame from the
		/// DotRef match. Labels 2, 1 and 0 select stages 3, 2 and 1, and any other label returns
		/// null.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable tryreturn = null;
			switch(label)
			{
				case 2 : 
					tryreturn = BindSingleClause3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 : 
					tryreturn = BindSingleClause2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0 : 
					tryreturn = BindSingleClause1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return tryreturn;
		}
		/// <summary>
		/// Chooses the stage apply runs; the switch in apply handles the values 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id and the environment passed to the base constructor are kept; the globals
		/// argument is not stored.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the stage for closureid on args. If args is not a one-element list, exp decides the
		/// result: CallXOperator gives the empty stream, any other SymbolAtom is returned
		/// unchanged, and anything else throws OutOfTheLanguageException. A closureid outside 0 to
		/// 3 leaves mselectionexp null, so no branch runs and null is returned.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tryreturn = null;
			Flowable mselectionexp = null;
			switch(closureid)
			{
				case 3 : 
					mselectionexp = CollectSingleFrame3(args, env, globals);
					if(!((mselectionexp == (KStream.theEmptyStream))))
					{
						// The Expression frame is adjoined to this closure's env, and the stage
						// reads from that extended environment.
						tryreturn = ExecuteStage3(((Environment) env.adjoin((Frame) mselectionexp.getHead())), globals);
					}
					break;
				case 2 : 
					mselectionexp = CollectSingleFrame2(args, env, globals);
					if(!((mselectionexp == (KStream.theEmptyStream))))
					{
						tryreturn = ExecuteStage2(((Environment) env.adjoin((Frame) mselectionexp.getHead())), globals);
					}
					break;
				case 1 : 
					mselectionexp = CollectSingleFrame1(args, env, globals);
					if(!((mselectionexp == (KStream.theEmptyStream))))
					{
						tryreturn = ExecuteStage1(((Environment) env.adjoin((Frame) mselectionexp.getHead())), globals);
					}
					break;
				case 0 : 
					mselectionexp = CollectSingleFrame0(args, env, globals);
					if(!((mselectionexp == (KStream.theEmptyStream))))
					{
						tryreturn = ExecuteStage0(((Environment) env.adjoin((Frame) mselectionexp.getHead())), globals);
					}
					break;
			}
			// This fallback runs only after a failed argument check. A stage that ran but matched
			// nothing still returns its own Compound.nil here.
			if(((mselectionexp == (KStream.theEmptyStream))))
			{
				if(((exp == UpgradeSymbols.CallXOperator)))
				{
					tryreturn = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom))
				{
					tryreturn = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return tryreturn;
		}
		/// <summary>
		/// Returns a closure with the same closureid bound to the given environment; null is passed
		/// for globals, which the constructor does not keep.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
	}
}
