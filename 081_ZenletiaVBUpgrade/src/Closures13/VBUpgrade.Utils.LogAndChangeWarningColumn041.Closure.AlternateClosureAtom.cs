/*
 * Runs one of four closure bodies, chosen by the integer id the object was built with. For ids 0
 * to 3, apply calls the matching BuildFrame. That method accepts only a one-element argument list
 * and binds the element to ClosureSymbols.z1238677 in a new frame. The matching ApplyStep then
 * runs in the captured environment extended by that frame: it looks up ClosureSymbols.m238708 and
 * applies it to a cached one-element list. When the argument count does not match, apply decides
 * the result from exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	/// <summary>
	/// Its only state beyond the base environment is closureid, which picks the body; getcopy gives
	/// the same id a different environment.
	/// </summary>
	[Serializable]
	public class AlternateClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Returns the new frame on a match, or KStream.theEmptyStream as a no-match marker that
		/// apply tests by reference. For example, (a) binds a, while () and (a b) both give the
		/// marker.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only when exp is not nil and its cdr is nil, that is, exactly one argument.
			if ( ! ( object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil) ) )
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The four ApplyStep methods differ only in the ClosureCache pair they use.
		/// </summary>
		public Flowable ApplyStep3(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			// The argument list is built on the first call, stored in ClosureCache.m239538 and
			// reused by every later call; exp is passed as null.
			return localenv.apply
				( ClosureCache.m239538!=null?ClosureCache.m239538:(ClosureCache.m239538=new Compound((Sexp)ClosureCache.z1239537, Compound.nil)), (Flowable)null, globals)
				;
		}
		public Flowable BuildFrame2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ( object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil) ) )
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyStep2(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			return localenv.apply
				( ClosureCache.m239530!=null?ClosureCache.m239530:(ClosureCache.m239530=new Compound((Sexp)ClosureCache.z1239529, Compound.nil)), (Flowable)null, globals)
				;
		}
		/// <summary>
		/// Uses the same one-argument test and binding as BuildFrame3.
		/// </summary>
		public Flowable BuildFrame1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ( object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil) ) )
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyStep1(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			return localenv.apply
				( ClosureCache.m239524!=null?ClosureCache.m239524:(ClosureCache.m239524=new Compound((Sexp)ClosureCache.z1239523, Compound.nil)), (Flowable)null, globals)
				;
		}
		public Flowable BuildFrame0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ( object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil) ) )
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyStep0(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			return localenv.apply
				( ClosureCache.m239518!=null?ClosureCache.m239518:(ClosureCache.m239518=new Compound((Sexp)ClosureCache.z1239517, Compound.nil)), (Flowable)null, globals)
				;
		}
		
		// Constructors
		public int closureid=0;
		public AlternateClosureAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable frames=null;
			// An id outside 0 to 3 matches no case and leaves frames null, so apply returns null
			// without calling anything.
			switch (closureid)
			{
				case(3):
							frames=BuildFrame3(args, env, globals);
				if ( ! object.ReferenceEquals(frames, KStream.theEmptyStream) )
				{
					// Adjoining the frame to the environment captured at construction lets
					// ApplyStep3 find the argument under ClosureSymbols.z1238677.
					result=ApplyStep3(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
				case(2):
							frames=BuildFrame2(args, env, globals);
				if ( ! object.ReferenceEquals(frames, KStream.theEmptyStream) )
				{
					result=ApplyStep2(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
				case(1):
							frames=BuildFrame1(args, env, globals);
				if ( ! object.ReferenceEquals(frames, KStream.theEmptyStream) )
				{
					result=ApplyStep1(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
				case(0):
							frames=BuildFrame0(args, env, globals);
				if ( ! object.ReferenceEquals(frames, KStream.theEmptyStream) )
				{
					result=ApplyStep0(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
			}
			// Reached only after a failed arity match. If exp is ClosureSymbols.z1238699 by
			// reference, the result is the empty stream. Any other SymbolAtom is returned
			// unchanged, and anything else, null included, throws OutOfTheLanguageException.
			if ( object.ReferenceEquals(frames, KStream.theEmptyStream) )
			{
				if(object.ReferenceEquals(exp, ClosureSymbols.z1238699))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = (SymbolAtom) exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Globals is passed as null, which is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AlternateClosureAtom(closureid, env, null);
		}
	}
}
