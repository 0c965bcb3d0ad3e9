/*
 * Selects one of four closure bodies by the integer id given at construction and runs it when the
 * closure is applied. Each BuildFrame matches only a single-element argument list and binds that
 * element to ClosureSymbols.z1238677 in a fresh frame. The paired ApplyStep looks up
 * ClosureSymbols.m238708 in the captured environment plus that frame and applies it to a
 * one-element list cached in ClosureCache. When the arity check fails, apply derives its result
 * from exp: it returns the empty stream, returns a symbol, or throws.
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
	/// Its only state beyond the base environment is closureid; getcopy keeps the id and swaps the
	/// environment.
	/// </summary>
	[Serializable]
	public class PrimaryClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Returns the frame when exactly one argument is given and KStream.theEmptyStream
		/// otherwise. For example, (x) binds x to ClosureSymbols.z1238677, while () and (x y) give
		/// the marker.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Negates "empty list or more than one element", so the branch runs only for a list
			// whose cdr is nil.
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
		public Flowable ApplyStep3(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			// ClosureCache.m239564 is filled from ClosureCache.z1239563 on the first call and
			// reused afterward, so each call passes the same list object; exp is null.
			return localenv.apply
				( ClosureCache.m239564!=null?ClosureCache.m239564:(ClosureCache.m239564=new Compound((Sexp)ClosureCache.z1239563, Compound.nil)), (Flowable)null, globals)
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
				( ClosureCache.m239556!=null?ClosureCache.m239556:(ClosureCache.m239556=new Compound((Sexp)ClosureCache.z1239555, Compound.nil)), (Flowable)null, globals)
				;
		}
		/// <summary>
		/// Uses the same arity rule as the other BuildFrame methods; only the paired ApplyStep
		/// differs.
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
				( ClosureCache.m239550!=null?ClosureCache.m239550:(ClosureCache.m239550=new Compound((Sexp)ClosureCache.z1239549, Compound.nil)), (Flowable)null, globals)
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
		/// <summary>
		/// Uses the same lookup as the other ApplyStep methods, with the ClosureCache.m239544 and
		/// z1239543 pair.
		/// </summary>
		public Flowable ApplyStep0(Environment env, Globals globals)
		{
			Flowable localenv = env.lookupVariable(ClosureSymbols.m238708);
			return localenv.apply
				( ClosureCache.m239544!=null?ClosureCache.m239544:(ClosureCache.m239544=new Compound((Sexp)ClosureCache.z1239543, Compound.nil)), (Flowable)null, globals)
				;
		}
		
		// Constructors
		public int closureid=0;
		public PrimaryClosureAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable frames=null;
			// Ids other than 0 to 3 skip every case, so frames stays null, neither fallback branch
			// runs and null is returned.
			switch (closureid)
			{
				case(3):
							frames=BuildFrame3(args, env, globals);
				if ( ! object.ReferenceEquals(frames, KStream.theEmptyStream) )
				{
					// The frame is taken back as the head of the BuildFrame3 result and adjoined
					// to the constructor's environment before ApplyStep3 runs.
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
			// Reached only when the argument count was wrong. If exp is ClosureSymbols.z1238699 by
			// reference, the result is the empty stream. Any other SymbolAtom is returned as the
			// result, and any other value, including null, raises OutOfTheLanguageException.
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
		/// Passes null for globals, which the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PrimaryClosureAtom(closureid, env, null);
		}
	}
}
