/*
 * Six different closure bodies share one class, and closureid selects which one apply runs. Id 4
 * applies MapSegment to a new id-5 closure and the result of GetExternalTypesDeclarations, then
 * returns DupTypes. Id 2 matches two TypeDefinition terms and checks their element lists with id-3
 * closures, while ids 1 and 0 compare two type infos or store a type through PuthashAtom. Each id
 * first binds its arguments into a Frame, or returns theEmptyStream when the shape does not fit,
 * and then runs its body in the captured environment adjoined with that frame. Pattern matching is
 * split into small methods that each check one functor or list position, and steps that can yield
 * several solutions hand off to GenericInternalFunction and GenericPromise objects whose numeric
 * labels come back through call. The id-5 and id-3 closures are built on the environment of the
 * body that creates them, so their setVariable calls on DupTypes and AreEqual change the bindings
 * that body reads after forceAllSolutions.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
/// <summary>
/// Every instance carries only closureid and the environment handed to the base ClosureAtom. apply
/// reads that environment as env, so the same id behaves differently depending on which bindings
/// were captured when the instance was built.
/// </summary>
[System.Serializable]
public class QueryClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
 /// <summary>
 /// Argument binder for closure id 4. It builds a new Frame from PairFrame.nil, binding TypeName,
 /// TypeInfo and DupTypes to the three arguments in order, and each addBinding returns the extended
 /// frame. The cdr steps only move the local cursor. Any other argument count returns
 /// theEmptyStream, which apply treats as a failed binding.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

// Length must be exactly 3, so for example a two-argument call never reaches the casts below and
// exp.cdr is not walked past the list end.
if (exp.Length() == (3))
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfoAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DupTypesAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return args;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 4. It runs MapSegment with a fresh id-5 closure over the declarations from
/// GetExternalTypesDeclarations, then reads DupTypes back. The id-5 closure captures this env, so
/// its setVariable on DupTypes changes the very binding read on the return line. The result is the
/// DupTypes value left after every declaration has been processed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteForResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// crossCons builds the argument list: the id-5 closure consed onto a one-element list holding the
// declarations, so MapSegment receives two arguments. GetExternalTypesDeclarations is applied to
// Compound.nil, that is, with no arguments. forceAllSolutions makes the mapping run for every
// solution before DupTypes is read on the next line.
env.lookupVariable(Symbols.MapSegmentAtom).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.QueryClosure2((System.Int32)(5), env, globals).crossCons(env.lookupVariable(Symbols.GetExternalTypesDeclarationsAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();

// Returns whatever DupTypes holds now. That is the third argument unchanged if no declaration
// reached setVariable, and otherwise the last value stored by the id-5 body.
return env.lookupVariable(Symbols.DupTypesAtom);
}
/// <summary>
/// Argument binder for closure id 5. It accepts exactly one argument and binds it to DeclAtom; any
/// other count gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

// The negated test is true only for a one-element list. It rejects Compound.nil and any list whose
// cdr is not Compound.nil, so (d) passes while () and (d e) fail.
if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

return args;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 5, run for each declaration that MapSegment hands over; it only forwards to
/// EvaluateAlternatives.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return EvaluateAlternatives(env, globals);
}
/// <summary>
/// Tries two declaration shapes in order: first the PercentStructureAtom form through MatchPrefix,
/// then the PercentEnumAtom form through MatchTail. Both matchers bind StructDefs to the elements
/// after the one whose StrName equals TypeName. On a match, the first solution frame is adjoined
/// and the shared check runs. If CheckStructEquality, applied to the struct variable lists and
/// TypeInfo, is not FALSE, the result is TRUE. Otherwise DupTypes is replaced through setVariable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// getHead takes the first value of the Decl binding as the term to match; later values of that
// stream are not examined.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pred_result = env.lookupVariable(Symbols.DeclAtom).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred_stream_result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

// cframe starts empty, so the match frame holds only S11, StrName and StructDefs. TypeName,
// TypeInfo and DupTypes are read from env.
if ((object)(pred_stream_result = MatchPrefix(pred_result, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Only the head frame is adjoined, so any further solutions in the match stream are not used here.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pred_stream_result.getHead());
// Reads inside out. GetStructVariableLists is applied to the StructDefs value, and
// CheckStructEquality compares its result with TypeInfo. A non-FALSE head yields TRUE and leaves
// DupTypes alone. A FALSE head stores in DupTypes the result of GetDuplicatedExternalTypes called
// with three arguments: TypeName joined to RenamedSuffixAtom by StringAppend, TypeInfo, and
// PlusAtom applied to DupTypes and IntOneAtom.
return (env.lookupVariable(Symbols.CheckStructEqualityAtom).apply(env.lookupVariable(Symbols.GetStructVariableListsAtom).apply(env.lookupVariable(Symbols.StructDefsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.DupTypesAtom, env.lookupVariable(Symbols.GetDuplicatedExternalTypesAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons((NativeDeclarationAtoms.RenamedSuffixAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons(env.lookupVariable(Symbols.PlusAtom).apply(env.lookupVariable(Symbols.DupTypesAtom).crossCons((NativeDeclarationAtoms.IntOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
}
else if ((object)(pred_stream_result = MatchTail(pred_result, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The enum shape produces the same frame layout (S11, StrName, StructDefs), so the check below is
// identical to the structure branch.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pred_stream_result.getHead());
// Same check as the structure branch. It gives TRUE when CheckStructEquality accepts; otherwise
// setVariable overwrites DupTypes with the GetDuplicatedExternalTypes result for the suffixed
// name.
return (env.lookupVariable(Symbols.CheckStructEqualityAtom).apply(env.lookupVariable(Symbols.GetStructVariableListsAtom).apply(env.lookupVariable(Symbols.StructDefsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.DupTypesAtom, env.lookupVariable(Symbols.GetDuplicatedExternalTypesAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons((NativeDeclarationAtoms.RenamedSuffixAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons(env.lookupVariable(Symbols.PlusAtom).apply(env.lookupVariable(Symbols.DupTypesAtom).crossCons((NativeDeclarationAtoms.IntOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
}
else
{
pred_stream_result = PairFrame.nil;
// A declaration that fits neither functor yields Compound.nil and leaves DupTypes unchanged.
return Compound.nil;}
}
/// <summary>
/// Accepts only a term whose functor is PercentEnumAtom, as checked by
/// WfeHelper.wfeFunctorCheckExpression, and runs the segment search on its argument list (the cdr).
/// Any other term gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

// wfeFunctorCheckExpression returns null on a functor mismatch. Its result is written back to exp,
// so the cast below works on the checked term.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentEnumAtom)) != null)
{
return (MatchTailFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Passing the argument list as both cursor and segment start makes the S11 segment begin at the
/// first argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentInterleaved(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches a list for an element whose StrName passes CheckMatchCondition, binding S11 to the
/// segment before it and StructDefs to the elements after it. Positions are tried left to right. At
/// the first position with a solution, that solution is returned interleaved with a promise that
/// resumes one element later. Example: for (a "T" b c), with TypeName "T" and IsString giving FALSE
/// for a, position 0 fails and S11 grows to (a). Position 1 then yields S11 = (a), StrName = "T"
/// and StructDefs = (b c).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// memory_cframe keeps the frame from before S11 was added. A resumed search starts from it and
// binds its own S11.
Zenletia.Kablok.Runtime.evaluator.environments.Frame memory_cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred_stream_result = null;
 // The segment runs from iseg to exp. When called from MatchTailFrom both are the same list, so it
 // starts empty. A resumed call starts it already covering the elements skipped so far.
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// S11 is bound to the mutable SegmentAtom before the loop, so each setEnd below also moves the end
// of the segment held by that binding.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S11Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_));
while ((object)exp != (object)Compound.nil)
{

// MatchSequence binds the current element as StrName and filters by CheckMatchCondition; a
// non-empty result means this position fits.
if ((object)(pred_stream_result = MatchSequence(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Label 11 routes through call, which reruns this method from exp.cdr with the same segment start
// and memory_cframe. Wrapping that rerun in a GenericPromise leaves the later positions to be
// produced through interleave rather than searched here.
return (pred_stream_result.interleave(new GenericPromise(
this, 
11, 

            new object[] {exp, iseg, memory_cframe, env, globals}))
);
}
else
{
// No solution at this position, so step one element right. The setEnd on the next line extends S11
// to cover the skipped element.
exp = (Compound)exp.cdr;
iseg_.setEnd(exp);}
};
// Reached only with exp at Compound.nil, where MatchSequence returns theEmptyStream. A list with
// no fitting element therefore produces no solutions.
return MatchSequence(exp, cframe, env, globals);
}
/// <summary>
/// Matches one element as StrName and keeps it only if CheckMatchCondition accepts it. The rest of
/// the list is then bound through label 10 (MatchSegmentsFrom). An empty list has no element to
/// test and yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp != (object)Compound.nil)
{
// flatmap runs label 10 once per surviving frame, passing that frame as arg and exp.cdr as the
// remaining list.
return FilterMatchResult(BindMatchItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
this, 
10, 

            new object[] {exp.cdr, env, globals}))
;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Continuation for label 10: the list remaining after StrName becomes the StructDefs segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentFrame(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The segment runs from exp to Compound.nil, so it covers every element after StrName. With (b c)
// left, StructDefs spans b and c. The extended frame is returned as the single solution.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructDefsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil)));
}
/// <summary>
/// Filters one match frame by evaluating CheckMatchCondition in env adjoined with it. An empty
/// condition result drops the frame. A single FALSE drops it, and a single other value keeps it. A
/// multi-valued result is flatmapped through label 9, so the frame is kept once per non-FALSE
/// value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;
// The frame must be adjoined before the condition runs, because StrName is bound only in that
// frame.
ev_ = CheckMatchCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

if ((object)ev_ == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else if (ev_.isSingletonStream())
{
// For a singleton stream, the stream object itself is compared by reference with Globals.FALSE.
if ((object)ev_ != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
return matchresult;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
else
{
// Label 9 in call returns matchresult, saved as state[0], for each value that is not FALSE, and
// theEmptyStream for FALSE.
return ev_.flatmap(new GenericInternalFunction(
this, 
9, 

            new object[] {matchresult}))
;}
}
}
/// <summary>
/// Condition on the StrName candidate. It is FALSE unless IsString accepts the candidate; otherwise
/// it is the EqualQuery result comparing the candidate with TypeName. Because the IsString test
/// runs first, EqualQuery is only applied to candidates that passed it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ((env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.StrNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.StrNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
}
/// <summary>
/// Binds the candidate element to StrName in a frame extending cframe. This cannot fail: the frame
/// itself is returned as the stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StrNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}
/// <summary>
/// Structure counterpart of MatchTail. It requires functor PercentStructureAtom and runs the same
/// segment search on the arguments through MatchSegmentGroup, producing the same S11, StrName and
/// StructDefs bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentStructureAtom)) != null)
{
return (MatchPrefixFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Starts the segment search with S11 anchored at the first argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentGroup(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same left-to-right search as MatchSegmentInterleaved, but it uses MatchSequenceItems and resumes
/// through label 8 instead of label 11. The bindings and the empty-list result are the same.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame memory_cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred_stream_result = null;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S11Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_));
while ((object)exp != (object)Compound.nil)
{

if ((object)(pred_stream_result = MatchSequenceItems(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Label 8 reruns this method from exp.cdr, with the original segment start and the frame saved
// before S11 was bound.
return (pred_stream_result.interleave(new GenericPromise(
this, 
8, 

            new object[] {exp, iseg, memory_cframe, env, globals}))
);
}
else
{
// Advance past an element that failed the condition; the next line extends S11 over it.
exp = (Compound)exp.cdr;
iseg_.setEnd(exp);}
};
// Only reached at the end of the list, where MatchSequenceItems yields theEmptyStream.
return MatchSequenceItems(exp, cframe, env, globals);
}
/// <summary>
/// Binds the current element as StrName and filters it with FilterSegmentResult. The remainder is
/// then bound as StructDefs via label 7. An empty list yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp != (object)Compound.nil)
{
return FilterSegmentResult(BindSegmentItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
this, 
7, 

            new object[] {exp.cdr, env, globals}))
;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Continuation for label 7; call supplies the frame as arg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds StructDefs to the segment from exp to Compound.nil, which is the elements after StrName,
/// and returns the frame as the only solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructDefsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil)));
}
/// <summary>
/// Same filter as FilterMatchResult, driven by CheckSegmentCondition and label 6. An empty result
/// or a single FALSE drops the frame, and a single other value keeps it. A multi-valued condition
/// keeps the frame once per non-FALSE value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;
ev_ = CheckSegmentCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

if ((object)ev_ == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else if (ev_.isSingletonStream())
{
if ((object)ev_ != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
return matchresult;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
else
{
return ev_.flatmap(new GenericInternalFunction(
this, 
6, 

            new object[] {matchresult}))
;}
}
}
/// <summary>
/// Same test as CheckMatchCondition: StrName must pass IsString, and then EqualQuery compares it
/// with TypeName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ((env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.StrNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.StrNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
}
/// <summary>
/// Binds the candidate as StrName in a frame extending cframe; it cannot fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StrNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}
/// <summary>
/// Argument binder and first matcher for closure id 2, which expects four arguments: FullTypeName1,
/// a TypeDefinition term, FullTypeName2, and a second TypeDefinition term. The first argument is
/// bound directly and the second is matched by MatchGroupItem. Label 4 then hands each resulting
/// frame to MatchRest for the last two arguments. An empty list gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

if ((object)exp != (object)Compound.nil)
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeName1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

// A missing second argument ends the match with theEmptyStream.
if ((object)exp != (object)Compound.nil)
{
// MatchGroupItem can return more than one frame, one for each way the optional EnumKeywordAtom is
// read, so the remaining arguments are matched once per frame.
return MatchGroupItem(exp.car, args, env, globals).flatmap(new GenericInternalFunction(
this, 
4, 

            new object[] {exp.cdr, env, globals}))
;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Label 4 continuation. It binds FullTypeName2 to the third argument and requires exactly one more
/// argument, the fourth, which must be a TypeDefinition term. With five arguments the one-element
/// test below fails and the whole match gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((object)exp != (object)Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeName2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

// True only when exactly one element remains.
if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
return (MatchTailItem(exp.car, cframe, env, globals));}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Requires functor TypeDefinitionAtom and matches the definition's arguments as the second element
/// list, which ends up bound to TypeElems2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDefinitionAtom)) != null)
{
return (MatchTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Forwards to MatchAlternatives, which handles the optional leading keyword.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchAlternatives(exp, cframe, env, globals);
}
/// <summary>
/// Handles an optional EnumKeywordAtom at the start of the definition's arguments. For (kw e1 e2),
/// with kw equalp to EnumKeywordAtom, two readings are interleaved. One skips the keyword and binds
/// TypeElems2 over (e1 e2). The other uses the whole list, which MatchBranchSegments accepts only
/// if kw also passes the EpairAtom check. For (e1 e2) the literal test fails and only the full list
/// is tried. For an empty list, TypeElems2 is bound to an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;

if ((object)Compound.nil == (object)exp)
{
return MatchRemaining(exp, cframe, env, globals);
}
else if ((object)(ev_ = MatchLiteralItem(exp.car, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// MatchLiteralItem returns cframe itself on success, so its result is cast back to a Frame. The
// second reading is cast to Forzable for interleave.
return (MatchRemaining(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ev_, env, globals).interleave((Forzable)(object)MatchRemaining(exp, cframe, env, globals)));}
else
{
return MatchRemaining(exp, cframe, env, globals);}
}
/// <summary>
/// Succeeds only when the element is equalp to EnumKeywordAtom, returning cframe with no new
/// binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (!exp.equalp(NativeDeclarationAtoms.EnumKeywordAtom))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return cframe;
}
/// <summary>
/// Starts the all-elements check with the TypeElems2 segment anchored at the first element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchBranchSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Checks that every element of the list passes MatchBranchItem, meaning an EpairAtom term with
/// exactly two arguments, and binds TypeElems2 to the whole list. Single-frame results are carried
/// forward in memory_cframe. A multi-frame result switches to label 3, which restarts this method
/// on the remaining elements once per frame. At the first failing element exp is not Compound.nil,
/// so MatchEnd returns theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame memory_cframe = cframe;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

// TypeElems2 is bound in cframe, and the success result is built from cframe, so it carries the
// segment with its final end.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeElems2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_));
while ((object)exp != (object)Compound.nil)
{

if ((object)(ev_ = MatchBranchItem(exp.car, memory_cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
exp = (Compound)exp.cdr;

// A single result replaces memory_cframe, and the loop continues with the next element.
if (ev_.isSingletonStream())
{
memory_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead();}
else
{
// Label 3 passes the already advanced exp, the original segment start, and each frame as arg. The
// restarted call therefore binds a fresh TypeElems2 segment from iseg and checks only the rest.
return ev_.flatmap(new GenericInternalFunction(
this, 
3, 

            new object[] {exp, iseg, env, globals}))
;}}
else
{
return MatchEnd(exp, cframe, env, globals);}
iseg_.setEnd(exp);};
// The loop has ended with exp at Compound.nil, so MatchEnd returns cframe. For (e1 e2), where both
// are two-argument epairs, the result is cframe with TypeElems2 covering e1 and e2.
return MatchEnd(exp, cframe, env, globals);
}
/// <summary>
/// One element of a TypeElems2 list; MatchOptionalItem checks that it is an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchOptionalItem(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only when the whole list has been consumed, returning cframe; any leftover element
/// gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp == (object)Compound.nil)
{
return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Requires functor EpairAtom and passes the argument list to MatchOptionalTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (MatchOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Accepts only epairs with exactly two arguments and returns cframe unchanged; the two arguments
/// are not bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
exp = (Compound)exp.cdr;
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Counterpart of MatchTailItem for the first definition. It requires TypeDefinitionAtom and
/// matches the definition's arguments, ending with TypeElems1 bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDefinitionAtom)) != null)
{
return (MatchGroupTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchGroupSegments(exp, cframe, env, globals);
}
/// <summary>
/// First-definition counterpart of MatchAlternatives. An optional leading EnumKeywordAtom may be
/// skipped, and every remaining element is checked by MatchRepeated and bound to TypeElems1. With
/// (kw e1), both readings are interleaved: the keyword skipped, and the full list, which fails
/// unless kw passes the epair check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;

if ((object)Compound.nil == (object)exp)
{
return MatchSuffix(exp, cframe, env, globals);
}
else if ((object)(ev_ = MatchLiteral(exp.car, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return (MatchSuffix(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ev_, env, globals).interleave((Forzable)(object)MatchSuffix(exp, cframe, env, globals)));}
else
{
return MatchSuffix(exp, cframe, env, globals);}
}
/// <summary>
/// Succeeds, with cframe unchanged, only for an element equalp to EnumKeywordAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (!exp.equalp(NativeDeclarationAtoms.EnumKeywordAtom))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return cframe;
}
/// <summary>
/// Anchors the TypeElems1 segment at the first element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchRepeated(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same element-by-element check as MatchBranchSegments, but it binds TypeElems1 and resumes
/// multi-frame results through label 2. Every element must be a two-argument EpairAtom term. For
/// (e1 x), where x is not an epair, the loop stops at x and MatchRepeatEnd returns theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_ = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame memory_cframe = cframe;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_ = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

// TypeElems1 is bound in cframe, which is what the success result is built from.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeElems1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_));
while ((object)exp != (object)Compound.nil)
{

if ((object)(ev_ = MatchRepeatItem(exp.car, memory_cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
exp = (Compound)exp.cdr;

if (ev_.isSingletonStream())
{
memory_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead();}
else
{
// Label 2 restarts on the remaining elements once per frame, keeping the original segment start.
return ev_.flatmap(new GenericInternalFunction(
this, 
2, 

            new object[] {exp, iseg, env, globals}))
;}}
else
{
return MatchRepeatEnd(exp, cframe, env, globals);}
// Extends TypeElems1 over the accepted element.
iseg_.setEnd(exp);};
// The whole list was accepted, so MatchRepeatEnd returns cframe with TypeElems1 spanning it.
return MatchRepeatEnd(exp, cframe, env, globals);
}
/// <summary>
/// One element of a TypeElems1 list; MatchRepeatItemFunctor checks that it is an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchRepeatItemFunctor(exp, cframe, env, globals);
}
/// <summary>
/// Returns cframe only when no element is left over.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp == (object)Compound.nil)
{
return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Requires functor EpairAtom and passes the argument list to MatchRepeatTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (MatchRepeatTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Accepts only two-argument epairs and returns cframe without new bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
exp = (Compound)exp.cdr;
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 2. It defines AreEqual in env as the EqualQuery result for TypeElems1 and
/// TypeElems2, then forces it. When that head is FALSE, nothing more runs. Otherwise MapSegment is
/// applied to a new id-3 closure built on this env and to the two segments. The id-3 closure sets
/// AreEqual to FALSE when a pair's renamed names differ. Because it captures this env, its
/// setVariable updates the binding read on the return line.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Sexp)env.defineVariable(Symbols.AreEqualAtom, env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.TypeElems1Atom).crossCons(env.lookupVariable(Symbols.TypeElems2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((env.lookupVariable(Symbols.AreEqualAtom).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.MapSegmentAtom).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.QueryClosure2((System.Int32)(3), env, globals).crossCons(env.lookupVariable(Symbols.TypeElems1Atom).crossCons(env.lookupVariable(Symbols.TypeElems2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
// If EqualQuery reported FALSE, the result is FALSE. If it reported a match and every id-3 call
// compared equal, AreEqual still holds that EqualQuery value.
return env.lookupVariable(Symbols.AreEqualAtom);
}
/// <summary>
/// Argument binder for closure id 3. It takes exactly two arguments, bound to Epair1 and Epair2;
/// any other count gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

if (exp.Length() == (2))
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Epair1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Epair2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return args;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 3; it forwards to ResolveSexecuting.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAfterBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ResolveSexecuting(env, globals);
}
/// <summary>
/// Combines the two arguments into one term by applying EpairAtom to Epair1 and Epair2, then tries
/// two shapes in order. The constant shape, matched by MatchExecutingSequence, is an epair of
/// (CName1 (FType1 CVal1)) and (CName2 (FType2 CVal2)), where each parenthesised group is itself an
/// EpairAtom term. The field shape, matched by BindSexecutingItem, is an epair of (FName1 FType1)
/// and (FName2 FType2). A pair that matches the constant shape is never tried as a field pair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only the head of the EpairAtom application is matched.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pred_result = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.Epair1Atom).crossCons(env.lookupVariable(Symbols.Epair2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred_stream_result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

// cframe is empty, so the match frame holds only what the shape binds. FullTypeName1,
// FullTypeName2 and RenamingTable are read from env.
if ((object)(pred_stream_result = MatchExecutingSequence(pred_result, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// For each side, the function given by MUtils.the_sexecuting for GetRenamedNameAtom and the
// RenamingTable value receives three arguments. These are the full type name joined with DotAtom
// and the name, the name itself, and the ConstAtom value from the_sexecuting. If EqualQuery on the
// two results is not FALSE, the answer is TRUE; otherwise AreEqual is set to FALSE.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pred_stream_result.getHead());
// The constant shape binds CName1 and CName2, and the lookup below reads those constant names.
return (env.lookupVariable(Symbols.EqualQueryAtom).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.FullTypeName1Atom).crossCons((NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.CName1Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.CName1Atom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ConstAtom, env.lookupVariable(Symbols.RenamingTableAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.FullTypeName2Atom).crossCons((NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.CName2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.CName2Atom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ConstAtom, env.lookupVariable(Symbols.RenamingTableAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.AreEqualAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else if ((object)(pred_stream_result = BindSexecutingItem(pred_result, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The field shape leaves AreEqual untouched when the two renamed field names agree, and sets it to
// FALSE when they differ.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pred_stream_result.getHead());
// The field shape reads the field names FName1 and FName2, and passes FieldAtom where the constant
// shape passes ConstAtom.
return (env.lookupVariable(Symbols.EqualQueryAtom).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.FullTypeName1Atom).crossCons((NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.FName1Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.FName1Atom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.FieldAtom, env.lookupVariable(Symbols.RenamingTableAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.FullTypeName2Atom).crossCons((NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.FName2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.FName2Atom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.FieldAtom, env.lookupVariable(Symbols.RenamingTableAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.AreEqualAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else
{
pred_stream_result = PairFrame.nil;
// If neither shape fits, the result is Compound.nil and AreEqual is not changed.
return Compound.nil;}
}
/// <summary>
/// Field shape. It requires an EpairAtom term and matches its arguments through
/// ProcessExecutingSegments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexecutingItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (ProcessExecutingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Matches the first argument as an EpairAtom of FName1 and FType1. Via label 1, the rest must be
/// exactly one more field pair. An empty argument list gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExecutingSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp != (object)Compound.nil)
{
return ExecutingFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
this, 
1, 

            new object[] {exp.cdr, env, globals}))
;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Label 1 continuation: exactly one element must remain, and it must match ExecutingItem.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
return (ExecutingItem(exp.car, cframe, env, globals));}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Second field element: an EpairAtom term whose two arguments become FName2 and FType2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (BindExecutingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Exactly two arguments: the name goes to FName2 and the type to FType2. An epair with three
/// arguments fails the Length test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExecutingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FName2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FType2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// First field element: an EpairAtom term handed to BindExecutingTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (BindExecutingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Exactly two arguments, bound to FName1 and FType1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExecutingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FName1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FType1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Constant shape. It requires an EpairAtom term and matches its arguments with
/// ExecutingSequenceItems.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExecutingSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (ExecutingSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Matches the first argument with ExecutingSingle. Via label 0, one more argument is then
/// required, matched by ExecutingBranch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((object)exp != (object)Compound.nil)
{
return ExecutingSingle(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
this, 
0, 

            new object[] {exp.cdr, env, globals}))
;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Label 0 continuation: exactly one element must remain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
return (ExecutingItemFunctor(exp.car, cframe, env, globals));}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// The second constant element must be an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (BindExecutingRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Binds CName2 to the first argument of the second constant. Exactly one more argument is
/// required: an EpairAtom term for its type and value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExecutingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((object)exp != (object)Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CName2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
return (ExecutingRest(exp.car, cframe, env, globals));}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// The type/value part of the second constant must itself be an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (BindExecutingPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Exactly two arguments, bound to FType2 and CVal2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExecutingPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FType2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CVal2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// The first constant element must be an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (ExecutingSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Binds CName1 and requires exactly one more argument, the type/value epair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((object)exp != (object)Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CName1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
{
return (ExecutingHeadCheck(exp.car, cframe, env, globals));}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// The type/value part of the first constant must be an EpairAtom term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutingHeadCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
{
return (BindSingleExecuting(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Exactly two arguments, bound to FType1 and CVal1; an epair of any other length gives
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExecuting(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

if (exp.Length() == (2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FType1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CVal1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Argument binder for closure id 1. It takes exactly four arguments, bound in order to
/// FullTypeName1, TypeInfo1, FullTypeName2 and TypeInfo2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

if (exp.Length() == (4))
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeName1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfo1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeName2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfo2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return args;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 1. The result is EqualQuery applied to TypeInfo1 and TypeInfo2; the two full
/// type names take no part in it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQuadResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.TypeInfo1Atom).crossCons(env.lookupVariable(Symbols.TypeInfo2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
/// <summary>
/// Argument binder for closure id 0. It takes exactly four arguments, bound to FullTypeName,
/// TypeName, TypeInfo and DuplicatedTypesTable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.environments.Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

if (exp.Length() == (4))
{
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfoAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;
args = args.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DuplicatedTypesTableAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = (Compound)exp.cdr;

return args;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Body of closure id 0. It applies PuthashAtom to FullTypeName, DuplicatedTypesTable, and an
/// EpairAtom term built from TypeName and TypeInfo, in that argument order. It returns whatever
/// that application returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQuadBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(env.lookupVariable(Symbols.DuplicatedTypesTableAtom).crossCons(env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
/// <summary>
/// Continuation dispatcher, reached when a GenericInternalFunction or GenericPromise created with
/// this closure fires. The label chooses the resuming method, and state carries the values captured
/// at creation. For flatmap labels, arg is the current frame or value; promise labels 8 and 11
/// ignore arg. Each label must match the number passed at its creation site.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch(label)
{
// Promise from MatchSegmentInterleaved: resume the search one element after the saved position.
case 11:
result = MatchSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// After a StrName match: bind the rest of the list as StructDefs in the frame arg.
case 10:
result = MatchSegmentsFrom((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Multi-valued condition from FilterMatchResult: keep the saved frame for each non-FALSE value.
case 9:
if((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
// Promise from MatchSegmentGroup: resume the search one element later.
case 8:
result = MatchSegmentGroup(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// After a StrName match in the structure path: bind StructDefs in the frame arg.
case 7:
result = MatchFrameFrom((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Multi-valued condition from FilterSegmentResult, with the same rule as label 9.
case 6:
if((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
// Streaming form of closure id 2. Each matched frame from MatchHead is adjoined to this closure's
// own env, and DefineAndCheck runs there; state[0] supplies globals.
case 5:
// The adjoined environment is written to the static InternalFunction.addjoinresult and passed on
// directly to DefineAndCheck on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = DefineAndCheck(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Continue closure id 2 matching with its last two arguments.
case 4:
result = MatchRest((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Restart the TypeElems2 check in one of several frames.
case 3:
result = MatchBranchSegments((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Restart the TypeElems1 check in one of several frames.
case 2:
result = MatchRepeated((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Field shape: match the second field element.
case 1:
result = ExecutingHead((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Constant shape: match the second constant element.
case 0:
result = ExecutingBranch((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return result;
}
/// <summary>
/// Selects the argument pattern and body in apply, which handles ids 0 to 5.
/// </summary>
public System.Int32 closureid=(System.Int32)(0);
/// <summary>
/// env goes to the base ClosureAtom and is what apply later reads as env; globals is not stored.
/// </summary>
public QueryClosure2(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid = cid;
}
/// <summary>
/// Binds args with the binder for closureid. On success, it runs the matching body in env adjoined
/// with the head of the binding result. The exp parameter matters only to id 2 and to failure
/// handling.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev_=null;
switch(((System.Int32)(closureid)))
{
// Id 5 takes one declaration per call, the closure built in ExecuteForResult.
case (System.Int32)(5):
 if((object)(ev_ = BindSingleArg(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}

break;
// Id 3 takes one pair of elements, the closure built in DefineAndCheck.
case (System.Int32)(3):
 if((object)(ev_ = BindPairOfArgs(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = ResolveAfterBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}

break;
// Id 4 takes a name, an info and the starting DupTypes value.
case (System.Int32)(4):
 if((object)(ev_ = BindThreeArgs(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = ExecuteForResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}

break;
// Id 2 takes two full type names and two TypeDefinition terms.
case (System.Int32)(2):
 if((object)(ev_ = MatchHead(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Outside the CallXOperatorAtom form, only the first frame of the match is checked.
if((object)exp != (object)Symbols.CallXOperatorAtom)
{
result = DefineAndCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}
else
{
// Under CallXOperatorAtom, every frame the match yields gets its own DefineAndCheck run through
// label 5.
result = ev_.flatmap(new GenericInternalFunction(
this, 
5, 

            new object[] {globals}))
;
}
}

break;
// Id 1 takes two full type names, each followed by its type info.
case (System.Int32)(1):
 if((object)(ev_ = BindQuadArgs(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = ApplyQuadResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}

break;
// Id 0 takes a full name, a name, an info and the table to store into.
case (System.Int32)(0):
 if((object)(ev_ = BindQuadRest(args, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = ApplyQuadBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev_.getHead()), globals);
}

break;
}
// Failure handling for when the binder returned theEmptyStream. With CallXOperatorAtom the result
// is theEmptyStream, and a SymbolAtom exp is returned as the result. Any other exp raises
// OutOfTheLanguageException.
if((object)ev_ == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{

if((object)exp == (object)Symbols.CallXOperatorAtom)
{
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
{
result = exp;
}
else
{

throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}}
return result;
}
/// <summary>
/// Copies keep closureid but take the given env. The constructor does not store globals, so passing
/// null changes nothing.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.QueryClosure2((System.Int32)(this.closureid), env, null);
}
}
}
