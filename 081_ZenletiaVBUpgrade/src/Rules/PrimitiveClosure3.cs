/*
 * Builds a record-like type object for the Kablok runtime. RecordTypeConstructor registers itself
 * under VbOperation, matches a two-element expression into A and B, and on execution installs
 * methods backed by PrimitiveClosure3 and RuleClosure9, plus a Type variable. PrimitiveClosure3
 * carries a closureid that picks which body apply runs, so one class serves GetStr, SetType,
 * GetType and ConstExpression. GuardClosure runs one body that applies Expt or Caret or builds a
 * Funcall form, depending on GenerateCsharp and whether Number and Exp are integers. Both closures
 * share a fallback for arguments that don't fit: the empty stream for Callxoperator, the symbol
 * itself for other symbols, and an OutOfTheLanguageException otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Rules{
	[Serializable]
	public class PrimitiveClosure3 : ClosureAtom{
		public Flowable CallWithArgs(Environment env, Globals globals){
			// Looks up ConstExpression, A and B in the call environment and applies the first to
			// the two-element list (A B) with a null expression.
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable ExecuteSpecial(Environment env, Globals globals){
			// Resolves GetHighestNumericType through MUtils.the_sexecuting against the SymbolTable
			// value, then applies the result to (A B).
			return MUtils.the_sexecuting(CommonSymbols.GetHighestNumericType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument. For (x) it returns a frame binding NewType to x. For () or
		/// (x y) it returns the empty stream, which apply treats as a mismatch.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(CommonSymbols.NewType, (Flowable)exp.car));
				return frame;
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable AssignVariable(Environment env, Globals globals){
			// Copies NewType, bound by BindSingleArgument in the adjoined frame, into Type and
			// returns whatever setVariable returns.
			return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
		}
		public Flowable ReturnConstant(Environment env, Globals globals){
			return AtomConstants.ModString;
		}
		/// <summary>
		/// Set once by the constructor and carried over by getcopy; RecordTypeConstructor.execbody
		/// uses ids 0 to 3.
		/// </summary>
		public int closureid = (int)0;
		public PrimitiveClosure3(int cid, Environment env, Globals globals)
			:
			base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. Ids 0, 2 and 3 take no arguments and id 1 takes one. A mismatch
		/// leaves retValue as the empty stream, so the fallback below decides the result. Any other
		/// id leaves both values null, and apply returns null without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable returnValue = null;
			Flowable retValue = null;
			switch((int)this.closureid){
				case (int)3: {
					if(args == Compound.nil){
						// An empty frame stands for a successful match with no bindings; the body
						// runs in env adjoined with it.
						retValue = PairFrame.nil;
						returnValue = this.CallWithArgs(env.adjoin((Frame)retValue.getHead()), globals);
					}else{
						retValue = KStream.theEmptyStream;
                    }
					break;
				}
				case (int)2: {
					if(args == Compound.nil){
						retValue = PairFrame.nil;
						returnValue = this.ExecuteSpecial(env.adjoin((Frame)retValue.getHead()), globals);
					}else{
						retValue = KStream.theEmptyStream;
                    }
					break;
				}
				case (int)1: {
					retValue = this.BindSingleArgument(args, env, globals);
					// Reference comparison against the shared empty-stream instance detects a
					// failed bind; only on success is AssignVariable run.
					if((Flowable)retValue != (Flowable)KStream.theEmptyStream){
						returnValue = this.AssignVariable(env.adjoin((Frame)retValue.getHead()), globals);
                    }
					break;
				}
				case (int)0: {
					if(args == Compound.nil){
						retValue = PairFrame.nil;
						returnValue = this.ReturnConstant(env.adjoin((Frame)retValue.getHead()), globals);
					}else{
						retValue = KStream.theEmptyStream;
                    }
					break;
				}
			}
			// Fallback for mismatched arguments. Callxoperator yields the empty stream, any other
			// symbol is returned unchanged, and anything else throws.
			if((Flowable)retValue == (Flowable)KStream.theEmptyStream){
				if((Flowable)exp == (Flowable)CommonSymbols.Callxoperator){
					returnValue = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom){
					returnValue = exp;
				}else{
					throw(new OutOfTheLanguageException(exp));
                }
			}
			return returnValue;
		}
		/// <summary>
		/// Rebinds the same body to another environment. Globals is passed as null, which the
		/// constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new PrimitiveClosure3(this.closureid, env, null);
		}
	}
	[Serializable]
	public class RecordTypeConstructor : TypeConstructor{
		/// <summary>
		/// Binds functor to a new constructor in env. The constructor also binds VbOperation there,
		/// so both names refer to the same object.
		/// </summary>
		public static Flowable DefineRecordType(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, (Flowable)new RecordTypeConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized check installs the five methods only once per environment, while Type
		/// is reset to InitialType on every call.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
			if(!env.IsInitialized()){
				env.defineMethod(CommonSymbols.GetStr, (Flowable)new PrimitiveClosure3((int)0, env, globals));
				env.defineMethod(CommonSymbols.SetType, (Flowable)new PrimitiveClosure3((int)1, env, globals));
				env.defineMethod(CommonSymbols.GetType, (Flowable)new PrimitiveClosure3((int)2, env, globals));
				env.defineMethod(CommonSymbols.ConstExpression, (Flowable)new PrimitiveClosure3((int)3, env, globals));
				env.defineMethod(CommonSymbols.ToRes, (Flowable)new RuleClosure9((int)0, env, globals));
			}
			env.defineVariable(CommonSymbols.Type, (Flowable)AtomConstants.InitialType);
		}
		/// <summary>
		/// Binds a two-element expression by position: (p q) gives A=p and B=q. Any other length
		/// returns the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame frame = PairFrame.nil;
			if(exp.Length() == (int)2){
				frame = frame.addBinding(new Binding(CommonSymbols.A, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(CommonSymbols.B, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes AmpMod to the base and sets type to VbOperation; construction also registers the
		/// instance under VbOperation in e.
		/// </summary>
		public RecordTypeConstructor(Environment e, Globals g)
			:
			base(CommonSymbols.AmpMod)
		{
			this.env = e;
			this.globals = g;
			this.type = CommonSymbols.VbOperation;
			e.defineVariable(CommonSymbols.VbOperation, (Flowable)this);
		}
	}
	[Serializable]
	public class GuardClosure : ClosureAtom{
		public Flowable EvaluateGuard(Environment env, Globals globals){
			Flowable retValue;
			// When GenerateCsharp is not FALSE, the result is built from Expt or Funcall;
			// otherwise Caret is applied directly.
			if(env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() != Globals.FALSE){
				Flowable valueExp;
				if(env.lookupVariable(CommonSymbols.IsInteger).apply(env.lookupVariable(CommonSymbols.Number).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE){
					// valueExp is MigratingEnumAssignmentValue only when both Number and Exp pass
					// IsInteger, and FALSE otherwise.
					valueExp = env.lookupVariable(CommonSymbols.IsInteger).apply(env.lookupVariable(CommonSymbols.Exp).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(CommonSymbols.MigratingEnumAssignmentValue);
				}else{
					valueExp = Globals.FALSE;
                }
				if(valueExp.getHead() != Globals.FALSE){
					// Integer case: Expt is applied to (Number Exp).
					retValue = env.lookupVariable(CommonSymbols.Expt).apply(env.lookupVariable(CommonSymbols.Number).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons((Flowable)Compound.nil)), null, globals);
				}else{
					Flowable writer = env.lookupVariable(CommonSymbols.Funcall);
					Flowable message = env.lookupVariable(CommonSymbols.IdSymbol);
					// The one-element list holding PowFunctionName is built on first use and kept
					// in a shared static field, so later calls reuse it.
					if(AtomConstants.PowFunctionArgs == null){
						AtomConstants.PowFunctionArgs = new Compound((Sexp)AtomConstants.PowFunctionName, Compound.nil);
                    }
					// Applies Funcall to a list of the IdSymbol result for that list, then Number
					// and Exp, each wrapped by ForceType with AmpDouble's value.
					retValue = writer.apply(message.apply(AtomConstants.PowFunctionArgs, null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Number).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
                }
			}else{
				// Applies Caret to Number and Exp, each passed through ForceType together with the
				// result of calling AmpDouble with no arguments.
				retValue = env.lookupVariable(CommonSymbols.Caret).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Number).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
			return retValue;
		}
		public int closureid = (int)0;
		public GuardClosure(int cid, Environment env, Globals globals)
			:
			base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable returnValue = null;
			Flowable retValue = null;
			// Only id 0 has a body; with any other id both values stay null and apply returns
			// null.
			if(this.closureid == (int)0){
				if(args == Compound.nil){
					retValue = PairFrame.nil;
					returnValue = this.EvaluateGuard(env.adjoin((Frame)retValue.getHead()), globals);
				}else{
					retValue = KStream.theEmptyStream;
                }
			}
			if((Flowable)retValue == (Flowable)KStream.theEmptyStream){
				if((Flowable)exp == (Flowable)CommonSymbols.Callxoperator){
					returnValue = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom){
					returnValue = exp;
				}else{
					throw(new OutOfTheLanguageException(exp));
                }
			}
			return returnValue;
		}
		public override ClosureAtom getcopy(Environment env){
			return new GuardClosure(this.closureid, env, null);
		}
	}
}
