/*
 * Two closure types each route a call through one apply method to one of four two-argument
 * operations, chosen by an integer id. Every operation follows the same path. A Bind method checks
 * that the argument list has exactly two elements and puts them into a fresh frame under XSymbol
 * and YSymbol. apply then adjoins that frame to the closure's environment, and an Evaluate method
 * looks up the functions it needs in the extended environment and calls them. When the argument
 * count is wrong, apply uses the caller-supplied exp to choose between returning an empty stream,
 * returning a symbol, or throwing.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
 /// <summary>
 /// closureid selects member call (3), alternate member call (2), equal (1) or not equal (0). The
 /// environment passed to the base is the one each call's argument frame is adjoined to.
 /// </summary>
 [Serializable()] public class ConsumerClosure : ClosureAtom
	{
		
		/// <summary>
		/// Returns the argument frame as a Flowable when there are exactly two arguments, otherwise
		/// theEmptyStream. apply checks for theEmptyStream by reference to detect the rejected
		/// case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberCallArgs(Compound exp, Environment env, Globals globals)
		{
			// Bindings start from an empty frame, so the result holds only X and Y.
			Frame f = PairFrame.nil;
			
			// For args (a b), X is bound to a and Y to b; a list of one or three elements returns
			// theEmptyStream instead.
			if ((exp.Length() == 2))
			{
				// Elements are stored exactly as they appear in the list, with no evaluation, so
				// later lookups of X and Y see what the caller passed.
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		/// <summary>
		/// Builds a call in three stages: two Id results are combined by Dot, X and Y each go
		/// through ResArrow and are combined by Param, and Call is applied to (dot result, param
		/// result). Arguments evaluate left to right, so the Dot stage runs before either ResArrow
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMemberCall(Environment env, Globals globals)
		{
			
			
			Flowable temx112 = env.lookupVariable(Symbols.CallSymbol);
			Flowable temx1 = env.lookupVariable(Symbols.DotSymbol);
			Flowable temx2 = env.lookupVariable(Symbols.IdSymbol);
			// The one-element argument list for Id is built on first use and kept in
			// CachedCompounds, so later calls from this method and from
			// EvaluateAlternateMemberCall reuse the same instance.
			Compound temx106 = CachedCompounds.z19593;
			if (temx106 == null)
			{
				temx106 = new Compound(CachedCompounds.m9592, (Compound) Compound.nil);
				CachedCompounds.z19593 = temx106;
			}
			// The first Id result becomes the first element of the list handed to Dot.
			Flowable temx111 = temx2.apply(temx106, null, globals);
			Flowable temx3 = env.lookupVariable(Symbols.IdSymbol);
			Compound temx107 = CachedCompounds.z19603;
			if (temx107 == null)
			{
				temx107 = new Compound(CachedCompounds.m9602, (Compound) Compound.nil);
				CachedCompounds.z19603 = temx107;
			}
			// This second Id call uses z19603, while the alternate variant uses z19595; that is
			// the only difference between the two member-call evaluations.
			Flowable temx110 = temx3.apply(temx107, null, globals);
			// Prepending onto nil twice builds the two-element list (temx111 temx110) given to
			// Dot.
			Flowable temx102 = temx1.apply(temx111.crossCons(temx110.crossCons((Flowable) Compound.nil)), null, globals);
			// Read from the inside out: ResArrow is applied to (X) and to (Y), the two results
			// form the list given to Param, and Call receives (temx102, Param result).
			Flowable temx101 = temx112.apply(temx102.crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			
			
			return temx101;
			}
		
		/// <summary>
		/// Same two-element binding as BindMemberCallArgs; case 2 of apply depends on it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateMemberCallArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		/// <summary>
		/// Mirrors EvaluateMemberCall step for step, except that the second Id call takes the list
		/// cached in z19595 rather than z19603.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateMemberCall(Environment env, Globals globals)
		{
			
			
			Flowable temx116 = env.lookupVariable(Symbols.CallSymbol);
			Flowable temx113 = env.lookupVariable(Symbols.DotSymbol);
			Flowable temx114 = env.lookupVariable(Symbols.IdSymbol);
			Compound temx106 = CachedCompounds.z19593;
			if (temx106 == null)
			{
				temx106 = new Compound(CachedCompounds.m9592, (Compound) Compound.nil);
				CachedCompounds.z19593 = temx106;
			}
			Flowable temx115 = temx114.apply(temx106, null, globals);
			Flowable temx117 = env.lookupVariable(Symbols.IdSymbol);
			// Created lazily like the other cached lists, with m9594 as its single element.
			Compound temx108 = CachedCompounds.z19595;
			if (temx108 == null)
			{
				temx108 = new Compound(CachedCompounds.m9594, (Compound) Compound.nil);
				CachedCompounds.z19595 = temx108;
			}
			Flowable temx109 = temx117.apply(temx108, null, globals);
			Flowable temx105 = temx113.apply(temx115.crossCons(temx109.crossCons((Flowable) Compound.nil)), null, globals);
			Flowable temx104 = temx116.apply(temx105.crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			
			
			return temx104;
			}
		
		/// <summary>
		/// Binds X and Y for the equality test; any argument count other than two returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		/// <summary>
		/// Looks up EqualSymbol in the extended environment and applies it to (ResArrow(X)
		/// ResArrow(Y)), so both arguments pass through ResArrow before they are compared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEqual(Environment env, Globals globals)
		{
			
			
			Flowable temx118 = env.lookupVariable(Symbols.EqualSymbol);
			// The ResArrow call on X runs first and the one on Y second, because C# evaluates the
			// receiver before the argument.
			Flowable temx100 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			// The equality function's result is returned unchanged.
			return temx118.apply(temx100, null, globals);
			}
		
		/// <summary>
		/// Binds X and Y for the inequality test under the same exactly-two rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		/// <summary>
		/// Same shape as EvaluateEqual, but uses the function found under NotEqualSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotEqual(Environment env, Globals globals)
		{
			
			
			Flowable temx123 = env.lookupVariable(Symbols.NotEqualSymbol);
			Flowable temx96 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			return temx123.apply(temx96, null, globals);
			}
		
		/// <summary>
		/// Set at construction and copied by getcopy; apply has a case only for values 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the id and the captured environment are kept.
		/// </summary>
		public ConsumerClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// args is the argument list; exp is what the caller supplies for use when the arguments
		/// fail to bind.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable temx = null;
			Flowable temp = null;
			
				
				// An id outside 0 to 3 matches no case. temp and temx then stay null, the
				// theEmptyStream test below fails, and null is returned.
				switch (closureid)
				{
					
					case 3: 
						temp = BindMemberCallArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							// The head of the Bind result is cast to Frame and adjoined to the
							// captured environment. The Evaluate method uses that environment for
							// every lookup, including X and Y.
							temx = EvaluateMemberCall(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					case 2: 
						temp = BindAlternateMemberCallArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateAlternateMemberCall(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					case 1: 
						temp = BindEqualArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateEqual(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					// Case 0 is inequality. The cases are listed from 3 down, but their order does
					// not change which one runs.
					case 0: 
						temp = BindNotEqualArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateNotEqual(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
				}
			
				
				// Reached only when a Bind method rejected the argument count; a successful bind
				// goes straight to returning temx.
				if ((temp == KStream.theEmptyStream))
				{
					
					// Comparison is by reference, so only this exact symbol object produces the
					// empty-stream result.
					if ((exp == Symbols.CallXOperatorSymbol))
					{
						
						return KStream.theEmptyStream;
					}
					else
					{
						
						// Any other symbol is returned unchanged as the result.
						if ((exp is SymbolAtom))
						{
							
							return exp;
						}
						else
						{
							
							// Anything that is not a symbol ends the call with
							// OutOfTheLanguageException carrying exp.
							throw new OutOfTheLanguageException(exp);
							
						}
						
					}
					
				}
			
					
					// Holds the Evaluate result of the case that ran.
					return temx;
			}
			
		
			
		
		/// <summary>
		/// Returns a closure with the same id bound to the given environment; null is passed for
		/// globals because the constructor ignores them.
		/// </summary>
		public  override ClosureAtom getcopy(Environment env)
		{
			return new ConsumerClosure(closureid, env, null);
		}
	}
	
	 /// <summary>
	 /// Uses the same dispatch as ConsumerClosure; closureid selects greater-or-equal (3), greater
	 /// (2), less-or-equal (1) or less (0).
	 /// </summary>
	 [Serializable()] public class ProducerClosure : ClosureAtom
	{
		
		/// <summary>
		/// Binds X and Y under the exactly-two rule. For (5 7), X is 5 and Y is 7, so X is the left
		/// operand of the comparison.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		/// <summary>
		/// Applies the function under GreaterEqualSymbol to (ResArrow(X) ResArrow(Y)); the other
		/// three Evaluate methods in this class differ only in the symbol they look up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGreaterEqual(Environment env, Globals globals)
		{
			
			
			Flowable temx119 = env.lookupVariable(Symbols.GreaterEqualSymbol);
			// The argument list is fully built before the comparison function is applied, with X's
			// ResArrow call running before Y's.
			Flowable temx103 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			return temx119.apply(temx103, null, globals);
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGreater(Environment env, Globals globals)
		{
			
			
			Flowable temx120 = env.lookupVariable(Symbols.GreaterSymbol);
			Flowable temx99 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			return temx120.apply(temx99, null, globals);
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLessEqual(Environment env, Globals globals)
		{
			
			
			Flowable temx121 = env.lookupVariable(Symbols.LessEqualSymbol);
			Flowable temx98 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			return temx121.apply(temx98, null, globals);
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessArgs(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Flowable) (exp.car))));
				exp = (Compound) exp.cdr;
				
				return f;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLess(Environment env, Globals globals)
		{
			
			
			Flowable temx122 = env.lookupVariable(Symbols.LessSymbol);
			Flowable temx97 = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil));
			
			
			return temx122.apply(temx97, null, globals);
			}
		
		/// <summary>
		/// Selects one of the four comparisons and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public ProducerClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Same control flow as ConsumerClosure.apply, including the null result for an unknown id
		/// and the fallback on exp when binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable temx = null;
			Flowable temp = null;
			
				
				// Each case pairs a Bind method with its matching Evaluate method; both sides must
				// agree on the X and Y names for lookups to succeed.
				switch (closureid)
				{
					
					case 3: 
						temp = BindGreaterEqualArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateGreaterEqual(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					case 2: 
						temp = BindGreaterArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateGreater(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					case 1: 
						temp = BindLessEqualArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateLessEqual(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
					
					case 0: 
						temp = BindLessArgs(args, env, globals);
						
						if ((temp != KStream.theEmptyStream))
						{
							temx = EvaluateLess(env.adjoin((Frame) temp.getHead()), globals);
						}
						break;
				}
			
				
				// Same fallback as ConsumerClosure: theEmptyStream for CallXOperatorSymbol, exp
				// itself for any other symbol, otherwise an exception.
				if ((temp == KStream.theEmptyStream))
				{
					
					if ((exp == Symbols.CallXOperatorSymbol))
					{
						
						return KStream.theEmptyStream;
					}
					else
					{
						
						if ((exp is SymbolAtom))
						{
							
							return exp;
						}
						else
						{
							
							throw new OutOfTheLanguageException(exp);
							
						}
						
					}
					
				}
			
					
					return temx;
			}
			
		
			
		
		/// <summary>
		/// Copies only the id; the new closure captures the supplied environment.
		/// </summary>
		public  override ClosureAtom getcopy(Environment env)
		{
			return new ProducerClosure(closureid, env, null);
		}
	}
	
	
}
