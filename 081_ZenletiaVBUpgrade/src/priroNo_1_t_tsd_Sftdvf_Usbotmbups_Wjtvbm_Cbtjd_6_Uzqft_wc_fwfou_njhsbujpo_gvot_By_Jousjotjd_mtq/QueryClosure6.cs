/*
 * Rewrites matched syntax forms through one closure class whose behaviour is picked by a numeric
 * id given at construction. Each apply call runs a chain of match helpers that checks the argument
 * list's shape, checks a functor such as VbSubDecl or VbArg, and binds the operands into a fresh
 * frame. It then evaluates a rebuilt form in the closure environment extended with that frame.
 * When the caller passes CallXOperator, every match is expanded lazily through flatmap and call.
 * Otherwise only the first match is expanded. A failed match ends in a fallback: an empty stream,
 * the unchanged symbol, or an OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// Closure atom with four behaviours, selected by closureid in apply. The match helpers return
	/// either a Frame of bindings, which callers read back through getHead(), or
	/// KStream.theEmptyStream as the no-match signal.
	/// </summary>
	[System.Serializable]
	public class QueryClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry match for id 3. The argument list must hold exactly one element, and that element
		/// is passed on for the VbSubDecl functor check with an empty frame.
		/// </summary>
		public Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			// The negated test passes only for a non-nil list whose cdr is nil. For example, (d)
			// continues, while () and (d e) both give the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFunctorArguments(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Only continues when WfeHelper returns non-null for the VbSubDecl functor. The returned
		/// value is cast to Compound and its cdr is taken as the operand list, so the functor
		/// itself is dropped before binding.
		/// </summary>
		public Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindSevenParameters(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds exactly seven operands, in order, to Modifiers, Type, MethodName, Args, Imps, Body
		/// and HandlesName. Any other count, such as six or eight, yields the empty stream, and
		/// apply then takes its fallback.
		/// </summary>
		public Flowable BindSevenParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				// Each addBinding result is kept as the frame for the next binding, so all seven
				// names end up in the frame that is returned.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				// The frame itself is the match result. apply and call read it back with getHead()
				// and a cast to Frame.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Expansion for id 3, run in an environment already extended with the seven bound names.
		/// It first defines Controlname from GetComponentId applied to AmpId of MethodName. It then
		/// prepends a parameter-correction call to Body and finally rebuilds the declaration.
		/// </summary>
		public Flowable ExpandSevenParameterForm(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Body is replaced with Seq applied to the result of
			// RubyEventThreedssOptionClickParameterCorrection on (NilOperand, Args), followed by
			// the elements of the old Body, which crossAppend splices in. This must run before the
			// next statement, because that statement reads Body again.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventThreedssOptionClickParameterCorrection).apply(SymbolAtomTable.NilOperand.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Returns Seq of a single form: ChangeRubyEventParamsToWfcEvents applied to a
			// two-entry Segment of VbArg forms and to a new VbSubDecl built from the seven bound
			// names. Body in that VbSubDecl is the corrected one. The cached one-element lists are
			// built on first use and stored in SymbolAtomTable, so later expansions reuse the same
			// Compound.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA != null ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}


		/// <summary>
		/// Match for id 2. It requires exactly two operands and binds them to EventParamName and
		/// Args in a fresh frame. Any other length gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Plain delegation, so id 2 runs the same expansion as ExpandTwoArgumentForm.
		/// </summary>
		public Flowable RunTwoArgumentForm(Environment env, Globals globals)
		{
			return ExpandTwoArgumentForm(env, globals);
		}


		/// <summary>
		/// Inspects the head of the value bound to Args. If that head is a segment whose single
		/// item is a three-operand VbArg, it builds a Segment holding one Def. Otherwise it returns
		/// an empty Segment.
		/// </summary>
		public Flowable ExpandTwoArgumentForm(Environment env, Globals globals)
		{
			// getHead() takes the first element of the Args value, and only that element is
			// examined for a segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.Args).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;

			// Any result other than the empty stream is a frame holding F1, Type1 and
			// ValueVariable from the VbArg operands.
			if ((res = FindSegmentArguments(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matched frame is layered on the current environment, so ValueVariable below
				// resolves to the VbArg's third operand.
				env = env.adjoin((Frame) res.getHead());
				// Builds Segment(Def(ValueVariable, Integer(), Conditional(...))). The
				// Conditional's first operand is DotKeyword applied to a Cast of two IdKeyword
				// forms and a third IdKeyword form, followed by ListItemF and ListItemG. The three
				// IdKeyword operand lists are cached in SymbolAtomTable on first use.
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListC != null ? SymbolAtomTable.CachedListC : SymbolAtomTable.CachedListC = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.NilOperand, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListD != null ? SymbolAtomTable.CachedListD : SymbolAtomTable.CachedListD = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemD, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListE != null ? SymbolAtomTable.CachedListE : SymbolAtomTable.CachedListE = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemF.crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// The no-match branch still adjoins a frame taken from an empty PairFrame before
				// looking up Segment.
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
				// An empty argument list gives an empty Segment form.
				return env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}


		/// <summary>
		/// Only a SegmentAtom continues, using the compound from segmentValue(). Any other head
		/// gives the empty stream.
		/// </summary>
		public Flowable FindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ReadSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The segment must hold exactly one item, which uses the same non-nil-with-nil-cdr test as
		/// the other single-element checks.
		/// </summary>
		public Flowable ReadSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Requires the segment item to be a VbArg functor form. Its operand list (the cdr) is
		/// passed on for binding.
		/// </summary>
		public Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds exactly three VbArg operands to F1, Type1 and ValueVariable, in that order. A
		/// VbArg with two or four operands fails the whole id 2 match for the segment.
		/// </summary>
		public Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueVariable, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Match for id 1. It needs a one-element argument list and binds that element to Exp. The
		/// empty list and lists of two or more give the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Expansion for id 1. It defines NewParam as NewKeyword applied to Constructor of the
		/// cached ListItemB list and to ParamKeyword(). It then passes Exp and NewParam to
		/// ChangeCalleventparams.
		/// </summary>
		public Flowable DefineSymbolBinding(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewParam, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// NewParam is looked up after defineVariable and forceAllSolutions, so the call sees
			// the value just defined.
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}


		/// <summary>
		/// Entry match for id 0. It has the same one-element check as EvaluateFirstArgument, but
		/// leads to BindSevenOperands and ExpandSevenOperandForm.
		/// </summary>
		public Flowable ParseSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSevenFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// VbSubDecl functor check for id 0. Non-null results are cast to Compound and their
		/// operands (the cdr) are passed on.
		/// </summary>
		public Flowable MatchSevenFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindSevenOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the same seven names in the same order as BindSevenParameters. A count other than
		/// seven gives the empty stream.
		/// </summary>
		public Flowable BindSevenOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Expansion for id 0. It matches ExpandSevenParameterForm except for the correction step
		/// on Body, which uses a different correction function and first operand.
		/// </summary>
		public Flowable ExpandSevenOperandForm(Environment env, Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// The correction here is RubyEventThreedssCheckClickParameterCorrection applied to
			// (ListItemC, Args). As in id 3, its result is placed ahead of the old Body's elements
			// inside Seq.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventThreedssCheckClickParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Rebuilds the same Seq, ChangeRubyEventParamsToWfcEvents, Segment and VbSubDecl
			// structure as id 3, so both ids produce output of the same shape.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA != null ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}


		/// <summary>
		/// Callback used by flatmap in apply. label 0 expands for id 0 and label 1 for id 3.
		/// state[0] carries the Globals that apply packed into the state array. Any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 0 : 
					// The matched frame comes in as arg and is layered on this closure's
					// environment. The result is also stored in InternalFunction.addjoinresult
					// before expansion.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandSevenOperandForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 1 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandSevenParameterForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

			}

			return result;
		}


		/// <summary>
		/// Selects the branch in apply. getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid is stored and env is handed to the base closure. The globals argument is not
		/// kept.
		/// </summary>
		public QueryClosure6(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Runs the match for this closure's id, and on success expands with the bound names. When
		/// exp is CallXOperator, ids 0 and 3 expand every match lazily through flatmap instead of
		/// only the first. An id outside 0 to 3 leaves cond and res null, so null is returned.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable cond = null;

			switch (closureid)
			{
				case 0 : 

					// Reaching the expansion needs a single VbSubDecl argument with exactly seven
					// operands.
					if ((cond = ParseSevenArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This is a reference comparison against the CallXOperator atom. Any other
						// exp takes the eager path, which uses only the first match's frame.
						if (exp != SymbolRegistry.CallXOperator)
						{
							res = ExpandSevenOperandForm(env.adjoin((Frame) cond.getHead()), globals);
						}
						else
						{
							// Each match frame is handed to call with label 0, which pairs this
							// branch with ExpandSevenOperandForm.
							Flowable matches = cond;
							QueryClosure6 thiscall = this;
							res = matches.flatmap(new GenericInternalFunction(thiscall, 0, new object[] { globals }));
						}
					}

					break;

				case 1 : 

					// Id 1 always expands eagerly, whatever exp is, once its single argument is
					// bound.
					if ((cond = BindSingleArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = DefineSymbolBinding(env.adjoin((Frame) cond.getHead()), globals);
					}

					break;

				case 2 : 

					// Id 2 also expands eagerly, after binding exactly two operands.
					if ((cond = BindTwoArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = RunTwoArgumentForm(env.adjoin((Frame) cond.getHead()), globals);
					}

					break;

				case 3 : 

					// Same eager and lazy split as id 0. Here label 1 routes flatmap matches to
					// ExpandSevenParameterForm.
					if ((cond = EvaluateFirstArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							res = ExpandSevenParameterForm(env.adjoin((Frame) cond.getHead()), globals);
						}
						else
						{
							Flowable matches = cond;
							QueryClosure6 thiscall = this;
							res = matches.flatmap(new GenericInternalFunction(thiscall, 1, new object[] { globals }));
						}
					}

					break;

			}

			// Fallback when the match failed. A null cond, from an unknown id, does not enter this
			// branch.
			if (cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under CallXOperator a failed match yields no solutions rather than an error.
				if (exp == SymbolRegistry.CallXOperator)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is returned unchanged as the result.
					res = exp;
				}
				else
				{
					// Any other exp value on a failed match throws, carrying exp in the exception.
					throw new OutOfTheLanguageException(exp);
				}
			}

			// On success this is the expansion or the lazy flatmap stream. Otherwise it is the
			// fallback value.
			return res;
		}

		/// <summary>
		/// Copies keep the same closureid but bind to the given environment. Passing null for
		/// globals has no effect because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure6(closureid, env, null);
		}
	}
}
