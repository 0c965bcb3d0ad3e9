/*
 * Matches parsed s-expressions against fixed patterns inside a stream-based rule evaluator. On
 * success a method returns the incoming frame itself, since a Frame is a Flowable. On failure it
 * returns KStream.theEmptyStream, and no method here builds a new frame. Form methods ask
 * WfeHelper.wfeFunctorCheckExpression whether an expression is headed by IdSymbol or DotSymbol,
 * then pass its cdr, the argument list, to an Args or Chain method. Args methods demand exactly
 * one argument equal to a VbConstantMappings constant. Chain methods test the first argument and
 * flatmap each surviving frame into a numbered GenericInternalFunction continuation that receives
 * the remaining arguments, env and globals.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq { 
	public partial class StreamClosure:ClosureAtom {
		public  Flowable CheckLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The result of the helper is assigned back to exp so that, when it is not null, its
			// cdr can be read as the argument list; a null result means the form is not
			// IdSymbol-headed and nothing matches.
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckLeadingArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckLeadingArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Passes only for a one-element list whose element equalp LvwColumnCenter. For (c),
			// with c equal to that constant, the frame comes back unchanged. An empty list fails
			// the nil test, and (c d) fails because its cdr is not nil.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnCenter))){
				// The frame is returned as it is, because matching a constant adds no bindings.
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckPairedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckPairedArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckPairedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same one-argument shape as CheckLeadingArgs, but the argument must equal
			// ListColumnAlignmentConstants.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckBoundForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// DotSymbol-headed forms are not checked as a single argument; their argument list is
			// walked by ChainBoundArgs.
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=null){
				return ChainBoundArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ChainBoundArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list gives the empty stream, so a DotSymbol form needs at least
			// one argument.
			if(exp!=Compound.nil){
				// The head must be an IdSymbol form wrapping MsComCtlLib, as tested by
				// CheckFirstElement.
				Flowable f=CheckFirstElement(exp.car, cframe, env, globals);
				GenericInternalFunction next=new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals});
				// flatmap hands each frame that passed the head check to continuation 16, which
				// gets the tail, env and globals; the tail is never examined when the head fails.
				return f.flatmap(next);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckSingleArgForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires a list of exactly one element, which CheckSingleElement must accept as an
			// IdSymbol form around LvwColumnCenter.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				return CheckSingleElement(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckNullaryArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckNullaryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same test as CheckLeadingArgs and CheckRestArgs: one argument equal to
			// LvwColumnCenter.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnCenter))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckNamedArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckNamedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts one argument equal to MsComCtlLib, so CheckFirstElement matches only an
			// IdSymbol form wrapping that constant.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckRestForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckRestArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckRestArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnCenter))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Offers two alternative result streams for the same exp: an immediate one from
		/// CheckMarkerSymbol and a deferred one described by promise number 15. interleave combines
		/// them, so results can come from either branch.
		/// </summary>
		public  Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The promise captures this entry frame; cframe is not reassigned before the promise
			// is built, so both names refer to the same frame.
			Frame savedFrame=cframe;
			Flowable markerStream=null;
			markerStream=CheckMarkerSymbol(exp, cframe, env, globals);
			Flowable stream=markerStream;
			return stream.interleave(new GenericPromise(this, 15, new object[]{exp, savedFrame, env, globals}));
		}
		/// <summary>
		/// Each Dispatch method forwards all four arguments unchanged to one pattern method and
		/// adds no check of its own.
		/// </summary>
		public  Flowable DispatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckMarkedForm(exp, cframe, env, globals);
		}
		public  Flowable DispatchLeading(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return CheckTripleForm(exp, cframe, env, globals);
		}
		public  Flowable DispatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpandSecondForm(exp, cframe, env, globals);
		}
		public  Flowable DispatchPaired(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ResolveTailForm(exp, cframe, env, globals);
		}
		public  Flowable CheckMarkerSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Compares the whole expression, not a form's argument, with OneValue; any other
			// expression yields the empty stream.
			if(!exp.equalp(VbConstantMappings.OneValue)){
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public  Flowable CheckMarkedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The marked pattern is a DotSymbol form whose argument list ChainMarkedArgs walks.
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=null){
				return ChainMarkedArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ChainMarkedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil)){
				// The first argument must itself be a DotSymbol form, accepted by CheckDoubleForm;
				// surviving frames go to continuation 11 with the remaining arguments.
				Flowable f=CheckDoubleForm(exp.car, cframe, env, globals);
				GenericInternalFunction next=new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals});
				return f.flatmap(next);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckSingleMarkedForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element, which must be an IdSymbol form around LvwColumnRight.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				return CheckMarkedElement(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckMarkedElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckMarkedArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckMarkedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts a single argument equal to LvwColumnRight, the same test CheckTripleArgs
			// applies.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnRight))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=null){
				return ChainDoubleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ChainDoubleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil)){
				// Inside the nested DotSymbol form, the head must be an IdSymbol form around
				// MsComCtlLib; continuation 10 then receives the rest.
				Flowable f=CheckDoubleTail(exp.car, cframe, env, globals);
				GenericInternalFunction next=new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals});
				return f.flatmap(next);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element, checked as an IdSymbol form around
			// ListColumnAlignmentConstants.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				return CheckDoubleElement(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckDoubleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckDoubleTailArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDoubleTailArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same one-argument MsComCtlLib test as CheckNamedArgs.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckTripleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A DotSymbol form whose arguments ChainTripleArgs walks; a form with no arguments
			// fails there.
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=null){
				return ChainTripleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ChainTripleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil)){
				// The head is handed to ExpandFirstForm, and every frame it yields flows to
				// continuation 9 together with the remaining arguments.
				Flowable f=ExpandFirstForm(exp.car, cframe, env, globals);
				GenericInternalFunction next=new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals});
				return f.flatmap(next);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckTripleSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			// A one-element list only; the element must be an IdSymbol form around LvwColumnRight.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				return CheckTripleElement(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckTripleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=null){
				return CheckTripleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public  Flowable CheckTripleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnRight))){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
