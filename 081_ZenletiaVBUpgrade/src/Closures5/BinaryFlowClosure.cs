/*
 * Defines three closure types for the Kablok evaluator. Each uses an integer id, set at
 * construction, to pick one of four fixed calls. When applied with Compound.nil as its arguments,
 * a closure extends its environment with a frame taken from PairFrame.nil. It then looks up
 * SymbolTable4.ProcedureVariable there and applies that value to a cached two-element list:
 * EmptyStringAtom followed by an integer atom chosen by class and id. With other arguments it
 * falls back on exp instead. getcopy rebinds the same id to another environment, and the three
 * classes differ only in their cached slots and integer atoms.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Closure that dispatches on closureid, mapping ids 3, 2, 1 and 0 to InvokeWithFirstPair
	/// through InvokeWithFourthPair in that order. Those methods pass Integer411Atom down to
	/// Integer408Atom. Because of the Serializable attribute, the public closureid field is part of
	/// its serialized form.
	/// </summary>
	[Serializable()]
	public class BinaryFlowClosure : ClosureAtom
	{
        /// <summary>
        /// Looks up SymbolTable4.ProcedureVariable in env and applies it to the list
        /// (EmptyStringAtom Integer411Atom), passing null for exp. The list is built only while
        /// AtomConstants.CompoundSlot16439 is null and is stored there, so later calls reuse that
        /// same instance instead of allocating a new one.
        /// </summary>
        public Flowable InvokeWithFirstPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 821
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 821
AtomConstants.CompoundSlot16439 != null ? // line 1
AtomConstants.CompoundSlot16439 : // line 1
AtomConstants.CompoundSlot16439 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer411Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Same lookup and apply as InvokeWithFirstPair, reached when closureid is 2; its list ends
        /// in Integer410Atom and is cached in CompoundSlot6432.
        /// </summary>
        public Flowable InvokeWithSecondPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 835
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 835
AtomConstants.CompoundSlot6432 != null ? // line 1
AtomConstants.CompoundSlot6432 : // line 1
AtomConstants.CompoundSlot6432 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer410Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 1; applies the bound procedure to (EmptyStringAtom
        /// Integer409Atom), cached in CompoundSlot16427.
        /// </summary>
        public Flowable InvokeWithThirdPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 813
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 813
AtomConstants.CompoundSlot16427 != null ? // line 1
AtomConstants.CompoundSlot16427 : // line 1
AtomConstants.CompoundSlot16427 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer409Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 0; uses Integer408Atom and the CompoundSlot6422 cache.
        /// </summary>
        public Flowable InvokeWithFourthPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 827
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 827
AtomConstants.CompoundSlot6422 != null ? // line 1
AtomConstants.CompoundSlot6422 : // line 1
AtomConstants.CompoundSlot6422 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer408Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Chooses which Invoke method apply runs; only 0 to 3 have a case, and any other value
        /// leaves apply with neither a call nor the exp fallback.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// Stores cid and passes env to ClosureAtom; apply later extends the env member it inherits
		/// from there.
		/// </summary>
		public BinaryFlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
            this.closureid = cid;
		}


		/// <summary>
		/// When args is Compound.nil, runs the Invoke method picked by closureid in an extended
		/// environment and returns its result. Otherwise the result depends only on exp. Example: a
		/// BinaryFlowClosure with id 2 and nil args returns what the bound procedure yields for
		/// (EmptyStringAtom Integer410Atom); with non-empty args and a SymbolAtom as exp, it
		/// returns that symbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	        // obj holds the result. flowable acts as a marker: PairFrame.nil after an Invoke call,
	        // KStream.theEmptyStream when args were not Compound.nil, and null when no case
	        // matched.
	        Flowable obj=null;
	        Flowable flowable = null;
            // line 1
			switch (this.closureid)
			{
				// Only an argument list equal to Compound.nil leads to the Invoke call; any other
				// list takes the else branch.
				case 3:
				if (args==Compound.nil)
				{
                    // line 819
					flowable = PairFrame.nil;
					// The head of PairFrame.nil is cast to Frame and adjoined to the closure's
					// environment before the call, so ProcedureVariable is looked up in that
					// extended environment.
					obj = this.InvokeWithFirstPair(// line 819
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 819
					flowable = KStream.theEmptyStream;
				}
                // On the non-empty path obj is still null here; the check below either assigns it
                // or throws.
                break ;
				case 2:
				if (args==Compound.nil)
				{
                    // line 833
					flowable = PairFrame.nil;
					obj = this.InvokeWithSecondPair(// line 833
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 833
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 1:
				if (args==Compound.nil)
				{
                    // line 811
					flowable = PairFrame.nil;
					obj = this.InvokeWithThirdPair(// line 811
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 811
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 0:
				if (args==Compound.nil)
				{
                    // line 825
					flowable = PairFrame.nil;
					obj = this.InvokeWithFourthPair(// line 825
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 825
					flowable = KStream.theEmptyStream;
				}
                break ;
			}
			// Entered only when args were not Compound.nil, so no Invoke method ran and exp alone
			// decides the outcome.
			if (flowable==KStream.theEmptyStream)
			{
                // line 1
				if (exp==SymbolTable4.NilSymbol)
				{
					// A nil symbol as exp yields the shared empty stream rather than the symbol
					// itself.
					obj = KStream.theEmptyStream;
				}
                else
				{
					// Any other symbol is returned unchanged. Every other exp value reaches the
					// throw.
					if (exp is SymbolAtom)
					{
						obj = exp;
					}
					else
					{
						// default case.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Null when closureid matched no case, and otherwise whatever the Invoke call or the
			// fallback produced.
			return obj;
		}


        /// <summary>
        /// Builds a new closure with the same closureid bound to the given environment; this
        /// instance is left as it was.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // line 760
            return new  BinaryFlowClosure(this.closureid, env, null);
        }

	}


	/// <summary>
	/// Same dispatch and fallback as BinaryFlowClosure. Only the cached slots and integer atoms
	/// differ, running from Integer404Atom for id 0 up to Integer407Atom for id 3.
	/// </summary>
	[Serializable()]
	public class PairFlowClosure : ClosureAtom
	{
        /// <summary>
        /// Reached when closureid is 3; applies the procedure bound to ProcedureVariable to
        /// (EmptyStringAtom Integer407Atom), cached in CompoundSlot16417.
        /// </summary>
        public Flowable InvokeWithFirstPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 821
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 821
AtomConstants.CompoundSlot16417 != null ? // line 1
AtomConstants.CompoundSlot16417 : // line 1
AtomConstants.CompoundSlot16417 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer407Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 2; its list ends in Integer406Atom and is cached in
        /// CompoundSlot6410.
        /// </summary>
        public Flowable InvokeWithSecondPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 835
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 835
AtomConstants.CompoundSlot6410 != null ? // line 1
AtomConstants.CompoundSlot6410 : // line 1
AtomConstants.CompoundSlot6410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer406Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 1; uses Integer405Atom with the CompoundSlot16405 cache.
        /// </summary>
        public Flowable InvokeWithThirdPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 813
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 813
AtomConstants.CompoundSlot16405 != null ? // line 1
AtomConstants.CompoundSlot16405 : // line 1
AtomConstants.CompoundSlot16405 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer405Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 0; uses Integer404Atom with the CompoundSlot6400 cache.
        /// </summary>
        public Flowable InvokeWithFourthPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 827
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 827
AtomConstants.CompoundSlot6400 != null ? // line 1
AtomConstants.CompoundSlot6400 : // line 1
AtomConstants.CompoundSlot6400 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer404Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Picks the Invoke method in apply; values outside 0 to 3 make apply skip both the call
        /// and the exp check.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// Keeps cid and gives env to the base class, whose env apply adjoins a frame to.
		/// </summary>
		public PairFlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
            this.closureid = cid;
		}


		/// <summary>
		/// Works like BinaryFlowClosure.apply. For example, id 0 with Compound.nil args applies the
		/// procedure to (EmptyStringAtom Integer404Atom), while non-empty args return exp if it is
		/// a symbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	        Flowable obj=null;
	        Flowable flowable = null;
            // line 1
			switch (this.closureid)
			{
				// The cases run from 3 down to 0, so id 3 calls InvokeWithFirstPair and id 0 calls
				// InvokeWithFourthPair.
				case 3:
				if (args==Compound.nil)
				{
                    // line 819
					flowable = PairFrame.nil;
					obj = this.InvokeWithFirstPair(// line 819
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 819
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 2:
				if (args==Compound.nil)
				{
                    // line 833
					flowable = PairFrame.nil;
					obj = this.InvokeWithSecondPair(// line 833
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 833
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 1:
				if (args==Compound.nil)
				{
                    // line 811
					flowable = PairFrame.nil;
					obj = this.InvokeWithThirdPair(// line 811
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 811
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 0:
				if (args==Compound.nil)
				{
                    // line 825
					flowable = PairFrame.nil;
					obj = this.InvokeWithFourthPair(// line 825
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 825
					flowable = KStream.theEmptyStream;
				}
                break ;
			}
			// Reached only on the non-empty-args path; the marker is the empty stream only after
			// that path.
			if (flowable==KStream.theEmptyStream)
			{
                // line 1
				if (exp==SymbolTable4.NilSymbol)
				{
					obj = KStream.theEmptyStream;
				}
                else
				{
					// Symbols other than the nil symbol are returned as the result; every other
					// exp value causes OutOfTheLanguageException.
					if (exp is SymbolAtom)
					{
						obj = exp;
					}
					else
					{
						// default case.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Null when closureid had no case; otherwise the Invoke result or the fallback value.
			return obj;
		}


        /// <summary>
        /// Returns a fresh PairFlowClosure with this closureid, bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // line 760
            return new  PairFlowClosure(this.closureid, env, null);
        }

	}


	/// <summary>
	/// Same dispatch and fallback as the two classes above, using Integer400Atom for id 0 through
	/// Integer403Atom for id 3, each list cached in its own AtomConstants slot.
	/// </summary>
	[Serializable()]
	public class SequenceFlowClosure : ClosureAtom
	{
        /// <summary>
        /// Reached when closureid is 3; applies the bound procedure to (EmptyStringAtom
        /// Integer403Atom), built once into CompoundSlot16395.
        /// </summary>
        public Flowable InvokeWithFirstPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 821
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 821
AtomConstants.CompoundSlot16395 != null ? // line 1
AtomConstants.CompoundSlot16395 : // line 1
AtomConstants.CompoundSlot16395 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer403Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 2; uses Integer402Atom and CompoundSlot6388.
        /// </summary>
        public Flowable InvokeWithSecondPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 835
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 835
AtomConstants.CompoundSlot6388 != null ? // line 1
AtomConstants.CompoundSlot6388 : // line 1
AtomConstants.CompoundSlot6388 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer402Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 1; uses Integer401Atom and CompoundSlot16383.
        /// </summary>
        public Flowable InvokeWithThirdPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 813
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 813
AtomConstants.CompoundSlot16383 != null ? // line 1
AtomConstants.CompoundSlot16383 : // line 1
AtomConstants.CompoundSlot16383 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer401Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Reached when closureid is 0; uses Integer400Atom and CompoundSlot6378.
        /// </summary>
        public Flowable InvokeWithFourthPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // line 827
            return env.lookupVariable(SymbolTable4.ProcedureVariable).apply( // line 827
AtomConstants.CompoundSlot6378 != null ? // line 1
AtomConstants.CompoundSlot6378 : // line 1
AtomConstants.CompoundSlot6378 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer400Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ,
                null,
globals
            );
        }

        /// <summary>
        /// Dispatch key for apply; only 0 to 3 lead to a call or the exp fallback.
        /// </summary>
        public int closureid = 0;
		public SequenceFlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
            this.closureid = cid;
		}


		/// <summary>
		/// Same control flow as the other apply methods. For example, id 1 with Compound.nil args
		/// returns what the procedure yields for (EmptyStringAtom Integer401Atom).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

	        Flowable obj=null;
	        Flowable flowable = null;
            // line 1
			switch (this.closureid)
			{
				case 3:
				// Any argument list other than Compound.nil skips the call and marks the
				// empty-stream path.
				if (args==Compound.nil)
				{
                    // line 819
					flowable = PairFrame.nil;
					obj = this.InvokeWithFirstPair(// line 819
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 819
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 2:
				if (args==Compound.nil)
				{
                    // line 833
					flowable = PairFrame.nil;
					obj = this.InvokeWithSecondPair(// line 833
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 833
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 1:
				if (args==Compound.nil)
				{
                    // line 811
					flowable = PairFrame.nil;
					obj = this.InvokeWithThirdPair(// line 811
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 811
					flowable = KStream.theEmptyStream;
				}
                break ;
				case 0:
				if (args==Compound.nil)
				{
                    // line 825
					flowable = PairFrame.nil;
					obj = this.InvokeWithFourthPair(// line 825
					                env.adjoin((Frame) flowable.getHead()), globals);
				}
                else
				{
                    // line 825
					flowable = KStream.theEmptyStream;
				}
                break ;
			}
			// Only the non-empty-args path sets this marker, so a completed Invoke call is never
			// overridden by the exp check.
			if (flowable==KStream.theEmptyStream)
			{
                // line 1
				if (exp==SymbolTable4.NilSymbol)
				{
					obj = KStream.theEmptyStream;
				}
                else
				{
					// A symbol exp other than the nil symbol is returned as is; anything else
					// throws.
					if (exp is SymbolAtom)
					{
						obj = exp;
					}
					else
					{
						// default case.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Null when closureid matched none of the four cases.
			return obj;
		}


        /// <summary>
        /// Copies only closureid into a new closure bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // line 760
            return new  SequenceFlowClosure(this.closureid, env, null);
        }

	}


}
