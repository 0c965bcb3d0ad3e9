/*
 * Tests s-expression trees against fixed shapes and answers with either an extended binding frame
 * or KStream.theEmptyStream, which stands for no match. Functor-shaped patterns are split in two:
 * one method checks the head marker with WfeHelper.wfeFunctorCheckExpression, and a second method
 * receives the argument list (the cdr) and checks arity and elements. Patterns with several
 * arguments match their first argument with a nested matcher and then flatmap the resulting frames
 * into a GenericInternalFunction numbered 20 to 23, which carries the remaining arguments, env and
 * globals. String patterns turn a StringAtom into a character list, strip a fixed prefix one
 * character at a time and bind the rest under SymbolCatalog.IdName. Parameter lists are bound
 * whole under SymbolCatalog.Params.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    public partial class FlowClosure : ClosureAtom
    {
				/// <summary>
				/// Accepts only a list with exactly one element, meaning non-nil with a nil cdr.
				/// Any other length, including the empty list, fails with the empty stream, and the
				/// single element goes on to the string test.
				/// </summary>
				public Flowable MatchLongPrefixedItem(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !( exp .cdr == Compound.nil )))
				{
					return MatchLongPrefixedString( exp .car,  cframe,  env,  globals);
				}
				return KStream.theEmptyStream;
			}


				/// <summary>
				/// A non-string element fails instead of being converted. A StringAtom becomes a
				/// list of its characters so the prefix can be checked one character at a time.
				/// </summary>
				public Flowable MatchLongPrefixedString(Sexp exp, Frame cframe, Environment env, Globals globals){
					if (  exp  is StringAtom )
				{
					return MatchLongPrefixChars( ((StringAtom) exp ).toCharList(),  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Strips a four-character prefix in order. Each step fails if the list is already
				/// exhausted or its head is not equalp to the expected value, so any string shorter
				/// than four characters cannot match. For example, with characters p1 p2 p3 p3 a b,
				/// where pN are the table's values, the list left after the fourth step is (a b).
				/// </summary>
				public Flowable MatchLongPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.LongPrefixFirst ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.LongPrefixSecond ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.LongPrefixThird ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// The fourth step compares with LongPrefixThird again, so the prefix ends with
				// that value twice.
				if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.LongPrefixThird ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// The characters left after the prefix, possibly none, are handed on. A string
				// that is exactly the prefix therefore binds an empty segment.
				return BindLongPrefixRemainder( exp,  exp,  cframe,  env,  globals);
			}


				/// <summary>
				/// Wraps the remaining characters in a SegmentAtom, binds it to IdName and returns
				/// the extended frame itself as the successful match.
				/// </summary>
				public Flowable BindLongPrefixRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
					return  cframe = cframe.addBinding( (( new Binding ( SymbolCatalog.IdName, (Flowable)( new SegmentAtom(exp, Compound.nil )) ) )) );
			}


				/// <summary>
				/// A null result from the functor check means the expression is not an IdMarker
				/// form.
				/// </summary>
				public Flowable MatchTargetId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker) ) != null )
				{
					return MatchTargetIdArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Requires exactly one argument, and it must be equalp to
				/// VisualBasicNameTable.MatchedIdentifier. Because of the ternary, a list longer
				/// than one fails before its first element is compared. On success the frame comes
				/// back unchanged, since this pattern binds nothing.
				/// </summary>
				public Flowable MatchTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || ( exp .cdr != Compound.nil ?true:!exp.car.equalp( VisualBasicNameTable.MatchedIdentifier ) ) ) )
				{
					return  cframe ;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Same head test as MatchTargetId, but for a DotMarker form.
				/// </summary>
				public Flowable MatchDotOnTargetId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker) ) != null )
				{
					return MatchDotOnTargetIdArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Needs at least one argument. The first argument must pass MatchDotTargetId, and
				/// each frame that yields is passed through flatmap to internal function 23
				/// together with the rest of the arguments, env and globals. cframe itself is not
				/// captured, so later steps see it only through those frames.
				/// </summary>
				public Flowable MatchDotOnTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if (  exp  != Compound.nil)
				{
					return ( MatchDotTargetId ( exp .car, cframe, env, globals)).flatmap((( new GenericInternalFunction ( this, 23 , new object[]{ exp .cdr , env, globals}  ) ) ));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// One-element wrapper like MatchLongPrefixedItem, except that the element must be
				/// an IdMarker form rather than a bare string.
				/// </summary>
				public Flowable MatchShortPrefixedIdItem(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !( exp .cdr == Compound.nil )))
				{
					return MatchShortPrefixedId( exp .car,  cframe,  env,  globals);
				}
				return KStream.theEmptyStream;
			}


				public Flowable MatchShortPrefixedId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker) ) != null )
				{
					return MatchShortPrefixedIdArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// The IdMarker form must carry exactly one argument, and that argument is then
				/// required to be a string.
				/// </summary>
				public Flowable MatchShortPrefixedIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !( exp .cdr == Compound.nil )))
				{
					return MatchShortPrefixedString( exp .car,  cframe,  env,  globals);
				}
				return KStream.theEmptyStream;
			}


				public Flowable MatchShortPrefixedString(Sexp exp, Frame cframe, Environment env, Globals globals){
					if (  exp  is StringAtom )
				{
					return MatchShortPrefixChars( ((StringAtom) exp ).toCharList(),  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Short counterpart of MatchLongPrefixChars with three characters:
				/// ShortPrefixFirst, ShortPrefixSecond and ShortPrefixThird, in that order. A
				/// missing or mismatching character at any step fails the whole match.
				/// </summary>
				public Flowable MatchShortPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.ShortPrefixFirst ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.ShortPrefixSecond ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if ( ! (  exp  == Compound.nil  || !exp.car.equalp( VisualBasicNameTable.ShortPrefixThird ) ) )
				{
					 exp  =  exp .cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Whatever follows the three-character prefix, possibly nothing, becomes the bound
				// remainder.
				return BindShortPrefixRemainder( exp,  exp,  cframe,  env,  globals);
			}


				/// <summary>
				/// Builds the same IdName segment binding as BindLongPrefixRemainder, so the long
				/// and short forms leave the same binding shape for later steps.
				/// </summary>
				public Flowable BindShortPrefixRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
					return  cframe = cframe.addBinding( (( new Binding ( SymbolCatalog.IdName, (Flowable)( new SegmentAtom(exp, Compound.nil )) ) )) );
			}


				/// <summary>
				/// Matches the first argument of a DotMarker form for MatchDotOnTargetIdArgs.
				/// </summary>
				public Flowable MatchDotTargetId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker) ) != null )
				{
					return MatchDotTargetIdArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Same test as MatchTargetIdArgs: one argument, equalp to MatchedIdentifier, with
				/// the frame returned unchanged.
				/// </summary>
				public Flowable MatchDotTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || ( exp .cdr != Compound.nil ?true:!exp.car.equalp( VisualBasicNameTable.MatchedIdentifier ) ) ) )
				{
					return  cframe ;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Matches a FuncallMarker form whose first argument is checked by the dot-form
				/// chain below.
				/// </summary>
				public Flowable MatchFuncallOfDot(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FuncallMarker) ) != null )
				{
					return MatchFuncallOfDotArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// The first argument goes through MatchFuncallDot. Surviving frames are flatmapped
				/// into internal function 22 with the remaining arguments, and an empty argument
				/// list fails at once.
				/// </summary>
				public Flowable MatchFuncallOfDotArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if (  exp  != Compound.nil)
				{
					return ( MatchFuncallDot ( exp .car, cframe, env, globals)).flatmap((( new GenericInternalFunction ( this, 22 , new object[]{ exp .cdr , env, globals}  ) ) ));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Has no failure branch: the whole list, even an empty one, is bound under Params
				/// as one segment.
				/// </summary>
				public Flowable MatchFuncallParams(Compound exp, Frame cframe, Environment env, Globals globals){
					return  BindFuncallParams ( exp ,  exp , cframe, env, globals);
			}


				public Flowable BindFuncallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
					return  cframe = cframe.addBinding( (( new Binding ( SymbolCatalog.Params, (Flowable)( new SegmentAtom(exp, Compound.nil )) ) )) );
			}


				/// <summary>
				/// DotMarker head test used inside a FuncallMarker form.
				/// </summary>
				public Flowable MatchFuncallDot(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker) ) != null )
				{
					return MatchFuncallDotArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// The first argument must pass MatchFuncallDotTargetId. Its frames then continue
				/// into internal function 21 with the remaining arguments, env and globals.
				/// </summary>
				public Flowable MatchFuncallDotArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if (  exp  != Compound.nil)
				{
					return ( MatchFuncallDotTargetId ( exp .car, cframe, env, globals)).flatmap((( new GenericInternalFunction ( this, 21 , new object[]{ exp .cdr , env, globals}  ) ) ));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// One-element wrapper whose element must be an IdMarker form.
				/// </summary>
				public Flowable MatchIdItem(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !( exp .cdr == Compound.nil )))
				{
					return MatchId( exp .car,  cframe,  env,  globals);
				}
				return KStream.theEmptyStream;
			}


				public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker) ) != null )
				{
					return BindIdName( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// The IdMarker form must have exactly one argument. Unlike the prefix binders,
				/// that element is bound to IdName as it is, not wrapped in a segment.
				/// </summary>
				public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || !( exp .cdr == Compound.nil )))
				{
					 cframe = cframe.addBinding( ( new Binding ( SymbolCatalog.IdName, (Flowable) exp .car ) ) );
					return  cframe ;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				public Flowable MatchFuncallDotTargetId(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker) ) != null )
				{
					return MatchFuncallDotTargetIdArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Same one-argument MatchedIdentifier test as MatchTargetIdArgs, with no binding
				/// added.
				/// </summary>
				public Flowable MatchFuncallDotTargetIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if ( ! (  exp  == Compound.nil  || ( exp .cdr != Compound.nil ?true:!exp.car.equalp( VisualBasicNameTable.MatchedIdentifier ) ) ) )
				{
					return  cframe ;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// FuncallMarker head test whose first argument is routed through MatchHeadDot
				/// rather than MatchFuncallDot.
				/// </summary>
				public Flowable MatchFuncallHead(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FuncallMarker) ) != null )
				{
					return MatchFuncallHeadArgs( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Needs at least one argument. The first argument is matched by MatchHeadDot, and
				/// its frames continue into internal function 20 with the remaining arguments.
				/// </summary>
				public Flowable MatchFuncallHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals){
					if (  exp  != Compound.nil)
				{
					return ( MatchHeadDot ( exp .car, cframe, env, globals)).flatmap((( new GenericInternalFunction ( this, 20 , new object[]{ exp .cdr , env, globals}  ) ) ));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}


				/// <summary>
				/// Like MatchFuncallParams, this accepts any list and binds all of it under Params.
				/// </summary>
				public Flowable MatchHeadParams(Compound exp, Frame cframe, Environment env, Globals globals){
					return  BindHeadParams ( exp ,  exp , cframe, env, globals);
			}


				public Flowable BindHeadParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
					return  cframe = cframe.addBinding( (( new Binding ( SymbolCatalog.Params, (Flowable)( new SegmentAtom(exp, Compound.nil )) ) )) );
			}


				/// <summary>
				/// Only the head marker is checked here. The DotMarker form's whole argument list
				/// is passed on to MatchSequenceHead.
				/// </summary>
				public Flowable MatchHeadDot(Sexp exp, Frame cframe, Environment env, Globals globals){
					if ((  exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker) ) != null )
				{
					return MatchSequenceHead( ((Compound) exp ).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
}
