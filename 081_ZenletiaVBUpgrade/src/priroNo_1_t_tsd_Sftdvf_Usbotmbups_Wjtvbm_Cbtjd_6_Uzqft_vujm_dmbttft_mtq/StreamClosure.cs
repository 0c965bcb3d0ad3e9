/*
 * Runs a closure that picks one of four rewrite rules by closureid and applies it to an argument
 * list. Each rule has a Match step and an Evaluate step. Match turns the arguments into a Frame of
 * bindings, or into KStream.theEmptyStream on failure; Evaluate looks those bindings up in the
 * environment extended with that frame and builds the result. Segment matching is lazy: the first
 * successful split is returned interleaved with a GenericPromise for the later splits, and each
 * step passes its frames to a GenericInternalFunction. Both kinds of object call back into call()
 * with an integer label that selects the next step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq  {
	[Serializable]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the rule in apply (0 to 3) and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on each invocation
		/// instead.
		/// </summary>
		public StreamClosure (int cid, Environment env, Globals globals)
		: base (env)
		{
			closureid = cid;
		} 
		/// <summary>
		/// Matches only an argument list of exactly two elements, binding them in order to z165359
		/// and z165257; for (a b) the frame is {z165359=a, z165257=b}.
		/// </summary>
		public Flowable MatchRule3 (Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp.Length () == 2)
			{
				f = f.addBinding (new Binding (Symbols.z165359, exp.car)); 
				exp = exp.cdr; 
				f = f.addBinding (new Binding (Symbols.z165257, exp.car)); 
				exp = exp.cdr; 
				return f;
			}
			return KStream.theEmptyStream; 
		}
		/// <summary>
		/// Returns the value bound to z165257, which is the second argument matched by MatchRule3.
		/// </summary>
		public Flowable EvaluateRule3 (Environment env, Globals globals)
		{
			return (env.lookupVariable(Symbols.z165257));
		}
		/// <summary>
		/// Binds the first argument to z165227, then searches every split of the rest through
		/// MatchRule2Prefix; an empty argument list fails at once.
		/// </summary>
		public Flowable MatchRule2 (Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil)
			{
				f = f.addBinding (new Binding (Symbols.z165227, exp.car)); 
				exp = exp.cdr; 
			} else
			{
				return (KStream.theEmptyStream);
			}
			return MatchRule2Prefix(exp, exp, f, env, globals);
		}
		/// <summary>
		/// Tries prefixes of growing length: seg runs from iseg up to exp, is bound to m65220, and
		/// grows by one element each time the remainder fails. For a rest of (x y z) it tries the
		/// prefix () with remainder (x y z), then the prefix (x) with remainder (y z), and so on.
		/// The first success returns its frames interleaved with a promise (label 8) that resumes
		/// from exp.cdr with frame m0, so longer prefixes are computed only when needed.
		/// </summary>
		public Flowable MatchRule2Prefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the prefix binding, so a resumed search can bind a new
			// segment of its own.
			Frame m0 = cframe;
			Flowable b = null;
			// seg's end is moved by setEnd inside the loop as exp advances.
			SegmentAtom seg = new SegmentAtom (iseg, exp); 
			cframe = cframe.addBinding (new Binding(Symbols.m65220,seg)); 
			while (exp != Compound.nil)
			{
				if ((b = MatchRule2Items (exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable fb = b; 
					StreamClosure thisObject5425=this;
					int videoCallId = 8;
					return ((fb) .interleave (new GenericPromise (thisObject5425, videoCallId, exp, iseg, m0, env, globals)));
				}else
				{
					exp = exp.cdr; 
					seg.setEnd (exp); 
				}
			}
			// Here exp is nil, and MatchRule2Items returns the empty stream for nil.
			return MatchRule2Items (exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first remaining element as a segment, then sends each frame it yields to
		/// label 7, which checks the elements after it with MatchRule2LastArg.
		/// </summary>
		public Flowable MatchRule2Items (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fb = MatchRule2Segment (exp.car, cframe, env, globals); 
				StreamClosure thisObject5424=this;
				int videoCallId = 7;
				return ((fb) .flatmap (new GenericInternalFunction (thisObject5424, videoCallId, exp.cdr, env, globals)));
			} else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to z165257.
		/// </summary>
		public Flowable MatchRule2LastArg (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding (Symbols.z165257, exp.car)); 
				return cframe;
			}
			return KStream.theEmptyStream; 
		}
		/// <summary>
		/// A non-segment element fails; for a SegmentAtom, the list it holds is matched.
		/// </summary>
		public Flowable MatchRule2Segment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchRule2SegmentItems(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule2SegmentItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRule2SegmentPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same growing-prefix search inside the segment, binding the prefix to m65242;
		/// label 6 resumes the search one element further on.
		/// </summary>
		public Flowable MatchRule2SegmentPrefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame m0 = cframe;
			Flowable b = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp); 
			cframe = cframe.addBinding (new Binding(Symbols.m65242,seg)); 
			while (exp != Compound.nil)
			{
				if ((b = MatchRule2SegmentElements (exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable fb = b; 
					StreamClosure thisObject5423=this;
					int videoCallId = 6;
					return ((fb) .interleave (new GenericPromise (thisObject5423, videoCallId, exp, iseg, m0, env, globals)));
				}else
				{
					exp = exp.cdr; 
					seg.setEnd (exp); 
				}
			}
			return MatchRule2SegmentElements (exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element after the prefix must match the functor form; label 5 then binds every
		/// element after it as the tail.
		/// </summary>
		public Flowable MatchRule2SegmentElements (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fb = MatchRule2Functor (exp.car, cframe, env, globals); 
				StreamClosure thisObject5422=this;
				int videoCallId = 5;
				return ((fb) .flatmap (new GenericInternalFunction (thisObject5422, videoCallId, exp.cdr, env, globals)));
			} else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchRule2SegmentTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRule2SegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the rest of the list, from exp to nil, under m65232 as a segment; this step never
		/// fails.
		/// </summary>
		public Flowable BindRule2SegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (cframe.addBinding(new Binding(Symbols.m65232, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// A null result from WfeHelper.wfeFunctorCheckExpression means no match; otherwise the
		/// result is cast to Compound and its elements after the head are matched.
		/// </summary>
		public Flowable MatchRule2Functor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230) )!= null)
			{
				return MatchRule2FunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream; 
		}
		public Flowable MatchRule2FunctorArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments, and the first must be equalp to the value z165227 got
			// from the head of the outer argument list; only the second is bound, to z165359.
			if (exp.Length() == 2 && 
			cframe.getBinding(Symbols.z165227).firstValue().equalp(exp.car))
			{
				exp = exp.cdr; 
				cframe = cframe.addBinding (new Binding (Symbols.z165359, exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream; 
		}
		/// <summary>
		/// Nests applications: z165357 is applied to m65220 appended with z165359 and z165257. That
		/// result, after z165227, is the argument list for m65230. Its result is consed before
		/// m65242 appended with m65232, and m65196 is applied to the whole list.
		/// </summary>
		public Flowable EvaluateRule2 (Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165357).apply(env.lookupVariable(Symbols.m65220).crossAppend(env.lookupVariable(Symbols.z165359).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m65242).crossAppend(env.lookupVariable(Symbols.m65232).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same head binding and prefix search as rule 2, but the part after the prefix must be a
		/// plain two-element pair.
		/// </summary>
		public Flowable MatchRule1 (Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil)
			{
				f = f.addBinding (new Binding (Symbols.z165227, exp.car)); 
				exp = exp.cdr; 
			} else
			{
				return (KStream.theEmptyStream);
			}
			return MatchRule1Prefix(exp, exp, f, env, globals);
		}
		/// <summary>
		/// Same growing-prefix loop as MatchRule2Prefix; label 3 resumes it one element further on.
		/// </summary>
		public Flowable MatchRule1Prefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame m0 = cframe;
			Flowable b = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp); 
			cframe = cframe.addBinding (new Binding(Symbols.m65220,seg)); 
			while (exp != Compound.nil)
			{
				if ((b = MatchRule1Pair (exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable fb = b; 
					StreamClosure thisObject5421=this;
					int videoCallId = 3;
					return ((fb) .interleave (new GenericPromise (thisObject5421, videoCallId, exp, iseg, m0, env, globals)));
				}else
				{
					exp = exp.cdr; 
					seg.setEnd (exp); 
				}
			}
			return MatchRule1Pair (exp, cframe, env, globals);
		}
		/// <summary>
		/// The remainder must have exactly two elements, bound to z165359 and z165257.
		/// </summary>
		public Flowable MatchRule1Pair (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding (Symbols.z165359, exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding (new Binding (Symbols.z165257, exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream; 
		}
		public Flowable EvaluateRule1 (Environment env, Globals globals)
		{
			// Builds the same inner call as EvaluateRule2, but the list given to m65196 ends with
			// z165359 appended to nil instead of the m65242 and m65232 segments.
			return env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165357).apply(env.lookupVariable(Symbols.m65220).crossAppend(env.lookupVariable(Symbols.z165359).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z165359).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 0 needs a SegmentAtom as the first argument, whose first element matches the
		/// functor form. Label 0 binds the rest of that segment to z165267, and label 1 then
		/// requires exactly one more argument, bound to z165171.
		/// </summary>
		public Flowable MatchRule0 (Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable fb = MatchRule0Segment (exp.car, f, env, globals); 
				StreamClosure thisObject5420=this;
				int videoCallId = 1;
				return ((fb) .flatmap (new GenericInternalFunction (thisObject5420, videoCallId, exp.cdr, env, globals)));
			} else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Fails unless exactly one element remains.
		/// </summary>
		public Flowable MatchRule0LastArg (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding (new Binding (Symbols.z165171, exp.car)); 
				return cframe;
			}
			return KStream.theEmptyStream; 
		}
		public Flowable MatchRule0Segment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchRule0SegmentItems(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRule0SegmentItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fb = MatchRule0Functor (exp.car, cframe, env, globals); 
				StreamClosure thisObject5419=this;
				int videoCallId = 0;
				return ((fb) .flatmap (new GenericInternalFunction (thisObject5419, videoCallId, exp.cdr, env, globals)));
			} else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchRule0SegmentTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRule0SegmentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindRule0SegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (cframe.addBinding(new Binding(Symbols.z165267, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchRule0Functor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230) )!= null)
			{
				return MatchRule0FunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream; 
		}
		/// <summary>
		/// Accepts exactly two functor arguments, bound to z165227 and z165221 with no further
		/// checks.
		/// </summary>
		public Flowable MatchRule0FunctorArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding (new Binding (Symbols.z165227, exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding (new Binding (Symbols.z165221, exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream; 
		}
		public Flowable EvaluateRule0 (Environment env, Globals globals)
		{
			// Applies m65344 to z165227 and z165171, puts z165221 in front of that result, and
			// applies m65306 to the pair.
			return env.lookupVariable(Symbols.m65306).apply(env.lookupVariable(Symbols.z165221).crossCons(env.lookupVariable(Symbols.m65344).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165171).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Runs continuations: each label equals a videoCallId above. A promise's state is {exp,
		/// iseg, m0, env, globals}, so labels 3, 6 and 8 restart a prefix search at exp.cdr. A
		/// function's state is {exp.cdr, env, globals} and arg is the frame being extended. Labels
		/// 2, 4 and 9 carry only globals; they extend the closure's own env with the head frame of
		/// arg. An unknown label returns null.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 5: 
				{
					ret = 	MatchRule2SegmentTail((Compound)(state [0]), (Frame)arg, (Environment)(state [1]), (Globals)(state [2])); 
					break;
				}
				case 6: 
				{
					ret = 	MatchRule2SegmentPrefix(((Compound)state[0]).cdr, (Compound)(state [1]), (Frame)(state [2]), (Environment)(state [3]), (Globals)(state [4]));
					break;
				}
				case 7: 
				{
					ret = 	MatchRule2LastArg((Compound)(Compound)(state [0]), (Frame)(Frame)((Frame)arg), (Environment)(Environment)(state [1]), (Globals)(Globals)(state [2])); 
					break;
				}
				case 8: 
				{
					ret = 	MatchRule2Prefix(((Compound)state[0]).cdr, (Compound)(state [1]), (Frame)(state [2]), (Environment)(state [3]), (Globals)(state [4]));
					break;
				}
				case 9: 
				{
					// The extended environment is also kept in the shared static
					// InternalFunction.addjoinresult before evaluation.
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead());
					ret = 	EvaluateRule2(InternalFunction.addjoinresult, (Globals)(state [0])); 
					break;
				}
				case 2: 
				{
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead());
					ret = 	EvaluateRule0(InternalFunction.addjoinresult, (Globals)(state [0])); 
					break;
				}
				case 3: 
				{
					ret = 	MatchRule1Prefix(((Compound)(Compound)(((Compound)state[0])).cdr), (Compound)(Compound)(state [1]), (Frame)(Frame)(state [2]), (Environment)(Environment)(state [3]), (Globals)(Globals)(state [4]));
					break;
				}
				case 4: 
				{
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead());
					ret = 	EvaluateRule1(InternalFunction.addjoinresult, (Globals)(state [0])); 
					break;
				}
				case 0: 
				{
					ret = 	MatchRule0SegmentTail((Compound)(state [0]), (Frame)arg, (Environment)(state [1]), (Globals)(state [2])); 
					break;
				}
				case 1: 
				{
					ret = 	MatchRule0LastArg((Compound)(Compound)(state [0]), (Frame)(Frame)((Frame)arg), (Environment)(Environment)(state [1]), (Globals)(Globals)(state [2])); 
					break;
				}
				default: break;
			}
			return ret;
		}
		/// <summary>
		/// When exp is not Symbols.z165195, only the first frame of the match stream is evaluated;
		/// when it is, every frame is evaluated lazily through flatmap. A closureid outside 0 to 3
		/// leaves value null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result = null, value = null;
			switch(closureid) 
			{
				case 0:
				{
					value = MatchRule0(args, env, globals);
					if(value != KStream.theEmptyStream) 
					{
						if (exp != Symbols.z165195) 
						{
							result = EvaluateRule0(env.adjoin((Frame)value.getHead()),globals);
						}
						else 
						{
							return 	((value)).flatmap(new GenericInternalFunction (this, 2, globals)); 
						} 
					}
				break;
				}
				case 1:
				{
					value = MatchRule1(args, env, globals);
					if(value != KStream.theEmptyStream) 
					{
						if (exp != Symbols.z165195) 
						{
							result = EvaluateRule1(env.adjoin((Frame)value.getHead()),globals);
						}
						else 
						{
							return 	((value)).flatmap(new GenericInternalFunction (this, 4, globals)); 
						} 
					}
				break;
				}
				case 2:
				{
					value = MatchRule2(args, env, globals);
					if(value != KStream.theEmptyStream) 
					{
						if (exp != Symbols.z165195) 
						{
							result = EvaluateRule2(env.adjoin((Frame)value.getHead()),globals);
						}
						else 
						{
							return 	((value)).flatmap(new GenericInternalFunction (this, 9, globals)); 
						} 
					}
				break;
				}
				case 3:
				{
					value = MatchRule3(args, env, globals);
					if(value != KStream.theEmptyStream) 
					{
						// Rule 3 evaluates its single frame whatever exp is, since it does not
						// test for z165195.
						result = EvaluateRule3(env.adjoin((Frame)value.getHead()),globals);
					}
				break;
				}
			}
			// On no match, the stream mode gives the empty stream, a SymbolAtom exp is returned as
			// is, and any other exp raises OutOfTheLanguageException.
			if(value == KStream.theEmptyStream)
			{
				if (exp == Symbols.z165195) { result = KStream.theEmptyStream; }
				else
				{
					if (exp is SymbolAtom) { result = exp; }
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment; passing null for globals
		/// is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new StreamClosure (closureid, env, null);
		}
	}
}
