/*
 * Implements four one-argument forms, chosen by the closureid given to the constructor, that end
 * in a TypeExtends query against the symbol table stored in the environment. apply uses closureid
 * to pick a matcher, which checks that the argument list has exactly one element and binds it into
 * a fresh frame. It then adjoins that frame to the inherited environment and runs the matching
 * body. Three of the bodies build a type expression with the environment's TypeAmp, IdAmp and
 * GetDotType2 functions, take it apart through a FlatMapStage, Process and Bind chain that binds
 * Name, Params and Type, and test the complete name of Type against a fixed name atom. The fourth
 * body asks for the type of the bound value directly. Callbacks made with GenericInternalFunction
 * re-enter the class through call, and when the argument list does not match, apply returns an
 * empty stream, returns the symbol itself, or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using System.Runtime.Remoting;
namespace Zenletia.VBUpgrade.Closures26
{
	[Serializable]
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument matcher for closureid 3. It succeeds only when the list holds exactly one
		/// element and AMHelper.isType accepts that element as RStringSymbol. On success it returns
		/// a new frame binding ComponentNameSymbol to the element. An empty list, a list of two or
		/// more, or a single element that fails the type check all yield KStream.theEmptyStream,
		/// which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _BUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list: exp is not nil and its tail is nil. For (a b) the
			// tail is (b), so b is false, and the && keeps exp.cdr from being read on
			// Compound.nil.
			bool b = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (b)
			{
				// The type check runs only after the shape check has passed, so exp.car is never
				// taken from an empty list.
				b = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.RStringSymbol, exp.car, env, globals);
				if (b)
				{
					_BUFFER = _BUFFER.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ComponentNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The frame holds a single binding here; apply takes it back out with getHead
				// before adjoining it.
				return _BUFFER;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3. env must already carry the ComponentNameSymbol binding made by
		/// BindArgument, because EvaluateBindings reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBindings(env, globals);
		}
		/// <summary>
		/// Builds the list (TypeAmp(current module name), IdAmp(component name), FALSE), applies
		/// the symbol table's GetDotType2 to it and keeps the head of the result as vTMP0. If vTMP0
		/// destructures as a TypeAmp form through FlatMapStage2, the resulting frame binds Name,
		/// Params and Type. The method then returns TypeExtends applied to (GetCompleteName(Type),
		/// VirtualControlArrayName); otherwise it returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossCons builds lists from the right: FALSE.crossCons(nil) gives (FALSE),
			// prepending the IdAmp result gives (id FALSE), and prepending the TypeAmp result
			// gives the three-element list passed to GetDotType2.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vTMP0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test compares by reference against the shared empty stream, so the match counts
			// as failed only when a stage returned exactly KStream.theEmptyStream.
			if ((m_FRBUFFER = FlatMapStage2(vTMP0, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matched frame is layered in front of env, so the lookup of TypeSymbol that
				// follows sees the destructured expression rather than any outer binding of that
				// name.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead())));
				// The symbol table's TypeExtends is applied to a two-element list, the complete
				// name of Type followed by VirtualControlArrayName, and its result is returned
				// unchanged.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.TypeExtendsSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VirtualControlArrayName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				m_FRBUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A failed destructuring answers Globals.FALSE, not an empty stream. apply only
				// checks its own matcher result, so this value is returned to the caller as the
				// answer and does not trigger the fallback.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Runs the structural match of exp into cframe, then flat-maps the resulting stream with a
		/// GenericInternalFunction labelled 2 whose state is {exp, env, globals}. call sends label
		/// 2 to AddExpressionBinding, which adds the Type binding. The order of the state entries
		/// must match the casts in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapStage2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			m_FRBUFFER = ProcessArguments(exp, cframe, env, globals);
			return m_FRBUFFER.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Final step of the closureid 3 match. It binds TypeSymbol to the whole matched expression
		/// so that EvaluateBindings can pass it to GetCompleteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// A null result from WfeHelper.wfeFunctorCheckExpression is taken as no match for a
		/// TypeAmpSymbol form. A non-null result is treated as a Compound whose cdr holds the
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) != null)
			{
				// Only the operands are passed on; the functor itself is never bound.
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds NameSymbol to the first operand and hands the rest to BindSegment. With no
		/// operands the match fails with the empty stream. For operands (n p q), Name is n and the
		/// segment covers (p q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ParamsSymbol to a SegmentAtom over the remaining operands, which may be
		/// Compound.nil. This step cannot fail, so any TypeAmp form with at least one operand
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Argument matcher for closureid 2. It uses the same one-element rule as BindArgument but
		/// has no type check, and binds RefSymbol to the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _BUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The inner condition is true for nil or for lists of two or more, so comparing it
			// with false accepts exactly one element. For (x), exp is not nil and its cdr is nil,
			// which gives false == false.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				_BUFFER = _BUFFER.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _BUFFER;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 2. It looks up the value bound to Ref and gets its type through the
		/// symbol table's GetType. GetCompleteNameSafe turns that type into a complete name, and
		/// the method returns TypeExtends of that name against VirtualControlArrayName. Unlike the
		/// other bodies, it does no destructuring and has no Globals.FALSE branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.TypeExtendsSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSafeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VirtualControlArrayName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument matcher for closureid 1. It accepts exactly one element of any type and binds
		/// it to ComponentNameSymbol, which EvaluateSequenceCore reads through IdAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _BUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				_BUFFER = _BUFFER.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ComponentNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _BUFFER;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 1; all the work is in EvaluateSequenceCore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSequenceCore(env, globals);
		}
		/// <summary>
		/// Runs the same pipeline as EvaluateBindings, but with FlatMapStage1 and callback label 1.
		/// The final TypeExtends test compares against VbControlTypeName instead of
		/// VirtualControlArrayName. A failed destructuring again returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vTMP1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((m_FRBUFFER = FlatMapStage1(vTMP1, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes TypeSymbol resolve to the expression bound by
				// AddSexpBinding.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead())));
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.TypeExtendsSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbControlTypeName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				m_FRBUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Label 1 sends the callback through call to AddSexpBinding. call casts the state array
		/// back in the order {exp, env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapStage1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			m_FRBUFFER = ProcessFunctor(exp, cframe, env, globals);
			return m_FRBUFFER.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Type-binding step of the closureid 1 path. Its effect is the same as
		/// AddExpressionBinding: the whole matched expression is bound to TypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Applies the same TypeAmpSymbol functor check as ProcessArguments and continues into
		/// BindHead with the operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) != null)
			{
				return BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the first operand, or fails with the empty stream when there are no
		/// operands, and then passes the rest to BindTrailingSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindTrailingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom over whatever follows Name. An empty remainder still
		/// succeeds and produces a segment over Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Argument matcher for closureid 0. It has the same rule as BindSecondValue: one element
		/// bound to ComponentNameSymbol, and the empty stream for anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _BUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				_BUFFER = _BUFFER.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ComponentNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _BUFFER;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0; all the work is in EvaluatePredicateCore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluatePredicateCore(env, globals);
		}
		/// <summary>
		/// Runs the same pipeline as EvaluateBindings, with FlatMapStage0 and label 0. The complete
		/// type name is tested against VbComponentTypeName, and Globals.FALSE is returned when the
		/// GetDotType2 result is not a TypeAmp form with an operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicateCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vTMP2 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetDotType2Symbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((m_FRBUFFER = FlatMapStage0(vTMP2, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes TypeSymbol resolve to the expression bound by
				// AddSexpValueBinding.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead())));
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.TypeExtendsSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbComponentTypeName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				m_FRBUFFER = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Label 0 sends the callback through call to AddSexpValueBinding, again with state {exp,
		/// env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapStage0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			m_FRBUFFER = ProcessSexpFunctor(exp, cframe, env, globals);
			return m_FRBUFFER.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Type-binding step of the closureid 0 path. It binds TypeSymbol to the whole matched
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Applies the TypeAmpSymbol functor check used by the other two paths, continuing into
		/// BindCarAndAdvance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSexpFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) != null)
			{
				return BindCarAndAdvance(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the first operand and moves to the rest. An empty operand list ends the
		/// match with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCarAndAdvance(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom over the remaining operands. This step always succeeds and
		/// returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Selects both the argument matcher and the body in apply, where the cases run from 0 to
		/// 3. getcopy carries this value over to each copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to the ClosureAtom base and stores cid. globals is not stored, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list and exp is the value examined when args does not match. Each
		/// case builds a frame from args and, only if that succeeds, runs its body in the inherited
		/// env extended by that frame. The body's value, including Globals.FALSE, becomes the
		/// result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable m_FRBUFFER = null;
			bool vTMP3;
			switch (closureid)
			{
				case 3:
				{
					m_FRBUFFER = BindArgument(args, env, globals);
					vTMP3 = m_FRBUFFER != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (vTMP3)
					{
						// getHead takes out the frame the matcher built, and adjoin puts it in
						// front of env so the body's lookup of ComponentNameSymbol resolves to the
						// argument.
						target = EvaluateEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead()))), globals);
					}
					break;
				}
				case 2:
				{
					m_FRBUFFER = BindSingleValue(args, env, globals);
					vTMP3 = m_FRBUFFER != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (vTMP3)
					{
						// The frame adds RefSymbol, which EvaluateResult looks up to get the value
						// whose type is tested.
						target = EvaluateResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead()))), globals);
					}
					break;
				}
				case 1:
				{
					m_FRBUFFER = BindSecondValue(args, env, globals);
					vTMP3 = m_FRBUFFER != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (vTMP3)
					{
						target = EvaluateSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead()))), globals);
					}
					break;
				}
				case 0:
				{
					m_FRBUFFER = BindTail(args, env, globals);
					vTMP3 = m_FRBUFFER != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (vTMP3)
					{
						target = EvaluatePredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(m_FRBUFFER.getHead()))), globals);
					}
					break;
				}
			}
			// Recomputed after the switch so that the fallback runs only when the selected matcher
			// returned the empty stream. A body that answered Globals.FALSE does not count as a
			// failure here.
			vTMP3 = m_FRBUFFER != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (vTMP3 == false)
			{
				// When exp is the CallXOperatorSymbol itself, the failed call yields the empty
				// stream.
				vTMP3 = exp != WellKnownSymbols.CallXOperatorSymbol;
				if (vTMP3 == false)
				{
					target = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a symbol exp is returned unchanged as the result, and any other
					// exp raises OutOfTheLanguageException carrying exp.
					vTMP3 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (vTMP3 == false)
					{
						target = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return target;
		}
		/// <summary>
		/// Callback entry for the GenericInternalFunction objects built in the FlatMapStage
		/// methods. Its labels do not follow closureid: label 2 serves closureid 3, label 1 serves
		/// closureid 1, and label 0 serves closureid 0. Each label adds the Type binding to the
		/// frame passed as arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = null;
			switch (label)
			{
				case 2:
				{
					// state[0] is the matched expression, state[1] the environment and state[2]
					// the globals, in the order the FlatMapStage methods built the array. arg is
					// the frame from the earlier match stage.
					target = AddExpressionBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
				case 1:
				{
					target = AddSexpBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
				case 0:
				{
					target = AddSexpValueBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				}
			}
			return target;
		}
        /// <summary>
        /// Creates a closure with the same closureid over the given environment, so the copy
        /// dispatches the same way but resolves names such as SymbolTableSymbol in env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Closures26.SpecialFormClosure(closureid, env, null);
        }
	}
}
