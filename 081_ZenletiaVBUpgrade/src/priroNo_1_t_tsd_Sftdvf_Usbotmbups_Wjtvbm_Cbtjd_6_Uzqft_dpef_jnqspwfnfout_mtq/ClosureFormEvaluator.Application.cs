/*
 * Builds call expressions for a closure form by matching argument lists into frames of bindings
 * and then applying operators looked up in the environment. BindArguments and BindTwoArguments
 * accept a form of exactly two parts and bind those parts to Args and Expr. The two Apply methods
 * read Args back from the environment and match it against a one-item segment. They adjoin the
 * resulting frame before building a funcall. A failed match returns KStream.theEmptyStream, which
 * callers test by reference, and quoted name lists are created once and cached in static
 * VbNameMappings fields.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	[Serializable()]
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Passes the funcall operator a list: first the id operator applied to the cached
			// one-item name list, then the arrow operator's result for the Args value list.
			return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound109 != null) ? VbNameMappings.PendingCompound109 : (VbNameMappings.PendingCompound109 = new Compound(VbNameMappings.FinancialNpvTypeText, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Only a two-element list matches: for (a b) the frame binds Args to a and Expr to b,
			// while (a) or (a b c) gives the empty-stream sentinel.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Delegates to ApplyOperands with the same environment and globals.
			return ApplyOperands(env, globals);
		}
		
		public Flowable ApplyOperands(Environment env, Globals globals)
		{
			Sexp vals = env.lookupVariable(SymbolCatalog.Args).getHead();
			Flowable y = null;
			// A failed match is detected by comparing references with theEmptyStream; on failure
			// the form yields Compound.nil instead of a call.
			if ((object) ((y = BindSegment(vals, PairFrame.nil, env, globals))) != (object) KStream.theEmptyStream)
			{
				// The matched frame is adjoined so the later lookup of Path can find the bound
				// item.
				env = env.adjoin((Frame) y.getHead());
				// The funcall's argument wraps Path in ForceType together with the value produced
				// by AmpString.
				return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound110 != null) ? VbNameMappings.PendingCompound110 : (VbNameMappings.PendingCompound110 = new Compound(VbNameMappings.DirectoryCreateText, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		public Flowable BindSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable y;
			// Only a segment atom can match; any other expression fails at once.
			if (expr is SegmentAtom)
			{
				y = BindSegmentItem(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((object) ((y)) == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) y;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable BindSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one element: a nil list or one with a nonempty cdr fails, so a
			// segment holding (x) binds Path to x.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Path, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Follows the same two-element rule as BindArguments, binding Args and Expr.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateTail(Environment env, Globals globals)
		{
			return ApplyTailOperands(env, globals);
		}
		
		public Flowable ApplyTailOperands(Environment env, Globals globals)
		{
			Sexp vals = env.lookupVariable(SymbolCatalog.Args).getHead();
			Flowable y = null;
			if ((object) ((y = BindTailSegment(vals, PairFrame.nil, env, globals))) != (object) KStream.theEmptyStream)
			{
				// Adjoins the frame holding Filenum before the lookup below needs it.
				env = env.adjoin((Frame) y.getHead());
				// Works like ApplyOperands, but ForceType receives the AmpInteger result and
				// Filenum.
				return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound111 != null) ? VbNameMappings.PendingCompound111 : (VbNameMappings.PendingCompound111 = new Compound(VbNameMappings.FileSystemLocText, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Filenum).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		public Flowable BindTailSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable y;
			// Mirrors BindSegment, passing the segment's list to BindTailItem.
			if (expr is SegmentAtom)
			{
				y = BindTailItem(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((object) ((y)) == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) y;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable BindTailItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same one-element rule as BindSegmentItem, binding Filenum instead of Path.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Filenum, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
