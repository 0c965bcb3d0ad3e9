/*
 * Rewrites a line declaration into a group box declaration plus setter calls, using the Kablok
 * term-rewriting runtime, when the line's property list ends with X1, X2, Y1 and Y2 entries whose
 * Y1 and Y2 are equal. Closure id 0 matches the outer declaration and binds its name and
 * properties. TransformProperties then defines a second instance with closure id 1 under
 * SymbolTrans and applies it to the properties segment. Closure id 1 scans the properties for the
 * coordinate run and binds X1, X2, Y1 and the leading properties. BuildGroupBoxDeclaration then
 * assembles the output from those bindings and the name held in the closure's environment. Each
 * matching step returns a frame or KStream.theEmptyStream, and the call method resumes each lazily
 * chained step by its numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq
{
  /// <summary>
  /// A closure whose behaviour is chosen by closureid: 0 matches and transforms a whole line
  /// declaration, and 1 matches only a properties segment and builds the replacement. Continuations
  /// created under either id are dispatched through the same call method.
  /// </summary>
  [System.Serializable]
  public class HorizontalLineToGroupBox: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    
    /// <summary>
    /// Matches args shaped (LineName name (PropertiesKeyword ...)) and returns a frame binding
    /// SymbolName and SymbolProperties. It returns the empty stream if any part is missing or the
    /// list has extra elements. For example, args (LineName L (PropertiesKeyword a b)) binds
    /// SymbolName to L and SymbolProperties to a segment over (a b).
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineDeclaration( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Starts from the empty frame; each binding made below is added to it, and the final frame
      // is the single solution returned.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame uframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The first element must equal LineName by equalp; a nil list fails here before car is read.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(StringAtoms.LineName))
        exp = exp.cdr;
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The second element is bound to SymbolName as it stands, whatever its form.
        uframe = uframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
        exp = exp.cdr;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // Exactly one element must remain; a fourth element makes the whole match fail.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        return MatchPropertiesClause( exp.car,  uframe,  env,  globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts only an expression with the PropertiesKeyword functor and passes its argument list
    /// on; any other form yields the empty stream.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesClause( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // wfeFunctorCheckExpression returns null on a mismatch; otherwise its result is cast to
      // Compound so that cdr gives the arguments after the functor.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,     SymbolAtoms.PropertiesKeyword)) != null)
        return MatchPropertiesList( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindPropertiesSegment( exp,  exp,  cframe,  env, globals);
    }
    
    /// <summary>
    /// Binds SymbolProperties to a segment running from exp to nil, which captures the whole list,
    /// including an empty one. The extended frame is returned as the single solution.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertiesSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolProperties, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Runs the inner transform: it installs a closure-id-1 instance under SymbolTrans in env and
    /// applies it to a one-element list holding the current SymbolProperties value. env must
    /// already contain the frame from MatchLineDeclaration, because the new closure captures env
    /// and BuildGroupBoxDeclaration later reads SymbolName through it.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformProperties( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.SymbolTrans, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq.HorizontalLineToGroupBox(1, env, globals))).forceAllSolutions();
      // The exp argument is null, so the inner apply uses only the first match. If the properties
      // lack the coordinate run, it throws OutOfTheLanguageException, because null is neither
      // SymbolCallXOperator nor a SymbolAtom.
      return env.lookupVariable(SymbolAtoms.SymbolTrans).apply(env.lookupVariable(SymbolAtoms.SymbolProperties).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Accepts exactly one argument and hands it to the segment matcher; an empty list, or one with
    /// two or more elements, yields the empty stream.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTransformArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The negated test reads: exp is non-nil and exp.cdr is nil.
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        return MatchPropertiesSegmentAtom( exp.car,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Only a SegmentAtom is accepted; its segmentValue gives the list of properties it spans,
    /// which is then searched.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        return MatchPropertySequence( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Starts the search with both the cursor and the segment start at the head of the list.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertySequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return SearchPropertySequence( exp,  exp,  cframe,  env, globals);
    }
    
    /// <summary>
    /// Tries each start position in turn for a run X1, X2, Y1, Y2 that reaches the end of the list,
    /// and binds SymbolProperties to the elements before the run. For example, with (a b x1 x2 y1
    /// y2), a and b fail, the segment end moves to x1, and the match from x1 yields a frame where
    /// SymbolProperties spans (a b). The first success is interleaved with a promise (call label 3)
    /// that resumes the search one element later from the earlier frame.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchPropertySequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Keeps the frame from before the SymbolProperties binding, so the resumed search adds its
      // own binding instead of stacking on this one.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame before=cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable current=null;
      // The segment spans from iseg up to, but not including, exp; on the first call both are
      // equal, so it starts empty.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isAtom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg,  exp);
      // The binding holds isAtom itself, so later setEnd calls change what this frame's
      // SymbolProperties covers without rebinding.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolProperties, isAtom));
      while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // A non-empty stream here means the run matched starting at exp; the remaining start
        // positions are left to the lazy promise.
        if ((current = MatchFromX1( exp,  cframe,  env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          return current.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, before, env, globals}));
        exp = exp.cdr;
        // Moves the segment end with the cursor, so that when a later position matches, the bound
        // prefix covers every element skipped so far.
        isAtom.setEnd(exp);
      }
      // exp is nil at this point, so this call returns the empty stream; it is reached only when
      // no start position matched.
      return MatchFromX1( exp,  cframe,  env, globals);
    }
    
    /// <summary>
    /// Matches an X1 property at the head, then continues with MatchFromX2 on the rest for each
    /// resulting frame, through call label 2.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromX1( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // flatmap feeds every frame from the X1 match into the continuation; state carries the tail,
      // env and globals, and the frame arrives as arg.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return MatchX1Property( exp.car,  cframe,  env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Second step: matches X2 at the head, then continues with MatchFromY1 on the rest through
    /// call label 1; nil yields the empty stream.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromX2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return MatchX2Property( exp.car,  cframe,  env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Third step: matches Y1 at the head and binds it, then continues with MatchLastY2 on the rest
    /// through call label 0.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromY1( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return MatchY1Property( exp.car,  cframe,  env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Final step: the list must hold exactly one element, the Y2 property, so the run can match
    /// only at the end of the properties list.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastY2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        return MatchY2Property( exp.car,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Checks for the SymbolFormProp functor, as the other property matchers do, and passes its
    /// arguments to CheckY2Property.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY2Property( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,     SymbolAtoms.SymbolFormProp)) != null)
        return CheckY2Property( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires the arguments (LabelY2 value), where value equals the bound Y1; it adds no binding
    /// and returns the incoming frame on success. For example, with Y1 bound to 50, a Y2 of 50 is
    /// accepted and a Y2 of 60 is rejected with the empty stream.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckY2Property( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Length counts the label and the value, so a property with one argument or with three
      // fails.
      if (exp.Length() == 2)
      {
        if (!(exp.car.equalp(StringAtoms.LabelY2)))
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        // Relies on MatchFromY1 having already bound SymbolY1 in cframe; the comparison uses
        // equalp on the first bound value.
        if (!(cframe.getBinding(SymbolAtoms.SymbolY1).firstValue().equalp(exp.car)))
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        return cframe;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches a SymbolFormProp expression and passes its arguments to BindY1Property.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY1Property( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,     SymbolAtoms.SymbolFormProp)) != null)
        return BindY1Property( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly (LabelY1 value) and returns cframe extended with SymbolY1 bound to value; a
    /// wrong label or argument count yields the empty stream.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindY1Property( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        if (!(exp.car.equalp(StringAtoms.LabelY1)))
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolY1, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches a SymbolFormProp expression and passes its arguments to BindX2Property.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchX2Property( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,     SymbolAtoms.SymbolFormProp)) != null)
        return BindX2Property( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly (LabelX2 value) and binds SymbolX2 to value; BuildGroupBoxDeclaration later
    /// subtracts X1 from it to get the width.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX2Property( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        if (!(exp.car.equalp(StringAtoms.LabelX2)))
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolX2, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches a SymbolFormProp expression and passes its arguments to BindX1Property.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchX1Property( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,     SymbolAtoms.SymbolFormProp)) != null)
        return BindX1Property( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env, globals);
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly (LabelX1 value) and binds SymbolX1 to value, the first binding in the
    /// coordinate run.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX1Property( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        if (!(exp.car.equalp(StringAtoms.LabelX1)))
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolX1, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Builds the replacement term from bindings in env, where SymbolName, SymbolProperties,
    /// SymbolX1, SymbolX2 and SymbolY1 must all resolve. Each operator is looked up as a variable
    /// and applied to a list built with crossCons, so the result is a term tree.
    /// </summary>
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGroupBoxDeclaration( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      var nil = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      // The one-element argument lists are created once and kept in static fields on StringAtoms,
      // so later calls reuse the same Compound objects.
      if (StringAtoms.CachedCompound1 == null)
        StringAtoms.CachedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.GroupBoxName, nil);
      if (StringAtoms.CachedCompound9 == null)
        StringAtoms.CachedCompound9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.SetLocationName, nil);
      if (StringAtoms.CachedCompound8 == null)
        StringAtoms.CachedCompound8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.PointName, nil);
      if (StringAtoms.CachedCompound7 == null)
        StringAtoms.CachedCompound7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.SetSizeName, nil);
      if (StringAtoms.CachedCompound6 == null)
        StringAtoms.CachedCompound6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.SetTabIndexName, nil);
      if (StringAtoms.CachedCompound5 == null)
        StringAtoms.CachedCompound5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.ZeroInteger, nil);
      if (StringAtoms.CachedCompound4 == null)
        StringAtoms.CachedCompound4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.SetTabStopName, nil);
      if (StringAtoms.CachedCompound3 == null)
        StringAtoms.CachedCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.SetTextName, nil);
      if (StringAtoms.CachedCompound2 == null)
        StringAtoms.CachedCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.EmptyString, nil);

      // Declares the name with an initial value that constructs a new GroupBoxName user type with
      // an empty parameter list.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable declaration = env.lookupVariable(SymbolAtoms.SymbolVar).apply(
        env.lookupVariable(SymbolAtoms.SymbolName).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolInitValue).apply(
            env.lookupVariable(SymbolAtoms.SymbolNew).apply(
              env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound1, null, globals).crossCons(
                env.lookupVariable(SymbolAtoms.SymbolParam).apply(nil, null, globals).crossCons(nil)),
              null, globals).crossCons(nil),
            null, globals).crossCons(nil)),
        null, globals);

      // Puts the declaration and the GroupBoxName user type into a Variable term, which is then
      // wrapped in a Segment.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variable = env.lookupVariable(SymbolAtoms.SymbolSegment).apply(
        env.lookupVariable(SymbolAtoms.SymbolVariable).apply(
          declaration.crossCons(env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound1, null, globals).crossCons(nil)),
          null, globals).crossCons(nil),
        null, globals);

      // Builds a ResArrow term from three arguments, in order: a Segment over the remaining
      // leading properties, the name, and LineName. crossAppend splices the properties segment's
      // elements into the Segment argument.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable original = env.lookupVariable(SymbolAtoms.SymbolResArrow).apply(
        env.lookupVariable(SymbolAtoms.SymbolSegment).apply(env.lookupVariable(SymbolAtoms.SymbolProperties).crossAppend(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) StringAtoms.LineName).crossCons(nil))),
        null, globals);

      // Each setter below is a Dot of the name's Id and a setter Id, passed to Call with a single
      // Param argument.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setLocation = env.lookupVariable(SymbolAtoms.SymbolDot).apply(
        env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound9, null, globals).crossCons(nil)),
        null, globals);
      // The location argument is a new PointName user type built from ScaleLeft of X1 and ScaleTop
      // of Y1.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable location = env.lookupVariable(SymbolAtoms.SymbolCall).apply(
        setLocation.crossCons(
          env.lookupVariable(SymbolAtoms.SymbolParam).apply(
            env.lookupVariable(SymbolAtoms.SymbolNew).apply(
              env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound8, null, globals).crossCons(
                env.lookupVariable(SymbolAtoms.SymbolParam).apply(
                  env.lookupVariable(SymbolAtoms.SymbolScaleLeft).apply(env.lookupVariable(SymbolAtoms.SymbolX1).crossCons(nil), null, globals).crossCons(
                    env.lookupVariable(SymbolAtoms.SymbolScaleTop).apply(env.lookupVariable(SymbolAtoms.SymbolY1).crossCons(nil), null, globals).crossCons(nil)),
                  null, globals).crossCons(nil)),
              null, globals).crossCons(nil),
            null, globals).crossCons(nil)),
        null, globals);

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setSize = env.lookupVariable(SymbolAtoms.SymbolDot).apply(
        env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound7, null, globals).crossCons(nil)),
        null, globals);
      // The size argument is also a new PointName user type, built from ScaleWidth of X2 minus X1
      // and from StringAtoms.EightInteger. For X1 of 100 and X2 of 400, the width argument is
      // Minus of 400 and 100, a difference of 300.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable size = env.lookupVariable(SymbolAtoms.SymbolCall).apply(
        setSize.crossCons(
          env.lookupVariable(SymbolAtoms.SymbolParam).apply(
            env.lookupVariable(SymbolAtoms.SymbolNew).apply(
              env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound8, null, globals).crossCons(
                env.lookupVariable(SymbolAtoms.SymbolParam).apply(
                  env.lookupVariable(SymbolAtoms.SymbolScaleWidth).apply(
                    env.lookupVariable(SymbolAtoms.SymbolMinus).apply(
                      env.lookupVariable(SymbolAtoms.SymbolX2).crossCons(env.lookupVariable(SymbolAtoms.SymbolX1).crossCons(nil)),
                      null, globals).crossCons(nil),
                    null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) StringAtoms.EightInteger).crossCons(nil)),
                  null, globals).crossCons(nil)),
              null, globals).crossCons(nil),
            null, globals).crossCons(nil)),
        null, globals);

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setTabIndex = env.lookupVariable(SymbolAtoms.SymbolDot).apply(
        env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound6, null, globals).crossCons(nil)),
        null, globals);
      // Sets the tab index to StringAtoms.ZeroInteger.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tabIndex = env.lookupVariable(SymbolAtoms.SymbolCall).apply(
        setTabIndex.crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(StringAtoms.CachedCompound5, null, globals).crossCons(nil)),
        null, globals);

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setTabStop = env.lookupVariable(SymbolAtoms.SymbolDot).apply(
        env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound4, null, globals).crossCons(nil)),
        null, globals);
      // Sets the tab stop to the result of SymbolFalse applied to an empty list.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tabStop = env.lookupVariable(SymbolAtoms.SymbolCall).apply(
        setTabStop.crossCons(
          env.lookupVariable(SymbolAtoms.SymbolParam).apply(
            env.lookupVariable(SymbolAtoms.SymbolFalse).apply(nil, null, globals).crossCons(nil),
            null, globals).crossCons(nil)),
        null, globals);

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setText = env.lookupVariable(SymbolAtoms.SymbolDot).apply(
        env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(nil), null, globals).crossCons(
          env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound3, null, globals).crossCons(nil)),
        null, globals);
      // Sets the text to StringAtoms.EmptyString.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable text = env.lookupVariable(SymbolAtoms.SymbolCall).apply(
        setText.crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(StringAtoms.CachedCompound2, null, globals).crossCons(nil)),
        null, globals);

      // Returns an Epair of the variable segment and a Segment containing, in order: the name, the
      // spliced original term, and the location, size, tab index, tab stop and text calls.
      return env.lookupVariable(SymbolAtoms.SymbolEpair).apply(
        variable.crossCons(
          env.lookupVariable(SymbolAtoms.SymbolSegment).apply(
            env.lookupVariable(SymbolAtoms.SymbolName).crossCons(
              original.crossAppend(location.crossCons(size.crossCons(tabIndex.crossCons(tabStop.crossCons(text.crossCons(nil))))))),
            null, globals).crossCons(nil)),
        null, globals);
    }
    
    /// <summary>
    /// Resumes a deferred step chosen by label; state holds the values captured when the
    /// continuation was created, and arg is the frame or solution being passed on. Labels 0 to 2
    /// chain the coordinate matchers, 3 resumes the property search, and 4 and 5 run the builders
    /// for each solution on apply's CallX path.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
      switch(label)
      {
        case 5:
          // The solution's head is taken as a frame and adjoined to this closure's env. The result
          // is stored in the static InternalFunction.addjoinresult before it is passed on.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
          result = TransformProperties( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        break;
        case 4:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
          result = BuildGroupBoxDeclaration( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        break;
        case 3:
          // Restarts the search one element past the position that matched, using the saved
          // segment start and the frame from before the SymbolProperties binding.
          result = SearchPropertySequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        break;
        case 2:
          // arg is the frame produced by the previous matcher step, cast directly to Frame.
          result = MatchFromX2( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        case 1:
          result = MatchFromY1( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        case 0:
          result = MatchLastY2( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Selects which matcher and builder apply runs: 0 for the line declaration, 1 for the
    /// properties segment.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// globals is accepted but not stored; the environment goes to the base ClosureAtom, where
    /// apply and call read it as env.
    /// </summary>
    public HorizontalLineToGroupBox(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
      closureid = cid;
    }
    
    /// <summary>
    /// Matches args with the matcher for closureid and rewrites the result. When exp is
    /// SymbolCallXOperator, every solution is transformed lazily through flatmap; otherwise only
    /// the first frame is used and the builder runs at once.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable __icirc = null;
      switch (closureid)
      {
        case 0:
          __icirc = MatchLineDeclaration(args, env, globals);
          // Any non-empty stream counts as a match; the nested if has no braces, so its else
          // belongs to the inner test on exp.
          if (__icirc != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            if (exp != SymbolAtoms.SymbolCallXOperator)
              result = TransformProperties(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __icirc.getHead())),    globals);
            else
              result = __icirc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
        break;
        case 1:
          __icirc = MatchTransformArguments(args, env, globals);
          if (__icirc != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            if (exp != SymbolAtoms.SymbolCallXOperator)
              result = BuildGroupBoxDeclaration(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __icirc.getHead())),    globals);
            else
              result = __icirc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
        break;
      }
      // On no match, the CallX path returns the empty stream, a SymbolAtom exp is returned
      // unchanged, and any other exp, null included, raises OutOfTheLanguageException. A closureid
      // other than 0 or 1 leaves __icirc null, so this block is skipped and null is returned.
      if (__icirc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        if (exp == SymbolAtoms.SymbolCallXOperator)
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
            result = exp;
          else
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      return result;
    }
    
    /// <summary>
    /// Copies the closure onto another environment and keeps closureid; globals is passed as null
    /// because the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new HorizontalLineToGroupBox(closureid, env, null);
    }
  }
}
