/*
 * A closure atom whose closureid picks one of five behaviours in apply. Each behaviour first
 * matches the argument list into a binding frame, adjoins that frame to the captured environment
 * and then runs a body. Ids 3 and 4 work as a pair: 3 maps a new id-4 closure over the bound list
 * through the MapSegmentSymbol function, and 4 rewrites an expression shaped like (VbArgKeyword
 * byref (ArrayKeyword (DimensionsKeyword) ...) name) and returns any other expression unchanged.
 * Ids 1 and 2 also work as a pair: 1 splits an expression into functor and rest, maps id 2
 * (depth-first evaluation) over the rest and applies the evaluated functor to the results, while
 * id 0 evaluates its argument in an optimized environment. Multi-step matches are chained with
 * stream flatmap and GenericInternalFunction continuations, which call back into call with a label
 * and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	
	
	[System.Serializable]
	public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only when the list has exactly one element: (a) yields a frame binding
		/// ArgsSymbol to a, while an empty list or (a b) yields the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Flowable  BuildFirstFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe_1 = cframe_1.addBinding(new Binding(SymbolRegistry.ArgsSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			return cframe_1;
		}
		public Flowable  ApplyWithFirstArg(Environment env, Globals globals) {
			// Maps a fresh id-4 closure, capturing this environment, over the bound argument list
			// through the function bound to MapSegmentSymbol, so each element is rewritten by
			// EvaluateDefinition.
			return env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new QueryClosure(4, env, globals).crossCons(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-element test as BuildFirstFrame, but binds XSymbol, which EvaluateDefinition
		/// reads.
		/// </summary>
		public Flowable  BuildOperandFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable  EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateDefinition(env, globals);
		}
		public Flowable  EvaluateDefinition(Environment env, Globals globals) {
			// Matches the head of X's value against the VbArgKeyword pattern, starting from an
			// empty frame.
			Sexp e0_2 = env.lookupVariable(SymbolRegistry.XSymbol).getHead();
			Flowable o_2_4_; Frame f_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool def_2_4_ = (o_2_4_ = MatchHeadFrame(e0_2, f_3, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// On a match, ByrefQuerySymbol, SSymbol and NameSymbol are bound, and the result is
			// VbArgKeyword applied to (byref, Constructor applied to (SystemArrayType), name).
			if (!def_2_4_)
			{
				env = env.adjoin((Frame) o_2_4_.getHead());
				Flowable e0_4 = env.lookupVariable(SymbolRegistry.VbArgKeywordSymbol);
				Flowable e1_4 = env.lookupVariable(SymbolRegistry.ByrefQuerySymbol);
				Flowable e2_4 = env.lookupVariable(SymbolRegistry.ConstructorKeywordSymbol);
				// The one-element compound holding SystemArrayType is built on first use, cached
				// in WellKnownAtoms.CachedCompound11 and reused on later calls.
				return e0_4.apply(e1_4.crossCons(e2_4.apply(WellKnownAtoms.CachedCompound11 != null ? WellKnownAtoms.CachedCompound11 : WellKnownAtoms.CachedCompound11 = new Compound((Sexp) WellKnownAtoms.SystemArrayType, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				// Fallback when the pattern does not match: AddResultFrame binds OtherSymbol to
				// the unchanged head, so the expression comes back as it was.
				def_2_4_ = (o_2_4_ = AddResultFrame(e0_2, PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!def_2_4_)
				{
					env = env.adjoin((Frame) o_2_4_.getHead());
					return env.lookupVariable(SymbolRegistry.OtherSymbol);
				}
				else throw new OutOfTheLanguageException((Flowable) WellKnownAtoms.MatchCaseMarker);
			}
		}
		public Flowable  AddResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.OtherSymbol, (Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// The expression's functor must be VbArgKeyword, and only its argument list (the cdr) goes
		/// on to BindRemainingArgs.
		/// </summary>
		public Flowable  MatchHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArgKeywordSymbol)) != null)
				return BindRemainingArgs(((Compound) exp).cdr, cframe, env, globals); else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads the arguments in order. The first binds ByrefQuerySymbol, the second must pass
		/// MatchOperatorArg, and each frame that yields goes with the remaining arguments to call
		/// label 3 (BindSingleArg). Fewer than two arguments give the empty stream. Example: (byref
		/// (ArrayKeyword (DimensionsKeyword)) n) binds byref and leaves (n) for label 3.
		/// </summary>
		public Flowable  BindRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool cond_3_2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!cond_3_2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ByrefQuerySymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			cond_3_2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!cond_3_2) return MatchOperatorArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })); else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must remain after the array part, and it becomes NameSymbol; none
		/// or more than one gives the empty stream.
		/// </summary>
		public Flowable  BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The second argument must have ArrayKeyword as functor; its own arguments go to
		/// ExpandArgs.
		/// </summary>
		public Flowable  MatchOperatorArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayKeywordSymbol)) != null)
				return ExpandArgs(((Compound) exp).cdr, cframe, env, globals); else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first array argument must pass MatchFirstArg, and each resulting frame goes with the
		/// rest of the array arguments to call label 2 (BuildSegmentFrame). An ArrayKeyword form
		/// with no arguments does not match.
		/// </summary>
		public Flowable  ExpandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchFirstArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })); else return KStream.theEmptyStream;
		}
		public Flowable  BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SSymbol to a SegmentAtom over every remaining array argument, including an empty
		/// remainder, so this step always succeeds.
		/// </summary>
		public Flowable  AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.SSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The first array argument must be a DimensionsKeyword form, and FinishArgs then requires
		/// that form to have no arguments: (DimensionsKeyword) matches, while (DimensionsKeyword 3)
		/// gives the empty stream.
		/// </summary>
		public Flowable  MatchFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimensionsKeywordSymbol)) != null)
				return FinishArgs(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable  FinishArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Id 1 needs a one-element argument list, whose element ApplyHeadFrame decomposes; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable  BuildHeadFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ApplyHeadFrame(exp.car, cframe_1, env, globals); else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// MatchHeadExpression binds functor and rest, and each resulting frame then passes through
		/// call label 0, which adds OriginalStructureSymbol bound to the whole expression.
		/// </summary>
		public Flowable  ApplyHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable stream = null;
			stream = MatchHeadExpression(exp, cframe, env, globals);
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Flowable  AddHeadBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.OriginalStructureSymbol, (Flowable) exp));
			return cframe;
		}
		public Flowable  MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only a non-null result from wfeCheckExpression is used, and it is cast to Compound
			// before binding.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return BindHeadArgs((Compound) exp, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element becomes FunctorSymbol and everything after it becomes a SegmentAtom
		/// bound to RestSymbol. For example, (f a b) binds f and the segment a b. An empty compound
		/// does not match.
		/// </summary>
		public Flowable  BindHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctorSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			exp = exp.cdr;
			return BuildRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable  BuildRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Defines NewRestSymbol by mapping an id-2 closure over Rest. It then evaluates Functor
		/// with EvalSymbol against env.optimize() and applies that value to NewRest's elements
		/// spread by crossAppend, defining ResultSymbol. NewRest must be defined first because the
		/// second definition reads it.
		/// </summary>
		public Flowable  DefineAndSolve(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolRegistry.NewRestSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		public Flowable  BuildSingleFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe_1 = cframe_1.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			return cframe_1;
		}
		public Flowable  InvokeStoredQuery(Environment env, Globals globals) {
			// Applies the function bound to EvalDepthFirstSymbol to the one-element list holding
			// X's value.
			return env.lookupVariable(SymbolRegistry.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable  BuildFirstFrameOnly(Compound exp, Environment env, Globals globals) {
			Frame cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				cframe_1 = cframe_1.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car)); else 
				return KStream.theEmptyStream;
			return cframe_1;
		}
		/// <summary>
		/// Evaluates X with EvalSymbol against env.optimize(), stores it as ResultSymbol and calls
		/// forceAllSolutions on the defined value before reading it back.
		/// </summary>
		public Flowable  DefineOptimizedQuery(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
		
		
		/// <summary>
		/// Selects the branch apply takes, 0 to 4; getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the environment reaches the base class, and globals is not kept.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. The label picks the step, state
		/// holds the values saved when the continuation was made, and arg is the frame from the
		/// previous stream step. Label 3 finishes the VbArg match, 2 binds the array segment, 1
		/// adjoins a frame and runs DefineAndSolve, and 0 adds the original-structure binding.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable value_2_4_ = null;
			switch (label)
			{
				
				case 3:
					value_2_4_ = BindSingleArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					value_2_4_ = BuildSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before DefineAndSolve receives it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					value_2_4_ = DefineAndSolve(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0:
					value_2_4_ = AddHeadBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return value_2_4_;
		}
		
		/// <summary>
		/// Each id first builds a frame from args. The empty stream means the arguments did not
		/// match, and control falls through to the check after the switch.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value_1_3_ = null, o_1_3_ = null; bool def_1_3_;
			switch (closureid)
			{
				
				case 4:
					o_1_3_ = BuildOperandFrame(args, env, globals);
					def_1_3_ = o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!def_1_3_)
					{
						value_1_3_ = EvaluateBody(env.adjoin((Frame) o_1_3_.getHead()), globals);
					}
					break;
				
				case 2:
					o_1_3_ = BuildSingleFrame(args, env, globals);
					def_1_3_ = o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!def_1_3_)
					{
						value_1_3_ = InvokeStoredQuery(env.adjoin((Frame) o_1_3_.getHead()), globals);
					}
					break;
				
				case 3:
					o_1_3_ = BuildFirstFrame(args, env, globals);
					def_1_3_ = o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!def_1_3_)
					{
						value_1_3_ = ApplyWithFirstArg(env.adjoin((Frame) o_1_3_.getHead()), globals);
					}
					break;
				
				case 1:
					o_1_3_ = BuildHeadFrame(args, env, globals);
					def_1_3_ = o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!def_1_3_)
					{
						// When exp is CallXOperatorSymbol, the match stream is flatmapped through
						// call label 1 so that each frame is handled there, instead of adjoining
						// only its head here.
						def_1_3_ = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!def_1_3_)
							value_1_3_ = DefineAndSolve(env.adjoin((Frame) o_1_3_.getHead()), globals);
						else 
							value_1_3_ = ((Flowable) o_1_3_).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				
				case 0:
					o_1_3_ = BuildFirstFrameOnly(args, env, globals);
					def_1_3_ = o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!def_1_3_)
					{
						value_1_3_ = DefineOptimizedQuery(env.adjoin((Frame) o_1_3_.getHead()), globals);
					}
					break;
			}
			// No-match handling: with CallXOperatorSymbol the result is the empty stream.
			// Otherwise a SymbolAtom exp is returned as the value, and any other exp raises
			// OutOfTheLanguageException.
			def_1_3_ = !(o_1_3_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!def_1_3_)
			{
				def_1_3_ = exp != SymbolRegistry.CallXOperatorSymbol;
				if (!def_1_3_)
					value_1_3_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					def_1_3_ = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!def_1_3_)
						value_1_3_ = exp;
					else 
						throw new OutOfTheLanguageException(exp);
				}
			}
			return value_1_3_;
		}
		
		/// <summary>
		/// The copy keeps closureid but captures the given environment; globals is passed as null,
		/// which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
