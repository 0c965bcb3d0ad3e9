/*
 * Implements a closure whose numeric id picks one of four pattern-matching behaviours when it is
 * applied to an argument list. Each behaviour breaks the arguments into a Frame of bindings
 * through a chain of Match and Bind methods, where any mismatch yields the empty stream. It then
 * evaluates or looks up a result in the closure's environment extended by that frame. Steps that
 * can yield several solutions are chained with flatmap over GenericInternalFunction objects, whose
 * labels route back into call with their arguments carried in a state array. When matching fails,
 * apply returns the empty stream, the caller's symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{
	[Serializable]
	public class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// Needs at least two arguments: X is bound to the first, the second is matched as a term,
		/// and label 2 then requires exactly one further argument shaped like that term. For (x (f
		/// a b) (f a b)) this succeeds; fewer than two arguments give the empty stream.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame nframe = PairFrame.nil;
			if (exp!=Compound.nil) {
				nframe=nframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp!=Compound.nil) {
				return MatchTerm(exp.car, nframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a list of exactly one element; an empty list, or one with a second
			// element, gives the empty stream.
			if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
				return MatchExpression(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a non-null result of wfeCheckExpression is cast to Compound and matched
			// further; null means no match.
			if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
				return MatchLiteralPrefix((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchLiteralPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				// The head must be equalp to the TypeFunctor bound by BindVariable, so for the
				// term (f a b) the expression must also start with f.
				if (!cframe.getBinding(GeneratorSymbols.TypeFunctorSymbol).firstValue().equalp(exp.car)) {
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end=null;
			Compound ptr=null;
			// Slot1 must hold the SegmentAtom made by BindSegment; anything else is raised as
			// error 3055 instead of being treated as a failed match.
			Sexp value=cframe.getBinding(GeneratorSymbols.Slot1Symbol).firstValue();
			if (value is SegmentAtom) {
				SegmentAtom seg=(SegmentAtom) value;
				end=seg.getEnd();
				ptr=seg.getStart();
			} else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the stored segment from its start to its end marker, comparing element by
			// element with equalp. With segment (a b), the tail (a b) leaves exp at nil and
			// matches; (a) runs out early and fails; (a b c) leaves (c), which MatchEnd rejects.
			while (ptr!=end) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(ptr.car)) {
						return KStream.theEmptyStream;
					}
				} else {
					return KStream.theEmptyStream;
				}
				ptr=ptr.cdr;
				exp=exp.cdr;
			}
			return MatchEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression must be fully consumed; the frame itself is then returned as the
			// single solution.
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
				return BindVariable((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				// Records the term's head; the remaining elements become the segment stored under
				// Slot1.
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.TypeFunctorSymbol, exp.car));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The segment runs from exp to Compound.nil, so it covers the whole remaining list.
			return cframe=cframe.addBinding(new Binding(GeneratorSymbols.Slot1Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable LookupVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.XSymbol);
		}
		
		public Flowable MatchFirstItem(Compound exp, Environment env, Globals globals)
		{
			Frame binding=PairFrame.nil;
			// Requires exactly one argument, which is matched starting from an empty frame.
			if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
				return MatchAlternatives(exp.car, binding, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jpair=null;			
			jpair=MatchChecked(exp, cframe, env, globals);
			Flowable returnjoin=jpair;
			// Each frame produced by MatchChecked is passed through label 0, which adds a binding
			// for the original expression.
			return returnjoin.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Keeps the whole argument under OriginalStructure alongside the Functor and Rest
			// parts taken from it.
			return cframe=cframe.addBinding(new Binding(GeneratorSymbols.OriginalStructureSymbol, exp));
		}
		
		public Flowable MatchChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
				return BindLabelHead((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindLabelHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) {
				// For an argument (g p q), Functor becomes g and Rest becomes the segment (p q).
				cframe=cframe.addBinding(new Binding(GeneratorSymbols.FunctorSymbol, exp.car));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindLabelSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindLabelSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe=cframe.addBinding(new Binding(GeneratorSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// First maps a fresh closure with id 2 over Rest through the MapSegment procedure and
		/// defines the outcome as NewRest. Then it evaluates Functor in the optimized environment,
		/// applies that value to NewRest, and defines the outcome as Result. Both definitions are
		/// forced with forceAllSolutions, and Result depends on NewRest, so the two steps must run
		/// in this order.
		/// </summary>
		public Flowable RunMatcher(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(GeneratorSymbols.NewRestSymbol, env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new MatchClosure(2, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(GeneratorSymbols.ResultSymbol, env.lookupVariable(GeneratorSymbols.EvalSymbol).apply(env.lookupVariable(GeneratorSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(GeneratorSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(GeneratorSymbols.ResultSymbol);
		}
		
		public Flowable MatchRestFrame(Compound exp, Environment env, Globals globals)
		{
			Frame binding=PairFrame.nil;
			// Binds a single argument to X; this is the branch used by the id 2 closure that
			// RunMatcher maps over each Rest element.
			if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
				binding=binding.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
				return binding;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyRest(Environment env, Globals globals)
		{
			// Passes the bound X to the EvalDepthFirst procedure as a one-element argument list.
			return env.lookupVariable(GeneratorSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable FrameFromFirst(Compound exp, Environment env, Globals globals)
		{
			Frame binding=PairFrame.nil;
			if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
				binding=binding.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
				return binding;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluates X against the optimized current environment through the Eval procedure, forces
		/// every solution, and returns it through the Result variable.
		/// </summary>
		public Flowable RunSingleMatcher(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(GeneratorSymbols.ResultSymbol, env.lookupVariable(GeneratorSymbols.EvalSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(GeneratorSymbols.ResultSymbol);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label picks the step and state holds the
		/// arguments captured when the flatmap was set up. Labels 1 and 3 take a frame from the
		/// head of arg, adjoin it to this closure's environment, and finish with RunMatcher or
		/// LookupVariable; labels 0 and 2 receive a frame directly and continue the matching chain.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label) {
				case 3:
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					result=LookupVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result=MatchSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					result=RunMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result=BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the branch apply runs; RunMatcher creates id 2 instances, and getcopy keeps the
		/// id.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable jpair=null;
			switch (closureid) {
				case 2:
					jpair=MatchRestFrame(args, env, globals);
					// Only the first solution frame is used here.
					if (jpair!=KStream.theEmptyStream) {
						result=ApplyRest(env.adjoin((Frame) jpair.getHead()), globals);
					}
					break;
				case 3:
					jpair=MatchSequence(args, env, globals);
					if (jpair!=KStream.theEmptyStream) {
						// Called as the CallX operator, the branch produces every solution by
						// flatmapping label 3 over all frames; otherwise only the head frame is
						// used.
						if (exp!=GeneratorSymbols.CallXOperatorSymbol) {
							result=LookupVariable(env.adjoin((Frame) jpair.getHead()), globals);
						} else {
							result=jpair.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 1:
					jpair=MatchFirstItem(args, env, globals);
					if (jpair!=KStream.theEmptyStream) {
						if (exp!=GeneratorSymbols.CallXOperatorSymbol) {
							result=RunMatcher(env.adjoin((Frame) jpair.getHead()), globals);
						} else {
							result=jpair.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					jpair=FrameFromFirst(args, env, globals);
					if (jpair!=KStream.theEmptyStream) {
						result=RunSingleMatcher(env.adjoin((Frame) jpair.getHead()), globals);
					}
					break;
			}
			// On a failed match the CallX operator gets the empty stream, a symbol expression is
			// returned unchanged, and any other expression is rejected as outside the language.
			if (jpair==KStream.theEmptyStream) {
				if (exp==GeneratorSymbols.CallXOperatorSymbol) {
					result=KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						result=exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinds the closure to a new environment while keeping its id; passing null globals
			// loses nothing because the constructor does not keep globals.
			return new MatchClosure(closureid, env, null);
		}
		
	}
}
