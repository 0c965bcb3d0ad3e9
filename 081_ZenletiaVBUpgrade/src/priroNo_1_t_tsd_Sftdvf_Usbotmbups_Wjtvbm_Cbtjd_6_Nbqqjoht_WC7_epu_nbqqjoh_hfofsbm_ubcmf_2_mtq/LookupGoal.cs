/*
 * Rewrites the parse trees of a few member accesses into new trees, using constructors looked up
 * in the environment. A LookupGoal closure picks one of four routines by its closure id. apply
 * binds the single argument into a fresh frame, and the routine's rules then try their patterns in
 * a fixed order. On the first hit, the rule adjoins the match frame to the environment and builds
 * the replacement tree. Each matching step is a small method that strips one functor or one list
 * element. When a later element must be checked against the frame built so far, the step goes
 * through flatmap and a GenericInternalFunction, whose label routes back through call. Any failed
 * step yields KStream.theEmptyStream, and callers detect it by reference comparison.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	/// <summary>
	/// Closure atom whose closureid selects the routine that apply runs: 3 logs and marks an
	/// expression as not upgraded, 2 handles the Checked member, 1 handles the LayoutMdi member,
	/// and 0 handles the ActiveForm member. It also acts as its own continuation target, because
	/// every flatmap continuation created here is a GenericInternalFunction over this instance that
	/// calls back into call.
	/// </summary>
	[System.Serializable()]
	public class LookupGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Argument binder for closure id 3. It succeeds only for an argument list of exactly one
		/// element and binds that element to Exp in a new frame. The test reads "not (empty or more
		/// than one)", so an empty list or a list of two or more elements fails with the empty
		/// stream.
		/// </summary>
		public Flowable BindExpArgument(Compound exp, Environment env, Globals globals)
		{
			Frame resultFrame = PairFrame.nil;
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				// The frame itself is returned as the success value, and apply takes its head as
				// the frame to adjoin.
				resultFrame = resultFrame.addBinding(new Binding(UpgradeSymbols.Exp, ((Flowable) exp.car)));
				return resultFrame;
			}
			else
			{
				// The empty stream tells apply that the arguments did not fit, which sends apply
				// into its fallback handling of exp.
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 3. It logs first, and only afterwards chooses the returned
		/// expression according to the design-mode flag.
		/// </summary>
		public Flowable LogNotUpgradedBody(Environment env, Globals globals)
		{
			// Applies LogEwi to a list headed by the LogWasNotUpgraded value followed by the
			// Params values. forceAllSolutions evaluates the call eagerly, so the log happens here
			// even though its result is discarded.
			env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogWasNotUpgraded).crossCons(env.lookupVariable(UpgradeSymbols.Params).crossAppend(((Flowable) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			// IsDesignMode is compared by reference with Globals.FALSE. When it is false, the
			// result is ResArrow applied to Exp and the value of a WithoutMap() call. Any other
			// head, including TRUE, yields the value of a NopOp() call instead.
			return ((Flowable) env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead()) == ((Flowable) Globals.FALSE) ? env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(env.lookupVariable(UpgradeSymbols.WithoutMap).apply(((Compound) Compound.nil), (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals) : env.lookupVariable(UpgradeSymbols.NopOp).apply(((Compound) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Argument binder for closure id 2. It accepts exactly one argument and binds it to
		/// Expression, which CheckedRules then reads.
		/// </summary>
		public Flowable BindCheckedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame resultFrame = PairFrame.nil;
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				resultFrame = resultFrame.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable) exp.car)));
				return resultFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 2; it has no work of its own beyond running the rules.
		/// </summary>
		public Flowable CheckedBody(Environment env, Globals globals)
		{
			return CheckedRules(env, globals);
		}
		
		/// <summary>
		/// Tries two patterns on Expression in order: a plain DotRef read of the Checked member,
		/// then an AmpAssignOp assignment to it. The first match builds the replacement. When
		/// neither matches, Compound.nil is returned as the result, which is different from the
		/// empty stream used for match failure.
		/// </summary>
		public Flowable CheckedRules(Environment env, Globals globals)
		{
			// getHead takes the bound expression out of the value that lookupVariable returns.
			Sexp exp1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable iter = null;
			// Every rule starts matching from an empty frame, so bindings from one attempt cannot
			// leak into the next.
			Frame cframe = PairFrame.nil;
			
			// The read form is DotRef(x, IdRef(CheckedName)), with exactly two operands; x is
			// bound to SymbolX.
			if(((Flowable)(iter = MatchCheckedRef(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Only the head of the match result is used, so only the first match frame
				// matters. Adjoining it is what lets the lookups below see SymbolX.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc381 = env.lookupVariable(UpgradeSymbols.DotOp);
				// The object side of the rewrite is ConvertMenuItemInstanceForMap applied to the
				// matched x.
				Flowable arg0 = env.lookupVariable(UpgradeSymbols.ConvertMenuItemInstanceForMap).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc380 = env.lookupVariable(UpgradeSymbols.IdOp);
				// Builds the one-element list (CheckedName) on first use and caches it in
				// VbMemberAtoms.CompoundSlot084. The assignment branch below reuses the same
				// cached list.
				Flowable arg2 = VbMemberAtoms.CompoundSlot084 ?? (VbMemberAtoms.CompoundSlot084 = new Compound(((Sexp) VbMemberAtoms.CheckedName), ((Compound) Compound.nil)));
				// Result tree: DotOp(ConvertMenuItemInstanceForMap(x), IdOp(CheckedName)). Each
				// crossCons chain ends in Compound.nil to form an argument list.
				return proc381.apply(arg0.crossCons(proc380.apply(arg2, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if(((Flowable)(iter = MatchCheckedAssign(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Reached for AmpAssignOp(DotRef(x, IdRef(CheckedName)), value). That match binds
				// both SymbolX and Value.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc385 = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable proc383 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable arg37 = env.lookupVariable(UpgradeSymbols.ConvertMenuItemInstanceForMap).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc382 = env.lookupVariable(UpgradeSymbols.IdOp);
				Flowable arg39 = VbMemberAtoms.CompoundSlot084 ?? (VbMemberAtoms.CompoundSlot084 = new Compound(((Sexp) VbMemberAtoms.CheckedName), ((Compound) Compound.nil)));
				// Result tree: AssignOp(DotOp(ConvertMenuItemInstanceForMap(x),
				// IdOp(CheckedName)), ForceType(BooleanType(), value)). The assigned value is
				// therefore wrapped in a Boolean type coercion.
				return proc385.apply(proc383.apply(arg37.crossCons(proc382.apply(arg39, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.BooleanType).apply(((Compound) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Value).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else
			{
				// No rule applied; nil is returned rather than the empty stream.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// First step of the Checked assignment pattern. wfeFunctorCheckExpression returns null
		/// unless exp has the AmpAssignOp functor, and on success the operands are its cdr.
		/// </summary>
		public Flowable MatchCheckedAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpAssignOp)))) != null))
			{
				return MatchCheckedAssignArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires at least one operand. The target is matched on the first operand, and for every
		/// frame that match yields, the rest is handed to BindCheckedAssignValue through
		/// continuation label 13.
		/// </summary>
		public Flowable MatchCheckedAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				// The state array holds the remaining operands, env and globals in that order,
				// which is the order call unpacks them in. The frame produced by the target match
				// arrives as call's arg.
				return MatchCheckedAssignTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 13. The remaining operands must be exactly one value, which is
		/// bound to Value in the frame carried over from the target match. Zero or two or more
		/// leftovers fail, so the assignment must have exactly two operands.
		/// </summary>
		public Flowable BindCheckedAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Assignment target: must be a DotRef form whose operands go to
		/// MatchCheckedAssignTargetArgs.
		/// </summary>
		public Flowable MatchCheckedAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchCheckedAssignTargetArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects exactly two operands. The first is bound to SymbolX whatever it is, and the
		/// second must be IdRef(CheckedName). For example, operands (a, IdRef(CheckedName)) bind
		/// SymbolX=a and pass the second to the member check, while (a) fails at the second test.
		/// </summary>
		public Flowable MatchCheckedAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test5 = ((Compound) exp) == ((Compound) Compound.nil);
			
			if ((!test5))
			{
				// The binding is added before the second operand is checked. If that check fails,
				// the returned empty stream discards this frame.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Recomputes test5 for the tail: it fails when nothing remains or when more than one
			// element remains.
			test5 = (((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil));
			
			if ((!test5))
			{
				return MatchCheckedAssignMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member of the assignment target: must have the IdRef functor.
		/// </summary>
		public Flowable MatchCheckedAssignMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchCheckedAssignMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the IdRef holds exactly one element and that element is equalp to
		/// CheckedName. It adds no binding and returns the incoming frame unchanged.
		/// </summary>
		public Flowable MatchCheckedAssignMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.CheckedName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Read pattern for Checked. It is the same DotRef(x, IdRef(CheckedName)) shape as the
		/// assignment target, but it is reached directly from CheckedRules.
		/// </summary>
		public Flowable MatchCheckedRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchCheckedRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first operand to SymbolX and requires exactly one further operand, which is
		/// then checked as the member.
		/// </summary>
		public Flowable MatchCheckedRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test5 = ((Compound) exp) == ((Compound) Compound.nil);
			
			if ((!test5))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test5 = (((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil));
			
			if ((!test5))
			{
				return MatchCheckedMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member of the read pattern: must be an IdRef.
		/// </summary>
		public Flowable MatchCheckedMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchCheckedMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single-element IdRef whose element is equalp to CheckedName, and returns
		/// the frame without adding to it.
		/// </summary>
		public Flowable MatchCheckedMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.CheckedName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closure id 1. It uses the same single-argument rule as the other
		/// binders and binds the argument to Expression.
		/// </summary>
		public Flowable BindLayoutMdiArgument(Compound exp, Environment env, Globals globals)
		{
			Frame resultFrame = PairFrame.nil;
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				resultFrame = resultFrame.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable) exp.car)));
				return resultFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 1; it simply runs the LayoutMdi rules.
		/// </summary>
		public Flowable LayoutMdiBody(Environment env, Globals globals)
		{
			return LayoutMdiRules(env, globals);
		}
		
		/// <summary>
		/// Tries a DotRef read and then an AmpAssignOp assignment, and returns Compound.nil when
		/// neither fits. Both patterns accept any two-operand DotRef, binding SymbolX and SymbolY;
		/// the member name is not compared.
		/// </summary>
		public Flowable LayoutMdiRules(Environment env, Globals globals)
		{
			Sexp exp1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable iter = null;
			Frame cframe = PairFrame.nil;
			
			if(((Flowable)(iter = MatchLayoutMdiRef(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc386 = env.lookupVariable(UpgradeSymbols.DotOp);
				// The object side becomes ResArrow applied to the first DotRef operand.
				Flowable arg41 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc387 = env.lookupVariable(UpgradeSymbols.IdOp);
				// Lazily builds and caches the one-element list (LayoutMdiName) in
				// CompoundSlot089, shared with the assignment branch.
				Flowable arg43 = VbMemberAtoms.CompoundSlot089 ?? (VbMemberAtoms.CompoundSlot089 = new Compound(((Sexp) VbMemberAtoms.LayoutMdiName), ((Compound) Compound.nil)));
				// Result tree: DotOp(ResArrow(x), IdOp(LayoutMdiName)).
				return proc386.apply(arg41.crossCons(proc387.apply(arg43, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if(((Flowable)(iter = MatchLayoutMdiAssign(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Reached for AmpAssignOp(DotRef(x, y), value), with SymbolX, SymbolY and Value
				// bound.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc390 = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable proc388 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable arg45 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc389 = env.lookupVariable(UpgradeSymbols.IdOp);
				Flowable arg47 = VbMemberAtoms.CompoundSlot089 ?? (VbMemberAtoms.CompoundSlot089 = new Compound(((Sexp) VbMemberAtoms.LayoutMdiName), ((Compound) Compound.nil)));
				// Result tree: AssignOp(DotOp(ResArrow(x), IdOp(LayoutMdiName)),
				// GetLayoutMdi(value)). The assigned value is passed through GetLayoutMdi.
				return proc390.apply(proc388.apply(arg45.crossCons(proc389.apply(arg47, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.GetLayoutMdi).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else
			{
				// No LayoutMdi rule matched.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Entry of the LayoutMdi assignment pattern; requires the AmpAssignOp functor.
		/// </summary>
		public Flowable MatchLayoutMdiAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpAssignOp)))) != null))
			{
				return MatchLayoutMdiAssignArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the target on the first operand, then continues with label 12 so the value can
		/// be bound into the target's frame.
		/// </summary>
		public Flowable MatchLayoutMdiAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				// Label 12 resolves to BindLayoutMdiAssignValue through call, with the remaining
				// operands as state[0].
				return MatchLayoutMdiAssignTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 12. It requires exactly one remaining operand and binds it to
		/// Value, so the assignment has exactly two operands.
		/// </summary>
		public Flowable BindLayoutMdiAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Assignment target: must be a DotRef form.
		/// </summary>
		public Flowable MatchLayoutMdiAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchLayoutMdiAssignTargetArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Length() == 2 accepts exactly two operands and rejects empty and longer lists. For (a,
		/// b), SymbolX=a and SymbolY=b.
		/// </summary>
		public Flowable MatchLayoutMdiAssignTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp.car)));
				exp = exp.cdr;
				// Advancing exp to its cdr first makes exp.car the second operand here.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Read pattern for LayoutMdi: a DotRef form.
		/// </summary>
		public Flowable MatchLayoutMdiRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchLayoutMdiRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same two-operand test and the same SymbolX/SymbolY bindings as the assignment target.
		/// </summary>
		public Flowable MatchLayoutMdiRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closure id 0. It accepts a single argument and binds it to
		/// Expression.
		/// </summary>
		public Flowable BindActiveFormArgument(Compound exp, Environment env, Globals globals)
		{
			Frame resultFrame = PairFrame.nil;
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				resultFrame = resultFrame.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable) exp.car)));
				return resultFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 0; it runs the ActiveForm rules.
		/// </summary>
		public Flowable ActiveFormBody(Environment env, Globals globals)
		{
			return ActiveFormRules(env, globals);
		}
		
		/// <summary>
		/// Tries four shapes in this order: read, assignment, call with a TRUE flag, and call
		/// without a flag. Each shape has an IdRef(z) target and an IdRef(ActiveFormName) member.
		/// SymbolX is bound to the whole IdRef(z) form and SymbolZ to z. The Call and Funcall
		/// shapes differ only in operand count (three against two), so at most one of them can
		/// match a given expression.
		/// </summary>
		public Flowable ActiveFormRules(Environment env, Globals globals)
		{
			Sexp exp1 = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable iter = null;
			Frame cframe = PairFrame.nil;
			
			// Read shape: DotRef(IdRef(z), IdRef(ActiveFormName)).
			if(((Flowable)(iter = MatchActiveFormRef(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// SymbolX and SymbolZ become visible once the first match frame is adjoined.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc391 = env.lookupVariable(UpgradeSymbols.DotOp);
				// The object side is ResArrow applied to the full IdRef(z) form bound as SymbolX,
				// not to z alone.
				Flowable arg51 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc392 = env.lookupVariable(UpgradeSymbols.IdOp);
				// Lazily builds and caches the one-element list (ActiveMdiChildName) in
				// CompoundSlot090, shared by all four branches. The member is renamed from
				// ActiveFormName in the input to ActiveMdiChildName in the output.
				Flowable arg53 = VbMemberAtoms.CompoundSlot090 ?? (VbMemberAtoms.CompoundSlot090 = new Compound(((Sexp) VbMemberAtoms.ActiveMdiChildName), ((Compound) Compound.nil)));
				return proc391.apply(arg51.crossCons(proc392.apply(arg53, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if(((Flowable)(iter = MatchActiveFormAssign(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Reached for AmpAssignOp(DotRef(IdRef(z), IdRef(ActiveFormName)), y), with
				// SymbolY bound to the assigned value.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc395 = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable proc393 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable arg55 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc394 = env.lookupVariable(UpgradeSymbols.IdOp);
				Flowable arg57 = VbMemberAtoms.CompoundSlot090 ?? (VbMemberAtoms.CompoundSlot090 = new Compound(((Sexp) VbMemberAtoms.ActiveMdiChildName), ((Compound) Compound.nil)));
				// Result tree: AssignOp(DotOp(ResArrow(x), IdOp(ActiveMdiChildName)),
				// ResArrow(y)). Both sides go through ResArrow.
				return proc395.apply(proc393.apply(arg55.crossCons(proc394.apply(arg57, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if(((Flowable)(iter = MatchActiveFormCall(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Reached for CallRef(DotRef(IdRef(z), IdRef(ActiveFormName)), ParamList(), TRUE).
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc397 = env.lookupVariable(UpgradeSymbols.CallOp);
				Flowable proc396 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable arg59 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc398 = env.lookupVariable(UpgradeSymbols.IdOp);
				Flowable arg61 = VbMemberAtoms.CompoundSlot090 ?? (VbMemberAtoms.CompoundSlot090 = new Compound(((Sexp) VbMemberAtoms.ActiveMdiChildName), ((Compound) Compound.nil)));
				// Result tree: CallOp(DotOp(ResArrow(x), IdOp(ActiveMdiChildName))). The empty
				// ParamList and the flag are not carried into the output.
				return proc397.apply(proc396.apply(arg59.crossCons(proc398.apply(arg61, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if(((Flowable)(iter = MatchActiveFormFuncall(exp1, cframe, env, globals))) != ((Flowable) KStream.theEmptyStream))
			{
				// Reached for CallRef(DotRef(IdRef(z), IdRef(ActiveFormName)), ParamList()) with
				// no third operand.
				env = env.adjoin(((Frame) iter.getHead()));
				Flowable proc399 = env.lookupVariable(UpgradeSymbols.FuncallOp);
				Flowable proc400 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable arg63 = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable proc401 = env.lookupVariable(UpgradeSymbols.IdOp);
				Flowable arg65 = VbMemberAtoms.CompoundSlot090 ?? (VbMemberAtoms.CompoundSlot090 = new Compound(((Sexp) VbMemberAtoms.ActiveMdiChildName), ((Compound) Compound.nil)));
				// Result tree: FuncallOp(DotOp(ResArrow(x), IdOp(ActiveMdiChildName))).
				return proc399.apply(proc400.apply(arg63.crossCons(proc401.apply(arg65, (Flowable) null, globals).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				// None of the four ActiveForm shapes matched.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Funcall shape entry: requires the CallRef functor.
		/// </summary>
		public Flowable MatchActiveFormFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.CallRef)))) != null))
			{
				return MatchActiveFormFuncallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the DotRef on the first operand, then continues with label 11 for the remaining
		/// operands.
		/// </summary>
		public Flowable MatchActiveFormFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				// The state holds the operands after the DotRef, which call passes to
				// MatchActiveFormFuncallRest.
				return MatchActiveFormFuncallRef((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 11: exactly one operand may remain, and it must be an empty ParamList. A third
		/// operand such as the TRUE flag makes this fail, leaving those inputs to the Call shape.
		/// </summary>
		public Flowable MatchActiveFormFuncallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				return MatchActiveFormFuncallParams((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the ParamList functor on the remaining operand.
		/// </summary>
		public Flowable MatchActiveFormFuncallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.ParamList)))) != null))
			{
				return MatchActiveFormFuncallParamsArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a ParamList with no elements; any parameter rejects the match.
		/// </summary>
		public Flowable MatchActiveFormFuncallParamsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) == ((Compound) Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef part of the funcall shape.
		/// </summary>
		public Flowable MatchActiveFormFuncallRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchActiveFormFuncallRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the target on the first DotRef operand, then uses label 10 to check the member
		/// against the remaining operands.
		/// </summary>
		public Flowable MatchActiveFormFuncallRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormFuncallTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 10: exactly one operand must follow the target, and it must be the member IdRef.
		/// </summary>
		public Flowable MatchActiveFormFuncallRefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				return MatchActiveFormFuncallMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member check: requires an IdRef form.
		/// </summary>
		public Flowable MatchActiveFormFuncallMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormFuncallMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single-element IdRef equalp to ActiveFormName and leaves the frame
		/// unchanged.
		/// </summary>
		public Flowable MatchActiveFormFuncallMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.ActiveFormName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target match in two stages. First the IdRef(z) check binds SymbolZ, then label 9 binds
		/// SymbolX to the entire target expression in each resulting frame. The failCont name
		/// aside, no alternative is tried when the first stage fails.
		/// </summary>
		public Flowable MatchActiveFormFuncallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable failCont = null;
			failCont = MatchActiveFormFuncallTargetId(exp, cframe, env, globals);
			// Passes the original exp in state, because BindActiveFormFuncallTarget needs the
			// whole IdRef form rather than its operands.
			return failCont.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 9: always succeeds, adding SymbolX bound to the whole target expression.
		/// </summary>
		public Flowable BindActiveFormFuncallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Target identifier: requires the IdRef functor.
		/// </summary>
		public Flowable MatchActiveFormFuncallTargetId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormFuncallTargetIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element inside IdRef and binds it to SymbolZ.
		/// </summary>
		public Flowable MatchActiveFormFuncallTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Call shape entry: requires the CallRef functor. This shape differs from Funcall by its
		/// required trailing TRUE operand.
		/// </summary>
		public Flowable MatchActiveFormCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.CallRef)))) != null))
			{
				return MatchActiveFormCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the DotRef on the first operand, then continues with label 8 over the remaining
		/// operands.
		/// </summary>
		public Flowable MatchActiveFormCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormCallRef((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 8: the first remaining operand must be an empty ParamList. Whatever follows it
		/// goes through label 7 to the flag check, so an empty remainder fails here.
		/// </summary>
		public Flowable MatchActiveFormCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormCallParams((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 7: exactly one operand must remain, and it must be equalp to Globals.TRUE. For
		/// example, the remainder (TRUE) succeeds, while () or (TRUE, a) fails.
		/// </summary>
		public Flowable MatchActiveFormCallFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) Globals.TRUE)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the ParamList functor.
		/// </summary>
		public Flowable MatchActiveFormCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.ParamList)))) != null))
			{
				return MatchActiveFormCallParamsArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only an empty parameter list matches.
		/// </summary>
		public Flowable MatchActiveFormCallParamsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) == ((Compound) Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// DotRef part of the call shape.
		/// </summary>
		public Flowable MatchActiveFormCallRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchActiveFormCallRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the target, then uses label 6 to check the member.
		/// </summary>
		public Flowable MatchActiveFormCallRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormCallTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6: exactly one remaining operand, which is matched as the member IdRef.
		/// </summary>
		public Flowable MatchActiveFormCallRefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				return MatchActiveFormCallMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member check: requires an IdRef form.
		/// </summary>
		public Flowable MatchActiveFormCallMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormCallMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single-element IdRef equalp to ActiveFormName.
		/// </summary>
		public Flowable MatchActiveFormCallMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.ActiveFormName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches IdRef(z), binding SymbolZ, and then uses label 5 to bind SymbolX to the whole
		/// target form.
		/// </summary>
		public Flowable MatchActiveFormCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable failCont = null;
			failCont = MatchActiveFormCallTargetId(exp, cframe, env, globals);
			return failCont.flatmap(new GenericInternalFunction(this, 5, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 5: binds SymbolX to the target expression carried in state; it has no failure
		/// case.
		/// </summary>
		public Flowable BindActiveFormCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Target identifier: requires the IdRef functor.
		/// </summary>
		public Flowable MatchActiveFormCallTargetId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormCallTargetIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element and binds it to SymbolZ.
		/// </summary>
		public Flowable MatchActiveFormCallTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Assignment shape entry: requires the AmpAssignOp functor.
		/// </summary>
		public Flowable MatchActiveFormAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpAssignOp)))) != null))
			{
				return MatchActiveFormAssignArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the DotRef on the first operand, then uses label 4 to bind the assigned value.
		/// </summary>
		public Flowable MatchActiveFormAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormAssignRef((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4: exactly one value must remain, and it is bound to SymbolY. The Checked and
		/// LayoutMdi assignments bind their value to Value instead.
		/// </summary>
		public Flowable BindActiveFormAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Assignment target: requires the DotRef functor.
		/// </summary>
		public Flowable MatchActiveFormAssignRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchActiveFormAssignRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the IdRef(z) target, then uses label 3 for the member.
		/// </summary>
		public Flowable MatchActiveFormAssignRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormAssignTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3: exactly one operand must follow the target, and it must be the member IdRef.
		/// </summary>
		public Flowable MatchActiveFormAssignRefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				return MatchActiveFormAssignMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member check: requires an IdRef form.
		/// </summary>
		public Flowable MatchActiveFormAssignMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormAssignMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single-element IdRef equalp to ActiveFormName.
		/// </summary>
		public Flowable MatchActiveFormAssignMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.ActiveFormName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches IdRef(z) for SymbolZ, then uses label 2 to bind SymbolX to the whole form.
		/// </summary>
		public Flowable MatchActiveFormAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable failCont = null;
			failCont = MatchActiveFormAssignTargetId(exp, cframe, env, globals);
			return failCont.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 2: adds SymbolX bound to the target expression.
		/// </summary>
		public Flowable BindActiveFormAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Target identifier: requires the IdRef functor.
		/// </summary>
		public Flowable MatchActiveFormAssignTargetId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormAssignTargetIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element and binds it to SymbolZ.
		/// </summary>
		public Flowable MatchActiveFormAssignTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Read shape entry: requires the DotRef functor.
		/// </summary>
		public Flowable MatchActiveFormRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.DotRef)))) != null))
			{
				return MatchActiveFormRefArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the target on the first operand, then uses label 1 to check the member among the
		/// remaining operands.
		/// </summary>
		public Flowable MatchActiveFormRefArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((Compound) exp) != ((Compound) Compound.nil))
			{
				return MatchActiveFormTarget((Sexp) exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 1: exactly one operand must remain, and it is matched as the member.
		/// </summary>
		public Flowable MatchActiveFormRefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				return MatchActiveFormMember((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Member check: requires an IdRef form.
		/// </summary>
		public Flowable MatchActiveFormMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single-element IdRef equalp to ActiveFormName.
		/// </summary>
		public Flowable MatchActiveFormMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || (((Compound) exp.cdr) != ((Compound) Compound.nil) || !exp.car.equalp(((Sexp) VbMemberAtoms.ActiveFormName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches IdRef(z) for SymbolZ, then uses label 0 to bind SymbolX to the whole target
		/// form.
		/// </summary>
		public Flowable MatchActiveFormTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable failCont = null;
			failCont = MatchActiveFormTargetId(exp, cframe, env, globals);
			// The original exp goes into state so that label 0 can bind the complete IdRef form.
			return failCont.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 0: adds SymbolX bound to the whole target.
		/// </summary>
		public Flowable BindActiveFormTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Target identifier: requires the IdRef functor.
		/// </summary>
		public Flowable MatchActiveFormTargetId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.IdRef)))) != null))
			{
				return MatchActiveFormTargetIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element and binds it to SymbolZ.
		/// </summary>
		public Flowable MatchActiveFormTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((Compound) exp) == ((Compound) Compound.nil) || ((Compound) exp.cdr) != ((Compound) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation dispatcher used by flatmap. label picks the method registered by the
		/// matching GenericInternalFunction. state carries the remaining operands (or, for labels
		/// 0, 2, 5 and 9, the target expression) together with env and globals. arg is the frame
		/// produced by the previous step, so each continuation extends that frame.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable Result106 = null;
			// Every label created in this class has a case. Any other label leaves Result106 null.
			switch (label)
			{
				
				case 13: 
					Result106 = BindCheckedAssignValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 12: 
					Result106 = BindLayoutMdiAssignValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					Result106 = MatchActiveFormFuncallRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					Result106 = MatchActiveFormFuncallRefRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					Result106 = BindActiveFormFuncallTarget((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					Result106 = MatchActiveFormCallRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					Result106 = MatchActiveFormCallFlag((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6: 
					Result106 = MatchActiveFormCallRefRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					Result106 = BindActiveFormCallTarget((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					Result106 = BindActiveFormAssignValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					Result106 = MatchActiveFormAssignRefRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					Result106 = BindActiveFormAssignTarget((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					Result106 = MatchActiveFormRefRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					Result106 = BindActiveFormTarget((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			// Returns the stream or frame from the selected continuation, or the empty stream when
			// its check failed.
			return Result106;
		}
		/// <summary>
		/// Selects which of the four routines apply runs. It defaults to 0 until the constructor
		/// sets it.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// The environment goes to the base closure and is what apply later reads as env. The
		/// globals parameter is not stored.
		/// </summary>
		public LookupGoal(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the selected routine's binder. When binding succeeds, the routine runs
		/// in the environment extended by that frame. When it fails, exp decides the outcome:
		/// CallXOperator yields the empty stream, a SymbolAtom is returned as is, and anything else
		/// raises OutOfTheLanguageException. A closureid outside 0 to 3 leaves iter null, so
		/// neither part runs and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable Result95 = null;
			Flowable iter = null;
			// The cases mirror the ids: 3 is LogNotUpgraded, 2 is Checked, 1 is LayoutMdi and 0 is
			// ActiveForm.
			switch (closureid)
			{
				
				// Only the first frame of the binder's result is adjoined; each binder yields at
				// most one frame.
				case 3: 
					iter = BindExpArgument(args, env, globals);
					if(((Flowable) iter) != ((Flowable) KStream.theEmptyStream))
					{
						Result95 = LogNotUpgradedBody(env.adjoin(((Frame) iter.getHead())), globals);
					}
					break;
				
				case 2: 
					iter = BindCheckedArgument(args, env, globals);
					if(((Flowable) iter) != ((Flowable) KStream.theEmptyStream))
					{
						Result95 = CheckedBody(env.adjoin(((Frame) iter.getHead())), globals);
					}
					break;
				
				case 1: 
					iter = BindLayoutMdiArgument(args, env, globals);
					if(((Flowable) iter) != ((Flowable) KStream.theEmptyStream))
					{
						Result95 = LayoutMdiBody(env.adjoin(((Frame) iter.getHead())), globals);
					}
					break;
				
				case 0: 
					iter = BindActiveFormArgument(args, env, globals);
					if(((Flowable) iter) != ((Flowable) KStream.theEmptyStream))
					{
						Result95 = ActiveFormBody(env.adjoin(((Frame) iter.getHead())), globals);
					}
					break;
				
			}
			// Reached only when the binder rejected the argument list, for example for zero or two
			// arguments.
			if(((Flowable) iter) == ((Flowable) KStream.theEmptyStream))
			{
				// Reference comparison: only the CallXOperator symbol itself turns the mismatch
				// into an empty result.
				if (((Flowable) exp) == ((Flowable) UpgradeSymbols.CallXOperator))
				{
					Result95 = (Flowable) KStream.theEmptyStream;
				}
				else
				{
					// A symbol as exp is handed back unchanged as the result.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						Result95 = exp;
					}
					else
					{
						// Any other exp on a mismatch is reported as outside the language.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the rewritten expression, Compound.nil when no rule applied, or the fallback
			// value chosen above.
			return Result95;
		}
		
		/// <summary>
		/// Copies the closure by rebinding the same closureid to a different environment. The
		/// globals argument is null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LookupGoal(closureid, env, null);
		}
	}
}
