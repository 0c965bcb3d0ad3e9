/*
 * Matches a one-element form and binds its single element under the Date symbol, and supplies a
 * closure type whose numeric id picks one of two method bodies. When the constructor's body runs
 * on an uninitialized environment, it registers closure 0 under GetStr and closure 1 under ToRes,
 * then defines Type. Called with no arguments, a closure evaluates its body in its captured
 * environment. Called with arguments, it falls back on the expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Rules{
	[Serializable] public class ControlClosure2 : ClosureAtom{
		/// <summary>
		/// Selects the body in apply. Only 0 and 1 are handled; any other id leaves the result
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public ControlClosure2(int cid, Environment env, Globals globals):base(env)
		{closureid = cid;}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _r_ = null;
			Flowable _m_ = null;
			bool _c_;
			switch (closureid)
			{
				case 1:
					// An empty argument list runs the body. A non-empty list sets the marker to
					// the empty stream so the fallback below handles the call.
					_c_ = !(args==Compound.nil);
					if(!_c_){
						_m_=PairFrame.nil;
						_r_=ExecuteCompound(env.adjoin((Frame)_m_.getHead()),globals);
					}
				else
					{_m_=KStream.theEmptyStream;
				}
					break;
				case 0:
					_c_ = !(args==Compound.nil);
					if(!_c_){
						_m_=PairFrame.nil;
						_r_=ExecuteSequence(env.adjoin((Frame)_m_.getHead()),globals);
					}
				else
					{_m_=KStream.theEmptyStream;
				}
					break;
			}
			// Reached only when arguments were given: the call operator symbol yields the empty
			// stream, any other symbol is returned unchanged, and every other expression throws.
			_c_ = !(_m_==KStream.theEmptyStream);
			if(!_c_){
				_c_ = !(exp==CommonSymbols.Callxoperator);
				if(!_c_){
					_r_=KStream.theEmptyStream;
				}
			else
				{_c_ = !(exp is SymbolAtom);
					if(!_c_){
						_r_=exp;
					}
				else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _r_;
		}
		/// <summary>
		/// Globals is passed as null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new ControlClosure2(closureid,env,null);}
		
		public Flowable ExecuteCompound(Environment env,Globals globals)
		{
			// Wraps the Date value in a one-element list and applies ArrowRes to it, then wraps
			// that result in a one-element list and passes it to DateValue.
			return env.lookupVariable((SymbolAtom)CommonSymbols.DateValue).apply((Flowable)env.lookupVariable((SymbolAtom)CommonSymbols.ArrowRes).apply((Flowable)env.lookupVariable((SymbolAtom)CommonSymbols.Date).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}
		
		public Flowable ExecuteSequence(Environment env,Globals globals)
		{
			// Builds a callable from the GetExpr symbol and the FormatExpression value, then
			// applies it to a one-element list holding the Date value.
			return MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable((SymbolAtom)CommonSymbols.FormatExpression)).apply((Flowable)env.lookupVariable((SymbolAtom)CommonSymbols.Date).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}
	}
	[Serializable] public class ClassConstructor : TypeConstructor{
		
		public static Flowable DefineInEnvironment(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable((SymbolAtom)functor, (Flowable)new ClassConstructor(env,globals));
		}
		
		/// <summary>
		/// Construction also binds this instance under VbExpression, so DefineInEnvironment leaves
		/// it reachable under two names.
		/// </summary>
		public ClassConstructor(Environment e,Globals g):base((SymbolAtom)CommonSymbols.AmpDateValue)
		{env = e;globals=g;type=CommonSymbols.VbExpression;e.defineVariable((SymbolAtom)CommonSymbols.VbExpression,(Flowable)this);}
		public override void execbody(Environment env,Globals globals)
		{
			// The guard keeps existing methods when the body reruns on an initialized environment,
			// while Type is redefined on every run.
			if(!(env.IsInitialized()))
			{
				env.defineMethod((SymbolAtom)CommonSymbols.GetStr,(Flowable)new ControlClosure2(0,env,globals));
				env.defineMethod((SymbolAtom)CommonSymbols.ToRes,(Flowable)new ControlClosure2(1,env,globals));
			}
			env.defineVariable((SymbolAtom)CommonSymbols.Type,(Flowable)env.lookupVariable((SymbolAtom)CommonSymbols.AmpDate).apply((Compound)Compound.nil,(Flowable)null,globals));
		}
		public override Flowable match(Compound exp,Environment env, Globals globals)
		{
			Frame _f_ = PairFrame.nil;
			
			// True only for a one-element list. For example, (x) binds Date to x, while nil or (x
			// y) returns the empty stream, which signals no match.
			if(!((exp==Compound.nil)?true:!(exp.cdr==Compound.nil))){
				_f_ = _f_.addBinding(new Binding((SymbolAtom)CommonSymbols.Date,(Flowable)exp.car));
				return (Flowable)_f_;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
