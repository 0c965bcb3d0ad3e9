/*
 * Defines a type constructor that matches a list only when every element is a VbPrintItem, and
 * binds the whole run as a segment under PrintItems. The first time an environment is set up,
 * execbody defines the GetStr, Lprint, GetPrintType and ToRes methods, then starts Params as an
 * empty segment and PrintType as FALSE. match walks the list one element at a time and resumes
 * through call label 0 when a type test gives several frames. ListPatternClosure acts by
 * closureid: ids 0 and 1 return a keyword atom for an empty argument list, id 2 sets PrintType to
 * TRUE, and id 3 appends the first argument to Params and applies GetPrintType to the rest.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{	[Serializable()]
	public class SegmentPatternConstructor2:TypeConstructor
    {
		
		// / The constructor method for this class
		// / Keep track on any global variables that will be used in the context of this class.
		// / this.e global defined here is used, instead of a copy, to keep a reference to the local env for posterior uses
		public SegmentPatternConstructor2(Environment e, Globals g)
            : base(VbSymbols.AmpDebugPrint)
        {
            // The environment is stored by reference, so later definitions made in it stay visible
            // to this instance.
            this.env = e;
            globals = g;
            this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		}
		
		// / @execbody
		// / Service function that guarantees the initialization of the class before any instance of it is created.
		public override void execbody(Environment env, Globals globals)
        {
			// The method definitions below run only while the environment is not yet initialized;
			// the variable definitions after the block run on every call.
			if (!env.IsInitialized()) // default methods defined just once, at the top-level global environment
            {
				// GetPrintType gets six implementations: two ListPatternClosure ids (2 and 3) and
				// four SolverClosure ids.
				env.defineMethod(VbSymbols.GetStr, new ListPatternClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new ListPatternClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetPrintType, new ListPatternClosure(2, env, globals));
				env.defineMethod(VbSymbols.GetPrintType, new ListPatternClosure(3, env, globals));
				env.defineMethod(VbSymbols.GetPrintType, new SolverClosure(0,env,globals));
				env.defineMethod(VbSymbols.GetPrintType, new SolverClosure(1,env,globals));
				env.defineMethod(VbSymbols.GetPrintType, new SolverClosure(2,env,globals));
				env.defineMethod(VbSymbols.GetPrintType, new SolverClosure(3,env,globals));
				env.defineMethod(VbSymbols.ToRes, new AmbClosure(0, env, globals));
			}
			
			// / Local system variables definition, unique for each modular feature instance
			env.defineVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(VbSymbols.PrintType, (Flowable)Globals.FALSE);
		}

        // / @Override
		// / The rule-sensitive defining constructor method class match
		public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, with the whole expression as both the current
            // position and the segment start.
            Frame cframe = PairFrame.nil;
            return MatchSegments(exp, exp, cframe, env, globals);
		}
		
		// / The fork operator constructor method associated to: match
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame bindings = (Frame)(Frame)cframe;
            // The segment begins at iseg and ends at the current position, so it starts empty and
            // grows as elements are accepted.
            SegmentAtom segatomext = new SegmentAtom(iseg, exp);
            // The PrintItems binding holds the segment object itself, so moving its end with
            // setEnd below also changes what the binding sees.
            cframe = cframe.addBinding(new Binding(VbSymbols.PrintItems, (Flowable)segatomext));
            /*iterative backtracking capture with inner short-circuit*/
            while (exp != Compound.nil)
            {
                // The type test runs against the frame before PrintItems was added, so bindings
                // and cframe are separate frames.
                if ((matchresult = this.MatchesSegmentType(exp.car, bindings, env, globals)) != KStream.theEmptyStream) // priority is given to greedy matching by the way cframe and exp are updated
                {
                    exp = exp.cdr;
                    // When the test gives more than one frame, each frame resumes matching on the
                    // remaining list through call label 0, and the combined stream is returned.
                    if (!matchresult.isSingletonStream())
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                    }
                    bindings = (Frame)matchresult.getHead();
                }
                else
                {
                    // A non-print-item element is reached while exp is not nil, so ReturnIfNil
                    // gives the empty stream and the whole match fails.
                    return this.ReturnIfNil(exp, cframe, env, globals);
                }
                // Example: for (a b), both print items, the end moves from (a b) to (b) and then
                // to nil, so PrintItems covers a and b.
                segatomext.setEnd(exp);
            }
            // The loop only ends when exp is nil, so this returns cframe with PrintItems bound.
            return this.ReturnIfNil(exp, cframe, env, globals);
		}
		
		// / The continuation method constructor associated to: MatchSegments as fail
		public Flowable MatchesSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only elements of type VbPrintItem pass; the frame itself is returned as the success
            // value.
            if (!AMHelper.isType(VbSymbols.VbPrintItem, exp, env, globals)) // protect
            {
                return KStream.theEmptyStream;
            }
            return cframe;
		}
		
		// / The fork operator constructor method associated to: match
		public Flowable ReturnIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Success needs the whole list to be used up.
            if (exp == Compound.nil) // protect
            {
                return cframe;
            }
            return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
            case 0:
                // This is the continuation used by the flatmap in MatchSegments: state holds the
                // list left to match, the segment start, the environment and globals, and arg is
                // the frame to carry on with.
                result = this.MatchSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
            }
            return result;
		}
		
		// / The constructor control to create singleton instances from this particular type
		public static Flowable DefineInEnvironment(SymbolAtom functor, Environment env, Globals globals)
        {
            // The constructor also defines VbPredefinedStatement as the new instance, so the
            // instance ends up bound under two names.
            return env.defineVariable(functor, new SegmentPatternConstructor2(env, globals));
		}
		
	}
	[Serializable()]
	public class ListPatternClosure:ClosureAtom
    {
		/// <summary>
		/// Chooses which branch apply and call take.
		/// </summary>
		public int closureid = 0;
		public ListPatternClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
			this.closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = null;
			Flowable untrimmedValue = null;
            switch (closureid)
            {
			// Id 3 needs at least one argument; with Callxoperator every head frame is handled
			// lazily through call label 1, otherwise only the first frame is used.
			case 3:
				untrimmedValue = CreateHeadFrame(args, env, globals);
                if (untrimmedValue != KStream.theEmptyStream)
				{
					if (exp != VbSymbols.Callxoperator)
					{
						result = AppendAndForce(env.adjoin((Frame)untrimmedValue.getHead()), globals);
					}
					else
					{
						result = untrimmedValue.flatmap(new GenericInternalFunction(this,1,globals));
					}
				}
				break;
			// CreateEmptyFrame never returns the empty stream, so id 2 always gets past this
			// check.
			case 2:
				untrimmedValue = CreateEmptyFrame(args, env, globals);
                if (untrimmedValue != KStream.theEmptyStream)
				{
					if (exp != VbSymbols.Callxoperator)
					{
						result = SetTrue(env.adjoin((Frame)untrimmedValue.getHead()), globals);
					}
					else
					{
						result = untrimmedValue.flatmap(new GenericInternalFunction(this,0,globals));
					}
				}
				break;
			case 1:
                // Ids 1 and 0 match only an empty argument list and adjoin an empty frame before
                // returning their keyword atom.
                if (args == (Compound)Compound.nil) // protect
				{
					untrimmedValue = PairFrame.nil;
					result = ReturnNilStream(env.adjoin((Frame)untrimmedValue.getHead()), globals);
				}
				else
				{
					untrimmedValue = KStream.theEmptyStream;
				}
				break;
			case 0:
                if (args == (Compound)Compound.nil) // protect
				{
					untrimmedValue = PairFrame.nil;
					result = ReturnEmptyStream(env.adjoin((Frame)untrimmedValue.getHead()), globals);
				}
				else
				{
					untrimmedValue = KStream.theEmptyStream;
				}
				break;
			}
            // When no branch matched, the result depends on exp: Callxoperator gives the empty
            // stream, a symbol is returned unchanged, and anything else throws.
            if (untrimmedValue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) // protect
            {
                if (exp == VbSymbols.Callxoperator) // protect
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) // fast-fail
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
			}
			return result;
		}

		public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
            case 1:
                // The adjoined environment is kept in a static member of InternalFunction, so it
                // is shared across all calls.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = AppendAndForce(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = SetTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
		}

		public override ClosureAtom getcopy(Environment env)
        {
            // The constructor does not use globals, so null loses nothing here.
            return new ListPatternClosure(closureid, env, null);
		}

    	public Flowable CreateHeadFrame(Compound exp, Environment env, Globals globals)
        {
			Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // Example: for arguments (x y), Exp is bound to x and Rest to a segment over (y).
                cframe = cframe.addBinding(new Binding(VbSymbols.Exp, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		// / The closure body
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
    	public Flowable AppendAndForce(Environment env, Globals globals)
        {
            // Params is rebuilt as Segment applied to Params with Exp appended, and
            // forceAllSolutions evaluates it at once, before the recursive call below reads it.
            env.setVariable(VbSymbols.Params, (env.lookupVariable(VbSymbols.Segment)).apply((env.lookupVariable(VbSymbols.Params)).crossAppend((env.lookupVariable(VbSymbols.Exp)).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // GetPrintType is applied again to the remaining arguments, so id 3 uses up the list
            // one head at a time.
            return (env.lookupVariable(VbSymbols.GetPrintType)).apply((env.lookupVariable(VbSymbols.Rest)).crossAppend(Compound.nil), null, globals);
        }
        
        public Flowable CreateEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSegmentOnly(exp, exp, cframe, env, globals);
        }
        // / The closure body
        public Flowable BindSegmentOnly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The Rest segment runs from the argument list to nil, so it covers every argument,
            // including when there are none.
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable SetTrue(Environment env, Globals globals)
        {
            // PrintType is set in the adjoined environment, and the value from setVariable becomes
            // the closure's result.
            return env.setVariable(VbSymbols.PrintType, Globals.TRUE);
        }
        
        /// <summary>
        /// Lprint with no arguments gives the DebugPrint keyword atom.
        /// </summary>
        public Flowable ReturnNilStream(Environment env, Globals globals)
        {
            return VbKeywordAtoms.DebugPrint;
        }
        
        /// <summary>
        /// GetStr with no arguments gives the EmptyString keyword atom.
        /// </summary>
        public Flowable ReturnEmptyStream(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
    }
}
