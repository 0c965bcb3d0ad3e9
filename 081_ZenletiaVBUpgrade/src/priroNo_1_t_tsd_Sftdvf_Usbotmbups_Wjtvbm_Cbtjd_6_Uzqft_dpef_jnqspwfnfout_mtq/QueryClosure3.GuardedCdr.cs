/*
 * Matches parsed expression trees against fixed shapes of functor-tagged lists and threads a
 * binding frame through the checks. Each matcher first confirms the head functor with
 * WfeHelper.wfeFunctorCheckExpression. It then walks the argument list with car and cdr, adding
 * bindings such as Arg1, Arg2, X or Rest to the frame. A result is the frame on success or
 * KStream.theEmptyStream on no match; when a sub-match yields several frames, it is a flatmap
 * carrying the unmatched tail, env and globals into a numbered GenericInternalFunction.
 * EvaluateTruthTest and CheckAllSatisfy instead read InnerCollectionKeyType from env and turn a
 * numeric-type test into Globals.TRUE or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class QueryClosure3:ClosureAtom
	{
		public Flowable EvaluateGuardedCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    // A non-null result means the head is AmpId and the value is a Compound whose cdr is
		    // the argument list; null means another functor and yields no match.
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))!=null)
		    {
		      return ValidateSingleArgument(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ValidateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Succeeds only for a list of exactly one element equal to VbNameMappings.AddName:
		    // (AddName) passes, while () and (AddName x) fail. The frame comes back unchanged, so
		    // this is a pure test.
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbNameMappings.AddName)))
		    {
		      return cframe;
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable EvaluateTruthTest(Environment env, Globals globals)
		{
		    // Takes the head of the InnerCollectionKeyType binding and tests it from the empty
		    // frame PairFrame.nil, so no caller bindings take part.
		    Sexp exp=env.lookupVariable(SymbolCatalog.InnerCollectionKeyType).getHead();
		    Flowable val=null;
		    // The empty stream means the value is not of VbNumericType and gives FALSE; any frame
		    // gives TRUE.
		    if ((val=CheckIsType(exp,PairFrame.nil,env,globals))==KStream.theEmptyStream)
		    {
		      return Globals.FALSE;
		    }
		    return Globals.TRUE;
		}
		public Flowable CheckIsType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    // On success the given frame passes through unchanged.
		    if (!AMHelper.isType(SymbolCatalog.VbNumericType,expr,env,globals))
		    {
		      return KStream.theEmptyStream;
		    }
		    return cframe;
		}
		public Flowable EvaluateArgsWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall))!=null)
		    {
		      return FlatmapOperands(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable FlatmapOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp!=Compound.nil)
		    {
		      // The first argument must be an AmpDot form; each frame it yields is given by
		      // flatmap, with the remaining arguments, to the function built with number 5.
		      Flowable val=EvaluateSecondOperand(exp.car,cframe,env,globals);
		      QueryClosure3 obj=this;
		      int i=5;
		      // The order is remaining arguments, env, globals; flatmap supplies the frame per
		      // element.
		      object[] parms=new object[3];
		      parms[0]=exp.cdr;
		      parms[1]=env;
		      parms[2]=globals;
		      return val.flatmap(new GenericInternalFunction(obj,i,parms));
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ChainOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp!=Compound.nil)
		    {
		      // Same chaining as FlatmapOperands, but the first argument must be an AmpParamList
		      // form and the continuation number is 4.
		      Flowable val=EvaluateOperandList(exp.car,cframe,env,globals);
		      QueryClosure3 obj=this;
		      int i=4;
		      object[] parms=new object[3];
		      parms[0]=exp.cdr;
		      parms[1]=env;
		      parms[2]=globals;
		      return val.flatmap(new GenericInternalFunction(obj,i,parms));
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable RunSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    // Binds Rest to a segment running from exp to nil, so it covers every remaining
		    // element; for (a b), Rest is the segment a b. An empty list still succeeds, with an
		    // empty segment.
		    return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateOperandList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList))!=null)
		    {
		      return BindFirstTwoOperands(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable BindFirstTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // At least two arguments are required, the first bound to Arg1 and the second to Arg2.
		    // For example, (p q (AmpDefaultValue)) binds Arg1=p and Arg2=q and leaves one item for
		    // the loop.
		    if (exp!=Compound.nil)
		    {
		      cframe=cframe.addBinding(new Binding(SymbolCatalog.Arg1,exp.car));
		      exp=exp.cdr;
		    }
		    else return KStream.theEmptyStream;
		    if (exp!=Compound.nil)
		    {
		      cframe=cframe.addBinding(new Binding(SymbolCatalog.Arg2,exp.car));
		      exp=exp.cdr;
		    }
		    else return KStream.theEmptyStream;
		    // The tail is passed as both exp and iseg, so iseg marks where the loop began.
		    return EvaluateUntilEmpty(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateUntilEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Flowable val=null;
		    Frame lastframe=cframe;
		    // Walks the tail item by item, feeding each item's single result frame into the next
		    // item's check.
		    while (exp!=Compound.nil)
		    {
		      // A failing item ends the loop with exp still non-nil, so ReturnFrameIfNil yields
		      // the empty stream and one bad item fails the whole list.
		      if ((val=EvaluateOperand(exp.car,lastframe,env,globals))!=KStream.theEmptyStream)
		      {
		        exp=exp.cdr;
		        // A single frame lets the loop carry on in place without building a stream.
		        if (val.isSingletonStream())
		        {
		          lastframe=(Frame) val.getHead();
		        }
		        else
		        {
		          // Several frames: exp has already moved past the current item, so the remaining
		          // items, iseg, env and globals go into the function numbered 3, which flatmap
		          // applies to each frame.
		          return val.flatmap(new GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
		        }
		      }
		      else return ReturnFrameIfNil(exp,cframe,env,globals);
		    }
		    return ReturnFrameIfNil(exp,cframe,env,globals);
		}
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return EvaluateNilTest(exp,cframe,env,globals);
		}
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp==Compound.nil)
		    {
		      return cframe;
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable EvaluateNilTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    // Each trailing item must be an AmpDefaultValue form with no arguments:
		    // (AmpDefaultValue) passes and (AmpDefaultValue x) fails.
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue))!=null)
		    {
		      return ReturnFrameIfEmpty(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp==Compound.nil)
		    {
		      return cframe;
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable EvaluateSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot))!=null)
		    {
		      return BindOperandPair(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp!=Compound.nil)
		    {
		      // Needs exactly two arguments: the first is bound to X and the second must be (AmpId
		      // AddName). (AmpDot v (AmpId AddName)) binds X=v, while (AmpDot v) or a third
		      // argument fails.
		      cframe=cframe.addBinding(new Binding(SymbolCatalog.X,exp.car));
		      exp=exp.cdr;
		    }
		    else return KStream.theEmptyStream;
		    // Rejects a missing or extra second argument before the nested AmpId check runs.
		    if (exp==Compound.nil || exp.cdr!=Compound.nil)
		    {
		      return KStream.theEmptyStream;
		    }
		    return EvaluateTailOperand(exp.car,cframe,env,globals);
		}
		public Flowable EvaluateTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))!=null)
		    {
		      return ReturnFrameIfSingle(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Same one-element AddName test as ValidateSingleArgument.
		    if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbNameMappings.AddName)))
		    {
		      return cframe;
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable CheckAllSatisfy(Environment env, Globals globals)
		{
		    // Same lookup as EvaluateTruthTest, but CheckSatisfiesPredicate inverts the test.
		    Sexp exp=env.lookupVariable(SymbolCatalog.InnerCollectionKeyType).getHead();
		    Flowable val=null;
		    if ((val=CheckSatisfiesPredicate(exp,PairFrame.nil,env,globals))==KStream.theEmptyStream)
		    {
		      return Globals.FALSE;
		    }
		    return Globals.TRUE;
		}
		public Flowable CheckSatisfiesPredicate(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    // Inverts TestIsType: a numeric value gives the empty stream and so FALSE, and a
		    // non-numeric one passes the frame and so TRUE.
		    if (!(TestIsType(expr,cframe,env,globals)==KStream.theEmptyStream))
		    {
		      return KStream.theEmptyStream;
		    }
		    else return cframe;
		}
		public Flowable TestIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!AMHelper.isType(SymbolCatalog.VbNumericType,exp,env,globals))
		    {
		      return KStream.theEmptyStream;
		    }
		    return cframe;
		}
		public Flowable EvaluateBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall))!=null)
		    {
		      return ChainBodyStep2(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ChainBodyStep2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp!=Compound.nil)
		    {
		      // Each frame from MatchPatternTwo continues with the remaining arguments through the
		      // function numbered 2.
		      Flowable val=MatchPatternTwo(exp.car,cframe,env,globals);
		      QueryClosure3 obj=this;
		      int i=2;
		      object[] parms=new object[3];
		      parms[0]=exp.cdr;
		      parms[1]=env;
		      parms[2]=globals;
		      return val.flatmap(new GenericInternalFunction(obj,i,parms));
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable ChainBodyStep1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp!=Compound.nil)
		    {
		      // The first argument must be an AmpParamList form, and the continuation number is 1.
		      Flowable val=EvaluateHeadOperand(exp.car,cframe,env,globals);
		      QueryClosure3 obj=this;
		      int i=1;
		      object[] parms=new object[3];
		      parms[0]=exp.cdr;
		      parms[1]=env;
		      parms[2]=globals;
		      return val.flatmap(new GenericInternalFunction(obj,i,parms));
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable RunBodySequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return BindBodySegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    // Binds Rest to every remaining element, as BindSegment does.
		    return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable EvaluateHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList))!=null)
		    {
		      return BindHeadOperand(((Compound) exp).cdr,cframe,env,globals);
		    }
		    else return KStream.theEmptyStream;
		}
		public Flowable BindHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Only Arg1 is required here; the rest, of any length including zero, goes to the
		    // loop.
		    if (exp!=Compound.nil)
		    {
		      cframe=cframe.addBinding(new Binding(SymbolCatalog.Arg1,exp.car));
		      exp=exp.cdr;
		    }
		    else return KStream.theEmptyStream;
		    return EvaluateBodyLoop(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateBodyLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Flowable val=null;
		    Frame lastframe=cframe;
		    while (exp!=Compound.nil)
		    {
		      // Each item is checked by MatchPatternOne from the previous item's frame, with the
		      // same failure, single-frame and flatmap handling as EvaluateUntilEmpty, using
		      // continuation number 0.
		      if ((val=EvaluateBodyItem(exp.car,lastframe,env,globals))!=KStream.theEmptyStream)
		      {
		        exp=exp.cdr;
		        if (val.isSingletonStream())
		        {
		          lastframe=(Frame) val.getHead();
		        }
		        else
		        {
		          return val.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
		        }
		      }
		      else return ReturnFrameIfBodyDone(exp,cframe,env,globals);
		    }
		    return ReturnFrameIfBodyDone(exp,cframe,env,globals);
		}
		public Flowable EvaluateBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return MatchPatternOne(exp,cframe,env,globals);
		}
		public Flowable ReturnFrameIfBodyDone(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // A nil list means every item matched; a non-nil list means the loop stopped early.
		    if (exp==Compound.nil)
		    {
		      return cframe;
		    }
		    else return KStream.theEmptyStream;
		}
	}

}
