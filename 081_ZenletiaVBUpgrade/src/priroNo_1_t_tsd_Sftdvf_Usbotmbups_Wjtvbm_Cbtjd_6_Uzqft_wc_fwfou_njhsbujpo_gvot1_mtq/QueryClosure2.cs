/*
 * Implements four pattern-matching rewrite rules in one closure; `closureid` picks which rule
 * `apply` runs. Rules 0 and 2 match a single seven-field `VbSubDecl` form. They apply
 * `LogDifferentBehaviorEwi` to a fixed argument pair, then hand the whole declaration to
 * `GeneralEventCorrection` together with a parameter-correction rule. Rules 1 and 3 take an
 * event-parameter name and a segment of three-field `VbArg` forms, and build a `Segment` of `Def`
 * statements that read members of that parameter. Each destructuring helper returns either a frame
 * of bindings or `KStream.theEmptyStream`, and multi-item matches are chained through `flatmap`
 * with `GenericInternalFunction` continuations that re-enter `call` by integer label. When nothing
 * matches, `apply` returns the empty stream, returns a symbol argument unchanged, or throws
 * `OutOfTheLanguageException`.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	/// <summary>
	/// A closure over its captured `env` whose behaviour depends only on `closureid`; it keeps no
	/// other per-instance state.
	/// </summary>
	[Serializable]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Entry match for rule 3. It succeeds only on exactly two arguments, binding the first to
		/// `EventParamName` and the second to `Args`, and returns the frame itself as the single
		/// result.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Any other argument count, such as one or three, falls through to the empty stream,
			// which `apply` treats as no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 3; it expects an environment that already holds the `EventParamName` and
		/// `Args` bindings made by `BindPairArguments`.
		/// </summary>
		public Flowable RunPairBody(Environment env, Globals globals)
		{
			return EvaluateCombination(env, globals);
		}
		
		/// <summary>
		/// Destructures the segment held in `Args` into two three-field `VbArg` forms. It then
		/// returns a `Segment` holding two definitions: one builds a grid-cell object from three
		/// members of the event parameter, and one reads a single member into the button variable.
		/// </summary>
		public Flowable EvaluateCombination(Environment env, Globals globals)
		{
			// Takes the head of the `Args` binding, which must be a `SegmentAtom` for the match
			// below to succeed.
			Sexp exp = env.lookupVariable(Symbols.Args).getHead();
			Flowable joinframes = null;
			Frame cframe = PairFrame.nil;
			// A successful match leaves six new bindings (`F1`, `GridCellType`, `GridCell`, `F2`,
			// `ButtonType`, `Button`) in the first result frame.
			if ((joinframes = ResolveSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used; any further solutions of the segment
				// match are ignored.
				env = env.adjoin((Frame) joinframes.getHead());
				Flowable segment = env.lookupVariable(Symbols.Segment);
				Flowable def = env.lookupVariable(Symbols.Def);
				Flowable gridCell = env.lookupVariable(Symbols.GridCell);
				Flowable constructor = env.lookupVariable(Symbols.Constructor);
				// The single-element name list is built on first use and cached in a static field,
				// so later calls reuse the same `Compound` instance.
				Compound gridCellTypeName = Literals.GridCellTypeNameList ?? (Literals.GridCellTypeNameList = new Compound(Literals.GridCellTypeNameAtom, Compound.nil));
				// Builds the constructor expression for the grid-cell type; it is passed as the
				// second element of the `Def` below.
				Flowable gridCellCreation = constructor.apply(gridCellTypeName, (Flowable) null, globals);
				Flowable funCall = env.lookupVariable(Symbols.FunCall);
				Compound firstMemberName = Literals.GridCellFirstMemberList ?? (Literals.GridCellFirstMemberList = new Compound(Literals.GridCellFirstMemberAtom, Compound.nil));
				// Builds `Dot(Id(event parameter), Id(member))`, the access expression for one
				// member of the event parameter; the next two accesses differ only in the member
				// name.
				Flowable firstAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(firstMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				Compound secondMemberName = Literals.GridCellSecondMemberList ?? (Literals.GridCellSecondMemberList = new Compound(Literals.GridCellSecondMemberAtom, Compound.nil));
				Flowable secondAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(secondMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				Compound thirdMemberName = Literals.GridCellThirdMemberList ?? (Literals.GridCellThirdMemberList = new Compound(Literals.GridCellThirdMemberAtom, Compound.nil));
				Flowable thirdAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(thirdMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				// Assembles `Def(gridCell, constructor, FunCall(first, second, third))`, so the
				// three member accesses become the call's arguments in this order.
				Flowable gridCellDefinition = def.apply(gridCell.crossCons(gridCellCreation.crossCons(funCall.apply(firstAccess.crossCons(secondAccess.crossCons(thirdAccess.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
				Flowable buttonDef = env.lookupVariable(Symbols.Def);
				Flowable button = env.lookupVariable(Symbols.Button);
				Flowable buttonConstructor = env.lookupVariable(Symbols.Constructor);
				Compound buttonTypeName = Literals.ButtonTypeNameList ?? (Literals.ButtonTypeNameList = new Compound(Literals.ButtonTypeNameAtom, Compound.nil));
				Flowable buttonCreation = buttonConstructor.apply(buttonTypeName, (Flowable) null, globals);
				Compound buttonMemberName = Literals.ButtonMemberList ?? (Literals.ButtonMemberList = new Compound(Literals.ButtonMemberAtom, Compound.nil));
				Flowable buttonAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(buttonMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				// The result list keeps the grid-cell definition first and the button definition
				// second.
				return segment.apply(gridCellDefinition.crossCons(buttonDef.apply(button.crossCons(buttonCreation.crossCons(buttonAccess.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			// The fallback environment is extended from `PairFrame.nil` rather than from any match
			// result, so no segment bindings are available here.
			joinframes = PairFrame.nil;
			env = env.adjoin((Frame) joinframes.getHead());
			// With no match, the rule still produces a `Segment`, but an empty one.
			return env.lookupVariable(Symbols.Segment).apply(Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Matching succeeds only when `exp` is a `SegmentAtom`; any other expression, including a
		/// plain list, gives the empty stream.
		/// </summary>
		public Flowable ResolveSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MapSegmentItems((Compound) ((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first segment item as a three-field `VbArg`. It then continues with label 7
		/// on the rest of the list for each frame that match produces, so bindings accumulate along
		/// the chain.
		/// </summary>
		public Flowable MapSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable next = ParseAlternateForm(exp.car, cframe, env, globals);
				// `exp.cdr` is captured now because the continuation runs later, once per frame
				// produced by `next`.
				return next.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining item; for example, a segment of three `VbArg` items
		/// leaves two here and fails the whole rule-3 match.
		/// </summary>
		public Flowable ProcessSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ParseWrappedForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// `wfeFunctorCheckExpression` yields `null` when the functor is not `VbArg`. Otherwise the
		/// returned compound's `cdr` holds the form's fields.
		/// </summary>
		public Flowable ParseWrappedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindTripleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Extends the incoming frame rather than a fresh one, so the earlier `F1`, `GridCellType`
		/// and `GridCell` bindings are kept alongside `F2`, `ButtonType` and `Button`.
		/// </summary>
		public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ButtonType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Button, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First-item matcher for rule 3; it accepts only a `VbArg` form and delegates its fields
		/// to `BindOperatorFrame`.
		/// </summary>
		public Flowable ParseAlternateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindOperatorFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the three fields of the first `VbArg` in order: `F1`, then `GridCellType`, then
		/// `GridCell`. A form with two or four fields gives the empty stream.
		/// </summary>
		public Flowable BindOperatorFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.GridCellType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.GridCell, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry match for rule 2. It requires exactly one argument and starts from an empty frame.
		/// </summary>
		public Flowable EvaluateSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame clauses = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateAndChain(exp.car, clauses, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Destructures the argument as a seven-field `VbSubDecl`, then continues with label 5 to
		/// add a binding for the whole declaration.
		/// </summary>
		public Flowable EvaluateAndChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable joinresult = null;
			joinresult = UnwrapSevenFieldForm(exp, cframe, env, globals);
			// The captured `exp` is the original, unstripped form, because `UnwrapSevenFieldForm`
			// reassigns only its own parameter.
			return joinresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Adds `SubDecl` bound to the complete declaration, so later steps can pass it on intact
		/// next to its already destructured parts.
		/// </summary>
		public Flowable AddItemBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only forms whose functor is `VbSubDecl`; anything else fails the rule.
		/// </summary>
		public Flowable UnwrapSevenFieldForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
			{
				return BindSevenFields(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the seven declaration fields positionally: `Modifiers`, `Type`, `MethodName`,
		/// `Args`, `Imps`, `Body`, `HandlesName`. Any other length, such as six or eight, gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSevenFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 2. It needs `SubDecl` bound in `env`, which holds when it is reached
		/// through `EvaluateSingleItem` and `AddItemBinding`.
		/// </summary>
		public Flowable RunAndCollectResults(Environment env, Globals globals)
		{
			Flowable checkarglists = env.lookupVariable(Symbols.LogDifferentBehaviorEwi);
			// The argument list repeats the same atom twice and is cached in a static field after
			// first use.
			Compound ewiArgs = Literals.DragOverEwiArgs ?? (Literals.DragOverEwiArgs = new Compound(Literals.DragOverEwiAtom, new Compound(Literals.DragOverEwiAtom, Compound.nil)));
			// `forceAllSolutions` drives the logging call to completion only for its side effects;
			// its result is discarded.
			checkarglists.apply(ewiArgs, (Flowable) null, globals).forceAllSolutions();
			// The result is `GeneralEventCorrection` applied to the drag-over correction rule and
			// the whole `SubDecl`.
			return env.lookupVariable(Symbols.GeneralEventCorrection).apply(env.lookupVariable(Symbols.TListEventDragOverParameterCorrection).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Entry match for rule 1; it binds the same two names as `BindPairArguments`, requires
		/// exactly two arguments, and returns the frame as the single result.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventParamName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 1; it expects `EventParamName` and `Args` to be bound already.
		/// </summary>
		public Flowable RunAlternateBody(Environment env, Globals globals)
		{
			return ExpandTwoPartBody(env, globals);
		}
		
		/// <summary>
		/// Destructures a segment of exactly four three-field `VbArg` forms. It returns a `Segment`
		/// of four definitions: a control made by casting, two `Single` values and one `Integer`
		/// value read from members of the event parameter.
		/// </summary>
		public Flowable ExpandTwoPartBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.Args).getHead();
			Flowable joinframes = null;
			Frame cframe = PairFrame.nil;
			// A full match adds twelve bindings, three per `VbArg` item, on top of
			// `EventParamName` and `Args`.
			if ((joinframes = ResolveSegmentArgs(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) joinframes.getHead());
				Flowable segment = env.lookupVariable(Symbols.Segment);
				Flowable def = env.lookupVariable(Symbols.Def);
				Flowable control = env.lookupVariable(Symbols.Control);
				Flowable constructor = env.lookupVariable(Symbols.Constructor);
				Compound controlTypeName = Literals.ControlTypeNameList ?? (Literals.ControlTypeNameList = new Compound(Literals.ControlTypeNameAtom, Compound.nil));
				Flowable controlCreation = constructor.apply(controlTypeName, (Flowable) null, globals);
				Flowable cast = env.lookupVariable(Symbols.Cast);
				Compound castTypeName = Literals.CastTypeList ?? (Literals.CastTypeList = new Compound(Literals.CastTypeAtom, Compound.nil));
				Flowable castType = env.lookupVariable(Symbols.Id).apply(castTypeName, (Flowable) null, globals);
				// This reuses the same cached list as `controlTypeName`, so the cast source
				// identifier is built from the same atom as the constructed type name.
				Compound castSourceName = Literals.ControlTypeNameList ?? (Literals.ControlTypeNameList = new Compound(Literals.ControlTypeNameAtom, Compound.nil));
				Flowable castSource = env.lookupVariable(Symbols.Id).apply(castSourceName, (Flowable) null, globals);
				Flowable controlDefinition = def.apply(control.crossCons(controlCreation.crossCons(cast.apply(castType.crossCons(castSource.crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
				Flowable xDef = env.lookupVariable(Symbols.Def);
				Flowable x = env.lookupVariable(Symbols.Operand);
				// `Single` and `Integer` are applied to an empty argument list to obtain type
				// expressions for the `x`, `y` and state definitions.
				Flowable xType = env.lookupVariable(Symbols.Single).apply(Compound.nil, (Flowable) null, globals);
				Compound xMemberName = Literals.XMemberList ?? (Literals.XMemberList = new Compound(Literals.XMemberAtom, Compound.nil));
				Flowable xAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(xMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				Flowable xDefinition = xDef.apply(x.crossCons(xType.crossCons(xAccess.crossCons(Compound.nil))), (Flowable) null, globals);
				Flowable yDef = env.lookupVariable(Symbols.Def);
				Flowable y = env.lookupVariable(Symbols.Y);
				Flowable yType = env.lookupVariable(Symbols.Single).apply(Compound.nil, (Flowable) null, globals);
				Compound yMemberName = Literals.YMemberList ?? (Literals.YMemberList = new Compound(Literals.YMemberAtom, Compound.nil));
				Flowable yAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(yMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				Flowable yDefinition = yDef.apply(y.crossCons(yType.crossCons(yAccess.crossCons(Compound.nil))), (Flowable) null, globals);
				Flowable stateDef = env.lookupVariable(Symbols.Def);
				Flowable state = env.lookupVariable(Symbols.State);
				Flowable stateType = env.lookupVariable(Symbols.Integer).apply(Compound.nil, (Flowable) null, globals);
				Compound stateMemberName = Literals.StateMemberList ?? (Literals.StateMemberList = new Compound(Literals.StateMemberAtom, Compound.nil));
				Flowable stateAccess = env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(stateMemberName, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				// Output order is control, x, y, then state; the nested `crossCons` calls build
				// this list from right to left.
				return segment.apply(controlDefinition.crossCons(xDefinition.crossCons(yDefinition.crossCons(stateDef.apply(state.crossCons(stateType.crossCons(stateAccess.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)))), (Flowable) null, globals);
			}
			// On no match the fallback frame is `PairFrame.nil`, and an empty `Segment` is
			// returned just as in rule 3.
			joinframes = PairFrame.nil;
			env = env.adjoin((Frame) joinframes.getHead());
			return env.lookupVariable(Symbols.Segment).apply(Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Only a `SegmentAtom` starts the four-item match; any other expression yields the empty
		/// stream.
		/// </summary>
		public Flowable ResolveSegmentArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MapTailItems((Compound) ((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step 1 of 4: matches the first item as `F1`, `ControlType` and `Control`, then continues
		/// with label 4 on the remaining items.
		/// </summary>
		public Flowable MapTailItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable next = UnwrapThirdFieldForm(exp.car, cframe, env, globals);
				return next.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step 2 of 4: matches the next item as `F2`, `XType` and `Operand`, then continues with
		/// label 3.
		/// </summary>
		public Flowable MapTailItemsThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable next = ParseThirdForm(exp.car, cframe, env, globals);
				return next.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step 3 of 4: matches the next item as `F3`, `YType` and `Y`, then continues with label
		/// 2.
		/// </summary>
		public Flowable MapTailItemsSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable next = UnwrapSecondFieldForm(exp.car, cframe, env, globals);
				return next.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step 4 of 4: requires exactly one item left. For example, five items leave two here and
		/// the whole match fails.
		/// </summary>
		public Flowable EvaluateSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ParseSecondForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the `VbArg` functor on the last segment item before its fields are bound.
		/// </summary>
		public Flowable ParseSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindSecondFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the last item's fields as `F4`, `StateType` and `State`, extending the frame built
		/// by the three earlier steps.
		/// </summary>
		public Flowable BindSecondFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F4, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.StateType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.State, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the `VbArg` functor on the third segment item.
		/// </summary>
		public Flowable UnwrapSecondFieldForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindSecondTripleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the third item's fields as `F3`, `YType` and `Y` when it has exactly three fields.
		/// </summary>
		public Flowable BindSecondTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F3, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.YType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Y, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the `VbArg` functor on the second segment item.
		/// </summary>
		public Flowable ParseThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindThirdFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the second item's fields as `F2`, `XType` and `Operand` when it has exactly three
		/// fields.
		/// </summary>
		public Flowable BindThirdFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.XType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Operand, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the `VbArg` functor on the first segment item.
		/// </summary>
		public Flowable UnwrapThirdFieldForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
			{
				return BindThirdTripleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first item's fields as `F1`, `ControlType` and `Control` into the initially
		/// empty frame.
		/// </summary>
		public Flowable BindThirdTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.F1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ControlType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Control, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry match for rule 0; it mirrors `EvaluateSingleItem` but routes through continuation
		/// labels 0 and 1.
		/// </summary>
		public Flowable EvaluateFirstItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateFirstChain(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Destructures a seven-field `VbSubDecl`, then uses label 0 to bind the whole original
		/// form as `SubDecl`.
		/// </summary>
		public Flowable EvaluateFirstChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable joinresult = null;
			joinresult = UnwrapFirstFieldForm(exp, cframe, env, globals);
			return joinresult.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Binds `SubDecl` to the unstripped declaration passed in through the continuation state.
		/// </summary>
		public Flowable AddFirstItemBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only `VbSubDecl` forms; the stripped compound's `cdr` holds the seven fields.
		/// </summary>
		public Flowable UnwrapFirstFieldForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
			{
				return BindFirstSevenFields(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same positional seven-field binding as `BindSevenFields`; any length other than seven
		/// fails.
		/// </summary>
		public Flowable BindFirstSevenFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 0; it differs from `RunAndCollectResults` only in the logged argument pair
		/// and the drag-drop correction rule it passes.
		/// </summary>
		public Flowable RunFirstCollectedResults(Environment env, Globals globals)
		{
			Flowable checkarglists = env.lookupVariable(Symbols.LogDifferentBehaviorEwi);
			Compound ewiArgs = Literals.DragDropEwiArgs ?? (Literals.DragDropEwiArgs = new Compound(Literals.DragDropEwiAtom, new Compound(Literals.DragDropEwiAtom, Compound.nil)));
			// As in rule 2, the logging call is forced for its side effects and its result is not
			// used.
			checkarglists.apply(ewiArgs, (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.GeneralEventCorrection).apply(env.lookupVariable(Symbols.TListEventDragDropParameterCorrection).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Dispatches the continuations this class creates. Labels 7, 4, 3 and 2 continue segment
		/// matching, 5 and 0 add `SubDecl`, and 6 and 1 run a rule body per solution. Each `state`
		/// array must follow the layout its creator used.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable joinresult = null;
			switch (label)
			{
				// State holds the remaining list, the environment and the globals; `arg` is the
				// frame produced by the previous step.
				case 7: 
					joinresult = ProcessSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

				// Adjoins the head of the solution to the closure's own `env` field, not to a
				// captured environment; the result goes through the static
				// `InternalFunction.addjoinresult`.
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					joinresult = RunAndCollectResults(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;

				// State holds the original declaration, the environment and the globals.
				case 5: 
					joinresult = AddItemBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

				// Continues the rule-1 segment match with the items after the first.
				case 4: 
					joinresult = MapTailItemsThird((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

				case 3: 
					joinresult = MapTailItemsSecond((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

				case 2: 
					joinresult = EvaluateSecondItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

				// Same as label 6, but runs the rule-0 body.
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					joinresult = RunFirstCollectedResults(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;

				// Same as label 5, but for rule 0.
				case 0: 
					joinresult = AddFirstItemBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

			}
			return joinresult;
		}

		/// <summary>
		/// Selects which of the four rules `apply` runs; values outside 0 to 3 match no case.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// `globals` is accepted but not stored.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals)
				: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by `closureid`. When `exp` is `CallXOperator`, rules 0 and 2 return
		/// a stream mapped over all solutions; otherwise they use only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resulttest = null;
			// Rules 3 and 1 always use only the first frame of a successful match.
			switch (closureid)
			{
				case 3:
					resulttest = BindPairArguments(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
					{
						return RunPairBody(env.adjoin((Frame) resulttest.getHead()), globals);
					}
					break;
				case 2:
					resulttest = EvaluateSingleItem(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
					{
						// Outside the `CallXOperator` path, the body runs once on the first
						// solution frame.
						if (exp != Symbols.CallXOperator)
						{
							return RunAndCollectResults(env.adjoin((Frame) resulttest.getHead()), globals);
						}
						else
						{
							// Under `CallXOperator`, each solution is passed to label 6 and the
							// results are combined by `flatmap`.
							return resulttest.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				case 1:
					resulttest = BindPairFrame(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
					{
						return RunAlternateBody(env.adjoin((Frame) resulttest.getHead()), globals);
					}
					break;
				case 0:
					resulttest = EvaluateFirstItem(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							return RunFirstCollectedResults(env.adjoin((Frame) resulttest.getHead()), globals);
						}
						else
						{
							return resulttest.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
			}
			// Reached only after a failed match, or with `resulttest` still `null` when
			// `closureid` is outside 0 to 3.
			if (resulttest == KStream.theEmptyStream)
			{
				// Under `CallXOperator`, a failed match is reported as no solutions rather than as
				// an error.
				if (exp == Symbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					// A symbol argument is returned unchanged when no rule matched.
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						// Any other unmatched expression raises `OutOfTheLanguageException`
						// carrying that expression.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			// Reached only when `closureid` selects no case, because every matched case returns
			// earlier.
			return null;
		}

		/// <summary>
		/// Produces a closure with the same rule id bound to the given environment; `null` is
		/// passed for `globals`, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
	}
}
