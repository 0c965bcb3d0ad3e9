/*
 * Implements four Kablok closures, selected by closureid, that pattern-match their argument list,
 * bind the matched parts into a frame, and then build or evaluate a result through functions
 * looked up in the closure's environment. apply runs the matcher for the selected id and extends
 * env with the first matching frame. For ids 1 and 3 called with CallXOperatorSymbol, it instead
 * flatmaps over every match. Backtracking is lazy: a step with more alternatives packs its
 * remaining state into a GenericPromise or GenericInternalFunction with a label, and the runtime
 * later re-enters through call. Id 1 creates id-2 closures to map over its rest segment.
 */
namespace Zenletia.VBUpgrade.Closures24 {

	#region closure

	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;

	[System.Serializable()]
	public class QueryClosure2 : ClosureAtom {

		/// <summary>
		/// Selects what apply does: 0 evaluates one argument, 1 evaluates a head applied to its
		/// mapped rest, 2 evaluates one argument depth-first, and 3 rewrites a list around a
		/// comment-prefixed property declaration.
		/// </summary>
		public int closureid = 0;

		//------------ constructors
		public QueryClosure2(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		//------------ methods
		public override Flowable call (int label, object[] state, Sexp arg) {
			Flowable flowable = null;
			switch(label) {
case 4: {
	// Label 4 receives one element of the id-3 match stream; its head frame extends env before the
	// rewrite, as the single-solution path does.
	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
	flowable = ProcessQuery(InternalFunction.addjoinresult, (Globals) state[0]);
} break;
case 3: {
	// Resumes the start-position search one element later, using the frame from before
	// ScratchSymbolOne was bound, so the prefix binding is rebuilt.
	flowable = RunSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
} break;
case 2: {
	// arg is one frame from a non-singleton comment check; the exp held in state was already
	// advanced past that comment.
	flowable = RunDisjoint((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals)state[3]);
} break;
case 1: {
	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
	flowable = DefineQueryAll(InternalFunction.addjoinresult, (Globals) state[0]);
} break;
case 0: {
	flowable = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
} break;
}
			return flowable;
}
		//////////// applying a closure to expressions
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null, tmpres = null;
			bool b123;
			switch(closureid) {
			case 2: {
				tmpres = ExtractHead(args, env, globals);
				b123 = tmpres != KStream.theEmptyStream;
				if(b123) {
					retval = ApplyRest(env.adjoin((Frame) tmpres.getHead()), globals);
				}
		} break;
			case 3: {
				tmpres = Run(args, env, globals);
				b123 = tmpres != KStream.theEmptyStream;
				if(b123) {
					// Only ids 1 and 3 honour stream mode; ids 0 and 2 always use the first frame.
					b123 = exp == SymbolCatalog.CallXOperatorSymbol;
					if(!b123) {
						retval = ProcessQuery(env.adjoin((Frame) tmpres.getHead()), globals);
					} else {
						retval = tmpres.flatmap(new GenericInternalFunction(this, 4, new object[] {globals}));
					}
				}
		} break;
			case 1: {
				tmpres = ExpandFirst(args, env, globals);
				b123 = tmpres != KStream.theEmptyStream;
				if(b123) {
				b123 = exp == SymbolCatalog.CallXOperatorSymbol;
				if(!b123) {
					retval = DefineQueryAll(env.adjoin((Frame) tmpres.getHead()), globals); 
				} else {
					retval = tmpres.flatmap(new GenericInternalFunction(this, 1, new object[] {globals})); 
				}
				}
			} break;
			case 0: {
				tmpres = ExtractHeadForQuery(args, env, globals);
				b123 = tmpres != KStream.theEmptyStream;
				if(b123) {
					retval = DefineQuery(env.adjoin((Frame) tmpres.getHead()), globals); 
				}
		} break;
}
			// When the matcher found nothing, a CallXOperatorSymbol caller gets the empty stream,
			// a symbol context is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			b123 = tmpres != KStream.theEmptyStream;
			if(!b123) {
				b123 = exp != SymbolCatalog.CallXOperatorSymbol;
				if(!b123) {
					retval = KStream.theEmptyStream;
				} else {
					b123 = exp is SymbolAtom;
					if(b123) {
						retval = exp; 
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps closureid but is bound to the supplied environment.
			return new QueryClosure2(this.closureid, env, null);
		}
		//----------
		public Flowable Run(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
return RunSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each start position from left to right. seg is bound once and then widened by
		/// setEnd, so the frames yielded here see the prefix from iseg to the current start.
		/// Example: for (a c1 p b), where c1 is a comment and p a property declaration, start a
		/// fails. Start c1 yields prefix (a), comments (c1), PropDecl p and rest (b). The promise
		/// later tries start p, giving prefix (a c1) and no comments.
		/// </summary>
		public Flowable RunSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame tempenv = cframe;
			Flowable tmpflow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, seg));
			while(exp != Compound.nil) {
			if((tmpflow = RunTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
			// returns streams of possibilities, head is the last var env set

			return tmpflow.interleave(new GenericPromise(this, 3, new object[] {exp, iseg, tempenv, env, globals}));
		} else {
			exp = exp.cdr;
			seg.setEnd(exp);
		}
			}
// Reached only after every start failed; with exp at nil this ends in ExecuteGoal, which returns
// the empty stream.
return RunTail(exp, cframe, env, globals);
		}
		public Flowable RunTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return RunDisjoint(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes the run of comment statements starting at exp and binds it to CommentsSymbol
		/// through seg, whose end tracks exp. The run is greedy, so a shorter run is never offered
		/// as an alternative. The first non-comment element ends the run and must be a property
		/// declaration.
		/// </summary>
		public Flowable RunDisjoint(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable tmpflow = null;
			Frame tempenv = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentsSymbol, seg));
			while(exp != Compound.nil) {
			if((tmpflow = CheckType(exp.car, tempenv, env, globals)) != KStream.theEmptyStream) {
			// returns streams of possibilities, head is the last var env set
			
			exp = exp.cdr;
			// A single-solution frame just carries forward; otherwise each frame continues the
			// scan through label 2.
			if(tmpflow.isSingletonStream()) {
				tempenv = (Frame) tmpflow.getHead();
				// almost all assertions just pass the environment along
			} else  return tmpflow.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals}));
		} else {
			return ExecuteGoal(exp, cframe, env, globals);
		}
			seg.setEnd(exp);
		}
return ExecuteGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only VbCommentStatementSymbol nodes and returns the input frame unchanged as its
		/// one solution.
		/// </summary>
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Needs a non-empty list whose first element is a JavaSinglePropDeclarationSymbol node,
		/// which is bound to PropDeclSymbol. Everything after it goes to ScratchSymbolTwo.
		/// Otherwise it returns the empty stream.
		/// </summary>
		public Flowable ExecuteGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool b123 = !(exp == Compound.nil);
			if(b123) { 
				b123 = !AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol, exp.car, env, globals);
				if(!b123) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.PropDeclSymbol, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return AddRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable AddRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The frame itself is returned as the single solution.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolTwo, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Builds (MapSetArrow() SegmentSymbol() comments... propdecl rest...) from two
		/// zero-argument calls and the bound segments, then passes it to
		/// CreatePropertyDeclarations. That result is appended as one element after the prefix, and
		/// VbClassModifierSymbol is applied to the whole list.
		/// </summary>
		public Flowable ProcessQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.VbClassModifierSymbol).apply(env.lookupVariable(SymbolCatalog.ScratchSymbolOne).crossAppend(env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.PropDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.ScratchSymbolTwo).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument; nil and longer lists fail. The argument must pass
		/// WfeHelper.wfeCheckExpression and is split into FunctorSymbol and RestSymbol. Each
		/// resulting frame also records the argument as passed in, under OriginalStructureSymbol.
		/// </summary>
		public Flowable ExpandFirst(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return ExpandSexp(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable tmpflow = null;
			tmpflow = CheckExpression(exp, cframe, env, globals);
			return tmpflow.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals})); 
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructureSymbol, exp));
			return cframe;
		}
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return ProcessArgs((Compound) exp, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty checked expression fails; otherwise car becomes the functor and the tail
		/// becomes the RestSymbol segment.
		/// </summary>
		public Flowable ProcessArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctorSymbol, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return CollectRest(exp, exp, cframe, env, globals);
		}
		public Flowable CollectRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Maps a new id-2 closure over the rest elements through MapSegmentSymbol. It then
		/// evaluates the functor in the optimized environment and applies it to the mapped
		/// elements, spread as arguments. Each defined value is forced with forceAllSolutions
		/// before the next step reads it.
		/// </summary>
		public Flowable DefineQueryAll(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolCatalog.NewRestSymbol, env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(new QueryClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}
		/// <summary>
		/// Same one-argument check as ExpandFirst; the argument is bound to LetterXSymbol.
		/// </summary>
		public Flowable ExtractHead(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, exp.car)); 
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Id 2 evaluates through EvalDepthFirstSymbol instead of the Eval with optimized
		/// environment used by ids 0 and 1.
		/// </summary>
		public Flowable ApplyRest(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolCatalog.LetterXSymbol).crossCons(Compound.nil), null, globals); 
		}
		public Flowable ExtractHeadForQuery(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates the bound argument in the optimized environment and returns the value stored
		/// under ResultSymbol.
		/// </summary>
		public Flowable DefineQuery(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.LetterXSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}

	}
	#endregion
}
