/*
 * Matches an argument list against one of several patterns, chosen by a numeric id, and on a match
 * calls functions looked up in the environment to build a result stream. apply runs the match for
 * the id, which yields a frame of bindings or a stream of frames. A frame is adjoined to the
 * closure's environment before the result is built. Matches that can succeed in several ways are
 * built from flatmap and interleave, whose callbacks come back into call with a label and a saved
 * state array. When nothing matches, apply falls back on exp: the end marker gives the empty
 * stream, a symbol is returned as is, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable]
	public class AmbClosure2 : ClosureAtom
	{
		/// <summary>
		/// Picks the pattern in apply: 0 is an empty list, 1 is first-and-rest, 2 is an operands
		/// form containing a head element, and 3 is a single argument; getcopy carries it into
		/// copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id and the environment given to the base
		/// are kept.
		/// </summary>
		public AmbClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// temp holds the match outcome and stays the shared empty stream on failure; the check
		/// after the switch uses that to choose the fallback from exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			//declaring local variables 
			Flowable result = null;
			Flowable temp = null;
			bool cond;
			Object[] state;
			
			//switching closure id to decide the case to fire 
			switch (closureid)
			{
				
				// Id 3 matches exactly one argument and answers Globals.FALSE; for example (a)
				// gives FALSE, while () or (a b) go to the fallback.
				case 3:
				temp = ExtractFirstBinding(args, env, globals);
				{
					if (temp != KStream.theEmptyStream)
					{
						result = ReturnFalse(env.adjoin((Frame)temp.getHead()), globals);
					}
				}
				break;
				
				// Id 2 yields a stream of frames, one for each way the first argument's operands
				// can be split around a head element.
				case 2:
				temp = EvaluateSequence(args, env, globals);
				{
					if (temp != KStream.theEmptyStream)
					{
						// When exp is not the end marker only the first frame is used; with the
						// end marker every frame is mapped through label 4, giving all
						// alternatives.
						cond = ReferenceEquals(exp, SymbolCatalog.EndMarker);
						if (!cond)
						{
							result = BuildAmbExpression(env.adjoin((Frame)temp.getHead()), globals);
						}
						else
						{
							state = new object[1];
							state[0] = globals;
							result = temp.flatmap(new GenericInternalFunction(this, 4, state));
						}
					}
				}
				break;
				
				// Id 1 splits the arguments into the first one and the rest; for example (a b c)
				// binds FirstOperandKey to a and SegmentKey to the segment (b c).
				case 1:
				temp = EvaluateFirstOperand(args, env, globals);
				{
					if (temp != KStream.theEmptyStream)
					{
						cond = ReferenceEquals(exp, SymbolCatalog.EndMarker);
						if (!cond)
						{
							result = BuildAlternativeStream(env.adjoin((Frame)temp.getHead()), globals);
						}
						else
						{
							state = new object[1];
							state[0] = globals;
							// As in id 2, the end marker asks for every frame through label 0
							// instead of only the first.
							result = temp.flatmap(new GenericInternalFunction(this, 0, state));
						}
					}
				}
				break;
				
				// Id 0 matches only the empty argument list; it adjoins the empty frame and calls
				// the stream function with no arguments.
				case 0:
				cond = ReferenceEquals(args, Compound.nil);
				{
					if (cond)
					{
						temp = PairFrame.nil;
						result = BuildEmptyStream(env.adjoin((Frame)temp.getHead()), globals);
					}
					else
						temp = KStream.theEmptyStream;
				}
				break;
				
			}
			
			// Failure is detected by reference, so only the shared empty-stream instance counts as
			// no match.
			cond = !ReferenceEquals(temp, KStream.theEmptyStream);
			{
				if (!cond)
				{
					cond = !ReferenceEquals(exp, SymbolCatalog.EndMarker);
					{
						if (!cond)
						{
							result = KStream.theEmptyStream;
						}
						else
						{
							// A symbol exp is returned unchanged; any other value that is not the
							// end marker is outside the language and throws.
							cond = exp is SymbolAtom;
							{
								if (cond)
								{
									result = exp;
								}
								else
								{
									throw new OutOfTheLanguageException(exp);
								}
							}
						}
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, binding SingleValueKey to that element in a new
		/// frame; an empty or longer list gives the empty stream.
		/// </summary>
		public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			bool cond;
			cond = ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil);
			{
				if (!cond)
				{
					result = result.addBinding(new Binding(SymbolCatalog.SingleValueKey, (Flowable)exp.car));
					return result;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Both arguments are ignored; the matched binding is not needed for the answer.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches the first argument as an operands form, then for each resulting frame binds the
		/// remaining arguments as SegmentKey through label 3; an empty argument list fails.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			bool cond;
			cond = ReferenceEquals(exp, Compound.nil);
			{
				if (!cond)
				{
					Flowable temp = EvaluateOperands(exp.car, result, env, globals);
					return temp.flatmap(new GenericInternalFunction(this,3, new Object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable EvaluateFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg is not used; the segment always runs from exp to the end of the list.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only when WfeHelper accepts exp as a form with OperandsFunctor; its operands,
		/// the cdr, are then searched for a head element.
		/// </summary>
		public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool cond;
			cond = !ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OperandsFunctor)), null);
			{
				if (cond)
				{
					return EvaluateOperandList(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveOperands(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the operand list in turn as the head element; the elements
		/// skipped so far form the prefix segment bound as PrefixSegmentKey.
		/// </summary>
		public Flowable InterleaveOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lframe = cframe;
			Flowable newresult = null;
			// The segment starts at iseg and ends at exp, so it covers no elements at first and
			// grows as exp advances.
			var segment = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.PrefixSegmentKey, segment));
			while(!ReferenceEquals(exp, Compound.nil)){
				if(!ReferenceEquals((newresult = EvaluateAllExpressions(exp, cframe, env, globals)), KStream.theEmptyStream)){
					// The first match is returned at once, interleaved with a promise (label 2)
					// that resumes the search one element further on. lframe, the frame before the
					// prefix binding, is passed along so the resumed search binds a fresh prefix.
					return newresult.interleave(new GenericPromise(this,2, new Object[]{exp, iseg, lframe, env, globals}));}
				else exp=exp.cdr;
				// For operands (x (H) y), x is not a head form, so exp moves to ((H) y) and the
				// prefix end moves with it, covering (x).
				segment.setEnd(exp);}
			// Reached only once exp is nil, where this call returns the empty stream.
			return EvaluateAllExpressions(exp, cframe, env, globals);}
		/// <summary>
		/// Matches the element at exp as a head form, then for each resulting frame binds the
		/// elements after it as RestSegmentKey through label 1.
		/// </summary>
		public Flowable EvaluateAllExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool cond;
			cond = !ReferenceEquals(exp, Compound.nil);
			{
				if (cond)
				{
					Flowable temp = EvaluateHead(exp.car, cframe, env, globals);
					return temp.flatmap(new GenericInternalFunction(this,1, new Object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable EvaluateSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperatorSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOperatorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.RestSegmentKey, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// A head form must carry nothing after its functor; FinishWithFrame passes the frame on
		/// only when that cdr is nil.
		/// </summary>
		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool cond;
			cond = !ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.HeadFunctor)), null);
			{
				if (cond)
				{
					return FinishWithFrame(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable FinishWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool cond;
			cond = ReferenceEquals(exp, Compound.nil);
			{
				if (cond)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Calls the StreamSymbol function on a list built with crossCons and crossAppend. Its
		/// first element is the OperandsFunctor function applied to the prefix and rest segments
		/// joined, which leaves out the head element. Its second is the TransformSymbol function
		/// applied to the remaining arguments.
		/// </summary>
		public Flowable BuildAmbExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StreamSymbol).apply(env.lookupVariable(SymbolCatalog.OperandsFunctor).apply(env.lookupVariable(SymbolCatalog.PrefixSegmentKey).crossAppend(env.lookupVariable(SymbolCatalog.RestSegmentKey).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons( env.lookupVariable(SymbolCatalog.TransformSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Compound.nil), (Flowable)null, globals).crossAppend(Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Binds FirstOperandKey to the first argument and SegmentKey to the rest; an empty list
		/// fails.
		/// </summary>
		public Flowable EvaluateFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			bool cond;
			cond = !ReferenceEquals(exp, Compound.nil);
			{
				if (cond)
				{
					result = result.addBinding(new Binding(SymbolCatalog.FirstOperandKey, (Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return BindRemainingSegment(exp, exp, result, env, globals);
		}
		
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Passes the StreamSymbol function a list of the first operand followed by the
		/// TransformSymbol function applied to the rest segment.
		/// </summary>
		public Flowable BuildAlternativeStream(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StreamSymbol).apply(env.lookupVariable(SymbolCatalog.FirstOperandKey).crossCons( env.lookupVariable(SymbolCatalog.TransformSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Compound.nil), (Flowable)null, globals).crossAppend(Compound.nil)), (Flowable)null, globals);
		}
		public Flowable BuildEmptyStream(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StreamSymbol).apply(Compound.nil, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Entry point for the stream callbacks made in this class; the label picks the step, and
		/// state holds the values packed when the callback was created, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4:
				// Labels 4 and 0 receive a stream element whose head frame is adjoined to the
				// closure's environment; the result is kept in the static
				// InternalFunction.addjoinresult before it is used.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildAmbExpression(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				
				case 3:
				result = EvaluateFromStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				
				case 2:
				// Label 2 resumes InterleaveOperands just past the position that last matched,
				// keeping the original list start and frame.
				result = InterleaveOperands(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				
				case 1:
				result = EvaluateSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildAlternativeStream(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Copies keep the id but take the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure2(closureid, env, null);
		}
	}
}
