/*
 * Type constructor for the RecordKeyword functor whose type is RModuleDeclaration. It matches a
 * list whose first element is an RLiteral, bound to Name, and whose remaining elements are all of
 * type RModuleDeclaration, bound as one SegmentAtom to Declarations. match checks the head and
 * hands the tail to MatchTypedSegment, which walks it with CheckElementType. When a check yields a
 * stream that is not a singleton, the walk continues through flatmap and call with label 0.
 * execbody installs AppendClosure, which reads Name and Declarations, as ResTo. The instance
 * registers itself under RModuleDeclaration, so a nested declaration can match through whatever
 * that symbol is bound to.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    
    [System.Serializable()]
    public class TypedSegmentConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
	/// <summary>
	/// Binds functor to a new instance. The constructor also binds RModuleDeclaration to the same
	/// object.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallTypedSegment
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.defineVariable(functor, new  global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.TypedSegmentConstructor(env,globals))
;
	}
 public 	override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// ResTo is defined only while env is uninitialized.
	if ((!env.IsInitialized()))
	{
	   env.defineMethod(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new   global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.AppendClosure(0,env,globals))
;}
}
	public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	   // The empty list fails at once, because Name is required.
	   if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	      // A head that is not an RLiteral returns the empty stream before any segment is built.
	      if ((global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RLiteral, exp.car, env, globals))) {
	      cf = cf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Name, exp.car));
	      }else
	      {
	         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      }
	      // The cursor moves past the name, so the segment starts at the first declaration.
	      exp = exp.cdr;
	   }else
	   {
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }
	   // Example: (n d1 d2) binds Name = n and then matches the segment d1 d2. (n) succeeds with
	   // Declarations bound to an empty segment.
	   return MatchTypedSegment(exp, exp, cf, env, globals);
	}
 /// <summary>
 /// exp is the unread rest, iseg the first declaration cell, and cframe the frame that already
 /// holds Name. Returns that frame extended with Declarations, a flatmapped stream, or the empty
 /// stream.
 /// </summary>
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = null;
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
	   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
	   // Declarations is bound before the walk, to the same seg object whose end setEnd moves
	   // below.
	   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Declarations, seg))
;
	   while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	      // CheckElementType returns the empty stream when the element is not an
	      // RModuleDeclaration, which ends the walk.
	      if ((fail = CheckElementType(exp.car, savedcframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	      exp = exp.cdr;
	      if (fail.isSingletonStream()) {
	      savedcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead();
	      }else
	      {
	         // For a stream that is not a singleton, flatmap resumes the walk through call(0,
	         // state, frame) for each frame, starting after this element with the same iseg.
	         Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = fail;
	         Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.TypedSegmentConstructor _this  = this;
	         int callerId  = 0;
	         object[] callerArgs  = new object[]{exp, iseg, env, globals};
	         return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, callerId, callerArgs));
	      }
	      }else
	      {
	         // exp is not nil here, so this returns the empty stream: one non-declaration element
	         // fails the whole match. Example: (n d1 x) fails if x is not an RModuleDeclaration.
	         return FinishTypedSegment(exp, cframe, env, globals);
	      }
	      // The end moves to the next unread cell, so the segment spans the declarations accepted
	      // so far.
	      seg.setEnd(exp);
	   }
	   return FinishTypedSegment(exp, cframe, env, globals);
	}
 /// <summary>
 /// Returns cframe unchanged when exp is of type RModuleDeclaration, and the empty stream
 /// otherwise.
 /// </summary>
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   if ((!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration, exp, env, globals))) {
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }

	   return cframe;
	}
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   // Succeeds only when every element after the name has been consumed.
	   if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	      return cframe;
	   }
	   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
 /// <summary>
 /// Continuation entry used by flatmap. state holds exp, iseg, env and globals as MatchTypedSegment
 /// packed them, and arg is the resumed frame. Labels other than 0 return null.
 /// </summary>
 public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v_continue = null;
int x_69 = label;
switch (x_69){
case 0:
v_continue = MatchTypedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
default: break;
}
return v_continue;
}
 public 	TypedSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RecordKeyword)
	{
	// Passes RecordKeyword to the base, sets type to RModuleDeclaration, and registers this
	// instance under that symbol.
	env  = e; globals  = g; type  = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration;
	e.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration,this);
}
}
}
