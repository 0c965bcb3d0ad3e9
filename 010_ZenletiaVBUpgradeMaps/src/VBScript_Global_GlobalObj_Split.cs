/*
 * Resumes a suspended evaluation step chosen by an integer label, reading its captured values by
 * position from a state array and passing them to the matching helper, which yields a Flowable.
 * Labels 9 down to 5 form a chain that merges five helpers' results lazily, and label 11 passes a
 * stored result through only when the argument is not false.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    public partial class VBScript_Global_GlobalObj_Split : ClosureAtom
    {
        /// <summary>
        /// What state holds depends on the label: a Compound or Sexp, when present, comes first,
        /// with Environment and Globals after it; arg is a Sexp, a Frame or a truth value.
        /// </summary>
        public override Flowable call(int label, Object[] state,Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 15: result = m3684(arg,(Environment)state[0],(Globals)state[1]); break;
                case 14: result = z13685(arg,(Environment)state[0],(Globals)state[1]); break;
                case 13: result = z13675((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                case 12: result = z13655((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                // Any value other than Globals.FALSE counts as true; on false the empty stream is
                // returned, so this branch adds no results.
                case 11: if(arg != Globals.FALSE) result=(Flowable)state[0];else return KStream.theEmptyStream; break;
                case 10: result = m3650((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                // The promise gets a new array with the same four state references, so the next
                // label sees identical inputs; label 5 ends the chain without a further promise.
                case 9: result = z13645((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,8,new Object[] {state[0],state[1],state[2],state[3]})); break;
                case 8: result = m3646((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,7,new Object[] {state[0],state[1],state[2],state[3]})); break;
                case 7: result = z13647((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,6,new Object[] {state[0],state[1],state[2],state[3]})); break;
                case 6: result = m3648((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new Object[] {state[0],state[1],state[2],state[3]})); break;
                case 5: result = z13649((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
                // Cases 4, 2, 1 and 0 pass only the Compound's cdr, while 13, 12, 10 and 3 pass
                // the whole Compound.
                case 4: result = z13607(((Compound)state[0]).cdr,(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                case 3: result = m3592((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
                case 2: result = z13599(((Compound)state[0]).cdr,(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
	            case 1: result = z13579(((Compound)state[0]).cdr,(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
	            case 0: result = z13585(((Compound)state[0]).cdr,(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
	        }
	        // A label outside 0 to 15 matches no case and returns null.
	        return result;
        }

    }
}
