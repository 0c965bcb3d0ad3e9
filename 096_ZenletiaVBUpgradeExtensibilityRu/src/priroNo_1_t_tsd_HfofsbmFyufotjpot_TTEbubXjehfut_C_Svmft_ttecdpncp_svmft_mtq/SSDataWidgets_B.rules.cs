/*
 * Installs matching properties in a Kablok environment, and supplies one property that recognizes
 * a call on a member named SuspendBindingNotifications. BindingRuleFile.initialize binds the
 * properties to symbols from CoreSymbols. SuspendBindingProperty.smatch passes the expression down
 * a chain of check methods for %call, %dot and %id. Each check strips one layer and returns the
 * empty stream when the shape does not fit, or the current frame when the shape fits. When a step
 * yields several frames, it continues through flatmap with a GenericInternalFunction, which
 * re-enters through call with a label.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Svmft_ttecdpncp_svmft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime;

	/// <summary>
	/// Symbols fetched once from SymbolTable when the type initializes; the matcher compares
	/// against CallMarker, DotMarker and IdMarker, while the property and marker symbols are used
	/// as binding names.
	/// </summary>
	[Serializable]
	public class CoreSymbols
	{
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom LoopStart = SymbolTable.getSymbol("loop-start");
		public static SymbolAtom LoopEnd = SymbolTable.getSymbol("loop-end");
		public static SymbolAtom InnerBlockStart = SymbolTable.getSymbol("inner-block-start");
		public static SymbolAtom InnerBlockEnd = SymbolTable.getSymbol("inner-block-end");
		public static SymbolAtom AddCall = SymbolTable.getSymbol("add-call");
		public static SymbolAtom ForEachMarker = SymbolTable.getSymbol("%for-each");
		public static SymbolAtom DoMarker = SymbolTable.getSymbol("%do");
		public static SymbolAtom ForMarker = SymbolTable.getSymbol("%for");
		public static SymbolAtom WhileMarker = SymbolTable.getSymbol("%while");
		public static SymbolAtom DisableBindingNotificationProp = SymbolTable.getSymbol("-disable-binding-notification-prop");
		public static SymbolAtom End = SymbolTable.getSymbol("end");
		public static SymbolAtom Loop = SymbolTable.getSymbol("loop");
		public static SymbolAtom ParamMarker = SymbolTable.getSymbol("%param");
		public static SymbolAtom ComboRef = SymbolTable.getSymbol("combo-ref");
		public static SymbolAtom PreLoopStat = SymbolTable.getSymbol("pre-loop-stat");
		public static SymbolAtom Start = SymbolTable.getSymbol("start");
		public static SymbolAtom SeqMarker = SymbolTable.getSymbol("%seq");
		public static SymbolAtom Tuple = SymbolTable.getSymbol("tuple");
		public static SymbolAtom RestCall = SymbolTable.getSymbol("rest-call");
		public static SymbolAtom DotMarker = SymbolTable.getSymbol("%dot");
		public static SymbolAtom DsRef = SymbolTable.getSymbol("ds-ref");
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("%id");
		public static SymbolAtom CallExplicitMarker = SymbolTable.getSymbol("%call-explicit");
		public static SymbolAtom CallMarker = SymbolTable.getSymbol("%call");
		public static SymbolAtom Call = SymbolTable.getSymbol("call");
		public static SymbolAtom GetUltraComboAddCallProp = SymbolTable.getSymbol("get-ultra-combo-add-call-prop");
	}
	/// <summary>
	/// Succeeds only on a %call whose first argument is a %dot form ending in an %id naming
	/// SuspendBindingNotifications; any further arguments are accepted.
	/// </summary>
	[Serializable]
	public class SuspendBindingProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Continuation entry for GenericInternalFunction, where arg is the frame from the previous
		/// step. Label 1 resumes after the dot form, with state {remaining args, env, globals}.
		/// Label 0 resumes the argument loop, with state {remaining args, whole segment, env,
		/// globals}. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch(label)
			{
				case 1:
					value = EvaluateAllArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					value = EvaluateArgumentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return value;
		}
		
		/// <summary>
		/// Registers itself in env under DisableBindingNotificationProp, so constructing an
		/// instance is enough to install it, as initialize does.
		/// </summary>
		public SuspendBindingProperty(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = CoreSymbols.DisableBindingNotificationProp;
			this.env.defineVariable(CoreSymbols.DisableBindingNotificationProp, this);
		}
		
		/// <summary>
		/// Starts from the empty frame PairFrame.nil; the result is that frame on a match and the
		/// empty stream otherwise.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			match = EvaluateCallForm(exp, cframe, env, globals);
			return match;
		}
		
		public Flowable EvaluateCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper gives null when the functor is not %call; taking cdr of its result drops
			// the functor and leaves the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CoreSymbols.CallMarker)) != null)
			{
				return EvaluateCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A call with no arguments cannot hold the dot form, so it fails.
			if(exp != Compound.nil)
			{
				Flowable s = EvaluateDotForm(exp.car, cframe, env, globals);
				// Each frame produced by the first argument continues, through call label 1, with
				// the remaining arguments.
				return s.flatmap(new GenericInternalFunction(this, 1, new object [] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAllArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateArgumentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the arguments with a running frame. A singleton result is unwrapped and the loop
		/// goes on in place. A result with several frames goes to flatmap, which re-enters here
		/// through label 0 once per frame with the rest of the list. iseg is carried along
		/// unchanged.
		/// </summary>
		public Flowable EvaluateArgumentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable s = null;
			Frame aux = cframe;
			while(exp != Compound.nil)
			{
				// CurrentFrame hands back the frame it was given, so every argument is accepted
				// without inspection.
				if((s = CurrentFrame(exp.car, aux, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (s.isSingletonStream())
					{
					    aux = (Frame) s.getHead();
					    continue;
					}
					return s.flatmap(new GenericInternalFunction(this, 0, new object [] {exp, iseg, env, globals}));
				}
				else
				{
					// exp is not nil at this point, so FrameAtEnd yields the empty stream.
					return FrameAtEnd(exp, cframe, env, globals);
				}
			}
			
			// Reached with exp nil, so FrameAtEnd returns cframe.
			return FrameAtEnd(exp, cframe, env, globals);
		}
		
		public Flowable CurrentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable FrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CoreSymbols.DotMarker)) != null)
			{
				return EvaluateDotTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands after %dot: the first is skipped unchecked and the second
		/// must be the %id form. For example, (x (%id ...)) passes, while (x) or (x y z) give the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateDotTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateIdForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateIdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CoreSymbols.IdMarker)) != null)
			{
				return MatchSuspendBindingCall(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSuspendBindingCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a one-element id list whose element is equalp to the
			// SuspendBindingNotifications string atom; the frame passes through unchanged.
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(BindingNames.SuspendBindingNotifications))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// String atoms for identifier comparison; of these, only SuspendBindingNotifications is read
	/// in this file.
	/// </summary>
	[Serializable]
	public class BindingNames
	{
		public static StringAtom ResumeBindingNotifications = new StringAtom("ResumeBindingNotifications");
		public static StringAtom SuspendBindingNotifications = new StringAtom("SuspendBindingNotifications");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom RowsName = new StringAtom("Rows");
		public static Compound EmptyCompoundCache = null;
		public static Compound SecondCompoundCache = null;
	}
	[Serializable]
	public class BindingRuleFile : FileBase
	{
		/// <summary>
		/// Installs three properties in env: an m4 built with 0 under GetUltraComboAddCallProp, a
		/// SuspendBindingProperty that defines itself, and an m4 built with 1 under SeqMarker.
		/// forceAllSolutions is called on each result. Always returns 1.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			env.defineVariable(CoreSymbols.GetUltraComboAddCallProp, new m4(0, env, globals)).forceAllSolutions();
			new SuspendBindingProperty(env, globals).forceAllSolutions();
			env.defineVariable(CoreSymbols.SeqMarker, new m4(1, env, globals)).forceAllSolutions();
			return 1;
		}
	}
}
