/*
 * A closure whose apply behaviour is chosen by an integer id. Each of ids 0 to 3 pairs a
 * one-argument type check with an action that runs in the closure's environment, extended by the
 * matched frame. Each Match method accepts only a one-element argument list whose element passes
 * AMHelper.isType against that method's symbol. It returns an empty frame on success and the
 * shared empty stream otherwise. On success, apply either sets a flag variable to TRUE or, for id
 * 0, calls a looked-up procedure. On failure, apply falls back on exp: it returns the empty
 * stream, returns exp itself if it is a symbol, or throws.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	[Serializable()]
	public class PatternClosureAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which match-and-action pair apply runs; only the values 0 to 3 are handled
		/// there, and getcopy carries the value over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it; the
		/// environment goes to the base class and is the env that apply later reads.
		/// </summary>
		public PatternClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
           : base(env)
        {
        	closureid = cid;
        }		
		
		
		/// <summary>
		/// Succeeds only for exactly one argument: a nil list, or one with a non-nil cdr, skips the
		/// inner check and reaches the final empty-stream return. For (x), x is tested against
		/// m242898; a pass yields the empty PairFrame, which apply adjoins to the environment, and
		/// a fail yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTypedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		   // Casting both sides to object makes these reference comparisons against the shared nil
		   // instance, so only that exact object counts as empty.
		   if ((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		   } else {
		      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.m242898, exp.car, env, globals)) {
		         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      } else {
		         return f;
		      }
		   }
		   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called on the environment that apply built by adjoining the matched frame, so the
		/// assignment goes through that extended environment; setVariable's return value becomes
		/// apply's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetMatchedFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   return env.setVariable(SymbolTable2.z1242895, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)));
		}
		
		/// <summary>
		/// Same one-argument shape check as MatchSingleTypedArg, but the element is tested against
		/// z1242891; apply uses it for id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTypedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		   if ((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		   } else {
		      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.z1242891, exp.car, env, globals)) {
		         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      } else {
		         return f;
		      }
		   }
		   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetSecondFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   return env.setVariable(SymbolTable2.z1242003, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)));
		}
		
		/// <summary>
		/// Same shape check with z1242887 as the type symbol; apply uses it for id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTypedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		   if ((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		   } else {
		      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.z1242887, exp.car, env, globals)) {
		         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      } else {
		         return f;
		      }
		   }
		   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetThirdFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   return env.setVariable(SymbolTable2.m242884, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)));
		}
		
		/// <summary>
		/// Same shape check against m242882; apply uses it for id 0, the only case that calls
		/// InvokeWithArgs instead of setting a flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTypedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		   if ((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		   } else {
		      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.m242882, exp.car, env, globals)) {
		         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      } else {
		         return f;
		      }
		   }
		   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		   // Looks up z1242749 and applies it to a three-element list built right to left by
		   // crossCons: the value of z1241847, the value of z1242879, then TRUE, ending in
		   // Compound.nil. null is passed as the callee's exp and globals is passed through
		   // unchanged.
		   return env.lookupVariable(SymbolTable2.z1242749).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(env.lookupVariable(SymbolTable2.z1242879).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		
		   Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ct = null;
		
		   // Each case first runs its matcher; only a result other than theEmptyStream reaches its
		   // action, which runs in env extended by the head of the returned frame. An id outside 0
		   // to 3 leaves ct null, so the fallback below is skipped and null is returned.
		   switch (closureid) {
		      case 3:
		         ct = this.MatchSingleTypedArg(args, env, globals);
		         if (!((object)ct == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		            result = this.SetMatchedFlag(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ct.getHead()))), globals);
		         }
		         break;
                case 2:
		         ct = this.MatchPairTypedArg(args, env, globals);
		         if (!((object)ct == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		            result = this.SetSecondFlag(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ct.getHead()))), globals);
		         }
		         break;
                case 1:
		         ct = this.MatchThirdTypedArg(args, env, globals);
		         if (!((object)ct == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		            result = this.SetThirdFlag(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ct.getHead()))), globals);
		         }
		         break;
                case 0:
		         ct = this.MatchFirstTypedArg(args, env, globals);
		         if (!((object)ct == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		            result = this.InvokeWithArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ct.getHead()))), globals);
		         }
		         break;
                    
		   }
		
		   // Fallback when the match failed, with exp deciding the outcome. Example: with id 2 and
		   // args (a b), the shape check fails; if exp is a SymbolAtom other than z1241809, that
		   // same symbol is returned unchanged.
		   if (((object)ct == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		      // Reference comparison, so only the exact z1241809 object turns a failed match into
		      // the empty stream.
		      if (((object)exp == (object)SymbolTable2.z1241809)) {
		         result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		      } else {
		         if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
		            result = exp;
		         } else {
		            // Reached by any exp that is neither the z1241809 object nor a SymbolAtom.
		            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		         }
		      }
		   }
		   return result;
		}
		/// <summary>
		/// The copy keeps closureid but binds the given environment; passing null for globals has
		/// no effect because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
		  return new PatternClosureAtom(this.closureid, env, null);
		}
		
	}
}
