/*
 * Matches an argument list whose first element is an RType or RExpression and whose remaining
 * elements are all curly-keyword forms, producing a stream of binding frames. match sends the
 * first element through MatchFirst and passes each resulting frame to MatchRest. call runs the
 * numbered continuations that flatmap and interleave invoke later. The first curly form binds Exps
 * to its arguments, and every later one must repeat them exactly. SegmentAtom objects already
 * stored in frames have their end moved by setEnd as the loops advance.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class ClosurePrimitives : TypeConstructor
	{


			
		/// <summary>
		/// Binds functor to a new instance, which the constructor has already bound under
		/// RObjectExpression.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new  ClosurePrimitives(env, globals));
		}


			
		/// <summary>
		/// Installs ConsClosure ids 0 and 1 as the ExpressionType and ResTo methods, but only while
		/// env is not yet initialized.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
			    env.defineMethod(ParserSymbols.ExpressionType, new  ConsClosure(0, env, globals));
			    env.defineMethod(ParserSymbols.ResTo, new  ConsClosure(1, env, globals));
			}
			return;
		}

			
		/// <summary>
		/// An empty list yields no frames; otherwise continuation 4 matches the tail against each
		/// frame the first element produced.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame bodyframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchFirst(exp.car, bodyframe, env, globals).flatmap(new  GenericInternalFunction(this, 4, new  Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

			
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCurlySequence(exp, exp, cframe, env, globals);
		}

			
		/// <summary>
		/// Threads the frame returned by each curly form into the next one. iseg stays the start of
		/// the curly run while exp advances, so the Curly segment spans from iseg to where matching
		/// stopped.
		/// </summary>
		public Flowable MatchCurlySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame newcframe = cframe;
			SegmentAtom segboundary = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new  Binding(ParserSymbols.Curly, segboundary));
		    while(exp != Compound.nil){
			 if((res = MatchCurlyElement(exp.car, newcframe, env, globals)) != KStream.theEmptyStream){
				exp = exp.cdr;
				// A single frame lets the loop continue in place; when there are several, each is
				// resumed through continuation 3 on the remaining list with the same iseg.
				if(res.isSingletonStream()){
				    newcframe = (Frame) res.getHead();
				} else {
				    return res.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp, iseg, env, globals}));
				}
			} else {
				// exp is never nil inside the loop, so a non-curly element returns no frames:
				// every element after the first must be a curly form.
				return MatchSequenceEnd(exp, cframe, env, globals);
			}
			segboundary.setEnd(exp);
		    }
			// Only reached with exp at nil, so Curly ends up covering the whole run of curly
			// forms.
			return MatchSequenceEnd(exp, newcframe.addBinding(new  Binding(ParserSymbols.Curly, segboundary)), env, globals);
		}

			
		public Flowable MatchCurlyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCurlyForm(exp, cframe, env, globals);
		}

			
		public Flowable MatchSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

			
		/// <summary>
		/// Only a compound whose functor is CurlyKeyword passes, and its arguments are then
		/// matched.
		/// </summary>
		public Flowable MatchCurlyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CurlyKeyword)) != null)
			{
				return MatchCurlyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

			
		public Flowable MatchCurlyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(ParserSymbols.Exps) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchNewSegment(exp, exp, cframe, env, globals);
			}
		}


			
		/// <summary>
		/// MatchNewSegmentEnd succeeds only on nil, so the loop walks exp to the end of the list
		/// and moves the segment end along with it. The final call returns the frame with Exps
		/// covering every argument from iseg on. Example: arguments (a b) bind Exps to (a b); no
		/// arguments bind an empty segment.
		/// </summary>
		public Flowable MatchNewSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable res = null;
			SegmentAtom segboundary = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new  Binding(ParserSymbols.Exps, segboundary));
		    while(exp != Compound.nil){
			if((res = MatchNewSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream){
			    return res.interleave(new GenericPromise(this, 2, new Object[]{exp, iseg, newcframe, env, globals}));
			}
			exp = exp.cdr;
			segboundary.setEnd(exp);
		    }
			return MatchNewSegmentEnd(exp, cframe, env, globals);
		}

			
		/// <summary>
		/// Walks the stored Exps segment from its start to its end cell, comparing each element
		/// with equalp. Running out of arguments, a mismatch or leftover arguments give no frames:
		/// once Exps is bound to (a b), only (a b) matches, not (a), (a c) or (a b c).
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segend = null;
			Compound segptr = null;
			Sexp o = cframe.getBinding(ParserSymbols.Exps).firstValue();
			if (o is SegmentAtom)
			{
				SegmentAtom segatom = (SegmentAtom) o;
				segend = segatom.getEnd();
				segptr = segatom.getStart();
			}
			else
			{
				// Any other Exps value is treated as an evaluator error and thrown instead of
				// failing the match.
				throw new  Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
		    while(segptr != segend){
			if(exp == Compound.nil){
			    return KStream.theEmptyStream;
			}
			if(!exp.car.equalp(segptr.car)){
			    return KStream.theEmptyStream;
			}
			segptr = segptr.cdr;
			exp = exp.cdr;
		    }
		    return MatchBoundSegmentEnd(exp, cframe, env, globals);
		}

			
		public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

			
		public Flowable MatchNewSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


			
		/// <summary>
		/// Each frame in which the first element matched gets Exp bound to that element through
		/// continuation 1.
		/// </summary>
		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			res = MatchFirstAlternatives(exp, cframe, env, globals);
			return res.flatmap(new  GenericInternalFunction(this, 1, new  Object[]{exp, env, globals}));
		}

			
		public Flowable BindExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new  Binding(ParserSymbols.Exp, exp));
			return cframe;
		}

			
		/// <summary>
		/// RType is tested first, and a deferred RExpression test on the same frame is interleaved
		/// in; an element of both types yields two frames.
		/// </summary>
		public Flowable MatchFirstAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame bodyframe = cframe;
			Flowable res = null;
			res = MatchRType(exp, cframe, env, globals);
			return res.interleave(new  GenericPromise(this, 0, new  Object[]{exp, bodyframe, env, globals}));
		}

			
		public Flowable MatchRExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(ParserSymbols.RExpression, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

			
		public Flowable MatchRType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(ParserSymbols.RType, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}


			
		/// <summary>
		/// label picks the deferred method, and state holds the arguments saved when the
		/// continuation was built; for labels 4, 3 and 1, arg is the frame the stream produced.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				case 4: 
					res = MatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3: 
					res = MatchCurlySequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 2: 
					res = MatchNewSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 1: 
					res = BindExp((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0: 
					res = MatchRExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
            }
			return res;
		}


		/// <summary>
		/// Uses New as the base functor, fills the inherited env, globals and type fields, and
		/// binds RObjectExpression to this instance.
		/// </summary>
		public ClosurePrimitives(Environment env, Globals globals) :
				base(ParserSymbols.New)
		{
			this.env = env;
			this.globals = globals;
			this.type = ParserSymbols.RObjectExpression;
			env.defineVariable(ParserSymbols.RObjectExpression, this);
		}
   
	}
}
