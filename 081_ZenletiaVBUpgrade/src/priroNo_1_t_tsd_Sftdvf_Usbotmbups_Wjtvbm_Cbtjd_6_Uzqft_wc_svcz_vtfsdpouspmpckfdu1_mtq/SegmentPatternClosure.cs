/*
 * Matches argument lists against fixed shapes and builds VB-style event-handler method forms from
 * the bindings. EvaluateFormCall and EvaluateGuardedForm accept exactly one argument, check it
 * against the EPair functor and pass its arguments on. AddTwoBindings and BindSingleArgument2 turn
 * a match into a frame binding EventName (plus HandlerDescription in the former).
 * ComposeEvaluation and EvaluateConditional then read those symbols from the environment to
 * assemble a segment holding a private handler method and a blank line. Any shape mismatch returns
 * the empty stream rather than a frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
	#pragma warning disable 108
	public partial class SegmentPatternClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for the unguarded pattern. For exp = (x) it continues with x. For () or (x y) the
		/// length check fails and it returns the empty stream.
		/// </summary>
		public Flowable EvaluateFormCall(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so the resulting frame holds only the bindings
			// added further down.
			Frame cframe = PairFrame.nil;
			// Both tests together mean the list has exactly one element.
			if ((((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))))
			{
				return ExpandFunctorBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Match succeeds only when exp is a form headed by the EPair functor.
		/// </summary>
		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is reassigned to the checker's result. A non-null result is cast to Compound, so
			// the checker must return a compound form there, or the cast throws.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null))
			{
				// The cdr drops the functor and passes only its arguments to the binding step.
				return AddTwoBindings(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two EPair arguments in order. For (a b), EventName gets a and
		/// HandlerDescription gets b. A list of length 1 or 3 returns the empty stream.
		/// </summary>
		public Flowable AddTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				// addBinding's result is assigned back to cframe, so the frame returned below
				// carries both bindings.
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.HandlerDescription, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects env to hold EventName and HandlerDescription, the symbols AddTwoBindings binds.
		/// Each keyword is looked up in env and applied to a list built with crossCons.
		/// </summary>
		public Flowable ComposeEvaluation(Environment env, Globals globals)
		{
			// Segment gets two parts: a Method and a BlankLine with OneValue. The Method's
			// arguments are, in order: the name, built by appending HandleName and EventName;
			// Void; two ByVal parameters; a body; and Private. The parameters are SenderName of
			// Object type and EventParamName, whose user type is HandlerDescription appended with
			// ArgsName. The body is a Seq holding one RaiseEvent: OpenBracket, EventName and
			// CloseBracket are joined into an Id, and sender and event parameter are passed as
			// Ids. The single-element compounds in the ReservedCompoundSlot fields are created on
			// first use and reused after that.
			return env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(CachedConstants.HandleName.crossCons(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply(((CachedConstants.ReservedCompoundSlot03 != null) ? CachedConstants.ReservedCompoundSlot03 : CachedConstants.ReservedCompoundSlot03 = new Compound(CachedConstants.SenderName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply(((CachedConstants.ReservedCompoundSlot02 != null) ? CachedConstants.ReservedCompoundSlot02 : CachedConstants.ReservedCompoundSlot02 = new Compound(CachedConstants.EventParamName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.HandlerDescription).crossCons(CachedConstants.ArgsName.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.RaiseEventKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(CachedConstants.OpenBracket.crossCons(env.lookupVariable(PredefinedSymbols.EventName).crossCons(CachedConstants.CloseBracket.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(((CachedConstants.ReservedCompoundSlot03 != null) ? CachedConstants.ReservedCompoundSlot03 : CachedConstants.ReservedCompoundSlot03 = new Compound(CachedConstants.SenderName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(((CachedConstants.ReservedCompoundSlot02 != null) ? CachedConstants.ReservedCompoundSlot02 : CachedConstants.ReservedCompoundSlot02 = new Compound(CachedConstants.EventParamName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PrivateKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply(((CachedConstants.ReservedCompoundSlot27 != null) ? CachedConstants.ReservedCompoundSlot27 : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Single-argument variant that binds no HandlerDescription. For (a), EventName gets a. Any
		/// other length returns the empty stream.
		/// </summary>
		public Flowable BindSingleArgument2(Compound exp, Environment env, Globals globals)
		{
			// Fresh empty frame, so the only binding in the result is EventName.
			Frame cframe = PairFrame.nil;
			if ((((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Produces output only when DoesItMap is true for EventName. Otherwise it returns
		/// Globals.TRUE and builds nothing.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			// The head of DoesItMap's result is compared with Globals.FALSE, so any other head
			// counts as true. The built form has the same layout as ComposeEvaluation's, with two
			// differences. GetMappedName(EventName) replaces EventName in both the method name and
			// the RaiseEvent target. GetArgsType(EventName) supplies the second parameter's user
			// type, so HandlerDescription is not read here.
			return ((env.lookupVariable(PredefinedSymbols.DoesItMap).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(CachedConstants.HandleName.crossCons(env.lookupVariable(PredefinedSymbols.GetMappedName).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply(((CachedConstants.ReservedCompoundSlot03 != null) ? CachedConstants.ReservedCompoundSlot03 : CachedConstants.ReservedCompoundSlot03 = new Compound(CachedConstants.SenderName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply(((CachedConstants.ReservedCompoundSlot02 != null) ? CachedConstants.ReservedCompoundSlot02 : CachedConstants.ReservedCompoundSlot02 = new Compound(CachedConstants.EventParamName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.GetArgsType).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.RaiseEventKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(CachedConstants.OpenBracket.crossCons(env.lookupVariable(PredefinedSymbols.GetMappedName).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil), null, globals).crossCons(CachedConstants.CloseBracket.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(((CachedConstants.ReservedCompoundSlot03 != null) ? CachedConstants.ReservedCompoundSlot03 : CachedConstants.ReservedCompoundSlot03 = new Compound(CachedConstants.SenderName, Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(((CachedConstants.ReservedCompoundSlot02 != null) ? CachedConstants.ReservedCompoundSlot02 : CachedConstants.ReservedCompoundSlot02 = new Compound(CachedConstants.EventParamName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PrivateKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply(((CachedConstants.ReservedCompoundSlot27 != null) ? CachedConstants.ReservedCompoundSlot27 : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals) : Globals.TRUE);
		}
		/// <summary>
		/// Same one-element test as EvaluateFormCall, but it continues with ExpandGuardedBody.
		/// </summary>
		public Flowable EvaluateGuardedForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))))
			{
				return ExpandGuardedBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same EPair check as ExpandFunctorBody. The arguments go to BindPairToFrame with the
		/// caller's frame, not to AddTwoBindings.
		/// </summary>
		public Flowable ExpandGuardedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null))
			{
				return BindPairToFrame(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				// A form not headed by EPair yields the empty stream, as in ExpandFunctorBody.
				return KStream.theEmptyStream;
			}
		}
	}
}
