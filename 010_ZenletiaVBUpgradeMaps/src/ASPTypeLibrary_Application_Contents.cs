/*
 * Rewrites one argument term by trying a fixed series of structural patterns and building a
 * replacement expression from the first one that matches. apply binds the caller's arguments under
 * z14265, and m5504 takes the head of that binding and tests five matcher chains in order. Each
 * chain checks a functor, walks the argument list and adds bindings to a Frame, returning
 * KStream.theEmptyStream when the term does not fit. Multi-argument matches continue through
 * flatmap continuations that re-enter this class via call with a numeric label, and the
 * conditional case re-enters through ifmethod. A matched frame is adjoined to the environment, so
 * the result builder can look up both the pattern variables and the functions it applies.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{	
    /// <summary>
    /// Closure over the environment given at construction; apply resolves the pattern and every
    /// function name against that stored environment, not one supplied by the caller.
    /// </summary>
    [Serializable]
	public class ASPTypeLibrary_Application_Contents : ClosureAtom
	{	
		#region constructors
	
		public ASPTypeLibrary_Application_Contents(Environment env) : base(env) {}
		
		#endregion

		#region ClosureAtom methods
        
		 
	   	/// <summary>
	   	/// Matches args against the pattern stored under z14265, starting from this closure's own
	   	/// environment, then hands the resulting environment to m5504; exp is not consulted.
	   	/// </summary>
	   	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.z14265,args,this.env);
						return m5504(env,globals);
		}
		
		#endregion
		
		#region generated code


		/// <summary>
		/// Patterns are tried in a fixed order and the first non-empty result wins, so a term that
		/// fits two patterns gets the earlier one's output. Each matcher starts from the empty
		/// PairFrame.nil, and only the head of its result is taken as the frame.
		/// </summary>
		public Flowable m5504(Environment env, Globals globals) 
		{
			// Only the first element of the bound argument list is examined; any further arguments
			// are ignored.
			Sexp head = env.lookupVariable(xxxx.z14265).getHead();

			Flowable result1 = null;
			Frame cframe = PairFrame.nil;
			// First case: the head is a z14279 term with exactly two arguments, e.g. (z14279 a b)
			// binds z14247=a and z14407=b. The output gives m4312 two arguments: z14301 of the
			// first subterm and z14313 of a cached one-element list.
			if((result1 = m5506(head, cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining puts the pattern bindings in scope, so the lookups below resolve
				// z14247 and the other pattern variables to the matched subterms.
				env = env.adjoin((Frame) result1.getHead());
				// The one-element list holding z15363 is built on first use and kept in m5364, so
				// later calls reuse the same Compound.
				return env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.m5364 !=null) ? xxxxx.m5364 : (xxxxx.m5364 = new Compound((Sexp)xxxxx.z15363,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
			}
			else if((result1 = z15511(head, cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Second case: an m4568 term whose first argument is the two-argument z14279 form
				// and which has exactly one more argument, bound to z14565. The m4312 term, built
				// as in the first case but with the z15371 list, becomes z14569's first argument,
				// and z14301 of z14565 its second.
				env = env.adjoin((Frame) result1.getHead());
				return env.lookupVariable(xxxx.z14569).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.z15371 !=null) ? xxxxx.z15371 : (xxxxx.z15371 = new Compound((Sexp)xxxxx.m5370,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14565).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
			}
			else if((result1 = z15523(head, cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Third case: an m4568 term whose first argument is an m4288 term wrapping the
				// z14279 pair, then a one-argument z14285 term bound to m4600 and any further
				// items, followed by one trailing argument bound to z14565. The output is not
				// built here; m4406 is flatmapped into an ifinternalfunction carrying labels 326
				// and 325, which calls back into ifmethod.
				env = env.adjoin((Frame) result1.getHead());
				return env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(326,325,this,env,globals));
			}
			else if((result1 = m5532(head, cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Fourth case: an m4288 term holding the z14279 pair and then a z14285 term with
				// no arguments; later items are bound as a segment under z14593 but do not appear
				// in the output, which wraps the first case's m4312 term in z14307.
				env = env.adjoin((Frame) result1.getHead());
				return env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.m5364 !=null) ? xxxxx.m5364 : (xxxxx.m5364 = new Compound((Sexp)xxxxx.z15363,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
			}
			else if((result1 = z15541(head, cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Fifth case: like the fourth but the z14285 term carries exactly one argument,
				// bound to m4600, and z14301 of it goes to z14307 as a second argument. The
				// zero-argument form is caught by the fourth case, so this one handles only the
				// one-argument form.
				env = env.adjoin((Frame) result1.getHead());
				return env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.m5364 !=null) ? xxxxx.m5364 : (xxxxx.m5364 = new Compound((Sexp)xxxxx.z15363,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
			}
			else 
			{
				result1 = PairFrame.nil;
				// No pattern matched, so the empty list is returned as the rewrite result.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Entry for the fifth pattern: checks the m4288 functor and passes its argument list on; a
		/// non-matching term yields the empty stream, which m5504 reads as failure.
		/// </summary>
		public Flowable z15541(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
			{
				return m5540(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Matches the first argument as a z14279 pair, then flatmaps each resulting frame into
		/// label 7, which call routes to z15533 with the remaining arguments. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable m5540(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				// The continuation's state array carries the rest of the list, the environment and
				// globals in the order call unpacks them.
				return z15535(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continues the fifth pattern: the next argument must be a z14285 term with one argument,
		/// after which label 6 binds whatever is left.
		/// </summary>
		public Flowable z15533(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if(exp != Compound.nil)
			{
				return m5538(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the remaining arguments, possibly none, to z14593 as a segment, so this step has
		/// no failure path.
		/// </summary>
		public Flowable m5536(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return z15539(exp, exp ,cframe,env,globals);
		}
		
		public Flowable z15539(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	
		{
			return cframe = cframe.addBinding(new Binding(xxxx.z14593,new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable m5538(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
			{
				return z15537(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Succeeds only for exactly one argument: (x) binds m4600=x, while () or (x y) yields the
		/// empty stream.
		/// </summary>
		public Flowable z15537(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m4600,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z15535(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return m5534(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Requires exactly two arguments: (a b) adds z14407=b after z14247=a to the incoming
		/// frame, while (a) or (a b c) returns the empty stream.
		/// </summary>
		public Flowable m5534(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the fourth pattern: an m4288 term whose argument list is handed to z15531.
		/// </summary>
		public Flowable m5532(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
			{
				return z15531(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be a z14279 pair; each frame it yields continues at label 5,
		/// which runs m5524 on the rest.
		/// </summary>
		public Flowable z15531(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				return m5526(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The next argument must be a z14285 term with no arguments; label 4 then binds the
		/// remainder as a segment.
		/// </summary>
		public Flowable m5524(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				return z15529(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Never fails: binds the rest of the list, which may be empty, to z14593.
		/// </summary>
		public Flowable z15527(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return m5530(exp, exp ,cframe,env,globals);
		}
		
		public Flowable m5530(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	
		{
			return cframe = cframe.addBinding(new Binding(xxxx.z14593,new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable z15529(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
			{
				return m5528(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Only an empty argument list passes, so (z14285) matches here but (z14285 x) does not.
		/// </summary>
		public Flowable m5528(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m5526(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return z15525(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Same two-argument binding as m5534, used by the fourth pattern.
		/// </summary>
		public Flowable z15525(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the third pattern: checks the m4568 functor before descending into the nested
		/// m4288 argument.
		/// </summary>
		public Flowable z15523(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null)
			{
				return m5522(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument as a nested m4288 term via z15521, then continues at label 3,
		/// which requires exactly one argument to remain after it.
		/// </summary>
		public Flowable m5522(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				return z15521(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when one item is left: (x) binds z14565=x, while () or (x y) fail.
		/// </summary>
		public Flowable m5512(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14565,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z15521(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
			{
				return m5520(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Inside the nested m4288 term: the z14279 pair is matched first, then label 2 handles the
		/// rest.
		/// </summary>
		public Flowable m5520(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				return z15515(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The next item must be a one-argument z14285 term binding m4600; label 1 then takes any
		/// remaining items as a segment.
		/// </summary>
		public Flowable z15513(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if(exp != Compound.nil)
			{
				return m5518(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m5516(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return z15519(exp, exp ,cframe,env,globals);
		}
		
		public Flowable z15519(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	
		{
			return cframe = cframe.addBinding(new Binding(xxxx.z14593,new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable m5518(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
			{
				return z15517(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		public Flowable z15517(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m4600,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z15515(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return m5514(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		/// <summary>
		/// Same two-argument binding, used inside the third pattern's nested term.
		/// </summary>
		public Flowable m5514(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the second pattern; it shares the m4568 functor with the third, but its first
		/// argument must be the z14279 pair itself rather than an m4288 wrapper.
		/// </summary>
		public Flowable z15511(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null)
			{
				return m5510(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The pair is matched first, then label 0 requires exactly one trailing argument.
		/// </summary>
		public Flowable m5510(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil)
			{
				return z15509(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single trailing argument to z14565; any other count fails, e.g. (x y) gives
		/// the empty stream.
		/// </summary>
		public Flowable z15507(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14565,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z15509(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return m5508(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		public Flowable m5508(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry for the first pattern, which needs only the z14279 functor and two arguments.
		/// </summary>
		public Flowable m5506(Sexp exp, Frame cframe, Environment env, Globals globals)	
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return z15505(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}	
		}


		public Flowable z15505(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
		
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

				//dynamic dispatch code						
		public override Flowable call(int label,object[] state,Sexp arg)
		{
		// Continuation dispatch for the GenericInternalFunction objects created above: arg is the
		// frame produced by the previous match step. Each label resumes the step after the one
		// that created it: 7 and 6 for the fifth pattern, 5 and 4 for the fourth, 3, 2 and 1 for
		// the third, and 0 for the second.
		Flowable stream = null;
		switch(label)
		{
			case 7:
				stream = z15533((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 6:
				stream = m5536((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 5:
				stream = m5524((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 4:
				stream = z15527((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 3:
				stream = m5512((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 2:
				stream = z15513((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 1:
				stream = m5516((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 0:
				stream = z15507((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
		}		
					return stream;
		}
			
		/// <summary>
		/// Builds the third pattern's output for the ifinternalfunction created in m5504. Both
		/// labels yield z14569 applied to z14307(m4312(...), z14301 of m4600) and z14301 of z14565;
		/// they differ only in the cached list passed to z14313, z15371 for label 325 and m5364 for
		/// label 326.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
		Flowable stream = null;
		switch(label)
		{
			case 325:
				stream = env.lookupVariable(xxxx.z14569).apply(env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.z15371 !=null) ? xxxxx.z15371 : (xxxxx.z15371 = new Compound((Sexp)xxxxx.m5370,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14565).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
				break;
			case 326:
				stream = env.lookupVariable(xxxx.z14569).apply(env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14313).apply(((xxxxx.m5364 !=null) ? xxxxx.m5364 : (xxxxx.m5364 = new Compound((Sexp)xxxxx.z15363,Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14565).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
				break;
		}		
					return stream;
		}

		#endregion
	}
}
