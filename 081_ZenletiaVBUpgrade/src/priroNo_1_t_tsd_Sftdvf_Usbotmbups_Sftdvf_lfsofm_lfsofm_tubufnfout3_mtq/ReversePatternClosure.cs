/*
 * Five closure classes each act as a one-argument method. Applied to a list holding exactly one
 * value, a closure binds it to Report in a new frame, extends its captured environment with that
 * frame, and passes a list built from a looked-up value plus Report to a looked-up output
 * procedure. Four paired TypeConstructor classes install their closure under ResTo when execbody
 * runs on an uninitialized environment. Each of their match methods binds a segment symbol to the
 * whole matched expression, and that is the symbol the paired closure later reads. An argument
 * list of any other length falls back to a result chosen from exp, or to an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
	/// <summary>
	/// Closure that ReversePatternConstructor installs as ResTo; it reads Groups and Report from
	/// its environment and hands them to RptOrderGroupsOut.
	/// </summary>
	[System.Serializable]
	public class ReversePatternClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list. For (r) it returns a frame binding Report to
		/// r; for () or (r s) it returns the empty stream, which apply treats as a failed bind. The
		/// env and globals parameters are unused.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame v = PairFrame.nil;

			// The nil test rejects the empty list before car is read, and the cdr test rejects
			// lists of two or more elements.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				v = v.addBinding(new Binding(ReportSymbols.Report, exp.car));
				return v;
			}
			else
			{
				// apply detects failure by comparing the result by reference with
				// KStream.theEmptyStream, so the failure case must return exactly this instance.
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Report resolves to the bound argument through the adjoined frame, while Groups and
		/// RptOrderGroupsOut resolve through the closure's captured environment. The Report value
		/// is crossConsed onto nil and crossAppended to the Groups value, and the result goes to
		/// RptOrderGroupsOut with a null expression.
		/// </summary>
		public Flowable ExpandReversedSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptOrderGroupsOut).apply(env.lookupVariable(ReportSymbols.Groups).crossAppend(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Selects the branch in apply. Only 0 has a case; with any other value w and z both stay
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public ReversePatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable z = null;
			Flowable w = null;
			switch (closureid)
			{


				case 0:
					w = BindFirstArgument(args, env, globals);
					if (w != KStream.theEmptyStream)
					{
						// The head of w is the frame just built; adjoin combines it with the
						// captured env to make the environment for this call.
						z = ExpandReversedSegments(env.adjoin((Frame)w.getHead()), globals);

					}

					break;
			}

			// Reached only after a failed bind, and exp picks the fallback. CallXOperator yields
			// the empty stream, any other SymbolAtom is returned as the result, and anything else
			// raises OutOfTheLanguageException.
			if (w == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					z = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					z = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return z;
		}

		/// <summary>
		/// The copy keeps closureid and binds to the given environment. The constructor never
		/// stores its globals argument, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ReversePatternClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor whose symbol is RptOrderGroups; it installs ReversePatternClosure and binds
	/// Groups when matching.
	/// </summary>
	[System.Serializable]
	public class ReversePatternConstructor : TypeConstructor
	{
		/// <summary>
		/// The constructor call also defines RReportProperty in env as the new instance. functor is
		/// then bound to the same instance, and the result of defineVariable is returned.
		/// </summary>
		public static Flowable RegisterReversePattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ReversePatternConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// ResTo is defined only while env reports itself uninitialized, so calling execbody
			// again on an initialized environment adds nothing.
			if (!env.IsInitialized())
			{

				// The closure captures this env, which is where ExpandReversedSegments later looks
				// up Groups and RptOrderGroupsOut.
				env.defineMethod(ReportSymbols.ResTo, new ReversePatternClosure(0, env, globals));



			}

		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			Frame cframe;
			aframe = PairFrame.nil;
			cframe = aframe;
			return BuildReverseSegmentFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// This cannot fail: the whole expression is wrapped as a segment ending at nil and bound
		/// to Groups in a new frame. iseg, env and globals are unused, and the assignment to cframe
		/// changes only the local parameter.
		/// </summary>
		public Flowable BuildReverseSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReportSymbols.Groups, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Besides storing env and globals, this defines RReportProperty in e as itself. All four
		/// constructor classes here define that same symbol.
		/// </summary>
		public ReversePatternConstructor(Environment e, Globals g) : base(ReportSymbols.RptOrderGroups)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RReportProperty;
			e.defineVariable(ReportSymbols.RReportProperty, this);
		}
	}
	/// <summary>
	/// Same flow as ReversePatternClosure, but it reads Sizes and calls RptReportFieldSizesOut.
	/// RotatePatternConstructor.match binds Sizes.
	/// </summary>
	[System.Serializable]
	public class RotatePatternClosure : ClosureAtom
	{
		public Flowable BindRotateArgument(Compound exp, Environment env, Globals globals)
		{
			Frame v = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				v = v.addBinding(new Binding(ReportSymbols.Report, exp.car));
				return v;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// The argument list is the Sizes value crossAppended with the one-element Report list.
		/// </summary>
		public Flowable ExpandRotatedSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptReportFieldSizesOut).apply(env.lookupVariable(ReportSymbols.Sizes).crossAppend(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;
		public RotatePatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same fallbacks as ReversePatternClosure.apply, including the null result for ids other
		/// than 0.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable z = null;
			Flowable w = null;
			switch (closureid)
			{


				case 0:
					w = BindRotateArgument(args, env, globals);
					if (w != KStream.theEmptyStream)
					{
						z = ExpandRotatedSegments(env.adjoin((Frame)w.getHead()), globals);

					}

					break;
			}

			if (w == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					z = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					z = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return z;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new RotatePatternClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type symbol RptReportFieldSizes; match binds Sizes and execbody installs
	/// RotatePatternClosure under ResTo.
	/// </summary>
	[System.Serializable]
	public class RotatePatternConstructor : TypeConstructor
	{
		public static Flowable RegisterRotatePattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RotatePatternConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{

				env.defineMethod(ReportSymbols.ResTo, new RotatePatternClosure(0, env, globals));



			}

		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			Frame cframe;
			aframe = PairFrame.nil;
			cframe = aframe;
			return BuildRotateSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BuildRotateSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReportSymbols.Sizes, new SegmentAtom(exp, Compound.nil)));
		}

		public RotatePatternConstructor(Environment e, Globals g) : base(ReportSymbols.RptReportFieldSizes)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RReportProperty;
			e.defineVariable(ReportSymbols.RReportProperty, this);
		}
	}
	/// <summary>
	/// Reads Types and calls RptReportFieldsTypesOut; ShufflePatternConstructor.match supplies the
	/// Types segment.
	/// </summary>
	[System.Serializable]
	public class ShufflePatternClosure : ClosureAtom
	{
		public Flowable BindShuffleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame v = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				v = v.addBinding(new Binding(ReportSymbols.Report, exp.car));
				return v;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable ExpandShuffledSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptReportFieldsTypesOut).apply(env.lookupVariable(ReportSymbols.Types).crossAppend(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;
		public ShufflePatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable z = null;
			Flowable w = null;
			switch (closureid)
			{


				case 0:
					w = BindShuffleArgument(args, env, globals);
					if (w != KStream.theEmptyStream)
					{
						z = ExpandShuffledSegments(env.adjoin((Frame)w.getHead()), globals);

					}

					break;
			}

			if (w == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					z = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					z = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return z;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ShufflePatternClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Pairs with ShufflePatternClosure: match binds Types to the whole expression, and execbody
	/// installs the closure on an uninitialized environment.
	/// </summary>
	[System.Serializable]
	public class ShufflePatternConstructor : TypeConstructor
	{
		public static Flowable RegisterShufflePattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ShufflePatternConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{

				env.defineMethod(ReportSymbols.ResTo, new ShufflePatternClosure(0, env, globals));



			}

		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			Frame cframe;
			aframe = PairFrame.nil;
			cframe = aframe;
			return BuildShuffleSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BuildShuffleSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReportSymbols.Types, new SegmentAtom(exp, Compound.nil)));
		}

		public ShufflePatternConstructor(Environment e, Globals g) : base(ReportSymbols.RptReportFieldsTypes)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RReportProperty;
			e.defineVariable(ReportSymbols.RReportProperty, this);
		}
	}
	/// <summary>
	/// Reads FieldNames and calls RptReportFieldsOut after binding Report from a single argument.
	/// </summary>
	[System.Serializable]
	public class MergePatternClosure : ClosureAtom
	{
		public Flowable BindMergeArgument(Compound exp, Environment env, Globals globals)
		{
			Frame v = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				v = v.addBinding(new Binding(ReportSymbols.Report, exp.car));
				return v;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable ExpandMergedSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptReportFieldsOut).apply(env.lookupVariable(ReportSymbols.FieldNames).crossAppend(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;
		public MergePatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable z = null;
			Flowable w = null;
			switch (closureid)
			{


				case 0:
					w = BindMergeArgument(args, env, globals);
					if (w != KStream.theEmptyStream)
					{
						z = ExpandMergedSegments(env.adjoin((Frame)w.getHead()), globals);

					}

					break;
			}

			if (w == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					z = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					z = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return z;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new MergePatternClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Pairs with MergePatternClosure; its type symbol is RptReportFields and its match binds
	/// FieldNames.
	/// </summary>
	[System.Serializable]
	public class MergePatternConstructor : TypeConstructor
	{
		public static Flowable RegisterMergePattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new MergePatternConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{

				env.defineMethod(ReportSymbols.ResTo, new MergePatternClosure(0, env, globals));



			}

		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame aframe;
			Frame cframe;
			aframe = PairFrame.nil;
			cframe = aframe;
			return BuildMergeSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BuildMergeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReportSymbols.FieldNames, new SegmentAtom(exp, Compound.nil)));
		}

		public MergePatternConstructor(Environment e, Globals g) : base(ReportSymbols.RptReportFields)
		{
			env = e;
			globals = g;
			type = ReportSymbols.RReportProperty;
			e.defineVariable(ReportSymbols.RReportProperty, this);
		}
	}
	/// <summary>
	/// Differs from the other four closures in its lookups: it reads BooleanName, which none of the
	/// match methods in this namespace bind, and calls RptNeedSortOut.
	/// </summary>
	[System.Serializable]
	public class FlattenPatternClosure : ClosureAtom
	{
		public Flowable BindFlattenArgument(Compound exp, Environment env, Globals globals)
		{
			Frame v = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				v = v.addBinding(new Binding(ReportSymbols.Report, exp.car));
				return v;
			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// The BooleanName value is joined with crossCons, where the other closures use crossAppend
		/// on their segment value.
		/// </summary>
		public Flowable ExpandFlattenedSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(ReportSymbols.RptNeedSortOut).apply(env.lookupVariable(ReportSymbols.BooleanName).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;
		public FlattenPatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same bind-then-forward flow and same fallbacks on a failed bind as the other closures.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable z = null;
			Flowable w = null;
			switch (closureid)
			{


				case 0:
					w = BindFlattenArgument(args, env, globals);
					if (w != KStream.theEmptyStream)
					{
						z = ExpandFlattenedSegments(env.adjoin((Frame)w.getHead()), globals);

					}

					break;
			}

			if (w == KStream.theEmptyStream)
			{
				if (exp == ReportSymbols.CallXOperator)
				{
					z = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					z = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return z;
		}

		/// <summary>
		/// The copy keeps closureid, so it takes the same branch in apply as the original.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FlattenPatternClosure(closureid, env, null);
		}
	}
}
