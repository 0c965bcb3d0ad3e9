/*
 * Matches one-argument forms headed by the AmpId functor against fixed VB name constants,
 * returning the incoming frame on a match and the empty stream otherwise. Each of the seven
 * EvaluateXForm methods first checks the expression with WfeHelper.wfeFunctorCheckExpression
 * against SymbolCatalog.AmpId, then passes the argument list (the cdr) to its paired MatchXForm.
 * That matcher accepts only a list of exactly one element that is equalp to its constant. No
 * bindings are made, so success hands back cframe itself and each form acts as a pass/fail filter
 * on the frame. InterleaveWithPromise combines the seventh form's result with a deferred promise,
 * and the two Forward methods delegate to the fifth and sixth forms.
 */
using System;
using Zenletia.Kablok.Runtime;
using sexp = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using gbls = Zenletia.Kablok.Runtime.evaluator.Globals;
using frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using flow = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using kstream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using matcher = Zenletia.Kablok.Runtime.matcher;
using gbb_namespace = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{	
		/// <summary>
		/// Checks exp against the AmpId functor and, if the check returns an expression, matches
		/// its argument list against VbYesNoCancelName. env and globals are passed along, but the
		/// matcher does not read them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			// The check's result replaces exp, and a null result means no match is tried. The
			// non-null result is cast to Compound below, so a non-compound result here would throw
			// InvalidCastException.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				// Only the cdr, the arguments after the functor, reaches the matcher. For a form
				// of AmpId followed by one atom, the matcher sees the one-element list holding
				// that atom.
				return MatchFirstForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				// The empty stream is the failure value, so a caller combining streams gets no
				// frames from this form.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element that is equalp to VbYesNoCancelName. It binds
		/// nothing, so success yields cframe itself, and it ignores env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			// The negated disjunction succeeds only when exp is not nil, exp.cdr is nil and
			// exp.car is equalp to the name. Testing nil first keeps car and cdr from being read
			// on the empty list. Traced: (N) with N equalp to the name gives cframe, nil gives the
			// empty stream, and (N M) fails on its non-nil cdr.
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbYesNoCancelName )))==false)){
				// The frame is returned as a Flowable, so the unchanged frame stands as the
				// successful result.
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same AmpId check as EvaluateFirstForm, but the argument list is matched against
		/// VbAbortRetryIgnoreName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchSecondForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbAbortRetryIgnoreName. An empty, longer or differing list
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbAbortRetryIgnoreName )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same AmpId check, with the arguments matched against VbOkCancelName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchThirdForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbOkCancelName, returning cframe on success and the empty
		/// stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbOkCancelName )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same AmpId check, with the arguments matched against VbOkOnlyName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchFourthForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbOkOnlyName, using the same nil, cdr and equalp guard as the
		/// other matchers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbOkOnlyName )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the seventh form's result interleaved with a deferred operand. The first operand
		/// is computed now, while the second is wrapped in a promise made from this object, the
		/// selector 57 and the call's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			// promiseFrame holds the same frame reference as cframe and is the frame placed in the
			// promise's argument array.
			frame promiseFrame = cframe;
			flow result = null;
			// Evaluated eagerly, so when the seventh form does not match, the empty stream becomes
			// interleave's first operand.
			result = EvaluateSeventhForm(exp, cframe, env, globals);
			// The promise is cast to Forzable to fit interleave. The delayed call through this
			// object's DelayedCallInterface receives the selector 57 and the array exp, frame,
			// env, globals, so that order must match what the delayed call reads.
			return result.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 57, new object[] { exp, promiseFrame, env, globals })));
		}
		
		/// <summary>
		/// Delegates to EvaluateFifthForm with the same arguments and adds no checks of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFifthForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			return EvaluateFifthForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Delegates to EvaluateSixthForm with the same arguments and adds no checks of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSixthForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			return EvaluateSixthForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same AmpId check, with the arguments matched against VbMsgBoxHelpButtonName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchFifthForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbMsgBoxHelpButtonName, returning cframe on success and the
		/// empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbMsgBoxHelpButtonName )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same AmpId check, with the arguments matched against VbDefaultButton4Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSixthForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchSixthForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbDefaultButton4Name. The list must hold exactly that one
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbDefaultButton4Name )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same AmpId check, with the arguments matched against VbMsgBoxSetForegroundName. Its
		/// result is the eager first operand in InterleaveWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeventhForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.AmpId))!=null){
				return MatchSeventhForm((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element match against VbMsgBoxSetForegroundName, returning cframe on success and the
		/// empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhForm( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  ) {
			
			// Traced: (N) with N equalp to VbMsgBoxSetForegroundName gives cframe, while nil or a
			// list of two or more elements gives the empty stream.
			if((((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp( VbNameMappings.VbMsgBoxSetForegroundName )))==false)){
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
