/*
 * Two closure atoms, one using the head entries of ClosureCache and one using its tail entries,
 * each choose one of four fixed behaviours by an integer id given at construction. Applying either
 * atom first checks that it received exactly one argument. It binds that argument to ValueVariable
 * in a fresh frame and adjoins the frame to the atom's captured environment. It then looks up
 * HandlerVariable there and calls that handler with a one-element argument list taken from
 * ClosureCache. Each id's argument list is built on first use and stored back in ClosureCache for
 * later calls, and on a wrong argument count the second parameter of apply decides the result.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	[Serializable]
	public class PairDispatchAtom : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element list: for (x) it returns a frame binding ValueVariable to x,
		/// while an empty list or a longer one such as (x y) yields KStream.theEmptyStream, which
		/// apply treats as a mismatch. The env and globals parameters are not read.
		/// </summary>
		public Flowable BuildHeadFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The handler is found through env, which apply has already extended with the builder's
		/// frame. Its argument list wraps ClosureCache.HeadAtom3 alone; it is built only while
		/// ClosureCache.HeadArgs3 is null and then stored there, so later calls pass the same list
		/// object.
		/// </summary>
		public Flowable ApplyHeadResult3(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.HeadArgs3!=null)
			{
				args = ClosureCache.HeadArgs3;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.HeadAtom3,Compound.nil);
				ClosureCache.HeadArgs3 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildHeadFrame3; the four builders differ only in which id
		/// selects them.
		/// </summary>
		public Flowable BuildHeadFrame2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyHeadResult3, using HeadArgs2 built from HeadAtom2.
		/// </summary>
		public Flowable ApplyHeadResult2(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.HeadArgs2!=null)
			{
				args = ClosureCache.HeadArgs2;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.HeadAtom2,Compound.nil);
				ClosureCache.HeadArgs2 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildHeadFrame3, selected by id 1.
		/// </summary>
		public Flowable BuildHeadFrame1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyHeadResult3, using HeadArgs1 built from HeadAtom1.
		/// </summary>
		public Flowable ApplyHeadResult1(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.HeadArgs1!=null)
			{
				args = ClosureCache.HeadArgs1;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.HeadAtom1,Compound.nil);
				ClosureCache.HeadArgs1 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildHeadFrame3, selected by id 0.
		/// </summary>
		public Flowable BuildHeadFrame0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyHeadResult3, using HeadArgs0 built from HeadAtom0.
		/// </summary>
		public Flowable ApplyHeadResult0(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.HeadArgs0!=null)
			{
				args = ClosureCache.HeadArgs0;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.HeadAtom0,Compound.nil);
				ClosureCache.HeadArgs0 = args;
			}
			return handler.apply(args,null,globals);
		}
		/// <summary>
		/// Chooses the builder and result pair that apply runs; only the values 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept; only the environment is passed to the base class.
		/// </summary>
		public PairDispatchAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Example: with closureid 2 and args (x), ValueVariable is bound to x, the head of the
		/// builder's result is cast to Frame and adjoined to env, and the handler's result for
		/// HeadArgs2 is returned. An id outside 0 to 3 matches no case, so exb stays null, the
		/// fallback below is skipped and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, exb = null;
			switch(closureid)
			{
			case 3:
				exb = BuildHeadFrame3(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyHeadResult3(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 2:
				exb = BuildHeadFrame2(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyHeadResult2(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 1:
				exb = BuildHeadFrame1(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyHeadResult1(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 0:
				exb = BuildHeadFrame0(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyHeadResult0(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			}
			// Reached only when the argument count was wrong: exp equal to FailSymbol gives an
			// empty stream, any other symbol atom is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if(exb==KStream.theEmptyStream)
			{
				if(exp==ClosureSymbols.FailSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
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
		
		/// <summary>
		/// Makes an atom with the same id over a new environment; passing null globals has no
		/// effect because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairDispatchAtom(closureid,env,null);
		}
		
	}
	[Serializable]
	public class ListDispatchAtom : ClosureAtom
	{
		/// <summary>
		/// ListDispatchAtom repeats PairDispatchAtom using the tail entries of ClosureCache. This
		/// builder likewise binds ValueVariable to the single element of a one-element list and
		/// returns KStream.theEmptyStream for any other length.
		/// </summary>
		public Flowable BuildTailFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds ClosureCache.TailArgs3 from TailAtom3 on first use and reuses it afterwards, then
		/// calls the handler found through the extended env.
		/// </summary>
		public Flowable ApplyTailResult3(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.TailArgs3!=null)
			{
				args = ClosureCache.TailArgs3;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.TailAtom3,Compound.nil);
				ClosureCache.TailArgs3 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildTailFrame3, selected by id 2.
		/// </summary>
		public Flowable BuildTailFrame2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyTailResult3, using TailArgs2 built from TailAtom2.
		/// </summary>
		public Flowable ApplyTailResult2(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.TailArgs2!=null)
			{
				args = ClosureCache.TailArgs2;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.TailAtom2,Compound.nil);
				ClosureCache.TailArgs2 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildTailFrame3, selected by id 1.
		/// </summary>
		public Flowable BuildTailFrame1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyTailResult3, using TailArgs1 built from TailAtom1.
		/// </summary>
		public Flowable ApplyTailResult1(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.TailArgs1!=null)
			{
				args = ClosureCache.TailArgs1;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.TailAtom1,Compound.nil);
				ClosureCache.TailArgs1 = args;
			}
			return handler.apply(args,null,globals);
		}

		/// <summary>
		/// Same check and binding as BuildTailFrame3, selected by id 0.
		/// </summary>
		public Flowable BuildTailFrame0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.ValueVariable,(Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as ApplyTailResult3, using TailArgs0 built from TailAtom0.
		/// </summary>
		public Flowable ApplyTailResult0(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.HandlerVariable);
			Compound args;
			if(ClosureCache.TailArgs0!=null)
			{
				args = ClosureCache.TailArgs0;
			}
			else
			{
				args = new Compound((Sexp)ClosureCache.TailAtom0,Compound.nil);
				ClosureCache.TailArgs0 = args;
			}
			return handler.apply(args,null,globals);
		}
		/// <summary>
		/// Selects the tail builder and result pair; only 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		public ListDispatchAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Same flow as PairDispatchAtom.apply: a one-element args reaches the handler, and an
		/// unknown id returns null without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, exb = null;
			switch(closureid)
			{
			case 3:
				exb = BuildTailFrame3(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyTailResult3(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 2:
				exb = BuildTailFrame2(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyTailResult2(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 1:
				exb = BuildTailFrame1(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyTailResult1(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			case 0:
				exb = BuildTailFrame0(args,env,globals);
				if(exb!=KStream.theEmptyStream)
				{
					result = ApplyTailResult0(env.adjoin((Frame)exb.getHead()),globals);
				}
			break;
			}
			// On a wrong argument count, FailSymbol gives an empty stream, another symbol atom is
			// returned as is, and any other exp throws.
			if(exb==KStream.theEmptyStream)
			{
				if(exp==ClosureSymbols.FailSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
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
		
		/// <summary>
		/// Copies keep the id and take the given environment, so the copy dispatches the same way
		/// over different bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListDispatchAtom(closureid,env,null);
		}
		
	}
}
