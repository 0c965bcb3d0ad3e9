/*
 * Implements four rule closures over property lists, chosen by closureid: get a property value
 * with a default, remove a property entry, return an empty list, and find property values by name.
 * Each apply call first matches its argument list into a Frame of named bindings. It then adjoins
 * the first matching frame to the closure's environment and runs that rule's body. The entry
 * matchers walk a segment one element at a time. They bind the part before a VbProp entry whose
 * name equals the requested one, and the part after it, and they queue the search for later
 * entries as a lazy promise. Those deferred steps return through call, where each label number
 * resumes one matcher with the values saved in its state array.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching3 {
    [Serializable]
    public class PropertyRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    { 
        /// <summary>
        /// cid picks which of the four rules apply runs; the globals argument is not kept by the
        /// constructor.
        /// </summary>
        public PropertyRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
          this.closureid = cid;
            }

    /// <summary>
    /// Resumes deferred matching work queued by flatmap and interleave in this class. The label is
    /// the number given when the GenericInternalFunction or GenericPromise was built, and state
    /// holds what it captured then. Labels 0, 2 and 4 bind the suffix after a matched entry, with
    /// arg being that entry's match frame. Labels 1, 3 and 5 restart a prefix scan one element
    /// further on, and label 6 runs the find body for one match frame. An unknown label gives null.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg) {
 switch(label){
                  case 6:
		 {  Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult  = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                return FindPropertyValueBody(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
		 }
                  case 5:
		 {return MatchFindPrefix(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Kablok.Runtime.evaluator.Globals)state[4]));
		 }
                  case 4:
		 {return MatchFindSuffix((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
		 }
                  case 3:
		 {return MatchRemovePrefix(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Kablok.Runtime.evaluator.Globals)state[4]));
		 }
                  case 2:
		 {return MatchRemoveSuffix((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
		 }
                  case 1:
		 {return MatchGetPrefix(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Kablok.Runtime.evaluator.Globals)state[4]));
		 }
                  case 0:
		 {return MatchGetSuffix((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
		 }
} return null;
 }


    	   /// <summary>
    	   /// Rule selector for apply: 0 is get with default, 1 remove, 2 empty, 3 find. A value
    	   /// outside 0 to 3 leaves both locals null, so apply returns null.
    	   /// </summary>
    	   public int closureid = 0;
/// <summary>
/// Runs the selected rule against args. A match is any result other than KStream.theEmptyStream,
/// and only its first frame is used, except in the find rule under Callxoperator. exp decides what
/// happens when nothing matches.
/// </summary>
public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {Kablok.Runtime.evaluator.streams.Flowable result = null;
Kablok.Runtime.evaluator.streams.Flowable ifexpr = null;
switch(closureid){
case 3:
ifexpr = MatchFindArgs(args, env, globals);
 if(ifexpr != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// A plain call evaluates the find body once, with the first match only. A Callxoperator call
// flat-maps every match frame through label 6, giving a stream with the Value of each entry that
// has the name.
if(exp!= ParserSymbols.Callxoperator)
{
result = FindPropertyValueBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ifexpr.getHead()), globals);
} else {
result = ((ifexpr).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals })));
}
}
break;
case 2:
// The empty and remove rules accept the same two-argument shape, so which one runs depends only on
// closureid.
ifexpr = MatchEmptyArgs(args, env, globals);
 if(ifexpr != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
result = EmptyPropertiesBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ifexpr.getHead()), globals);
}
break;
case 1:
ifexpr = MatchRemoveArgs(args, env, globals);
 if(ifexpr != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
result = RemovePropertyBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ifexpr.getHead()), globals);
}
break;
case 0:
ifexpr = MatchGetArgs(args, env, globals);
 if(ifexpr != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
result = GetPropertyBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ifexpr.getHead()), globals);
}
break;
}
 // No match: under Callxoperator this yields an empty stream, so the caller sees no solutions. A
 // symbol exp is handed back as the result, and any other exp raises OutOfTheLanguageException.
 if(ifexpr == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp == ParserSymbols.Callxoperator){
result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else if(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
result = exp;
}else  throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
 } return result;
 }

public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
{
   // The copy keeps the rule number but binds the given environment; globals is passed as null,
   // which the constructor does not keep anyway.
   return new PropertyRulesClosure(closureid, env, null);
}

/// <summary>
/// Matches the find rule's arguments. The first becomes PropNameText, and exactly one more must
/// follow, which has to be a segment. For example, a name plus a segment passes; a third argument,
/// a missing second one, or a non-segment second one yields the empty stream.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable MatchFindArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // An empty argument list cannot bind the name.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, exp.car));
   exp = exp.cdr;
   // Rejects a missing second argument and anything after it.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   return MatchFindSegmentArg(exp.car, cframe, env, globals);

}
public Kablok.Runtime.evaluator.streams.Flowable MatchFindSegmentArg(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Only a SegmentAtom can carry the entry list; its segmentValue is the list that the prefix
   // scan walks.
   if (exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return this.MatchFindSegmentValue(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals); else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchFindSegmentValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // exp and iseg both start at the list head, so the prefix begins empty.
   return MatchFindPrefix(exp, exp, cframe, env, globals);
}
/// <summary>
/// Finds the first element from exp onward that matches as a VbProp entry named PropNameText, and
/// binds S1 to the elements of iseg before it. The result interleaves that element's frames with a
/// promise that resumes the scan after it, so later entries with the same name come lazily.
/// Example: with entries (a 1), (b 2), (b 3) and name b, the first result has S1 covering (a 1) and
/// Value 2. The promise later yields Value 3, with S1 covering (a 1) and (b 2).
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable MatchFindPrefix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // matchedvars is the frame before S1 is added; the promise saves it so that the resumed scan
   // binds a fresh S1 rather than stacking a second one.
   Kablok.Runtime.evaluator.environments.Frame matchedvars = cframe;
   Kablok.Runtime.evaluator.streams.Flowable result = null;
   // sa spans from iseg up to exp. The frame holds this same object, so setEnd below widens the
   // prefix without rebuilding the frame. The widening only happens before a match, since the loop
   // returns at the first one.
   Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, sa));
   while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
   {
      if ((result = MatchFindProperty(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         return result.interleave(new Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, matchedvars, env, globals }));
      exp = exp.cdr;
      sa.setEnd(exp);
   }
   // exp is nil here, so this call always gives the empty stream, which means no entry matched.
   return MatchFindProperty(exp, cframe, env, globals);
}
/// <summary>
/// Tries the element at exp as an entry. Each frame it yields is passed with the rest of the list
/// to label 4, which binds S2 to that remainder.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable MatchFindProperty(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      return MatchFindVbProp(exp.car, cframe, env, globals)
      .flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchFindSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return BindFindSuffix(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S2 to everything after the matched entry through the end of the list; the extended frame
/// itself is returned as the match result.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindFindSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Kablok.Runtime.evaluator.streams.Flowable MatchFindVbProp(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // The element is taken as an entry only when wfeFunctorCheckExpression with VbProp returns
   // non-null; the cdr of what it returns is then the entry's argument list.
   if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
      return MatchFindVbPropArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchFindVbPropArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // The entry's first argument must be equalp to the name bound as PropNameText, and a value must
   // follow it; anything after the value is kept as Rest. Example: with name b, (b 2 x) binds
   // Value 2 and Rest to x, while (b) and (a 2) fail.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(ParserSymbols.PropNameText).firstValue().equalp(exp.car)) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   exp = exp.cdr;
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, exp.car));
   exp = exp.cdr;
   return BindFindRest(exp, exp, cframe, env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable BindFindRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Kablok.Runtime.evaluator.streams.Flowable FindPropertyValueBody(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // The find result is the Value bound from the matched entry.
   return env.lookupVariable(ParserSymbols.Value);
}
public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // Accepts exactly two arguments, binding PropNameText and Properties; any other count fails.
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Properties, exp.car));
      exp = exp.cdr;
      return cframe;
   }
   return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable EmptyPropertiesBody(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Returns the empty list whatever was matched.
   return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // Same two-argument shape as the empty rule: the name, then Properties.
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Properties, exp.car));
      exp = exp.cdr;
      return cframe;
   }
   return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable RemovePropertyBody(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return RemovePropertyBlock(env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable RemovePropertyBlock(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Applies the function bound to Epair in env to the list (PropNameText Properties) and keeps
   // the head of its result as the term to match.
   Kablok.Runtime.parser.sexpressions.Sexp tempValue = (env.lookupVariable(ParserSymbols.Epair).apply(env.lookupVariable(ParserSymbols.PropNameText).crossCons(env.lookupVariable(ParserSymbols.Properties).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead();
   Kablok.Runtime.evaluator.streams.Flowable result = null;
   // Matching starts from an empty frame, so the name compared against entries is the one bound
   // from the Epair term, not the PropNameText in env.
   Kablok.Runtime.evaluator.environments.Frame invariantFound = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // The term must match as Epair(name, segment) with an entry of that name inside the segment.
   // Only the head frame of the match stream is used, so at most one entry is removed.
   if ((result = MatchRemoveEpair(tempValue, invariantFound, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
      env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result.getHead());
      // S1 holds the entries before the matched one and S2 those after it. The list built from
      // them with crossAppend therefore leaves the matched entry out, and that list goes to the
      // function bound as Segment. Example: removing b from (a 1), (b 2), (c 3) hands over the (a
      // 1) and (c 3) parts.
      return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
   } else
   {
      result = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result.getHead());
      // No entry with that name: the Properties argument is returned unchanged.
      return env.lookupVariable(ParserSymbols.Properties);
   }
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveEpair(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Accepts only an Epair term; its cdr is the argument list checked next.
   if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null)
      return MatchRemoveEpairArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveEpairArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // The Epair needs a first argument to bind as the name to look for.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, exp.car));
   exp = exp.cdr;
   // Exactly one argument may follow the name, and it must be the entry segment.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   return MatchRemoveSegmentArg(exp.car, cframe, env, globals);

}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveSegmentArg(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // As in the find rule, only a SegmentAtom is scanned.
   if (exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return this.MatchRemoveSegmentValue(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals); else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveSegmentValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return MatchRemovePrefix(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same scan as MatchFindPrefix: it binds the leading part as S1 and resumes later matches through
/// label 3.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable MatchRemovePrefix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame matchedvars = cframe;
   Kablok.Runtime.evaluator.streams.Flowable result = null;
   Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
   // The frame refers to sa itself, so the setEnd calls below extend this S1 binding in place.
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, sa));
   while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
   {
      if ((result = MatchRemoveProperty(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         return result.interleave(new Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, matchedvars, env, globals }));
      exp = exp.cdr;
      sa.setEnd(exp);
   }
   // exp is nil here, so this gives the empty stream.
   return MatchRemoveProperty(exp, cframe, env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveProperty(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Frames from a matching entry go to label 2, which binds S2 to the elements after it.
   if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      return MatchRemoveVbProp(exp.car, cframe, env, globals)
      .flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return BindRemoveSuffix(exp, exp, cframe, env, globals);
}
/// <summary>
/// S2 runs from just after the removed entry to the end of the list.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindRemoveSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveVbProp(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Accepts only a VbProp term, as in the find and get rules.
   if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
      return MatchRemoveVbPropArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchRemoveVbPropArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Unlike the find and get entry checks, only the name is required here. (b) matches as well as
   // (b 2), and whatever follows the name is bound as Rest.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(ParserSymbols.PropNameText).firstValue().equalp(exp.car)) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   exp = exp.cdr;
   return BindRemoveRest(exp, exp, cframe, env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable BindRemoveRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // Exactly three arguments: PropertyName, Objects and DefaultValue, in that order; any other
   // count fails.
   if (exp.Length() == 3)
   {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropertyName, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Objects, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultValue, exp.car));
      exp = exp.cdr;
      return cframe;
   }
   return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable GetPropertyBody(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return GetPropertyBlock(env, globals);
}
/// <summary>
/// Applies the Epair function to (PropertyName Objects) and matches the head of the result as
/// Epair(name, segment). It returns the Value of the first VbProp entry with that name, or
/// DefaultValue when nothing matches. Example: name b over entries (a 1), (b 2) gives 2, and name z
/// gives the default.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable GetPropertyBlock(Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.parser.sexpressions.Sexp tempValue = (env.lookupVariable(ParserSymbols.Epair).apply(env.lookupVariable(ParserSymbols.PropertyName).crossCons(env.lookupVariable(ParserSymbols.Objects).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead();
   Kablok.Runtime.evaluator.streams.Flowable result = null;
   // An empty starting frame means entries are compared with the name taken from the Epair term.
   Kablok.Runtime.evaluator.environments.Frame invariantFound = Kablok.Runtime.evaluator.environments.PairFrame.nil;
   if ((result = MatchGetEpair(tempValue, invariantFound, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {
      env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result.getHead());
      return env.lookupVariable(ParserSymbols.Value);
   } else
   {
      result = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result.getHead());
      // No matching entry, so the third argument given to the rule is the result.
      return env.lookupVariable(ParserSymbols.DefaultValue);
   }
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetEpair(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Accepts only an Epair term; its cdr holds the name and the entry segment.
   if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null)
      return MatchGetEpairArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetEpairArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropertyName, exp.car));
   exp = exp.cdr;
   // Exactly one argument may follow the name, and it must be the segment of entries.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   return MatchGetSegmentArg(exp.car, cframe, env, globals);

}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetSegmentArg(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Only a SegmentAtom is scanned; any other second argument fails the match.
   if (exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return this.MatchGetSegmentValue(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals); else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetSegmentValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return MatchGetPrefix(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same scan as the find and remove prefixes, but the part before the entry is bound as S0 and
/// resumption goes through label 1. The part after the entry becomes S1 in BindGetSuffix.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable MatchGetPrefix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   Kablok.Runtime.evaluator.environments.Frame matchedvars = cframe;
   Kablok.Runtime.evaluator.streams.Flowable result = null;
   Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, sa));
   while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
   {
      if ((result = MatchGetProperty(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         return result.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, matchedvars, env, globals }));
      exp = exp.cdr;
      sa.setEnd(exp);
   }
   return MatchGetProperty(exp, cframe, env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetProperty(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // Frames from a matching entry go to label 0, which binds the remaining elements.
   if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      return MatchGetVbProp(exp.car, cframe, env, globals)
      .flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return BindGetSuffix(exp, exp, cframe, env, globals);
}
public Kablok.Runtime.evaluator.streams.Flowable BindGetSuffix(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // In the get rule, S1 names the part after the entry, not the part before it.
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetVbProp(Kablok.Runtime.parser.sexpressions.Sexp exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
      return MatchGetVbPropArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Kablok.Runtime.evaluator.streams.Flowable MatchGetVbPropArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   // The entry's first argument must be equalp to PropertyName, and a value must follow; (b) alone
   // fails here, unlike in the remove rule.
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(ParserSymbols.PropertyName).firstValue().equalp(exp.car)) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   exp = exp.cdr;
   if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, exp.car));
   exp = exp.cdr;
   return BindGetFlag(exp, exp, cframe, env, globals);
}
/// <summary>
/// Flag covers every argument after the value, possibly none; e.g. (b 2) binds an empty Flag and (b
/// 2 x) binds x.
/// </summary>
public Kablok.Runtime.evaluator.streams.Flowable BindGetFlag(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
Kablok.Runtime.evaluator.environments.Frame cframe, 
Kablok.Runtime.evaluator.environments.Environment env, 
Kablok.Runtime.evaluator.Globals globals)
{
   return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Flag, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
}
}
