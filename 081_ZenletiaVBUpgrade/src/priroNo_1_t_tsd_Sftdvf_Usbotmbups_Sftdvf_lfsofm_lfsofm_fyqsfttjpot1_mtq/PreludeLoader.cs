/*
 * Sets up a runtime environment at load time and supplies a closure that matches a cast-shaped
 * expression. PreludeLoader.initialize runs BuildStartFlowable first, then builds or defines a
 * long series of pattern and primitive objects against the same env and globals, forcing every
 * resulting stream before it returns 1. BuildStartFlowable binds a few variables in env and
 * applies whatever is bound to Segment. OperatorTokens holds shared static atoms for operator
 * text, parentheses, an empty string and the integer one. PatternClosure, with closure id 0,
 * matches its single argument against the cast symbol, binds the last remaining element to
 * ToTypeSymbol and the elements before it to S0Symbol, and then looks ToTypeSymbol up in env
 * extended with that frame; promise and function labels carry the search between its methods.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq{using System;using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq;using Zenletia.Kablok.Runtime.evaluator.environments;using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser.sexpressions;[Serializable]public class OperatorTokens{
/// <summary>
/// These are public static, non-readonly fields shared by all users. Most operator texts carry a
/// leading and a trailing space; NullAtom, OpenParen, CloseParen, ShiftRightOperator and
/// EmptyString do not.
/// </summary>
public static StringAtom NullAtom=new StringAtom("NULL");
public static StringAtom DivideOperator=new StringAtom(" / ");
public static StringAtom MultiplyOperator=new StringAtom(" * ");
public static IntegerAtom OneAtom=new IntegerAtom(1);
public static StringAtom SubtractOperator=new StringAtom(" - ");
public static StringAtom AddOperator=new StringAtom(" + ");
public static StringAtom OrElseOperator=new StringAtom(" OrElse ");
public static StringAtom OrOperator=new StringAtom(" OR ");
public static StringAtom AndOperator=new StringAtom(" AND ");
public static StringAtom AndAlsoOperator=new StringAtom(" AndAlso ");
public static StringAtom NotOperator=new StringAtom(" NOT ");
public static StringAtom BitXorOperator=new StringAtom(" BitXor ");
public static StringAtom BitOrOperator=new StringAtom(" BitOr ");
public static StringAtom CloseParen=new StringAtom(")");
public static StringAtom BitAndOperator=new StringAtom(" BitAnd ");
public static StringAtom OpenParen=new StringAtom("(");
public static StringAtom BitNotOperator=new StringAtom(" BitNOT ");
public static StringAtom ShiftRightOperator=new StringAtom(">>");
/// <summary>
/// BuildStartFlowable binds this atom to ParserSymbols.DeffIdentation.
/// </summary>
public static StringAtom EmptyString=new StringAtom("");
public static Compound DefaultCompound=null;
}
/// <summary>
/// Declares no fields of its own; everything it touches lives in the env and globals passed to
/// initialize.
/// </summary>
[Serializable]public class PreludeLoader:FileBase{
/// <summary>
/// BuildStartFlowable runs first, so the variables it defines are in env before any later object is
/// built against it. Each expression is followed by forceAllSolutions, which drives its stream to
/// completion here.
/// </summary>
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
(                   BuildStartFlowable(env,globals)).forceAllSolutions();
(                   (Sexp)(new TypePredicatePattern(env,globals))).forceAllSolutions();
(                   (Sexp)(new SegmentPattern(env,globals))).forceAllSolutions();
(                   (Sexp)(new ExpressionMatcher(env,globals))).forceAllSolutions();
(                   (Sexp)(new PropertyForm(env,globals))).forceAllSolutions();
                    // Each Define, Create or Register call pairs one ParserSymbols entry with the
                    // shared env and globals, and its stream is forced at once. ParserSymbols.New
                    // is passed twice, to ClosurePrimitives.Define and then to
                    // PatternMatcher.DefinePatternMatcher.
                    PairPattern.DefinePairPattern(ParserSymbols.ShiftRight, env, globals).forceAllSolutions();SinglePattern.DefineSinglePattern(ParserSymbols.BitNot, env, globals).forceAllSolutions();SegmentPattern2.DefineSegmentPattern(ParserSymbols.BitAnd, env, globals).forceAllSolutions();PairPatternConstructor.DefinePairPattern(ParserSymbols.BitOr, env, globals).forceAllSolutions();ListPatternConstructor.DefineListPattern(ParserSymbols.BitXor, env, globals).forceAllSolutions();SingleElementPatternType.Create(ParserSymbols.Not, env, globals).forceAllSolutions();ListPatternType.Create(ParserSymbols.AndAlso, env, globals).forceAllSolutions();SegmentPatternType.Create(ParserSymbols.And, env, globals).forceAllSolutions();SecondaryPatternConstructor.DefineSecondary(ParserSymbols.Or, env, globals).forceAllSolutions();TypePrimitives.Define(ParserSymbols.Equality, env, globals).forceAllSolutions();PredicatePrimitives.Define(ParserSymbols.Less, env, globals).forceAllSolutions();ConversionPrimitives.Define(ParserSymbols.Greater, env, globals).forceAllSolutions();ThirdPairConstructor.DefineConstructor(ParserSymbols.LessOrEqual, env, globals).forceAllSolutions();SecondPairConstructor.DefineConstructor(ParserSymbols.GreaterOrEqual, env, globals).forceAllSolutions();PairConstructor.DefineConstructor(ParserSymbols.NotEqual, env, globals).forceAllSolutions();SingleArgumentConstructor.DefineConstructor(ParserSymbols.PostRescueExpression, env, globals).forceAllSolutions();PairConstructor2.DefineConstructor(ParserSymbols.Add, env, globals).forceAllSolutions();SequenceConstructor.DefineConstructor(ParserSymbols.Subtract, env, globals).forceAllSolutions();PairMatchConstructor.Define(ParserSymbols.Multiply, env, globals).forceAllSolutions();ListMatchConstructor.Define(ParserSymbols.Divide, env, globals).forceAllSolutions();SequencePatternConstructor.DefineSequencePattern(ParserSymbols.AddSimp, env, globals).forceAllSolutions();SegmentPatternConstructor.DefineSegmentPattern(ParserSymbols.SubtractSimp, env, globals).forceAllSolutions();TimePrimitives.Define(ParserSymbols.MultiplySimp, env, globals).forceAllSolutions();ThreadPrimitives.Define(ParserSymbols.DivideSimp, env, globals).forceAllSolutions();RepeatTypeConstructor.Register(ParserSymbols.Concat, env, globals).forceAllSolutions();SegmentTypeConstructor.Register(ParserSymbols.Funcall, env, globals).forceAllSolutions();TripleTypeConstructor.Register(ParserSymbols.Question, env, globals).forceAllSolutions();SpecialFormPrimitives.Define(ParserSymbols.Unknown, env, globals).forceAllSolutions();ClosurePrimitives.Define(ParserSymbols.New, env, globals).forceAllSolutions();PatternMatcher.DefinePatternMatcher(ParserSymbols.New, env, globals).forceAllSolutions();SegmentPattern3.DefineSegmentPattern(ParserSymbols.List, env, globals).forceAllSolutions();SelectorTypeConstructor.Define(ParserSymbols.Null, env, globals).forceAllSolutions();EmptyFrameTypeConstructor.Define(ParserSymbols.NullString, env, globals).forceAllSolutions();SingleBindingTypeConstructor.Define(ParserSymbols.CustomAttribute, env, globals).forceAllSolutions();FrameTypeConstructor.Define(ParserSymbols.ColorWhite, env, globals).forceAllSolutions();RuleTypeConstructor.DefineRuleType(ParserSymbols.ColorBlack, env, globals).forceAllSolutions();FactTypeConstructor.DefineFactType(ParserSymbols.ColorGray, env, globals).forceAllSolutions();
// Returns 1 regardless of what the forced streams produced; an exception raised while forcing
// propagates to the caller instead.
return 1;}
/// <summary>
/// Forces a run of Compound.nil values, binds DeffIdentation to the empty-string atom, and binds
/// EvalDepthFirst twice in the same env, first to AssertionClosure 0 and then to AssertionClosure
/// 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStartFlowable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(env.defineVariable(ParserSymbols.DeffIdentation, OperatorTokens.EmptyString))).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(env.defineVariable(ParserSymbols.EvalDepthFirst, new AssertionClosure(0,env,globals)))).forceAllSolutions();
(                   (Sexp)(env.defineVariable(ParserSymbols.EvalDepthFirst, new AssertionClosure(1,env,globals)))).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
(                   (Sexp)(Compound.nil)).forceAllSolutions();
// Segment has to resolve in env to a value with apply; it is applied to an empty argument list
// with a null expression, and initialize forces the stream that comes back.
return (env.lookupVariable(ParserSymbols.Segment)).apply(Compound.nil,null,globals);}
}}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq{using System;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser.sexpressions;[Serializable]public class PatternClosure:ClosureAtom{
/// <summary>
/// Accepts only an argument list of exactly one element and starts matching it from the empty frame
/// PairFrame.nil; for (), (x y) or anything longer it yields the empty stream without matching.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Frame frame=PairFrame.nil;
if(((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil))
return  MatchElement(exp.car, frame, env, globals );else
{
return KStream.theEmptyStream;}}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// wfeFunctorCheckExpression returns null when exp fails the check against CastSymbol; otherwise
// the cdr of the compound it returns, the elements after its head, is matched.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.CastSymbol))!=null )
return  MatchRest(((Compound)exp).cdr, cframe, env, globals );else
{
return KStream.theEmptyStream;}}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The same list is passed as both the scan position and the segment start, so the S0 segment
// begins empty.
return  MatchSegment(exp, exp, cframe, env, globals );}
/// <summary>
/// Scans exp for the point where exactly one element remains. Example with (a b c): (a b c) and (b
/// c) fail, and the segment end advances to cover a, then a b. At (c) ToTypeSymbol is bound to c,
/// and S0Symbol covers a b.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The retry promise captures this frame, not the one extended below, so a resumed scan starts from
// the caller's bindings.
Frame former_cframe=cframe;
Flowable checker=null;
// Created empty, from iseg up to exp. The same object is moved by setEnd below, so the S0 binding
// already added to cframe widens as exp advances.
SegmentAtom upToTheEmpty=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(ReservedSymbols.S0Symbol,upToTheEmpty));
while(exp!=Compound.nil ){
// A non-empty result means exp holds just the last element. That frame is returned, interleaved
// with a promise that re-enters MatchSegment from exp.cdr through call label 0.
if((checker=BindSingleElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
return  checker .interleave(new GenericPromise(this,0,new object[]{exp,iseg,former_cframe,env,globals}));else
{
exp=exp.cdr;
// Keeps the segment end in step with exp, so S0 always covers the elements skipped so far.
upToTheEmpty.setEnd(exp);}}
// Reached only with exp equal to nil, where BindSingleElement yields the empty stream. An empty
// rest list, or the label 0 retry after the last element, therefore produces no more frames.
return BindSingleElement(exp, cframe, env, globals );}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Succeeds only on a one-element list, the same test MatchFirstElement uses.
if(((object)exp!=(object)Compound.nil && (object)exp.cdr==(object)Compound.nil))
{
cframe=cframe.addBinding(new Binding(ReservedSymbols.ToTypeSymbol,exp.car));
// The extended frame itself is returned as the one-answer result stream.
return cframe;}else
{
return KStream.theEmptyStream;}}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Reads the value the match bound to ToTypeSymbol; env must already be adjoined with a matching
// frame, or the lookup has nothing from the match to find.
return (env.lookupVariable(ReservedSymbols.ToTypeSymbol));}
/// <summary>
/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects this class
/// creates; the layout of state depends on label.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Sexp arg){
Flowable x = null;
if(label==1)
{
// Label 1 is reached through flatmap with state {globals}. It adjoins the head frame of arg to
// this closure's env and stores the result in the static InternalFunction.addjoinresult before
// resolving against it.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
 // Label 0 state is {exp, iseg, former_cframe, env, globals} as packed in MatchSegment. Taking
 // exp.cdr resumes the scan just after the element that matched.
 x=ResolveBinding(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0] );}else if(label==0)
x=MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);return x;}
/// <summary>
/// closureid selects the branch in apply; the only case shown is 0. The constructor ignores
/// globals, so getcopy can pass null.
/// </summary>
public int closureid=0;public PatternClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
closureid=cid;}
public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Flowable result = null;
Flowable evalResult = null;
switch(closureid)
{
case 0:;
// args must be a one-element list whose element passes the cast check, or evalResult is the empty
// stream.
evalResult=MatchFirstElement(args, env, globals);
if(evalResult!=KStream.theEmptyStream)
{
// Unless the caller passes CallXOperatorSymbol, only the first frame is used and one value comes
// back. With it, every frame goes through call label 1, so every solution is returned as a stream.
if(exp!=ReservedSymbols.CallXOperatorSymbol)
{
result=ResolveBinding(env.adjoin((Frame)evalResult.getHead()), globals );}else
{
result=evalResult.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));}}
break;
}
// When nothing matched, CallXOperatorSymbol gets the empty stream, a SymbolAtom in exp is returned
// unchanged, and any other exp raises OutOfTheLanguageException.
if(evalResult==KStream.theEmptyStream)
{
if(exp==ReservedSymbols.CallXOperatorSymbol)
{
result=KStream.theEmptyStream;}else if(exp is SymbolAtom)
{
result=exp;}else
{
throw new OutOfTheLanguageException(exp);}}
return result;}
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
// The copy keeps closureid but closes over the given env, so later matches resolve ToTypeSymbol
// there.
return new PatternClosure(closureid, env, null);}
}}
