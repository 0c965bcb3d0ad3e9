/*
 * Implements a pattern-matching closure with four variants chosen by closureid. Each variant
 * matches an argument list whose first element is a particular functor expression and whose
 * remaining elements are bound as X (plus AccessType for one variant), collecting Id and other
 * names in a frame, then applies the value bound to BelongActiveXSkeletonSymbol to the bound
 * values. Matching runs as stream pipelines: a Match*Args method matches the head, then flatmaps a
 * GenericInternalFunction whose label routes back through call to the matching Match*Tail. apply
 * then uses the first frame, or, when exp is CallXOperatorSymbol, flatmaps every frame back
 * through call to apply each one. With no match, apply yields an empty stream, returns a symbol
 * exp unchanged, or throws.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    /// <summary>
    /// Labels in call come in pairs per variant: for closureid n, label 2n continues argument
    /// matching and label 2n+1 applies one frame, so variant 3 uses labels 6 and 7 and variant 0
    /// uses labels 0 and 1.
    /// </summary>
    [System.Serializable]
    public class UnionClosure : ClosureAtom
    {
        /// <summary>
        /// globals is not stored; only env goes to the base closure and cid is kept.
        /// </summary>
        public UnionClosure(int cid, Environment env, Globals globals) : base (env)
        {
            closureid = cid;
        }
    
    	/// <summary>
    	/// Selects the variant: 0 is CallAmp, 1 is DotAmp, 2 is WithJoker and 3 is DotWith; any
    	/// other value matches no case in apply, so frames stays null and apply returns null.
    	/// </summary>
    	public int closureid = 0;

    	/// <summary>
    	/// Matches args for the chosen variant and applies the result; exp decides whether one
    	/// frame or all frames are applied and what happens when nothing matches.
    	/// </summary>
    	public override  Flowable  apply (Compound args, Flowable exp, Globals globals) 
	{
		Flowable result = null;
		Flowable frames = null;
		bool condition;
		switch(closureid) {
			case (3): {
				frames = MatchDotWithArgs(args, env, globals);
				// A failed match is detected by reference comparison with the shared
				// KStream.theEmptyStream instance.
				condition = (frames == KStream.theEmptyStream);
				if (condition == false) {
					// For an ordinary call only the first matching frame is applied, extending the
					// closure's own env with it.
					condition = (exp == WellKnownSymbols.CallXOperatorSymbol);
					if (condition == false) {
						result = ApplyDotWith(env.adjoin((Frame) frames.getHead()),globals );
					}
					else {
						{
							// For CallXOperatorSymbol every frame is applied lazily: label 7 sends
							// each element back to call, with globals carried in state[0].
							Flowable instance = frames;
							UnionClosure me = (UnionClosure) this;
							int label = 7;
							object[] state = new object[1];
							state[0] = globals;
							result = instance.flatmap(new GenericInternalFunction(me, label, state));
						}
					}
				}
			}
			break;
			case (2): {
				frames = MatchWithJokerArgs(args, env, globals);
				condition = (frames == KStream.theEmptyStream);
				if (condition == false) {
					condition = (exp == WellKnownSymbols.CallXOperatorSymbol);
					if (condition == false) {
						result = ApplyWithJoker(env.adjoin((Frame) frames.getHead()),globals );
					}
					else {
						{
							Flowable instance = frames;
							UnionClosure me = (UnionClosure) this;
							int label = 5;
							object[] state = new object[1];
							state[0] = globals;
							result = instance.flatmap(new GenericInternalFunction(me, label, state));
						}
					}
				}
			}
			break;
			case (1): {
				frames = MatchDotAmpArgs(args, env, globals);
				condition = (frames == KStream.theEmptyStream);
				if (condition == false) {
					condition = (exp == WellKnownSymbols.CallXOperatorSymbol);
					if (condition == false) {
						result = ApplyDotAmp(env.adjoin((Frame) frames.getHead()),globals );
					}
					else {
						{
							Flowable instance = frames;
							UnionClosure me = (UnionClosure) this;
							int label = 3;
							object[] state = new object[1];
							state[0] = globals;
							result = instance.flatmap(new GenericInternalFunction(me, label, state));
						}
					}
				}
			}
			break;
			case (0): {
				frames = MatchCallAmpArgs(args, env, globals);
				condition = (frames == KStream.theEmptyStream);
				if (condition == false) {
					condition = (exp == WellKnownSymbols.CallXOperatorSymbol);
					if (condition == false) {
						result = ApplyCallAmp(env.adjoin((Frame) frames.getHead()),globals );
					}
					else {
						{
							Flowable instance = frames;
							UnionClosure me = (UnionClosure) this;
							int label = 1;
							object[] state = new object[1];
							state[0] = globals;
							result = instance.flatmap(new GenericInternalFunction(me, label, state));
						}
					}
				}
			}
			break;
		}
		// Runs after the switch; a non-empty frames stream skips it, so the result set above
		// stands.
		condition = (frames == KStream.theEmptyStream);
		if (condition == true) {
			condition = (exp == WellKnownSymbols.CallXOperatorSymbol);
			if (condition == true) {
				// Under CallXOperatorSymbol a failed match is an empty result rather than an
				// error.
				result = KStream.theEmptyStream;
			}
			else {
				// A symbol exp is returned as is, while any other exp with no match is rejected
				// with OutOfTheLanguageException.
				condition = (exp is SymbolAtom);
				if (condition == false) {
					throw new OutOfTheLanguageException(exp);
				}
				else {
					result = exp;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction; even labels expect state [remaining
	/// args, env, globals] and a Frame arg, odd labels expect state [globals] and an arg whose head
	/// is a Frame.
	/// </summary>
	public override  Flowable  call (int label, object[] state, Sexp arg) 
	{
		Flowable result = null;
		switch(label) {
			case (7): {
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before it is passed on, so that field holds the environment of the latest
				// application.
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				result = ApplyDotWith(InternalFunction.addjoinresult,((Globals) state[0]));
			}
			break;
			case (6): {
				// Checks the remaining arguments against the frame produced by matching the head.
				result = MatchDotWithTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
			}
			break;
			case (5): {
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				result = ApplyWithJoker(InternalFunction.addjoinresult,((Globals) state[0]));
			}
			break;
			case (4): {
				result = MatchWithJokerTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
			}
			break;
			case (3): {
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				result = ApplyDotAmp(InternalFunction.addjoinresult,((Globals) state[0]));
			}
			break;
			case (2): {
				result = MatchDotAmpTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
			}
			break;
			case (1): {
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				result = ApplyCallAmp(InternalFunction.addjoinresult,((Globals) state[0]));
			}
			break;
			case (0): {
				result = MatchCallAmpTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// The copy keeps the variant but closes over the given env; passing null globals is harmless
	/// because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy (Environment env) 
	{
		return new UnionClosure(closureid, env, null);
	}

	/// <summary>
	/// Example: for args whose first element passes the DotWithSymbol functor check with one
	/// operand a, followed by exactly one element b, this yields a frame with Id=a and X=b; empty
	/// args or any other shape gives the empty stream.
	/// </summary>
	public Flowable  MatchDotWithArgs (Compound exp, Environment env, Globals globals) 
	{
		// Matching starts from the empty frame, and each binding step returns an extended frame.
		Frame cframe = PairFrame.nil;
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil);
		if (condition == false) {
			Flowable cenv = MatchDotWithHead(exp.car, cframe, env, globals);
			UnionClosure me = this;
			int label = 6;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			// The head match may yield several frames; each is fed with exp.cdr into label 6,
			// which calls MatchDotWithTail.
			result = cenv.flatmap(new GenericInternalFunction(me, label, state));
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  MatchDotWithTail (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		// After the negation below, condition is true only for a list of exactly one element: nil
		// gives false, (b) gives true, (b c) gives false.
		condition = (exp == Compound.nil) ? true : (exp.cdr == Compound.nil) ? false : true;
		condition = !(condition);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			// addBinding returns the extended frame, which is reassigned and returned directly as
			// a one-frame result.
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
			result = cframe;
		}
		return result;
	}

	public Flowable  MatchDotWithHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		Sexp match;
		// A non-null match from wfeFunctorCheckExpression means the head fits the DotWithSymbol
		// functor; its cdr, the operands, must then hold exactly one Id.
		if ((match = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) WellKnownSymbols.DotWithSymbol))) != null) {
			result = BindDotWithId(((Compound) match).cdr,cframe,env,globals);
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  BindDotWithId (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		// Same exactly-one-element test as in MatchDotWithTail, here applied to the functor's
		// operands.
		condition = (exp == Compound.nil) ? true : (exp.cdr == Compound.nil) ? false : true;
		condition = !(condition);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
			result = cframe;
		}
		return result;
	}

	public Flowable  ApplyDotWith (Environment env, Globals globals) 
	{
		Flowable result = null;
		// Builds the argument list (Id X) by cross-consing onto nil and applies the
		// BelongActiveXSkeletonSymbol value to it with a null exp.
		result = env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(((Flowable) Compound.nil))), null, globals);
		return result;
	}

	/// <summary>
	/// Same pipeline as MatchDotWithArgs, but the head must fit WithJokerSymbol and label 4
	/// continues into MatchWithJokerTail.
	/// </summary>
	public Flowable  MatchWithJokerArgs (Compound exp, Environment env, Globals globals) 
	{
		Frame cframe = PairFrame.nil;
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil);
		if (condition == false) {
			Flowable cenv = MatchWithJokerHead(exp.car, cframe, env, globals);
			UnionClosure me = this;
			int label = 4;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			result = cenv.flatmap(new GenericInternalFunction(me, label, state));
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  MatchWithJokerTail (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		// True after negation only when exactly one argument follows the head; that argument
		// becomes X.
		condition = (exp == Compound.nil) ? true : (exp.cdr == Compound.nil) ? false : true;
		condition = !(condition);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
			result = cframe;
		}
		return result;
	}

	public Flowable  MatchWithJokerHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		Sexp match;
		if ((match = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) WellKnownSymbols.WithJokerSymbol))) != null) {
			result = BindWithJokerId(((Compound) match).cdr,cframe,env,globals);
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  BindWithJokerId (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil) ? true : (exp.cdr == Compound.nil) ? false : true;
		condition = !(condition);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
			result = cframe;
		}
		return result;
	}

	public Flowable  ApplyWithJoker (Environment env, Globals globals) 
	{
		Flowable result = null;
		result = env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(((Flowable) Compound.nil))), null, globals);
		return result;
	}

	/// <summary>
	/// Same pipeline for DotAmpSymbol, continuing through label 2 into MatchDotAmpTail.
	/// </summary>
	public Flowable  MatchDotAmpArgs (Compound exp, Environment env, Globals globals) 
	{
		Frame cframe = PairFrame.nil;
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil);
		if (condition == false) {
			Flowable cenv = MatchDotAmpHead(exp.car, cframe, env, globals);
			UnionClosure me = this;
			int label = 2;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			result = cenv.flatmap(new GenericInternalFunction(me, label, state));
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  MatchDotAmpTail (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil) ? true : (exp.cdr == Compound.nil) ? false : true;
		condition = !(condition);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
			result = cframe;
		}
		return result;
	}

	public Flowable  MatchDotAmpHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		Sexp match;
		if ((match = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) WellKnownSymbols.DotAmpSymbol))) != null) {
			result = BindDotAmpItemAndId(((Compound) match).cdr,cframe,env,globals);
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  BindDotAmpItemAndId (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		// The functor needs exactly two operands: for operands (i d) the frame gains Item=i and
		// then Id=d; one or three operands give the empty stream.
		condition = (exp.Length() == 2);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
			exp = exp.cdr;
			result = cframe;
		}
		return result;
	}

	public Flowable  ApplyDotAmp (Environment env, Globals globals) 
	{
		Flowable result = null;
		// Like ApplyDotWith, the call receives the list (Id X).
		result = env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(((Flowable) Compound.nil))), null, globals);
		return result;
	}

	/// <summary>
	/// Same pipeline for CallAmpSymbol, continuing through label 0 into MatchCallAmpTail, which,
	/// unlike the other tails, needs two arguments.
	/// </summary>
	public Flowable  MatchCallAmpArgs (Compound exp, Environment env, Globals globals) 
	{
		Frame cframe = PairFrame.nil;
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil);
		if (condition == false) {
			Flowable cenv = MatchCallAmpHead(exp.car, cframe, env, globals);
			UnionClosure me = this;
			int label = 0;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			result = cenv.flatmap(new GenericInternalFunction(me, label, state));
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	public Flowable  MatchCallAmpTail (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		// Exactly two arguments must follow the head: for (b t) the frame gains X=b and then
		// AccessType=t.
		condition = (exp.Length() == 2);
		if (condition == false) {
			result = KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, exp.car));
			exp = exp.cdr;
			result = cframe;
		}
		return result;
	}

	public Flowable  MatchCallAmpHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		Sexp match;
		if ((match = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) WellKnownSymbols.CallAmpSymbol))) != null) {
			result = BindCallAmpId(((Compound) match).cdr,cframe,env,globals);
		}
		else {
			result = KStream.theEmptyStream;
		}
		return result;
	}

	/// <summary>
	/// Needs at least one operand: the first becomes Id and everything after it is bound as Rest,
	/// so operands (d) give Id=d and an empty Rest.
	/// </summary>
	public Flowable  BindCallAmpId (Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		bool condition;
		condition = (exp == Compound.nil);
		if (condition == false) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
			exp = exp.cdr;
		}
		else {
			result = KStream.theEmptyStream;
			return result;
		}
		return BindCallAmpRest(exp,exp,cframe,env,globals);
	}

	public Flowable  BindCallAmpRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
	{
		Flowable result = null;
		// Rest is a SegmentAtom running from exp to nil, covering all operands after Id.
		cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, ((Compound) Compound.nil))));
		result = cframe;
		return result;
	}

	public Flowable  ApplyCallAmp (Environment env, Globals globals) 
	{
		Flowable result = null;
		// Unlike the other variants, the list passed on has three elements: (Id X AccessType).
		result = env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons(((Flowable) Compound.nil)))), null, globals);
		return result;
	}

    }
}
