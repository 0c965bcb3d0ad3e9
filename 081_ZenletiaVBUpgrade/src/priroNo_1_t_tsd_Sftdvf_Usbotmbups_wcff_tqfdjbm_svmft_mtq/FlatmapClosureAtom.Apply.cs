/*
 * Implements the apply step of a closure atom whose behaviour is chosen by closureid, along with
 * nested matchers that turn an expression into a lazy stream of binding frames. apply runs one of
 * four matchers. It then either evaluates a body in the environment extended by the first frame,
 * or flatmaps a labelled callback over every frame. When nothing matches, it returns the
 * expression or throws. The matcher classes test an expression's functor or type and bind symbols
 * to argument segments. They chain steps through flatmap or interleave, using
 * GenericInternalFunction or GenericPromise objects whose integer label picks the branch taken in
 * call. A failed step returns KStream.theEmptyStream, and callers compare against that instance by
 * reference.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	public partial class FlatmapClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Dispatches on closureid. Cases 1 to 3 run a matcher over args and, unless exp is
		/// CallxOperator, evaluate against only the first frame of the match stream. With
		/// CallxOperator they flatmap a labelled callback, carrying globals, over every frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable val = null;
            switch(closureid) {
            case 3:						
					val = MatchClosureArgs(args, env, globals);
					// The match stream is compared by reference with the shared empty stream, so
					// "no match" must be exactly that instance.
					if (val != KStream.theEmptyStream) 
                    {
                            if(exp != SymbolCatalog.CallxOperator) {
                                    // The head of the stream is cast to Frame and adjoined to env,
                                    // giving the body a scope that holds that match's bindings.
                                    res = EvalClosureBody((env.adjoin ((Frame) val.getHead())), globals);
		                    } else {
		                            // The label and state array go to GenericInternalFunction
		                            // together with this atom, so each frame of the flatmap is
		                            // routed back to code keyed by that label.
		                            res = val.flatmap (new GenericInternalFunction(this, 59, new object[]{globals}));
		                    };
		            }
					break;
				case 2:						
					val = EvalInterleavedRoot(args, env, globals);
					if (val != KStream.theEmptyStream) 
                    {
                            if(exp != SymbolCatalog.CallxOperator) {
                                    res = SolveRule((env.adjoin ((Frame) val.getHead())), globals);
		                    } else {
		                            res = val.flatmap (new GenericInternalFunction(this, 23, new object[]{globals}));
		                    };
		            }
					break;
				case 1:						
					val = MatchPair(args, env, globals);
					if (val != KStream.theEmptyStream) 
                    {
                            if(exp != SymbolCatalog.CallxOperator) {
                                    res = ProveGoal((env.adjoin ((Frame) val.getHead())), globals);
		                    } else {
		                            res = val.flatmap (new GenericInternalFunction(this, 2, new object[]{globals}));
		                    };
		            }
                    break;
				case 0:						
					val = BindPair(args, env, globals);
					if (val != KStream.theEmptyStream) 
                    {
                            // Case 0 has no CallxOperator branch, so even then only the first
                            // frame is evaluated.
                            res = GetResultVariable((env.adjoin ((Frame) val.getHead())), globals);
		            }
                    break;
            }
        
            // Fallback for an empty match: CallxOperator gets an empty stream, a bare SymbolAtom
            // is returned unchanged, and any other expression raises OutOfTheLanguageException.
            if (val == KStream.theEmptyStream) 
            {
                if(exp == SymbolCatalog.CallxOperator)  {
                        res = KStream.theEmptyStream;
                }
                else if(exp is SymbolAtom) {
                        res = exp;
                }
                else {
                        throw new OutOfTheLanguageException(exp);
                }
            
            };
            return res;
        }

		public override ClosureAtom getcopy (Environment env) 
		{
			// The copy keeps closureid, so apply dispatches the same way, but it is bound to the
			// supplied env; the third constructor argument is null.
			return new FlatmapClosureAtom(closureid, env, null);
		}
		/// <summary>
		/// Matches an expression three alternative ways and merges them with interleave: a
		/// VbGotoStatement type check, an AmpGosub form that binds GosubRest1, and a VbDirective
		/// type check. Each alternative that succeeds contributes the incoming frame, extended
		/// where it binds.
		/// </summary>
		[System.Serializable()]
		public class InterleavingMatcher: SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor; the methods below take env as a parameter, which shadows
			/// this field.
			/// </summary>
			private Environment env = null;
			
			public InterleavingMatcher(Environment e) 
			{
				env = e;
			}
			
			public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame dynamicframe = cframe;
				Flowable one = null; 
				one = CheckListType(exp, cframe, env, globals);
				// The promise with label 1 defers the second and third alternatives until the
				// interleaved stream asks for them; call rebuilds them from the saved exp, frame,
				// env and globals.
				return one.interleave (new GenericPromise(this, 1, new object[]{exp, dynamicframe, env, globals}));
			}

			public Flowable CheckExpressionType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (! AMHelper.isType(SymbolCatalog.VbDirective, exp, env, globals)) 
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			public Flowable MatchWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctorBody(exp, cframe, env, globals);
			}

			public Flowable CheckListType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (! AMHelper.isType(SymbolCatalog.VbGotoStatement, exp, env, globals)) 
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A non-null result is used as the compound whose cdr holds the arguments; null
				// means the expression is not this form.
				if(((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpGosub)) != null)) 
				{
					return MatchSegment((((Compound) exp).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddSegmentBinding(exp, exp, cframe, env, globals);
			}

			public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// Binds GosubRest1 to a SegmentAtom running from exp to nil, covering the whole
				// argument list; iseg is not read. Example: for (AmpGosub a b), GosubRest1 holds
				// the segment (a b).
				return (cframe = cframe.addBinding(new Binding(SymbolCatalog.GosubRest1, new SegmentAtom(exp, Compound.nil))));
			}

			/// <summary>
			/// Labels come from the promises above. Label 1 yields the AmpGosub alternative
			/// interleaved with a promise for label 0, and label 0 yields the VbDirective check.
			/// state holds exp, frame, env and globals in that order; arg is not used.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) 
			{
			 	Flowable ret = null;
				switch(label) {
				case  1: {
					ret = MatchWrapped((Sexp) state[0], (Frame) state[1],(Environment) state[2],(Globals) state[3]).interleave (new GenericPromise(this, 0, new object[]{(Sexp) state[0], (Frame) state[1],(Environment) state[2],(Globals) state[3]}));
					break;
				}		
				case  0: {
					ret = CheckExpressionType((Sexp) state[0], (Frame) state[1],(Environment) state[2],(Globals) state[3]);
					break;
				}
				}
				return ret;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				return MatchInterleaved(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (AmpDimList (AmpDimArray (AmpRedim r) name rest...) more...), binding R, Dname,
		/// Drest and Dl. A match is kept only when the equality predicate holds between Dname and
		/// the result of GetName on Decl.
		/// </summary>
		[System.Serializable()]
		public class SequenceMatcher: SchMatcherFunc
		{
			private Environment env = null;
			
			public SequenceMatcher(Environment e) 
			{
				env = e;
			}
			
			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null)) 
				{
					return MatchRest((((Compound) exp).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) 
				{
					// Each frame from the AmpDimArray element continues through label 3, which
					// binds Dl to the elements after it.
					return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					// An AmpDimList with no arguments fails.
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddSequenceBinding(exp, exp, cframe, env, globals);
			}

			public Flowable AddSequenceBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Dl, new SegmentAtom(exp, Compound.nil))));
			}

			public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)) 
				{
					return MatchFirstBody((((Compound) exp).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchFirstBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) 
				{
					// The first AmpDimArray argument must be an AmpRedim form; each resulting
					// frame continues through label 2 with the remaining arguments.
					return MatchExpressionFunctor(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSequenceElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) 
				{
					// The next element is bound to Dname and checked by ContinueMatch; surviving
					// frames go through label 1, which binds the remaining elements to Drest.
					return ContinueMatch(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					// Thus an AmpDimArray holding only the AmpRedim form, with no name after it,
					// fails.
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchElementSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddElementBinding(exp, exp, cframe, env, globals);
			}

			public Flowable AddElementBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Drest, new SegmentAtom(exp, Compound.nil))));
			}

			public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
			{
				if (matchresult == KStream.theEmptyStream) 
				{
					return KStream.theEmptyStream;
				}
				Flowable val = null;
				// The frame is adjoined to env so the predicate lookup sees Dname alongside
				// whatever Decl resolves to.
				val = LookupMatchResult(env.adjoin ((Frame) matchresult), globals);
				if (val == KStream.theEmptyStream) {
					val = KStream.theEmptyStream;
				}
				else if (val.isSingletonStream ()) {
					if (val != Globals.FALSE) {
						val = matchresult;
					}
					else {
						val = KStream.theEmptyStream;
					}
				}
				else {
					val = val.flatmap (new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				return val;
			}

			public Flowable LookupMatchResult(Environment env, Globals globals)
			{
				// Builds the two-element list (value of Dname, result of running GetName on Decl's
				// value with no arguments) via crossCons, then applies the value of EqualPredicate
				// to it.
				return env.lookupVariable (SymbolCatalog.EqualPredicate).apply (env.lookupVariable (SymbolCatalog.Dname).crossCons (MUtils.the_sexecuting (SymbolCatalog.GetName, env.lookupVariable (SymbolCatalog.Decl)).apply (Compound.nil, null, globals).crossCons (Compound.nil)), null, globals);
			}

			public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Dname, (Flowable) exp));
				return cframe;
			}

			public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) != null)) 
				{
					return BindSingleItem((((Compound) exp).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly one argument is required: (AmpRedim x) binds R to x, while (AmpRedim) or
				// (AmpRedim x y) fall through to the empty stream.
				if ((exp == Compound.nil || exp.cdr != Compound.nil)) 
				{
				}
				else
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable) exp.car));
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Labels 1 to 3 receive the produced frame as arg, with state holding the remaining
			/// list, env and globals. For label 0, state holds the candidate frame and arg is one
			/// predicate result.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) 
			{
			 	Flowable ret = null;
				switch(label) {
				case  3: {
					ret = MatchSequenceStart((Compound) state[0], (Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				}		
				case  2: {
					ret = MatchSequenceElement((Compound) state[0], (Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				}		
				case  1: {
					ret = MatchElementSegment((Compound) state[0], (Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				}		
				case  0: {
					// Only the exact Globals.FALSE instance rejects; any other value keeps the
					// frame.
					if(! (arg == Globals.FALSE)) 
					{
						ret = (Flowable) state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
				
					break;
				}
				}
				return ret;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				return MatchSequence(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// The first InterleavingMatcher alternative on its own: it succeeds with the incoming
		/// frame only when exp is a VbGotoStatement.
		/// </summary>
		[System.Serializable()]
		public class TypeCheckMatcher: SchMatcherFunc
		{
			private Environment env = null;
			
			public TypeCheckMatcher(Environment e) 
			{
				env = e;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if (! AMHelper.isType(SymbolCatalog.VbGotoStatement, exp, env, globals)) 
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}
		}
		[System.Serializable()]
		public partial class BindingFrameMatcher: SchMatcherFunc
		{
			private Environment env = null;
			
			public BindingFrameMatcher(Environment e) 
			{
				env = e;
			}
			
			public Flowable MatchFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Same AmpGosub test as InterleavingMatcher.MatchFunctorBody; on success the
				// argument list goes to MatchEntryBody.
				if(((exp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpGosub)) != null)) 
				{
					return MatchEntryBody((((Compound) exp).cdr), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchEntryBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Passes the argument list as both exp and iseg to AddFrameBinding.
				return AddFrameBinding(exp, exp, cframe, env, globals);
			}
		}
	}
}
