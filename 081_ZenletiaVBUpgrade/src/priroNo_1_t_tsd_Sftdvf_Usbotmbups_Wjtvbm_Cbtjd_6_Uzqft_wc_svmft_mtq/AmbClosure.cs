/*
 * Implements a closure whose behavior is picked by closureid when apply is called: id 0 forces At
 * and returns its arguments bound as WithoutChanges, id 1 may append a generated declaration to a
 * declaration list, id 2 passes one argument to ReorganizeCodeFromForm2, and id 3 passes a segment
 * to Segment. Each id first matches its arguments into a frame, adjoins that frame to the captured
 * environment, and runs a body method that reads variables by SymbolCatalog names. Id 1 maps an
 * id-2 closure over its declarations and then runs a hand-built backtracking matcher. That
 * matcher's lazy continuations re-enter through call with numeric labels, as do the CallxOperator
 * paths of apply.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{	
	[System.Serializable]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{	
		/// <summary>
		/// Selects the branch of apply; it is set by the constructor and carried into copies by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// globals is not stored; only env reaches the base closure.
		/// </summary>
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				 base(env)
		{
			closureid = cid;
		}
	
		/// <summary>
		/// Closure 3 succeeds only when args hold exactly one element: (a) passes, while () or (a
		/// b) give the empty stream. That element must then be a SegmentAtom, whose list is bound
		/// to S1.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return BindSegmentOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindSegmentOperands(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Binds S1 to a new SegmentAtom spanning all of exp with a nil end; iseg is not read. The
		/// returned frame itself serves as the one-result Flowable.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
	
		/// <summary>
		/// Calls the function bound to Segment with the contents of S1 as its arguments, built by
		/// crossAppend onto an empty list.
		/// </summary>
		public Flowable ApplyAppend(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil), null, globals);
		}
	
		/// <summary>
		/// Closure 1 expects exactly two arguments. The first is bound unchanged to
		/// IsTypeAFormQuery, and the second must be a SegmentAtom whose list becomes Decls. For
		/// example, (#t seg) succeeds, while (#t) or (#t seg x) yield the empty stream.
		/// </summary>
		public Flowable BindSingleItemPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool failed = exp == Compound.nil;
			if (!failed)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsTypeAFormQuery, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			};
			// After the first argument is dropped, exactly one must remain.
			failed = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!failed)
			{
				return BindSecondOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindSecondSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSecondSegmentBinding(exp, exp, cframe, env, globals);
		}
	
		public Flowable AddSecondSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Decls, new SegmentAtom(exp, Compound.nil)));
		}
	
		/// <summary>
		/// Body of closure 1. NewDecls starts as the flattened result of mapping a fresh id-2
		/// closure, which applies ReorganizeCodeFromForm2, over every element of Decls.
		/// forceAllSolutions makes those calls run now.
		/// </summary>
		public Flowable TryNegatedGoal(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.NewDecls, env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new AmbClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Decls).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// outcome is TRUE only when IsTypeAFormQuery is not FALSE, GetHash of
			// CurrentModuleName in FormsWithActivexQuery equals TRUE, and CheckGoalSucceeds finds
			// no matching SubDecl; every other path gives FALSE. The nested conditionals run the
			// hash lookup and the match only after the earlier tests pass.
			Flowable outcome = (env.lookupVariable(SymbolCatalog.IsTypeAFormQuery).getHead()) != Globals.FALSE ? (env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.FormsWithActivexQuery).crossCons(Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead()) != Globals.FALSE ? (CheckGoalSucceeds(env, globals).getHead()) != Globals.FALSE ? Globals.FALSE : Globals.TRUE : Globals.FALSE : Globals.FALSE;
			(outcome.getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : env.setVariable(SymbolCatalog.NewDecls, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewDecls).crossAppend(env.lookupVariable(SymbolCatalog.SubDecl).apply(env.lookupVariable(SymbolCatalog.PrivateRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.VoidRef).apply(Compound.nil, null, globals).crossCons(MetadataAtoms.MethodNameAtom.crossCons(env.lookupVariable(SymbolCatalog.ArgList).apply(env.lookupVariable(SymbolCatalog.ArgRef).apply(env.lookupVariable(SymbolCatalog.Integer).apply(Compound.nil, null, globals).crossCons(MetadataAtoms.ParamNameAtom.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqRef).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Returns the variable, so callers see the appended list when the append ran.
			return env.lookupVariable(SymbolCatalog.NewDecls);
		}
	
		/// <summary>
		/// Tests whether the head of NewDecls already holds a SubDecl with MethodNameAtom followed
		/// by a one-operand ArgList. Only the emptiness of the match stream is checked, so
		/// alternatives held in promises are never forced.
		/// </summary>
		public Flowable CheckGoalSucceeds(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolCatalog.NewDecls).getHead();
			Flowable matches = null;
			Frame frame = PairFrame.nil;
			if ((matches = MatchExpression(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			};
		}
	
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Tries each split point of the segment: S1 is bound to the prefix from iseg up to exp,
		/// and MatchFirstElement is tried at exp. The first success is interleaved with a label-4
		/// promise that resumes one element later from startFrame. setEnd mutates the atom already
		/// bound in cframe, so S1 grows with each skipped element; for (a b c) with b matching, S1
		/// is (a) when b is tried.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			int label = 4;
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((matches = MatchFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, label, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// Reached with exp at nil, where MatchFirstElement gives the empty stream, so an
			// exhausted segment yields no match.
			return MatchFirstElement(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Matches the current element as a SubDecl; each resulting frame goes through label 3,
		/// which binds the remaining elements to S2.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			int label = 3;
			if (!(exp == Compound.nil))
			{
				return UnwrapFunctorCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, label, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestBinding(exp, exp, cframe, env, globals);
		}
	
		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
		}
	
		public Flowable UnwrapFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means no match. Otherwise the cdr of
			// the returned Compound, the operands after the functor, is searched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDecl)) != null)
			{
				return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorSequence(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Uses the same split search as MatchSegmentSequence over the SubDecl operands: T1 takes
		/// the prefix, MatchTail is tried at each position, and label 2 resumes after the first
		/// success.
		/// </summary>
		public Flowable MatchFunctorSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			int label = 2;
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((matches = MatchTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, label, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchTail(exp, cframe, env, globals);
		}
	
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element at the split must equal MethodNameAtom and be followed by at least one
			// more element, which is matched as the ArgList. Label 1 then binds whatever follows
			// it to T2.
			bool failed = exp == Compound.nil || !exp.car.equalp(MetadataAtoms.MethodNameAtom);
			if (!failed)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			};
			failed = exp == Compound.nil;
			if (!failed)
			{
				int label = 1;
			
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, label, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddFunctorBinding(exp, exp, cframe, env, globals);
		}
	
		public Flowable AddFunctorBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.T2, new SegmentAtom(exp, Compound.nil)));
		}
	
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgList)) != null)
			{
				return BindLastOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable BindLastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The ArgList must hold exactly one operand, which is bound to Arg1; zero or several
			// operands fail.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg1, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		/// <summary>
		/// Closure 2 accepts exactly one argument and binds it to X.
		/// </summary>
		public Flowable BindSingleListOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
	
		public Flowable ApplyRuleHead(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ReorganizeCodeFromForm2).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
	
		/// <summary>
		/// Closure 0 accepts any argument list, including an empty one, and binds it whole as a
		/// segment to WithoutChanges, so its match does not fail.
		/// </summary>
		public Flowable BindEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AddFrameBinding(exp, exp, cframe, env, globals);
		}
	
		public Flowable AddFrameBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.WithoutChanges, new SegmentAtom(exp, Compound.nil)));
		}
	
		public Flowable ForceAndReturnVariable(Environment env, Globals globals)
		{
			// At is forced for its effects; its value is discarded.
			env.lookupVariable(SymbolCatalog.At).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.WithoutChanges);
		}
	
		/// <summary>
		/// Continuation dispatcher for the lazy streams built in this class. Labels 6, 5 and 0 take
		/// an element whose head is a frame, adjoin it to the closure's env, and run the matching
		/// body. Labels 4 and 2 resume split searches, and labels 3 and 1 bind S2 or T2 to the
		/// saved rest. Each state layout must match the object array built where that label is
		/// created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			
				case 6: 
					// addjoinresult is a static field of InternalFunction, so the adjoined
					// environment is shared state that is read right after it is set.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyAppend(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = TryNegatedGoal(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 4: 
					// state[0] is the position that just matched; resuming from its cdr skips it,
					// and the S1 prefix is rebuilt from iseg.
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 3: 
					result = BindSegmentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					// Resumes the operand search one position after the last match, starting again
					// from the saved frame.
					result = MatchFunctorSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					result = BindFunctorRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ForceAndReturnVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			
			}
			return result;
		}
	
		/// <summary>
		/// Binds args according to closureid. When exp is CallxOperator, every frame in the match
		/// stream goes through a label continuation. Otherwise only the first frame is used, and
		/// the body runs directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			
			switch (closureid)
			{
				
				case 2: 
					matched = BindSingleListOperand(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						result = ApplyRuleHead(env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
				
				case 3: 
					matched = BindSingleOperand(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = ApplyAppend(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					matched = BindSingleItemPair(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = TryNegatedGoal(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					matched = BindEmptyFrame(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (!(exp == SymbolCatalog.CallxOperator))
						{
							result = ForceAndReturnVariable(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			
			}
			// A failed match gives the empty stream under CallxOperator and returns exp itself
			// when it is a symbol. Any other exp throws OutOfTheLanguageException.
			if (matched == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			}
			return result;
		}
	
		/// <summary>
		/// Builds a copy with the same id bound to another environment; null globals is harmless
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(closureid, env, null);
		}
	}
}
