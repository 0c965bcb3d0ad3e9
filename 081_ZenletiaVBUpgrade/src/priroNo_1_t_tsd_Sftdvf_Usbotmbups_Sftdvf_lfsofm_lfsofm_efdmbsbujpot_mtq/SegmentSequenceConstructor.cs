/*
 * Defines a type constructor that accepts a list whose elements are all of type RExpression, the
 * empty list included. It binds ParserSymbols.XSymbol to a segment atom spanning the consumed
 * elements. Matching scans left to right from an empty frame, and when an element check yields
 * more than one frame, the rest of the scan continues for each through call with label 0. Setup
 * installs a DualModeClosure with id 0 under GetAccessor and one with id 1 under ResTo.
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
	public class SegmentSequenceConstructor : TypeConstructor
	{
        public static Flowable DefineSegment( SymbolAtom functor, Environment env, Globals globals )
		{
            return env.defineVariable( functor, new SegmentSequenceConstructor( env, globals ) );
		}

		public override void execbody( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() )
			{
				env.defineMethod(ParserSymbols.GetAccessor, new DualModeClosure(0, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new DualModeClosure(1, env, globals));
			}
		}

	  public override Flowable match( Compound exp, Environment env, Globals globals )
	  {
        Frame frame = PairFrame.nil;
        return MatchSequence( exp, exp, frame, env, globals );
	  }
    
	  public Flowable MatchSequence( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
	  {
		
		Flowable new_frame = null;

        Frame tail = cframe;

        // The segment begins empty, and its end moves to the remaining list after each consumed
        // element. A full match of (a b) therefore leaves the end at the empty list.
        SegmentAtom end = new SegmentAtom( iseg, exp );

        cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, end));

		while ( exp != Compound.nil )
		{
            new_frame = MatchItem(exp.car, tail, env, globals);
			if ( new_frame != KStream.theEmptyStream )
			{
				exp = exp.cdr;
				if ( new_frame.isSingletonStream() )
				{
					tail = (Frame) new_frame.getHead();
				}
				else
				{
                    return new_frame.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
			}
			else
			{
				// One element that fails RExpression fails the whole match, because FinishSequence
				// needs the remaining list to be empty.
				return FinishSequence(exp, cframe, env, globals);
			}
            end.setEnd(exp);
		}
		return FinishSequence(exp, cframe, env, globals);
	  }

	  public Flowable MatchItem( Sexp exp, Frame cframe, Environment env, Globals globals )
	  {
		if (! AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
		{
            return KStream.theEmptyStream;
		}
		return cframe;
	  }
	  
	  public Flowable FinishSequence( Compound exp, Frame cframe, Environment env, Globals globals )
	  {
		// On the singleton path, the frames kept in tail are not part of the result; cframe
		// carries only the XSymbol binding.
		if (exp == Compound.nil)
		{
            return cframe;
		}
		else
		{
            return KStream.theEmptyStream;
		}
	  }
        

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval;
            switch (label)
            {
                case 0:
                    // Label 0 resumes the scan with the remaining list, the segment start, env and
                    // globals from state, and arg as the new frame. Other labels return null.
                    retval = MatchSequence((Compound)state[0],
                                    (Compound)state[1],
                                    (Frame)arg,
                                    (Environment)state[2], (Globals)state[3]);
                    break;
                default: retval = null; break;
            }
            return retval;
        }


        public SegmentSequenceConstructor(Environment e, Globals g) : base(ParserSymbols.StringKeyword)
        {
            env = e; globals = g;
            type = ParserSymbols.RType;
            e.defineVariable(ParserSymbols.RType, this);
        }
	}
}
