/*
 * Defines three Kablok type constructors and four closures that share one shape: a constructor's
 * match turns an argument list into a binding frame, and its execbody installs a closure under
 * ResTo. HeadTypeConstructor2 installs ConsClosure, SegmentTypeConstructor installs AppendClosure2
 * and TailTypeConstructor installs AppendTailClosure; ConsTailClosure has the same closure shape
 * with its own symbols. Each closure binds its whole argument list to Object, joins that frame
 * onto its captured environment and passes a combined stream to an arrow function found by symbol.
 * Besides Object, the closure bodies read RescueType, Values or UpShift, which their own frame
 * never binds, so the environment they capture must already resolve them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	/// <summary>
	/// Closure that runs once its argument list is bound to Object, then applies
	/// FormFldValueTypeArrow to RescueType combined with that list; HeadTypeConstructor2.execbody
	/// installs it as the ResTo method.
	/// </summary>
	[Serializable()]
	public class ConsClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		
		/// <summary>
		/// Starts from the empty PairFrame so the returned frame holds only the Object binding made
		/// by BindSegment, not bindings from an earlier call.
		/// </summary>
		public Flowable StartWithEmptyFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp, exp, cframe, env,globals);
		}
		
		/// <summary>
		/// Binds Object to a SegmentAtom covering the whole of exp, ended by Compound.nil; for args
		/// (a b), Object becomes that two-element segment. The frame returned by addBinding is
		/// itself the Flowable result.
		/// </summary>
		public Flowable BindSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Evaluates the closure body in an environment that must resolve FormFldValueTypeArrow,
		/// RescueType and Object. The Object value is crossAppended onto Compound.nil, the result
		/// is combined with RescueType by crossCons, and that stream is the argument list for the
		/// arrow; the arrow's apply gets null as its exp.
		/// </summary>
		public Flowable ApplyConsOfRest(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.FormFldValueTypeArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RescueType).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects which body apply runs; only 0 has a case, so any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env goes to the base ClosureAtom; globals is not stored, so call and apply receive
		/// globals as arguments.
		/// </summary>
		public ConsClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Callback for the flatmap path in apply: label 0 matches the label given to
		/// GenericInternalFunction there, and state[0] is the Globals packed into that state array.
		/// Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retexp = null;
			switch (label)
			{
				case 0:
					// The joined environment is kept in the static InternalFunction.addjoinresult
					// before use, so this value is shared by every closure that writes that field
					// and is overwritten by the next call.
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retexp = ApplyConsOfRest(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return retexp;
		}
		
		/// <summary>
		/// Binds args to Object, then picks one of two paths on exp. For any exp other than
		/// CallxOperator, only the head frame of the bound stream is joined and evaluated, giving
		/// one result. For CallxOperator, each frame in the stream goes through call with label 0
		/// via flatmap.
		/// </summary>
		public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retexp = null;
			Flowable vexp = null;
			
			switch (closureid)
			{
				case 0:
					vexp = StartWithEmptyFrame(args, env,globals);
					if (vexp != KStream.theEmptyStream)
					{
						if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
						{
							retexp = ApplyConsOfRest(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) vexp.getHead()),globals);
						}
						else
						{
							// globals travels in the state array because call receives no Globals
							// parameter of its own; call reads it back as state[0].
							retexp = vexp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{globals}));
						}
					}
					break;
			}
			// Runs only when binding gave theEmptyStream. A null vexp from an unknown closureid
			// skips this block as well.
			if(vexp == KStream.theEmptyStream)
			{
				// Under CallxOperator an empty result stays empty; a bare symbol exp is returned
				// unchanged; any other exp raises OutOfTheLanguageException carrying exp.
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
				{
					retexp = KStream.theEmptyStream;
				}
				else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retexp = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retexp;
		}
		
		/// <summary>
		/// Rebuilds the closure over a different environment with the same closureid; null for
		/// globals loses nothing, because the constructor does not store it.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConsClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor named by FormFldValueType that matches a single RType value, binds it to
	/// RescueType and installs ConsClosure as its ResTo method.
	/// </summary>
	[Serializable()]
	public class HeadTypeConstructor2 : Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		
		
		/// <summary>
		/// Binds functor to a new instance; the constructor also binds RPropDeclaration to that
		/// same instance in env, so one call creates two bindings.
		/// </summary>
		public static Flowable DefineCarConstructor(Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.HeadTypeConstructor2(env, globals));
		}
		
		/// <summary>
		/// The IsInitialized guard keeps ResTo from being defined when env is already initialized.
		/// The ConsClosure created here captures this env, so its body lookups resolve through it.
		/// </summary>
		public override void execbody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.ConsClosure(0,env, globals));
			}
		}
		
		/// <summary>
		/// Matches only a one-element list whose element AMHelper.isType accepts as RType. For (x)
		/// with x of type RType the result is a frame binding RescueType to x; (), (x y) or a
		/// non-RType x give theEmptyStream.
		/// </summary>
		public override Flowable match(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Checking nil first matters: exp.cdr is read only once exp is known to be non-empty,
			// and a non-nil cdr means more than one element.
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return KStream.theEmptyStream;
			if(Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RType,exp.car,env, globals))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RescueType, exp.car));
			}
			else return KStream.theEmptyStream;
			// The one-binding frame is the Flowable result; no stream wrapper is built around it.
			return cframe;
		}
		
		/// <summary>
		/// Passes FormFldValueType to the base TypeConstructor, marks type as RPropDeclaration and
		/// registers this instance in e under RPropDeclaration as soon as it is constructed.
		/// </summary>
		public HeadTypeConstructor2(Kablok.Runtime.evaluator.environments.Environment e, Kablok.Runtime.evaluator.Globals g): base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.FormFldValueType)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure with the same flow as ConsClosure, but its body applies ValueRangeKeyArrow to Values
	/// crossAppended with the Object segment; SegmentTypeConstructor.execbody installs it as ResTo.
	/// </summary>
	[Serializable()]
	public class AppendClosure2 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		
		public Flowable CollectSegmentArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindAppendSegment(exp, exp, cframe, env,globals);
		}
		
		public Flowable BindAppendSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Needs ValueRangeKeyArrow, Values and Object to resolve from env; the frame from
		/// BindAppendSegment supplies only Object. Values is combined with crossAppend here, where
		/// ConsClosure uses crossCons for its first value.
		/// </summary>
		public Flowable ApplyAppendSegments(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.ValueRangeKeyArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Values).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		
		public AppendClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Label 0 and state[0] as Globals match the GenericInternalFunction built in apply; the
		/// joined environment also passes through the static addjoinresult.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retexp = null;
			switch (label)
			{
				case 0:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retexp = ApplyAppendSegments(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return retexp;
		}
		
		/// <summary>
		/// Same two paths and the same fallback as ConsClosure.apply, with ApplyAppendSegments as
		/// the body: a direct evaluation on the head frame, or flatmap through call for
		/// CallxOperator.
		/// </summary>
		public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retexp = null;
			Flowable vexp = null;
			
			switch (closureid)
			{
				case 0:
					vexp = CollectSegmentArgs(args, env,globals);
					if (vexp != KStream.theEmptyStream)
					{
						if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
						{
							retexp = ApplyAppendSegments(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) vexp.getHead()),globals);
						}
						else
						{
							retexp = vexp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{globals}));
						}
					}
					break;
			}
			if(vexp == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
				{
					retexp = KStream.theEmptyStream;
				}
				else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retexp = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retexp;
		}
		
		/// <summary>
		/// Keeps closureid and swaps the environment; the null globals is not stored by the
		/// constructor.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AppendClosure2(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor named by ValueRangeKey whose match accepts any argument list, binding it
	/// whole to Values, and whose ResTo method is AppendClosure2.
	/// </summary>
	[Serializable()]
	public class SegmentTypeConstructor : Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		
		
		/// <summary>
		/// Binds functor to a new instance, which also registers itself under RPropDeclaration in
		/// the same env.
		/// </summary>
		public static Flowable DefineSegmentConstructor(Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.SegmentTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Installs AppendClosure2 over env only when env is not yet initialized, the same guard
		/// HeadTypeConstructor2 uses.
		/// </summary>
		public override void execbody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.AppendClosure2(0,env, globals));
			}
		}
		
		/// <summary>
		/// Unlike HeadTypeConstructor2.match there is no length or type check, so every exp,
		/// including Compound.nil, yields whatever BindSegmentMatch returns.
		/// </summary>
		public override Flowable match(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentMatch(exp, exp, cframe, env,globals);
		}
		
		/// <summary>
		/// Binds Values to a SegmentAtom over all of exp, ended by Compound.nil; for (a b c),
		/// Values holds all three elements.
		/// </summary>
		public Flowable BindSegmentMatch(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Values, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same registration as the other constructors, with ValueRangeKey as the base symbol and
		/// type set to RPropDeclaration.
		/// </summary>
		public SegmentTypeConstructor(Kablok.Runtime.evaluator.environments.Environment e, Kablok.Runtime.evaluator.Globals g): base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.ValueRangeKey)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure with the ConsClosure flow whose body applies FormFldValidDataArrow to Values
	/// crossAppended with the Object segment; TailTypeConstructor.execbody installs it as ResTo.
	/// </summary>
	[Serializable()]
	public class AppendTailClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		
		public Flowable CollectTailArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindTailSegment(exp, exp, cframe, env,globals);
		}
		
		public Flowable BindTailSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same argument shape as ApplyAppendSegments, with FormFldValidDataArrow as the function;
		/// Values must resolve from env, since the closure frame binds only Object.
		/// </summary>
		public Flowable ApplyAppendTail(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.FormFldValidDataArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Values).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		
		public AppendTailClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// The flatmap callback: label 0 and the Globals in state[0] match the
		/// GenericInternalFunction built in apply.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retexp = null;
			switch (label)
			{
				case 0:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retexp = ApplyAppendTail(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return retexp;
		}
		
		/// <summary>
		/// Same flow and same empty-stream fallback as ConsClosure.apply, with ApplyAppendTail as
		/// the body.
		/// </summary>
		public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retexp = null;
			Flowable vexp = null;
			
			switch (closureid)
			{
				case 0:
					vexp = CollectTailArgs(args, env,globals);
					if (vexp != KStream.theEmptyStream)
					{
						if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
						{
							retexp = ApplyAppendTail(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) vexp.getHead()),globals);
						}
						else
						{
							retexp = vexp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{globals}));
						}
					}
					break;
			}
			if(vexp == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
				{
					retexp = KStream.theEmptyStream;
				}
				else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retexp = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retexp;
		}
		
		/// <summary>
		/// New closure over env with the same closureid; globals is not kept by the constructor, so
		/// null has no effect.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AppendTailClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor named by FormFldValidData that binds any argument list to Values and
	/// installs AppendTailClosure under ResTo.
	/// </summary>
	[Serializable()]
	public class TailTypeConstructor : Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		
		
		/// <summary>
		/// The new instance ends up bound both to functor and, through its constructor, to
		/// RPropDeclaration.
		/// </summary>
		public static Flowable DefineTailConstructor(Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.TailTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Defines ResTo only when env is not initialized; the closure captures this env for its
		/// later lookups.
		/// </summary>
		public override void execbody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.AppendTailClosure(0,env, globals));
			}
		}
		
		/// <summary>
		/// Accepts every exp, with no checks, and returns the frame from BindTailMatch.
		/// </summary>
		public override Flowable match(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindTailMatch(exp, exp, cframe, env,globals);
		}
		
		/// <summary>
		/// Values becomes a SegmentAtom spanning the whole of exp, closed with Compound.nil.
		/// </summary>
		public Flowable BindTailMatch(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Values, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Base symbol FormFldValidData; like the other constructors it sets type to
		/// RPropDeclaration and registers itself in e under that symbol.
		/// </summary>
		public TailTypeConstructor(Kablok.Runtime.evaluator.environments.Environment e, Kablok.Runtime.evaluator.Globals g): base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.FormFldValidData)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration;
			e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.RPropDeclaration, this);
		}
	}
	
	/// <summary>
	/// Closure with the ConsClosure flow whose body applies FormUpshiftArrow to UpShift combined by
	/// crossCons with the Object segment.
	/// </summary>
	[Serializable()]
	public class ConsTailClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		
		public Flowable CollectConsArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindConsSegment(exp, exp, cframe, env,globals);
		}
		
		public Flowable BindConsSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Needs FormUpshiftArrow, UpShift and Object to resolve from env. UpShift goes through
		/// crossCons, in the same position RescueType takes in ConsClosure.
		/// </summary>
		public Flowable ApplyConsTail(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.FormUpshiftArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.UpShift).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.Object).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public int closureid = 0;
		
		public ConsTailClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Label 0 and state[0] as Globals match the GenericInternalFunction built in apply; the
		/// joined environment passes through the static addjoinresult before ApplyConsTail runs.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retexp = null;
			switch (label)
			{
				case 0:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retexp = ApplyConsTail(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return retexp;
		}
		
		/// <summary>
		/// Same two paths and fallback as ConsClosure.apply: a direct ApplyConsTail on the head
		/// frame, or flatmap through call when exp is CallxOperator.
		/// </summary>
		public override Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retexp = null;
			Flowable vexp = null;
			
			switch (closureid)
			{
				case 0:
					vexp = CollectConsArgs(args, env,globals);
					if (vexp != KStream.theEmptyStream)
					{
						if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
						{
							retexp = ApplyConsTail(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) vexp.getHead()),globals);
						}
						else
						{
							retexp = vexp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{globals}));
						}
					}
					break;
			}
			if(vexp == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq.FormSymbols.CallxOperator)
				{
					retexp = KStream.theEmptyStream;
				}
				else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retexp = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retexp;
		}
		
		/// <summary>
		/// Copies closureid onto a new closure over env; the null globals is never stored.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConsTailClosure(this.closureid, env, null);
		}
	}
}
