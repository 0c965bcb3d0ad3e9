/*
 * Builds a type constructor whose match breaks a three-element argument list into frame bindings
 * through a chain of staged matchers. match binds the first element, hands the second to the
 * font-argument matcher and leaves the rest for MatchTail. Each stage returns a stream of frames,
 * and flatmap with a labelled GenericInternalFunction passes every frame to call, which resumes
 * the next stage with the expression saved in its state array. A failing stage yields
 * theEmptyStream, which ends that branch. Define, execbody and the constructor register the
 * instance and its two MenuSetupClosure methods in the same way as AutoSizeSetup.
 */
#pragma warning disable 0108
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures27
{
	[System.Serializable]
	public class MenuSetup : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new MenuSetup(env, globals));
			
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, new MenuSetupClosure(0, env, globals));
				env.defineMethod(Symbols.z1124515, new MenuSetupClosure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				
				
				// A non-empty list has its first element bound to m124626; an empty list skips
				// this step and then fails at the next check.
				if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124626, exp.car));
					exp = exp.cdr;
				}
				
				
				// At least one more element is needed for the font argument. For (A B C), A is
				// bound, B goes to MatchFontArgument and (C) is saved for label 2. For (A), the
				// list is now nil and the match fails.
				if (System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// state holds exp.cdr, env and globals in that order, matching the casts in case 2
				// of call.
				return MatchFontArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// The condition reduces to this: exp is non-nil and exp.cdr is nil, so exactly one
			// element must remain. For (C), z1124511 is bound to C, while nil or (C D) gives
			// theEmptyStream.
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124511, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The functor check runs first. Only frames it produces reach BindFontArgument through
			// label 1, which binds z1124621 to the whole argument expression exp, not to any part
			// of it.
			result = MatchFontFunctor(exp, cframe, env, globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFontArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124621, exp));
			return cframe;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// wfeFunctorCheckExpression returns null when exp fails the check against m124564.
			// Otherwise its result is cast to Compound, and its cdr (the elements after the first)
			// goes to MatchFunctorArguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124564)) != null)
			{
				
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Needs at least one argument. The first must pass MatchTypeFunctor, and the remaining
			// arguments, possibly nil, are saved for label 0 and bound as a segment.
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				
				return MatchTypeFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			return BindSegmentRange(exp, exp, cframe, env, globals);
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRange(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// m124618 is bound to a SegmentAtom built from exp and Compound.nil. With remaining
			// arguments (x y), that atom is built over (x y); an empty remainder still produces a
			// binding.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124618, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Same null-on-failure check, here against m124544; the elements after the first go to
			// MatchFontTypeArguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124544)) != null)
			{
				
				return MatchFontTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Succeeds only when exactly one argument remains and it equals FontTypeName. The
			// frame is passed on unchanged because this stage binds nothing.
			if (!(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(FormPropertyAtoms.FontTypeName)))
			{
				
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			// The labels mirror the flatmap calls: 2 comes from match, 1 from MatchFontArgument
			// and 0 from MatchFunctorArguments. state[0] is the saved expression, and arg is the
			// frame from the previous stage, cast back from Sexp.
			switch(label)
			{
				case 2:
				{
					
					v = MatchTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
				case 1:
				{
					
					v = BindFontArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
				case 0:
				{
					
					v = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
			}
			return v;
		}
		
		public MenuSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		  : base(Symbols.z1124443)
		{
			
			
			
			env = e;
			globals = g;
			type = Symbols.m125194;
			// Besides the binding made by Define, the constructor binds the instance under m125194
			// in e and sets type to the same symbol.
			e.defineVariable(Symbols.m125194, this);
		}
		
	}
	
}
