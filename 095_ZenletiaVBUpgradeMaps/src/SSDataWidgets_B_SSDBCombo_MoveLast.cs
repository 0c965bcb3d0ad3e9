/*
 * Rewrites a call expression whose callee is a two-part dotted reference, followed by an empty
 * parameter list, into a nested call form. apply binds the incoming expression, then ProcessMatch
 * runs a chain of matchers that pass a binding frame along through stream flatmaps. The dotted
 * first argument binds X and Y, the second argument must be an empty parameter list, and every
 * argument after it binds as one segment under F. call routes each continuation by its label. When
 * no frame results, the answer is the empty compound.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBCombo_MoveLast : ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_MoveLast(Environment env)
			:
			base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Matches args against the Expression pattern in this closure's own environment, so
			// the expression can be looked up by name below.
			env = MUtils.mmpat(SymbolAtoms.Expression, args, this.env);
			return ProcessMatch(env, globals);
		}
		public Flowable ProcessMatch(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable frame = null;
			Frame __initialFrame__ = PairFrame.nil;
			// The empty stream means the expression lacks the required shape; otherwise only the
			// first frame of the stream is used.
			if ((frame = MatchFunctor(exp, __initialFrame__, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				
				// Builds Funcall(Dot(ArrowRes(X), Id(FirstIdAtom)), Id(SecondIdAtom)) from the
				// bound X. Each one-element id list is created on first use and kept in
				// CompoundCache for later calls.
				return env.lookupVariable(SymbolAtoms.FuncallSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.FirstIdList != null) ? CompoundCache.FirstIdList : CompoundCache.FirstIdList = (new Compound(CompoundCache.FirstIdAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.SecondIdList != null) ? CompoundCache.SecondIdList : CompoundCache.SecondIdList = (new Compound(CompoundCache.SecondIdAtom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				frame = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallRef)) != null)
				return ProcessArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must match the dotted pattern, and each resulting frame goes to
			// label 1 with the remaining arguments. A call with no arguments fails here.
			if (exp != Compound.nil)
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A second argument must exist; each frame it yields goes to label 0, which binds
			// whatever follows it.
			if (exp != Compound.nil)
				return MatchTailFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds F even when nothing follows the parameter list, so a call with exactly two
			// arguments still matches, with an empty segment.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.FSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListRef)) != null)
				return FinishFrame(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable FinishFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a parameter list with no entries passes, and the frame comes through unchanged.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)
				return BindPairArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Takes exactly two operands, so a three-part dotted reference yields no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// state carries the remaining arguments, environment and globals, and arg is the frame
			// from the previous step. Any other label returns null.
			switch (label)
			{
				case 1 :
					result = ProcessRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0 :
					result = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
