/*
 * Defines evaluator closures and type constructors, each closure choosing its behavior from an
 * integer closureid set at construction. Every apply first matches args against the shape its case
 * expects. A match builds a Frame that is adjoined to the captured env so the body can look up
 * bound symbols by name; a mismatch returns KStream.theEmptyStream, which hands the decision to a
 * shared fallback keyed on the exp argument. RelationClosure splits one expression into functor
 * and rest, maps an id-2 copy of itself over the rest, and evaluates the functor applied to the
 * results. The two TypeConstructor subclasses bind themselves under a functor and under
 * RCommentStatement, and install Lprint and ResTo methods backed by their own closure kind with
 * ids 0 and 1.
 */
using System;

namespace Zenletia.VBUpgrade.Bootstrap
{
    /// <summary>
    /// Three bodies are chosen by closureid in apply: id 0 evaluates X in an optimized env, id 1
    /// decomposes one expression and solves it, and id 2 evaluates one term depth-first.
    /// SolveRelation creates id-2 instances itself to process the rest elements.
    /// </summary>
    [System.Serializable()]
	public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list. For (e) it starts from the empty PairFrame and
		/// decomposes e; an empty list, or two or more arguments, yields the empty stream so apply
		/// takes its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.EvaluateAndFlatten(exp.car, cframe, env, globals);
			}
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds the functor/rest frames for exp, then flatmaps each one through call label 0,
		/// which adds OriginalStructureSymbol bound to exp. The state array must stay in the order
		/// exp, env, globals, because call reads them as state[0], state[1] and state[2].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// EvaluateChecked returns either frames or the empty stream, and flatmap is applied to
			// both results alike.
			result = this.EvaluateChecked(exp, cframe, env, globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Invoked through call label 0. Here exp is the whole expression before it was split, so
		/// after this step a frame holds Functor, Rest and OriginalStructure; the frame itself is
		/// returned as the stream element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.OriginalStructureSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // wfeCheckExpression may return a different expression or null. Null gives the empty
            // stream. Any other result is cast to Compound, so the check must return a list for
            // the cast to succeed.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.BindFirstAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Example: for (f a b), Functor is bound to f and exp advances to (a b), which BindSegment
		/// then binds as Rest. An empty list binds nothing and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the remaining list in a SegmentAtom that ends at Compound.nil, so Rest holds the
		/// whole tail, such as (a b), as one value rather than only its first element. For (f) the
		/// tail is nil. The returned frame is the stream that flatmap consumes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Body of id 2: binds X to the single argument in a new frame, and any other argument
		/// count gives the empty stream. The test is the same as in BindOperandOnly, which serves
		/// id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both EvalDepthFirstSymbol and X are looked up in the adjoined env when the call
			// runs, and the first is applied to the one-element list (X).
			return env.lookupVariable(KnownSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Body of id 0: binds X to the single argument. An empty list or more than one argument
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry point for GenericInternalFunction. The label names the step that
		/// resumes, state holds the values captured when the function was built, and arg is one
		/// element of the stream being flatmapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__ = null;
			switch(label)
			{
				case 1:
					// Adjoins the frame to this closure's own env field, not to an env taken from
					// state. The static InternalFunction.addjoinresult holds the adjoined
					// environment between this line and the next.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Label 1 comes from apply's id-1 branch, whose state is just {globals}.
					result__ = this.SolveRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					// Label 0 comes from EvaluateAndFlatten, whose state is {exp, env, globals};
					// arg is one functor/rest frame.
					result__ = this.BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result__;
		}

		/// <summary>
		/// Set by the constructor and read only by the switch in apply. getcopy passes it on, so a
		/// copy behaves the same way.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base class. globals is not stored, and each apply receives globals
		/// as its own argument instead.
		/// </summary>
		public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

        /// <summary>
        /// Runs in two steps, in this order. First, NewRest is defined as MapSegmentSymbol's
        /// binding applied to a new id-2 closure and to Rest; an id-2 closure given one argument
        /// binds it as X and evaluates it depth-first. Second, Result is defined as Eval applied to
        /// Functor and the optimized env, and that value is then applied to NewRest.
        /// forceAllSolutions realizes each value before the next lookup, and the second step needs
        /// NewRest to exist already. Example: for (f a b), NewRest comes from (a b), and f's
        /// evaluated value is applied to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.NewRestSymbol, env.lookupVariable(KnownSymbols.MapSegmentSymbol).apply(new RelationClosure(2, env, globals).crossCons(env.lookupVariable(KnownSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.ResultSymbol, env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(KnownSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Returns the value by looking it up again instead of using the return value of
            // defineVariable.
            return env.lookupVariable(KnownSymbols.ResultSymbol);
        }

        /// <summary>
        /// Evaluates X through EvalSymbol's binding, passing the optimized env as the second
        /// argument, then defines the outcome as Result with all solutions forced, and returns it
        /// by lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptimizeAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.ResultSymbol, env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(KnownSymbols.ResultSymbol);
        }

		/// <summary>
		/// args is the argument list to match. exp is the caller's expression; it is consulted only
		/// in the fallback and, for id 1, to choose between solving one frame and solving every
		/// frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
			switch(closureid)
			{
				case 2:
					// Id 2: one argument, evaluated depth-first as X.
					cframe_ = this.BindLeadingTerm(args, env, globals);
					if(cframe_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_ = this.InvokeWithSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
					}
					break;
				case 1:
					// Id 1: one argument, split into functor and rest.
					cframe_ = this.EvaluateFirst(args, env, globals);
					if(cframe_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without CallXOperatorSymbol, only the head frame of cframe_ is solved.
						// With it, flatmap runs call label 1 on every frame, so each frame
						// contributes its own solutions.
						if(!(exp == KnownSymbols.CallXOperatorSymbol))
						{
							result_ = this.SolveRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
						}
						else
                            result_ = cframe_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				case 0:
					// Id 0: one argument, evaluated as X in the optimized env.
					cframe_ = this.BindOperandOnly(args, env, globals);
					if(cframe_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_ = this.OptimizeAndSolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
					}
					break;
			}
			
			// Fallback when the arguments did not fit. Under CallXOperatorSymbol the call fails
			// with the empty stream, a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (cframe_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == KnownSymbols.CallXOperatorSymbol)
				{
					result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result_ = exp;
				}
				else
				{
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result_;
		}

		/// <summary>
		/// Rebinds the same closureid to the given env. Passing null for globals changes nothing,
		/// because the constructor never stores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RelationClosure(this.closureid, env, null);
		}
	}
	
    
    /// <summary>
    /// Zero-argument methods installed by ZeroArityTypeConstructor: id 0 returns
    /// LiteralStrings.BlankValue, and id 1 delegates to whatever ColonArrowSymbol is bound to.
    /// </summary>
    [System.Serializable()]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithoutArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls ColonArrowSymbol's binding with an empty argument list and a null exp; the
            // binding is looked up when the call runs.
            return env.lookupVariable(KnownSymbols.ColonArrowSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return LiteralStrings.BlankValue;
        }

        /// <summary>
        /// Chosen by ZeroArityTypeConstructor.execbody: 0 for Lprint and 1 for ResTo.
        /// </summary>
        public int closureid = 0;

        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
            switch(closureid)
            {
                // Both ids accept only an empty argument list. The nil PairFrame stands for a
                // match with no bindings, and adjoining it still yields a body environment. Any
                // argument makes cframe_ the empty stream, so the fallback below decides the
                // result.
                case 1:
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.RunWithoutArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.ReturnDefault(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            
            // Same fallback as in RelationClosure.apply: the empty stream under
            // CallXOperatorSymbol, a symbol exp returned unchanged, and otherwise an exception.
            if (cframe_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp == KnownSymbols.CallXOperatorSymbol)
                {
                    result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    result_ = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result_;
        }

        /// <summary>
        /// Copies keep closureid and take the new env, and globals is not needed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SequenceClosure(this.closureid, env, null);
        }
    }
	
    
    /// <summary>
    /// Type constructor for values with no fields, built on ColonSymbol.
    /// </summary>
    [System.Serializable()]
    public class ZeroArityTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance. The constructor also binds RCommentStatement to that
        /// same instance, so a single call defines two names in env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ZeroArityTypeConstructor(env, globals));
        }

        /// <summary>
        /// Methods are defined only when env reports it is not yet initialized. Lprint gets the
        /// id-0 closure, which returns a constant, and ResTo gets the id-1 closure, which delegates
        /// to ColonArrowSymbol's binding.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(env.IsInitialized() == false)
            {
                env.defineMethod(KnownSymbols.LprintSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceClosure(0, env, globals));
                env.defineMethod(KnownSymbols.ResToSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Only an empty argument list matches. It returns the empty frame as a success with no
        /// bindings; anything else yields the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Stores e and g in the inherited fields and sets type to RCommentStatement. It then
        /// registers itself under RCommentStatement in e, so constructing an instance changes e.
        /// </summary>
        public ZeroArityTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.ColonSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = KnownSymbols.RCommentStatement;
            e.defineVariable(KnownSymbols.RCommentStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
	
    
    /// <summary>
    /// Methods for one-field values: id 0 returns LiteralStrings.BlankValue, and id 1 applies
    /// BlankLineArrowSymbol's binding to (Number). For id 1, Number must be visible in env, as
    /// UnaryTypeConstructor.match binds it.
    /// </summary>
    [System.Serializable()]
    public class ValueClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both symbols are looked up in the adjoined env when the call runs; Number is wrapped
            // as the one-element list (Number).
            return env.lookupVariable(KnownSymbols.BlankLineArrowSymbol).apply(env.lookupVariable(KnownSymbols.NumberSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return LiteralStrings.BlankValue;
        }

        /// <summary>
        /// Chosen by UnaryTypeConstructor.execbody: 0 for Lprint and 1 for ResTo.
        /// </summary>
        public int closureid = 0;

        public ValueClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
            switch(closureid)
            {
                case 1:
                    // Like SequenceClosure, both ids take no arguments. Any argument sends control
                    // to the fallback below.
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.InvokeWithArg(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            
            // Same fallback as the other closures: the empty stream, the symbol itself, or
            // OutOfTheLanguageException.
            if (cframe_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp == KnownSymbols.CallXOperatorSymbol)
                {
                    result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    result_ = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result_;
        }

        /// <summary>
        /// Keeps closureid and rebinds to env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ValueClosure(this.closureid, env, null);
        }
    }
	
    
    /// <summary>
    /// Type constructor for values with one field, built on BlankLineSymbol. Its match binds that
    /// field as Number for the ValueClosure methods.
    /// </summary>
    [System.Serializable()]
    public class UnaryTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance; as with ZeroArityTypeConstructor, the constructor also
        /// binds RCommentStatement to the same instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineUnaryConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new UnaryTypeConstructor(env, globals));
        }

        /// <summary>
        /// Installs ValueClosure methods only when env reports it is not yet initialized: id 0 as
        /// Lprint and id 1 as ResTo.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(env.IsInitialized() == false)
            {
                env.defineMethod(KnownSymbols.LprintSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ValueClosure(0, env, globals));
                env.defineMethod(KnownSymbols.ResToSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ValueClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Example: (7) binds Number to 7 and returns that frame, while () or (7 8) give the empty
        /// stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.NumberSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Registers itself under RCommentStatement in e while it is being constructed, as
        /// ZeroArityTypeConstructor does.
        /// </summary>
        public UnaryTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.BlankLineSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = KnownSymbols.RCommentStatement;
            e.defineVariable(KnownSymbols.RCommentStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
	
    
    /// <summary>
    /// id 0 returns LiteralStrings.AssertText, and id 1 applies VbAssertArrowSymbol's binding to
    /// the one-element list (Params).
    /// </summary>
    [System.Serializable()]
    public class ChainClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeChained(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ParamsSymbol and VbAssertArrowSymbol are both resolved in the adjoined env when the
            // call runs.
            return env.lookupVariable(KnownSymbols.VbAssertArrowSymbol).apply(env.lookupVariable(KnownSymbols.ParamsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return LiteralStrings.AssertText;
        }

        /// <summary>
        /// Selects the constant body (0) or the delegating body (1) in apply.
        /// </summary>
        public int closureid = 0;

        public ChainClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_ = null;
            switch(closureid)
            {
                case 1:
                    // Both ids take no arguments, the same rule as in the other two zero-argument
                    // closures.
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.InvokeChained(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result_ = this.ReturnChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_.getHead()), globals);
                    }
                    else
                        cframe_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            
            // Same fallback: the empty stream under CallXOperatorSymbol, a symbol exp returned
            // unchanged, and otherwise OutOfTheLanguageException.
            if (cframe_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp == KnownSymbols.CallXOperatorSymbol)
                {
                    result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    result_ = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result_;
        }

        /// <summary>
        /// Keeps closureid and rebinds to env. globals is not stored by the constructor, so null is
        /// enough here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ChainClosure(this.closureid, env, null);
        }
    }
}
