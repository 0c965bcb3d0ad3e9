/*
 * Matches nested S-expression forms that describe a call and its optional-parameter list,
 * producing a stream of frames: an empty stream means no match, and a returned frame stands for
 * one successful match carrying new bindings. Each Match method checks one form's functor with
 * WfeHelper.wfeFunctorCheckExpression, then hands that form's argument list to a method for its
 * arguments. The head of each list is matched here, and flatmap passes every resulting frame,
 * together with the rest of the list, env and globals, to a GenericInternalFunction chosen by a
 * number. Matched pieces are bound in the frame under SymbolCatalog symbols, such as SymbolX and
 * SymbolY for the dot form and SymbolW, SymbolA and SymbolC for identifiers.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
	
	
	
	public partial class LogicQueryAtom : ClosureAtom
	{
		
		
		/// <summary>
		/// Succeeds with the frame unchanged only when expr equals VbRuntimeNames.After, and binds
		/// nothing.
		/// </summary>
		public Flowable MatchAfter(Sexp expr, Frame cframe, Environment env, Globals globals) {
			
			if (!(expr.equalp(VbRuntimeNames.After)))
			{
				
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// Accepts only a CallType form; a null result from the functor check means the form did
		/// not match, and the form's argument list is passed on to MatchCallArgs3.
		/// </summary>
		public Flowable MatchCall2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				
				return MatchCallArgs3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first argument must be a dot form, checked by MatchDot2 and MatchDotArgs. Internal
		/// function 54 continues each frame that match yields over the remaining arguments, and an
		/// empty argument list fails.
		/// </summary>
		public Flowable MatchCallArgs3(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchDot2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 54, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the head against a parameter-list form, and internal function 53 continues over
		/// the remaining elements; nil fails.
		/// </summary>
		public Flowable MatchCallTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchParamList2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only for a one-element list whose element equals Globals.TRUE, so (TRUE)
		/// matches while (TRUE TRUE) and () fail.
		/// </summary>
		public Flowable MatchTrueArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE))
			{
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchParamList2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				
				return MatchParamListArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first parameter uses the first-parameter rules, a ByVal segment followed by an
		/// identifier bound to SymbolW, and internal function 52 handles the later ones.
		/// </summary>
		public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchFirstOptParam(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 52, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Each list head here uses the middle-parameter rules, whose identifier is bound to
		/// SymbolA instead of SymbolW.
		/// </summary>
		public Flowable MatchParamListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchMiddleOptParam(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 51, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly one remaining element, which must be an optional-parameter form matched
		/// with the last-parameter rules.
		/// </summary>
		public Flowable MatchLastParam(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				return MatchLastOptParam(exp.car, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchLastOptParam(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptParamMarker)) != null)
			{
				
				return MatchLastOptParamArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The identifier is bound to SymbolC, and internal function 50 matches whatever follows it
		/// inside the optional-parameter form.
		/// </summary>
		public Flowable MatchLastOptParamArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchLastParamId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 50, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds SymbolD to the sole element, and lists of zero or several elements fail; the other
		/// BindSymbol methods keep the same one-element rule.
		/// </summary>
		public Flowable BindSymbolDArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolD, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchLastParamId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
			{
				
				return BindSymbolCArg(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSymbolCArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchMiddleOptParam(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptParamMarker)) != null)
			{
				
				return MatchMiddleOptParamArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The identifier is bound through BindSymbolAArg, and internal function 49 handles the
		/// rest of the optional-parameter form.
		/// </summary>
		public Flowable MatchMiddleOptParamArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				return MatchMiddleParamId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 49, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSymbolBArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolB, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchMiddleParamId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
			{
				
				return BindSymbolAArg(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSymbolAArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolA, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchFirstOptParam(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptParamMarker)) != null)
			{
				
				return MatchFirstOptParamArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchFirstOptParamArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			return MatchByValSegment2(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Greedily consumes leading ByVal marker forms as one segment. iseg marks where the
		/// segment starts, and sa, bound under IsByVal before the loop, spans from iseg up to the
		/// first element not yet consumed.
		/// </summary>
		public Flowable MatchByValSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable maybe = null;
			
			// Markers are matched against tempFrame, which lacks the IsByVal binding; cframe holds
			// that binding and is the frame that goes on to MatchFirstParamRest.
			Frame tempFrame = cframe;
			
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsByVal, sa));
			
			while (exp != Compound.nil)
			{
				
				// A non-marker ends the segment without failing the match, and matching continues
				// from that element. With no leading markers the segment is empty.
				if ((maybe = MatchByValElement(exp.car, tempFrame, env, globals)) == KStream.theEmptyStream)
				{
					
					break;
				}
				exp = exp.cdr;
				// When there is one result the loop goes on in place; when there are several,
				// internal function 48 resumes each branch with the advanced list and the same
				// segment start.
				if (maybe.isSingletonStream())
				{
					
					tempFrame = ((Frame) maybe.getHead());
				}
				else
				{
					
					return maybe.flatmap(new GenericInternalFunction(this, 48, new object[]{exp, iseg, env, globals}));
				}
				// For example, with ((ByVal) (Id n) ...), the first pass consumes (ByVal) and
				// moves the end to ((Id n) ...), and the second pass stops at (Id n).
				sa.setEnd(exp);
			}
			// This fails on nil, so a parameter made only of ByVal markers, with no identifier
			// after them, does not match.
			return MatchFirstParamRest(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchByValElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			return MatchByValMarker2(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchFirstParamRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil)
			{
				
				// The identifier after the segment is bound to SymbolW through BindSymbolWArg, and
				// internal function 47 handles any remaining elements.
				return MatchFirstParamId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 47, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSymbolZArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchFirstParamId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
			{
				
				return BindSymbolWArg(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSymbolWArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolW, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchByValMarker2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByValMarker)) != null)
			{
				
				return MatchEmptyArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only when the marker form has no arguments, so (ByVal) matches and (ByVal x)
		/// does not.
		/// </summary>
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp == Compound.nil)
			{
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchDot2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				
				return MatchDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Needs exactly two arguments. For a dot form with arguments p and q, SymbolX is bound to
		/// p and SymbolY to q, while one or three arguments fail.
		/// </summary>
		public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
	}
}
