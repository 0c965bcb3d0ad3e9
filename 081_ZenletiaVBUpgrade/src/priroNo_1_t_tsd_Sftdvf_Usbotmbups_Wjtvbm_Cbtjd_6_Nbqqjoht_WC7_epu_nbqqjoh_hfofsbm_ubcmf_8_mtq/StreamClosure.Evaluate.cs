/*
 * Builds, as a tree of evaluator forms, a two-step drawing fragment and returns it as one
 * sequence. It first binds SolidBrushVar in the environment to a fresh name, then builds a call
 * that takes a member of the graphics variable, the pen and four scaled integer coordinates. The
 * GenerateCSharp flag decides whether each coordinate is wrapped in a cast to the integer type.
 * The result is a seq whose first form is that call, followed by a def that binds the brush
 * variable to a constructor form built from FillingInstrument. One-element argument lists are
 * taken from CachedLists fields and are only built when a field is null.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Only the binding of SolidBrushVar changes the environment. Everything else is built by
		/// applying looked-up forms to argument lists, each with a null second argument and the
		/// same globals.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// This is the same object as env, not a copy, so the setVariable below is visible to
			// every later env.lookupVariable in this method.
			Environment environment = env;
			SymbolAtom symbolAtom = LispSymbols.SolidBrushVar;
			Flowable getNewVarName = env.lookupVariable(LispSymbols.GetNewVarName);
			Compound cachedBrushName = CachedLists.BrushNameList;
			Compound brushNameArgs;
			// A cache hit reuses the stored list. A miss builds a one-element list from
			// BrushNameAtom and stores it, so later calls share that exact Compound instance. Code
			// that receives it must not change it.
			if (cachedBrushName != null)
			{
				brushNameArgs = cachedBrushName;
			}
			else
			{
				cachedBrushName = new Compound((Sexp)CachedLists.BrushNameAtom, (Compound)Compound.nil);
				CachedLists.BrushNameList = cachedBrushName;
				brushNameArgs = cachedBrushName;
			}
			// forceAllSolutions makes the binding happen now rather than lazily. Without it, the
			// SolidBrushVar lookup for the final def form could read the old value instead of the
			// fresh name.
			environment.setVariable(symbolAtom, getNewVarName.apply(brushNameArgs, null, globals)).forceAllSolutions();
			Flowable seq = env.lookupVariable(LispSymbols.SeqKeyword);
			Flowable funcall = env.lookupVariable(LispSymbols.FuncallKeyword);
			Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
			// The graphics variable is passed through the id form as a one-element list. The
			// result is used as the target of the member access below.
			Flowable graphicsId = env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.GraphicsVar).crossCons(Compound.nil), null, globals);
			Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
			Compound cachedDrawMethod = CachedLists.DrawMethodList;
			Compound drawMethodArgs;
			if (cachedDrawMethod != null)
			{
				drawMethodArgs = cachedDrawMethod;
			}
			else
			{
				cachedDrawMethod = new Compound((Sexp)CachedLists.DrawMethodAtom, (Compound)Compound.nil);
				CachedLists.DrawMethodList = cachedDrawMethod;
				drawMethodArgs = cachedDrawMethod;
			}
			// dot is applied to two items: the graphics id and the id of the draw-method name. The
			// resulting member form becomes the callee of the final funcall.
			Flowable drawMember = dot.apply(graphicsId.crossCons(id.apply(drawMethodArgs, null, globals).crossCons(Compound.nil)), null, globals);
			// The pen is wrapped by id in the same way as the graphics variable. It becomes the
			// first argument of the draw call, ahead of the coordinates.
			Flowable penId = env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.PenVar).crossCons(Compound.nil), null, globals);
			Flowable coordinates;
			// Only the head of the flag's value is tested. Any head other than Globals.FALSE takes
			// this branch and leaves the coordinates uncast. FALSE takes the other branch, which
			// casts all four of them.
			if (env.lookupVariable(LispSymbols.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable segment = env.lookupVariable(LispSymbols.Segment);
				Flowable funcallLeft = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idLeft = env.lookupVariable(LispSymbols.IdKeyword);
				// ScaleXList is shared by the left and width arguments, and ScaleYList by top and
				// height. Whichever of the two uses runs first fills the cache for the other.
				Compound cachedLeft = CachedLists.ScaleXList;
				Compound leftArgs;
				if (cachedLeft != null)
				{
					leftArgs = cachedLeft;
				}
				else
				{
					cachedLeft = new Compound((Sexp)CachedLists.ScaleXAtom, (Compound)Compound.nil);
					CachedLists.ScaleXList = cachedLeft;
					leftArgs = cachedLeft;
				}
				// left is funcall(id(ScaleX), forceType(IntegerAmp(), X1)). The X1 value is forced
				// to the integer type before the scale function receives it.
				Flowable left = funcallLeft.apply(idLeft.apply(leftArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable funcallTop = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idTop = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedTop = CachedLists.ScaleYList;
				Compound topArgs;
				if (cachedTop != null)
				{
					topArgs = cachedTop;
				}
				else
				{
					cachedTop = new Compound((Sexp)CachedLists.ScaleYAtom, (Compound)Compound.nil);
					CachedLists.ScaleYList = cachedTop;
					topArgs = cachedTop;
				}
				Flowable top = funcallTop.apply(idTop.apply(topArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable funcallWidth = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idWidth = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedWidth = CachedLists.ScaleXList;
				Compound widthArgs;
				if (cachedWidth != null)
				{
					widthArgs = cachedWidth;
				}
				else
				{
					cachedWidth = new Compound((Sexp)CachedLists.ScaleXAtom, (Compound)Compound.nil);
					CachedLists.ScaleXList = cachedWidth;
					widthArgs = cachedWidth;
				}
				// width is built as the scale call applied to the simplified form of X2 minus X1,
				// both forced to integer. For example, X1 bound to 4 and X2 to 10 give the scaled
				// form of the simplified difference of 10 and 4, not a raw X2.
				Flowable width = funcallWidth.apply(idWidth.apply(widthArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable funcallHeight = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idHeight = env.lookupVariable(LispSymbols.IdKeyword);
				// The height argument list is taken from the ScaleYList cache and built from
				// ScaleYAtom.
				Compound cachedHeight = CachedLists.ScaleYList;
				Compound heightArgs;
				if (cachedHeight != null)
				{
					heightArgs = cachedHeight;
				}
				else
				{
					cachedHeight = new Compound((Sexp)CachedLists.ScaleYAtom, (Compound)Compound.nil);
					CachedLists.ScaleYList = cachedHeight;
					heightArgs = cachedHeight;
				}
				// The segment is applied to the list left, top, width, height in that order. The
				// height is built the same way as the width, from Y2 minus Y1 with the Y scale.
				coordinates = segment.apply(left.crossCons(top.crossCons(width.crossCons(funcallHeight.apply(idHeight.apply(heightArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				// This branch builds the same four arguments as the one above, from the same
				// caches and variables. The only difference is that each argument is wrapped as
				// cast(argument, IntegerKeyword()).
				Flowable segment = env.lookupVariable(LispSymbols.Segment);
				Flowable castLeft = env.lookupVariable(LispSymbols.CastKeyword);
				Flowable funcallLeft = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idLeft = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedLeft = CachedLists.ScaleXList;
				Compound leftArgs;
				if (cachedLeft != null)
				{
					leftArgs = cachedLeft;
				}
				else
				{
					cachedLeft = new Compound((Sexp)CachedLists.ScaleXAtom, (Compound)Compound.nil);
					CachedLists.ScaleXList = cachedLeft;
					leftArgs = cachedLeft;
				}
				// For example, left here becomes cast(funcall(id(ScaleX), forceType(IntegerAmp(),
				// X1)), IntegerKeyword()). The cast target is the result of applying
				// IntegerKeyword to an empty list.
				Flowable left = castLeft.apply(funcallLeft.apply(idLeft.apply(leftArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable castTop = env.lookupVariable(LispSymbols.CastKeyword);
				Flowable funcallTop = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idTop = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedTop = CachedLists.ScaleYList;
				Compound topArgs;
				if (cachedTop != null)
				{
					topArgs = cachedTop;
				}
				else
				{
					cachedTop = new Compound((Sexp)CachedLists.ScaleYAtom, (Compound)Compound.nil);
					CachedLists.ScaleYList = cachedTop;
					topArgs = cachedTop;
				}
				Flowable top = castTop.apply(funcallTop.apply(idTop.apply(topArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable castWidth = env.lookupVariable(LispSymbols.CastKeyword);
				Flowable funcallWidth = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idWidth = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedWidth = CachedLists.ScaleXList;
				Compound widthArgs;
				if (cachedWidth != null)
				{
					widthArgs = cachedWidth;
				}
				else
				{
					cachedWidth = new Compound((Sexp)CachedLists.ScaleXAtom, (Compound)Compound.nil);
					CachedLists.ScaleXList = cachedWidth;
					widthArgs = cachedWidth;
				}
				Flowable width = castWidth.apply(funcallWidth.apply(idWidth.apply(widthArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.X1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable castHeight = env.lookupVariable(LispSymbols.CastKeyword);
				Flowable funcallHeight = env.lookupVariable(LispSymbols.FuncallKeyword);
				Flowable idHeight = env.lookupVariable(LispSymbols.IdKeyword);
				Compound cachedHeight = CachedLists.ScaleYList;
				Compound heightArgs;
				if (cachedHeight != null)
				{
					heightArgs = cachedHeight;
				}
				else
				{
					cachedHeight = new Compound((Sexp)CachedLists.ScaleYAtom, (Compound)Compound.nil);
					CachedLists.ScaleYList = cachedHeight;
					heightArgs = cachedHeight;
				}
				// The height is the cast of the scaled Y2 minus Y1 form. It goes last in the
				// segment, so the argument order matches the uncast branch.
				coordinates = segment.apply(left.crossCons(top.crossCons(width.crossCons(castHeight.apply(funcallHeight.apply(idHeight.apply(heightArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(LispSymbols.MinusKeyword).apply(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y2).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.IntegerAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			// The coordinates are appended rather than consed, so the segment's elements follow
			// the pen as separate arguments instead of forming one nested item. The result is
			// funcall(drawMember, pen, left, top, width, height).
			Flowable fillStatement = funcall.apply(drawMember.crossCons(penId.crossCons(coordinates.crossAppend(Compound.nil))), null, globals);
			Flowable def = env.lookupVariable(LispSymbols.DefKeyword);
			// This lookup reads the fresh name that was bound to SolidBrushVar at the start of the
			// method.
			Flowable brushVar = env.lookupVariable(LispSymbols.SolidBrushVar);
			Flowable constructor = env.lookupVariable(LispSymbols.ConstructorKeyword);
			// The brush type list follows the same cache pattern as the other argument lists and
			// feeds the constructor form.
			Compound cachedBrushType = CachedLists.BrushTypeList;
			Compound brushTypeArgs;
			if (cachedBrushType != null)
			{
				brushTypeArgs = cachedBrushType;
			}
			else
			{
				cachedBrushType = new Compound((Sexp)CachedLists.BrushTypeAtom, (Compound)Compound.nil);
				CachedLists.BrushTypeList = cachedBrushType;
				brushTypeArgs = cachedBrushType;
			}
			// The seq holds exactly two forms: the draw call first, then def(brushVar,
			// constructor(brushType, FillingInstrument)).
			return seq.apply(fillStatement.crossCons(def.apply(brushVar.crossCons(constructor.apply(brushTypeArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.FillingInstrument).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
