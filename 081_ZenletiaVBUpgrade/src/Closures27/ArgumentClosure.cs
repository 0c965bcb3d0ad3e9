/*
 * Two type constructors match list expressions and register three methods each, and
 * ArgumentClosure supplies the method bodies for BindingForm. A match call checks the list's head
 * against a property atom and returns either a frame of bindings or KStream.theEmptyStream to
 * signal no match. LambdaForm binds the whole tail as one SegmentAtom. BindingForm walks a fixed
 * shape and accepts a SegmentAtom holding a single argument-free functor expression.
 * ArgumentClosure picks its behaviour from closureid when apply runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.Closures27 {
	# region Types
	[Serializable]
	public class LambdaForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Flowable DefineLambda ( SymbolAtom functor , Environment env , Globals globals ) {
			return env.defineVariable(functor,new LambdaForm(env,globals));
		}
		/// <summary>
		/// Registration is skipped once the environment reports itself initialized, so running the
		/// body again does not redefine the three methods.
		/// </summary>
		public override void execbody(Environment env , Globals globals) {
			if ( !env.IsInitialized() ) {
				env.defineMethod(Symbols.z1124479 , new m124842(0,env,globals));
				env.defineMethod(Symbols.z1124515 , new m124842(1,env,globals));
				env.defineMethod(Symbols.z1124483 , new m124842(2,env,globals));
			}
		}
		public override Flowable match ( Compound exp , Environment env , Globals globals) {
			Frame frame = PairFrame.nil;
			// Succeeds only for a non-empty list whose first element equalp TabPageItemsName; that
			// head is dropped so only the tail reaches BuildFrame.
			if ( !( ( exp == Compound.nil ) 
			|| !exp.car.equalp(FormPropertyAtoms.TabPageItemsName) ) ) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BuildFrame(exp,exp,frame,env,globals);
		}
		public Flowable BuildFrame ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			// Binds z1124779 to a SegmentAtom over the whole remaining list, so for (head a b) the
			// binding holds the segment (a b); an empty tail still matches and yields an empty
			// segment.
			return cframe = cframe.addBinding(new Binding ( Symbols.z1124779 , new SegmentAtom(exp, Compound.nil) ) );
		}
		/// <summary>
		/// Registers itself in the given environment under m125194, which is also stored as its
		/// type.
		/// </summary>
		public LambdaForm ( Environment e, Globals g) : base(Symbols.z1124443) {
			this.env = e;
			this.globals = g;
			this.type = Symbols.m125194;
			e.defineVariable(Symbols.m125194,this);}
	}
	[Serializable]
	public class ArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the behaviour of apply; a value other than 0, 1 or 2 leaves both result and c
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public Flowable CallLookupProcedure ( Environment env , Globals globals ) {
			return env.lookupVariable(Symbols.m124486).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Succeeds only for exactly two arguments, binding the first to m124494 and the second to
		/// m124524; any other count returns the empty stream, which apply treats as an arity
		/// mismatch.
		/// </summary>
		public Flowable BindTwoArguments ( Compound exp , Environment env , Globals globals ) {
			Frame frame = PairFrame.nil;
			if ( exp.Length() == 2 ) {
				frame = frame.addBinding(new Binding(Symbols.m124494,exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.m124524,exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable LookupSavedValue ( Environment env , Globals globals ) {
			return env.lookupVariable(Symbols.z1124833);
		}
		public Flowable ConstantValue ( Environment env , Globals globals ) {
			return FormPropertyAtoms.EmptyString;
		}
		public ArgumentClosure ( int cid , Environment env, Globals globals) : base( env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Each case builds a frame from args, with no bindings for ids 0 and 2 and two for id 1,
		/// extends env with it and evaluates the case's helper there.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
			Flowable result = null;
			Flowable c = null;
			switch( closureid) {
			case 2 :
				if ( args == Compound.nil ) {
					c = PairFrame.nil;
					result = CallLookupProcedure(env.adjoin((Frame)c.getHead()) , globals);
				} else {
					c = KStream.theEmptyStream;
				}
				break;
			case 1 :
				c = BindTwoArguments(args,env,globals);
				if ( c != KStream.theEmptyStream ) {
					result = LookupSavedValue(env.adjoin((Frame)c.getHead()) , globals);
				}
				break;
			case 0 :
				if ( args == Compound.nil ) {
					c = PairFrame.nil;
					result = ConstantValue(env.adjoin((Frame)c.getHead()) , globals);
				} else {
					c = KStream.theEmptyStream;
				}
				break;
			}
			// On an arity mismatch, exp decides the outcome: z1124441 yields the empty stream, any
			// other symbol is returned as is, and a non-symbol raises OutOfTheLanguageException.
			if ( c == KStream.theEmptyStream ) {
				if ( exp == Symbols.z1124441 ) {
					result = KStream.theEmptyStream;
				} else {
					if ( exp is SymbolAtom ) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the new environment and receives null globals.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env ) {
			return new ArgumentClosure(this.closureid,env,null);
		}
	}
	[Serializable]
	public class BindingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Flowable DefineBinding ( SymbolAtom functor , Environment env , Globals globals ) {
			return env.defineVariable(functor,new BindingForm(env,globals));
		}
		public override void execbody(Environment env , Globals globals) {
			if ( !env.IsInitialized() ) {
				env.defineMethod(Symbols.z1124479 , new ArgumentClosure(0,env,globals));
				env.defineMethod(Symbols.z1124515 , new ArgumentClosure(1,env,globals));
				env.defineMethod(Symbols.z1124483 , new ArgumentClosure(2,env,globals));
			}
		}
		/// <summary>
		/// Accepts only a three-element list: the head must equalp ItemsName, the second element is
		/// bound to m124778, and the third goes to BindSegment.
		/// </summary>
		public override Flowable match ( Compound exp , Environment env , Globals globals) {
			Frame frame = PairFrame.nil;
			if ( !( ( exp == Compound.nil ) 
			|| !exp.car.equalp(FormPropertyAtoms.ItemsName) ) ) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil ) {
				frame = frame.addBinding(new Binding ( Symbols.m124778 , exp.car ) );
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if ( ( exp != Compound.nil ) 
			&& ( exp.cdr == Compound.nil ) ) {
				return BindSegment(exp.car,frame,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Along the chain through ValidateSingle, CheckFunctor and ReturnFrameIfEmpty, the element
		/// must be a SegmentAtom holding exactly one expression that passes
		/// wfeFunctorCheckExpression for m124826 with nothing after its functor. Any failed step
		/// returns the empty stream; on success the frame comes back unchanged.
		/// </summary>
		public Flowable BindSegment ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp is SegmentAtom ) {
				return ValidateSingle(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ValidateSingle ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp != Compound.nil ) 
			&& ( exp.cdr == Compound.nil ) ) {
				return CheckFunctor(exp.car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m124826) )
			!= null ) {
				return ReturnFrameIfEmpty(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfEmpty ( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( exp == Compound.nil ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public BindingForm ( Environment e, Globals g) : base(Symbols.z1124443) {
			this.env = e;
			this.globals = g;
			this.type = Symbols.m125194;
			e.defineVariable(Symbols.m125194,this);}
	}
	#endregion
}
