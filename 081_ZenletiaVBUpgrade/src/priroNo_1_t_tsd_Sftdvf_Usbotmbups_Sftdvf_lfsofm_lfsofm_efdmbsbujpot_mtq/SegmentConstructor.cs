/*
 * Matches a compound in which every element is of type RLiteral, and binds the whole list, as a
 * SegmentAtom, to Imports. An empty list matches with an empty segment. match starts MatchSegment
 * at the head of the list, and MatchSegment walks the list element by element with CheckEntryType.
 * If a check yields a stream that is not a singleton, the rest of the walk goes to flatmap, which
 * re-enters through call with label 0 and the saved list position. execbody installs ConsClosure,
 * which reads the Imports binding, as ResTo.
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
    public class SegmentConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
	/// <summary>
	/// Binds functor to a new instance. The constructor also binds RModuleImport to the same
	/// object.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallSegment
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.defineVariable(functor, new  global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SegmentConstructor(env,globals))
;
	}
 public 	override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// ResTo is defined only for an env that is not yet initialized.
	if ((!env.IsInitialized()))
	{
	   env.defineMethod(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new   global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ConsClosure(0,env,globals))
;}
}
	public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	   // exp is passed twice: once as the walking cursor and once as the fixed start of the
	   // segment.
	   return MatchSegment(exp, exp, cf, env, globals);
	}
 /// <summary>
 /// exp is the unread rest, iseg the segment's start, and cframe the frame being extended. Returns
 /// a frame, a flatmapped stream of frames, or the empty stream when the match fails.
 /// </summary>
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = null;
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
	   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
	   // Imports is bound before the walk, to the same seg object whose end setEnd moves below.
	   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Imports, seg))
;
	   while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	      // CheckEntryType returns the empty stream for an element that is not an RLiteral; that
	      // sends control to the else branch.
	      if ((fail = CheckEntryType(exp.car, savedcframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	      exp = exp.cdr;
	      if (fail.isSingletonStream()) {
	      savedcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead();
	      }else
	      {
	         // When the result is not a singleton, flatmap calls call(0, state, frame) for each
	         // frame. Each call resumes MatchSegment at the element after this one, keeping iseg
	         // as the segment start.
	         Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = fail;
	         Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SegmentConstructor _this  = this;
	         int callerId  = 0;
	         object[] callerArgs  = new object[]{exp, iseg, env, globals};
	         return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, callerId, callerArgs));
	      }
	      }else
	      {
	         // exp is not nil inside the loop, so FinishSegment returns the empty stream: one
	         // non-literal element fails the whole match. Example: (a b) with both literals
	         // succeeds, while (a 5) fails if 5 is not an RLiteral.
	         return FinishSegment(exp, cframe, env, globals);
	      }
	      // After each accepted element, the end moves to the next unread cell, so the segment
	      // covers every element consumed so far.
	      seg.setEnd(exp);
	   }
	   return FinishSegment(exp, cframe, env, globals);
	}
 /// <summary>
 /// Returns cframe unchanged when exp is an RLiteral, and the empty stream otherwise.
 /// </summary>
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEntryType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   if ((!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RLiteral, exp, env, globals))) {
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }

	   return cframe;
	}
 public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   // Succeeds only when the whole input has been consumed; any leftover elements mean no
	   // match.
	   if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	      return cframe;
	   }
	   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
 /// <summary>
 /// Continuation entry used by flatmap. state holds exp, iseg, env and globals in the order
 /// MatchSegment packed them, and arg is the frame to resume with. Any label other than 0 returns
 /// null.
 /// </summary>
 public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v_continue = null;
int x_69 = label;
switch (x_69){
case 0:
v_continue = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
default: break;
}
return v_continue;
}
 public 	SegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ModuleInclude)
	{
	// Passes ModuleInclude to the base, sets type to RModuleImport, and registers this instance
	// under that symbol.
	env  = e; globals  = g; type  = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleImport;
	e.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleImport,this);
}
}
}
