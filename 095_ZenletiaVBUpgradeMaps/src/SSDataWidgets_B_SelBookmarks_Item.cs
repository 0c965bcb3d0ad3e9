/*
 * Matches a call's argument against AddPattern, then checks that the matched expression is a
 * HeadFunctorKey form holding a two-operand LoopFunctorKey form followed by a ListMarker form. A
 * Frame is passed down a chain of checks: EvaluateOperand binds FirstKey and SecondKey, and the
 * flatmap re-enters through call with label 0 so ProcessFirstElement can add ListName. If a check
 * fails it gives the empty stream and nil is returned; otherwise the bindings feed the Combiner
 * expression.
 */
using System;
using System.Numerics;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps.SymbolCatalogs;
namespace Zenletia.VBUpgrade.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	[Serializable]
	public class SSDataWidgets_B_SelBookmarks_Item : ClosureAtom
	{
		public SSDataWidgets_B_SelBookmarks_Item(Environment env):base(env){}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment senv = MUtils.mmpat(PatternKeys.AddPattern, args, env);
			return EvaluateItem(senv, globals);
		}
		public  Flowable EvaluateItem(Environment env, Globals globals){
			Sexp exp = env.lookupVariable(PatternKeys.AddPattern).getHead();
			Flowable fr = null;
			Frame cframe = PairFrame.nil;
			// For (H (L a b) (M x y)), with H, L and M the head, loop and list functors, the frame
			// ends with FirstKey = a, SecondKey = b and ListName = a segment over (x y).
			if (!((fr = ExtractArguments(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) fr.getHead());
				if (GridTypeMappings.GridMapCompound04 == null)
				{
					GridTypeMappings.GridMapCompound04 = new Compound(GridTypeMappings.IndexAtom, (Compound) Compound.nil);
				}
				// Combiner gets the z13589 result over CombineKey of the FirstKey value and
				// CombineKey of the ListName value, then BodyKey of GridMapCompound04, a static
				// built once.
				return env.lookupVariable(PatternKeys.Combiner).apply(env.lookupVariable(PatternKeys.z13589).apply(env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.FirstKey).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.ListName).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternKeys.BodyKey).apply(GridTypeMappings.GridMapCompound04, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		public  Flowable ExtractArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternKeys.HeadFunctorKey)) != null)
			{
				return FlatMapArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil))
			{
				// The remaining arguments, env and globals are kept as state for label 0, so each
				// frame yielded here comes back through call to match the rest.
				return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ProcessFirstElement(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly one form must follow the loop form, so an extra trailing form fails the
			// match.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ProcessBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ProcessBody(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternKeys.ListMarker)) != null)
			{
				return ProcessSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ProcessSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public  Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// The binding is added to the frame that already carries FirstKey and SecondKey.
			return cframe = cframe.addBinding(new Binding(PatternKeys.ListName, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public  Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternKeys.LoopFunctorKey)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly two operands are required: (L a) or (L a b c) gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PatternKeys.FirstKey, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PatternKeys.SecondKey, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// arg is the frame being extended; any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
					result = ProcessFirstElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return result;
		}
	
	}
}
