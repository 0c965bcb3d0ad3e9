/*
 * Defines a type constructor that accepts zero or more elements of type RDimensions followed by
 * exactly one element of type RType. Matching starts from an empty frame, binds ParserSymbols.ADim
 * to a segment atom covering the leading elements, and scans the list left to right. If an element
 * check yields several frames, the rest of the scan resumes for each one through call with label
 * 0. On success the final element is bound to ParserSymbols.AType; any other shape yields the
 * empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

	[System.Serializable()]
	public class SegmentMatchConstructor : TypeConstructor
	{
        public static Flowable DefineForm( SymbolAtom functor, Environment env, Globals globals )
		{
            return env.defineVariable( functor, new SegmentMatchConstructor( env, globals ) );
		}

		public override void execbody( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() )
			{
				env.defineMethod(ParserSymbols.ResTo, new SegmentMatchClosure(0, env, globals));
			}
		}

	  public override Flowable match( Compound exp, Environment env, Globals globals )
	  {
        Frame frame = PairFrame.nil;
        return MatchSegments( exp, exp, frame, env, globals );
	  }
    
	  public Flowable MatchSegments( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
	  {
		
		Flowable new_frame = null;

        Frame tail = cframe;

        // The segment starts and ends at the same list, so it is empty until elements are
        // consumed. For (d1 d2 t), the loop leaves its end at (t).
        SegmentAtom end = new SegmentAtom( iseg, exp );

        cframe = cframe.addBinding(new Binding(ParserSymbols.ADim, end));

		while ( exp != Compound.nil )
		{
            new_frame = MatchElement(exp.car, tail, env, globals);
			if ( new_frame != KStream.theEmptyStream )
			{
				exp = exp.cdr;
				if ( new_frame.isSingletonStream() )
				{
					tail = (Frame) new_frame.getHead();
				}
				else
				{
                    // With several frames, each one resumes the scan from the already advanced
                    // list as a new cframe, so ADim is bound again on that branch.
                    return new_frame.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
			}
			else
			{
				// The first element that fails RDimensions stops the scan, and what remains must
				// be the single final element. Consumed elements are never stepped back over.
				return FinishMatch(exp, cframe, env, globals);
			}
            end.setEnd(exp);
		}
		// Running off the end leaves no element for the type, so FinishMatch returns the empty
		// stream.
		return FinishMatch(exp, cframe, env, globals);
	  }

	  public Flowable MatchElement( Sexp exp, Frame cframe, Environment env, Globals globals )
	  {
		if (! AMHelper.isType(ParserSymbols.RDimensions, exp, env, globals))
		{
            return KStream.theEmptyStream;
		}
		return cframe;
	  }
	  
	  public Flowable FinishMatch( Compound exp, Frame cframe, Environment env, Globals globals )
	  {
        // This requires exactly one remaining element: (t) passes on to the type check, while ()
        // or (t u) fail.
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
            return KStream.theEmptyStream;
        }

		if (AMHelper.isType(ParserSymbols.RType, exp.car, env, globals))
		{
            cframe = cframe.addBinding(new Binding(ParserSymbols.AType, exp.car));
		}
		else
		{
            return KStream.theEmptyStream;
		}
		return cframe;
	  }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval;
            switch (label)
            {
                case 0:
                    // State holds the remaining list, the segment start, env and globals, in that
                    // order. arg is the frame taken from the branching stream; other labels return
                    // null.
                    retval = MatchSegments((Compound)state[0],
                                    (Compound)state[1],
                                    (Frame)arg,
                                    (Environment)state[2], (Globals)state[3]);
                    break;
                default: retval = null; break;
            }
            return retval;
        }

        public SegmentMatchConstructor(Environment e, Globals g) : base(ParserSymbols.ArrayKeyword)
        {
            env = e; globals = g;
            type = ParserSymbols.RType;
            e.defineVariable(ParserSymbols.RType, this);
        }
    
	}
}
