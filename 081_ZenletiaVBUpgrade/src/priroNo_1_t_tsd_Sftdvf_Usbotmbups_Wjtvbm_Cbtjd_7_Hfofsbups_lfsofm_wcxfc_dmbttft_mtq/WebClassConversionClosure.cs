/*
 * Implements a closure that the surrounding rule system uses to rewrite parsed expressions, with
 * its behaviour chosen by closure id. Each id pairs a Match method with an Eval or Build method.
 * The Match method checks the argument list and yields either a frame of bindings or the empty
 * stream. The Eval or Build method then runs in the closure's environment adjoined with that
 * frame. Id 3 assembles a web class unit from imports, a name and body elements; id 1 rebuilds a
 * checked structure by mapping id 2 over its arguments and re-applying its functor; ids 0 and 2
 * evaluate a single argument. When the caller passes the CallX operator, ids 3 and 1 flatmap their
 * matches through call, which dispatches on labels to process every frame rather than only the
 * first.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcxfc_dmbttft_mtq
{
	/// <summary>
	/// Serializable closure atom: closureid picks the rule that apply runs, and call's labels are
	/// the callbacks GenericInternalFunction makes during flatmap.
	/// </summary>
	[Serializable()]
	public class WebClassConversionClosure : ClosureAtom
	{
		/// <summary>
		/// Needs at least two arguments: the first is bound to Imports, the second to WebClassName,
		/// and any remainder goes to Elems. With fewer than two it returns the empty stream, which
		/// apply treats as no match.
		/// </summary>
		public Flowable MatchWebClassArguments(Compound exp, Environment env, Globals globals)
		{
			Frame tempvarframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				tempvarframe = tempvarframe.addBinding(new Binding(SymbolAtoms.ImportsSymbol, (exp).car));
				exp = (exp).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				tempvarframe = tempvarframe.addBinding(new Binding(SymbolAtoms.WebClassNameSymbol, (exp).car));
				exp = (exp).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindElements(exp, exp, tempvarframe, env, globals);
		}
		/// <summary>
		/// Binds Elems to the segment from iseg to the end of the list, and the frame itself is
		/// returned as the single solution. For arguments (i, n, a, b), Elems covers (a, b); for
		/// (i, n) it is empty.
		/// </summary>
		public Flowable BindElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.ElemsSymbol, new SegmentAtom(iseg, Compound.nil)));
		}
		public Flowable BuildWebClass(Environment env, Globals globals)
		{
			// The Extends and BlankLine argument lists are built on first use and cached in static
			// StringAtoms slots, so later calls reuse the same compounds.
			Compound pageTypeArgs;
			if (StringAtoms.CompoundSlot23 != null)
			{
				pageTypeArgs = StringAtoms.CompoundSlot23;
			}
			else
			{
				pageTypeArgs = new Compound((Sexp)StringAtoms.PageTypeText, Compound.nil);
				StringAtoms.CompoundSlot23 = pageTypeArgs;
			}
			Compound blankLineArgs;
			if (StringAtoms.CompoundSlot22 != null)
			{
				blankLineArgs = StringAtoms.CompoundSlot22;
			}
			else
			{
				blankLineArgs = new Compound((Sexp)StringAtoms.OneInteger, Compound.nil);
				StringAtoms.CompoundSlot22 = blankLineArgs;
			}
			// Builds from the inside out. First Class(WebClassName, Public(), Extends(page type),
			// designer region items, declaration items, BlankLine(1), not-mapped event items,
			// Elems...), where crossAppend splices a list in and crossCons adds one element. It
			// then wraps this as Unit(Imports..., class), then WebItem(WcNameInUrl, WebClassName,
			// unit), then WebClass(WcNameInUrl, item). WcNameInUrl is read from the environment,
			// not bound by the match.
			return env.lookupVariable(SymbolAtoms.WebClassSymbol).apply(env.lookupVariable(SymbolAtoms.WcNameInUrlSymbol).crossCons(env.lookupVariable(SymbolAtoms.WebItemSymbol).apply(env.lookupVariable(SymbolAtoms.WcNameInUrlSymbol).crossCons(env.lookupVariable(SymbolAtoms.WebClassNameSymbol).crossCons(env.lookupVariable(SymbolAtoms.UnitSymbol).apply(env.lookupVariable(SymbolAtoms.ImportsSymbol).crossAppend(env.lookupVariable(SymbolAtoms.ClassSymbol).apply(env.lookupVariable(SymbolAtoms.WebClassNameSymbol).crossCons(env.lookupVariable(SymbolAtoms.PublicSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ExtendsSymbol).apply(pageTypeArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.AddRegionWebformDesignerSymbol).apply(Compound.nil, null, globals).crossAppend(env.lookupVariable(SymbolAtoms.AddWebClassDeclarationsSymbol).apply(Compound.nil, null, globals).crossAppend(env.lookupVariable(SymbolAtoms.BlankLineSymbol).apply(blankLineArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.AddNotMappedEventsSymbol).apply(env.lookupVariable(SymbolAtoms.WcNameInUrlSymbol).crossCons(env.lookupVariable(SymbolAtoms.WebClassNameSymbol).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.ElemsSymbol).crossAppend(Compound.nil)))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument and sends it through the structure check; zero arguments or
		/// more than one yield the empty stream.
		/// </summary>
		public Flowable MatchStructureArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tempvarframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchOriginalStructure(exp.car, tempvarframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Every frame from CheckStructure passes through call label 0, which adds the
			// OriginalStructure binding, so a failed check stays empty.
			return CheckStructure(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));

		}
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.OriginalStructureSymbol, exp));
			return cframe;
		}
		public Flowable CheckStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeCheckExpression means rejection. Otherwise its result replaces
			// exp and is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor(((Compound)exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the checked compound into Functor (its head) and Rest (its tail as a segment); an
		/// empty compound does not match.
		/// </summary>
		public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctorSymbol, (exp).car));
				exp = (exp).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(iseg, Compound.nil)));
		}
		/// <summary>
		/// Defines NewRest by applying MapSegment with a fresh id 2 closure over Rest, so each
		/// element goes through EvalDepthFirst, and forceAllSolutions makes it run now. It then
		/// evaluates Functor against the optimized environment and applies the result to the
		/// NewRest elements, storing Result. This order is required, because Result reads NewRest.
		/// </summary>
		public Flowable EvalMappedStructure(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolAtoms.NewRestSymbol, env.lookupVariable(SymbolAtoms.MapSegmentSymbol).apply(new WebClassConversionClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.RestSymbol).crossCons(Compound.nil)), null, globals)) as Sexp).forceAllSolutions();
			(env.defineVariable(SymbolAtoms.ResultSymbol, env.lookupVariable(SymbolAtoms.EvalSymbol).apply(env.lookupVariable(SymbolAtoms.FunctorSymbol).crossCons(((env.optimize()) as Sexp).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolAtoms.NewRestSymbol).crossAppend(Compound.nil), null, globals)) as Sexp).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.ResultSymbol);
		}
		/// <summary>
		/// Binds the single argument to X; zero arguments or more than one yield the empty stream.
		/// </summary>
		public Flowable MatchDepthFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tempvarframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				tempvarframe = tempvarframe.addBinding(new Binding(SymbolAtoms.XSymbol, (exp).car));
				return tempvarframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvalDepthFirst(Environment env, Globals globals)
		{
			// Delegates to the EvalDepthFirst variable from the environment, with X as its only
			// argument.
			return env.lookupVariable(SymbolAtoms.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchEvalArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tempvarframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				tempvarframe = tempvarframe.addBinding(new Binding(SymbolAtoms.XSymbol, (exp).car));
				return tempvarframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X with Eval against the optimized environment, forces all solutions and
		/// returns the stored Result.
		/// </summary>
		public Flowable EvalArgument(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolAtoms.ResultSymbol, env.lookupVariable(SymbolAtoms.EvalSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(((env.optimize()) as Sexp).crossCons(Compound.nil)), null, globals)) as Sexp).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.ResultSymbol);
		}
		/// <summary>
		/// Flatmap callback. Labels 2 and 1 adjoin the frame at the head of arg to this closure's
		/// environment and continue with BuildWebClass or EvalMappedStructure, taking globals from
		/// state[0]. The adjoined environment passes through the static
		/// InternalFunction.addjoinresult field. Label 0 gets the frame itself as arg, plus the
		/// original exp, env and globals in state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable streamResult = null;
			switch (label)
			{
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					streamResult = BuildWebClass(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					streamResult = EvalMappedStructure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					streamResult = BindOriginalStructure((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return streamResult;
		}
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public WebClassConversionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the Match method for this closureid, then evaluates in the environment adjoined
		/// with the first frame. For ids 3 and 1, when exp is the CallX operator, it instead
		/// flatmaps all frames through call with labels 2 and 1.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable streamResult = null;
			Flowable streamtoeval = null;
			switch (closureid)
			{
				case 2:
					streamtoeval = MatchDepthFirstArgument(args, env, globals);
					if (streamtoeval != KStream.theEmptyStream)
					{
						streamResult = EvalDepthFirst(env.adjoin((Frame) streamtoeval.getHead()), globals);
					}
					break;
				case 3:
					streamtoeval = MatchWebClassArguments(args, env, globals);
					if (streamtoeval != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperatorSymbol)
						{
							streamResult = BuildWebClass(env.adjoin((Frame) streamtoeval.getHead()), globals);
						}
						else
						{
							streamResult = streamtoeval.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
				case 1:
					streamtoeval = MatchStructureArgument(args, env, globals);
					if (streamtoeval != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperatorSymbol)
						{
							streamResult = EvalMappedStructure(env.adjoin((Frame) streamtoeval.getHead()), globals);
						}
						else
						{
							streamResult = streamtoeval.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						}
					}
					break;
				case 0:
					streamtoeval = MatchEvalArgument(args, env, globals);
					if (streamtoeval != KStream.theEmptyStream)
					{
						streamResult = EvalArgument(env.adjoin((Frame) streamtoeval.getHead()), globals);
					}
					break;
			}
			// On no match, the CallX operator gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (streamtoeval == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperatorSymbol)
				{
					streamResult = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					streamResult = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return streamResult;
		}
		/// <summary>
		/// Copies the same rule id onto a new environment; the null globals follows from the
		/// constructor not storing it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new WebClassConversionClosure(closureid, env, null);
		}
	}
}
