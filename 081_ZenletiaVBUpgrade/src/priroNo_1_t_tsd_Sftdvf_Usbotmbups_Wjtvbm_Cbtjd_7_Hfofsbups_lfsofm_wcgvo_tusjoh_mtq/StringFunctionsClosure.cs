/*
 * Rewrites calls to a few string operations into syntax trees, with closureid picking one of four
 * argument patterns and the body that goes with it. apply first matches the argument list against
 * the pattern, which gives either a frame of bindings or the empty stream. On a match it adjoins
 * the frame to the closure's environment, and the body builds its result by looking up
 * node-building operators such as CallSymbol, DotSymbol, ResSymbol and IdSymbol there and applying
 * them. The variadic pattern can return further matches lazily through promises and mapped
 * functions, which re-enter this object through call by label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_tusjoh_mtq
{
    [System.Serializable]
    public class StringFunctionsClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the pattern and body pair: 0 uses three_param_lambda with stringLength, 1 uses
        /// two_param_lambda with midAssignment, 2 uses dLet with dInternalDefine, and 3 uses
        /// parameter_names_list with spaceNotTranslated. With any other value, values stays null,
        /// so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid is kept: env goes to the base class and globals is not read.
        /// </summary>
        public StringFunctionsClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;

            Flowable values = null;

            switch (closureid)
            {
                case 3:
                    values = parameter_names_list(args, env, globals );
                    if (!(values == KStream.theEmptyStream))
                        res = spaceNotTranslated(env.adjoin((Frame)values.getHead()),globals);

                    break;

                case 2:
                    values = dLet(args, env, globals );
                    if (!(values == KStream.theEmptyStream))
                        res = dInternalDefine(env.adjoin((Frame)values.getHead()),globals);

                    break;

                case 1:
                    values = two_param_lambda(args, env, globals );
                    if (!(values == KStream.theEmptyStream))
                    if (!(exp == Symbols.CallXOperatorSymbol))
                        res = midAssignment(env.adjoin((Frame)values.getHead()),globals);
                    else
                    {
            res = values.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }

                    break;

                case 0:
                    values = three_param_lambda(args, env, globals );
                    if (!(values == KStream.theEmptyStream))
                        res = stringLength(env.adjoin((Frame)values.getHead()),globals);

                    break;
            }//switch

            // Reached when the pattern did not match. In the CallX operator position this gives no
            // results, a bare symbol stands for itself, and any other form is rejected as outside
            // the language.
            if (values == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                    res = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        res = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            return res;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but binds to the given environment; passing null globals has
            // no effect because the constructor does not read it.
            return new StringFunctionsClosure(closureid, env,null);
        }

	/// <summary>
	/// Example: (x) binds ExpSymbol to x, while () or (x y) give the empty stream.
	/// </summary>
	public Flowable parameter_names_list( Compound exp,Environment env, Globals globals )
	{
		Frame frame_names = PairFrame.nil;
		// Needs exactly one element, which is bound as ExpSymbol.
		if((exp == Compound.nil) || (exp.cdr != Compound.nil))
		{
			return KStream.theEmptyStream;
		}// if
		frame_names = frame_names.addBinding(new Binding(Symbols.ExpSymbol, (Flowable)exp.car));
		return frame_names;
        }//method


	public Flowable spaceNotTranslated( Environment env,Globals globals )
	{
		// Returns the same constant whatever the arguments were; the ExpSymbol binding is never
		// read.
		return Constants.SpaceNotTranslatedMessage;
	}


	public Flowable dLet( Compound exp,Environment env, Globals globals )
	{
		Frame lname = PairFrame.nil;
		// Example: (s 3) binds StringSymbol to s and LengthSymbol to 3, while (s) or (s 3 4) give
		// the empty stream.
		if(exp.Length() == 2)
		{
			lname = lname.addBinding(new Binding(Symbols.StringSymbol, (Flowable)exp.car));
			exp = exp.cdr;

		lname = lname.addBinding(new Binding(Symbols.LengthSymbol, (Flowable)exp.car));
			exp = exp.cdr;
			return lname;
		}//if
		else
			return KStream.theEmptyStream;
        }//method


	public Flowable dInternalDefine( Environment env,Globals globals )
	{
		Flowable callOp = env.lookupVariable(Symbols.CallSymbol);
		Flowable dotOp = env.lookupVariable(Symbols.DotSymbol);
		Flowable resOp = env.lookupVariable(Symbols.ResSymbol);
		Flowable idOp = env.lookupVariable(Symbols.IdSymbol);

		// Built once on first use and stored in Constants, so every later call reuses the same
		// one-element list holding SubstringText.
		if (Constants.SubstringCallCache == null)
			Constants.SubstringCallCache = new Compound(Constants.SubstringText, Compound.nil);
		// Builds the member access on the string argument: res wraps the bound string, id wraps
		// the Substring name, and dot joins the two.
		Flowable substringMember = dotOp.apply(resOp.apply(env.lookupVariable(Symbols.StringSymbol).crossCons(Compound.nil), null, globals).crossCons(idOp.apply(Constants.SubstringCallCache, null, globals).crossCons(Compound.nil)), null, globals);

		if (Constants.CachedCompound6 == null)
			Constants.CachedCompound6 = new Compound(Constants.LengthText, Compound.nil);
		Flowable lengthMember = dotOp.apply(resOp.apply(env.lookupVariable(Symbols.StringSymbol).crossCons(Compound.nil), null, globals).crossCons(idOp.apply(Constants.CachedCompound6, null, globals).crossCons(Compound.nil)), null, globals);

		// The start index applies the operator bound to LeftAlignSymbol to the string's Length
		// member and the wrapped length argument. The final call passes that index as the only
		// parameter of the Substring member.
		Flowable startIndex = env.lookupVariable(Symbols.LeftAlignSymbol).apply(lengthMember.crossCons(resOp.apply(env.lookupVariable(Symbols.LengthSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		return callOp.apply(substringMember.crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(startIndex.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }//method


	public Flowable two_param_lambda( Compound exp,Environment env, Globals globals )
	{
		// Starts from an empty frame, with the segment beginning and ending at the head of the
		// full argument list.
		Frame frame_names = PairFrame.nil;
		return extendFrame(exp,exp, frame_names,env, globals );
	}//method



	/// <summary>
	/// Walks the argument list, growing the segment of leading arguments bound to ParamsSymbol
	/// until the remaining tail has exactly one element, which becomes StringSymbol.
	/// </summary>
	public Flowable extendFrame( Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals )
	{
		// cpframe keeps the frame without the ParamsSymbol binding, so a resumed search binds a
		// fresh segment instead of stacking a second one.
		Frame cpframe = cframe;
		Flowable temp = null;
		SegmentAtom frame = new SegmentAtom(iseg,exp);
		// The binding holds the segment object itself, so setEnd in the loop widens the value that
		// is already bound. Trace for (a b c): a and then b move into the segment, c remains alone
		// and becomes StringSymbol, which gives params (a b) and string c.
		cframe = cframe.addBinding(new Binding(Symbols.ParamsSymbol,frame));
		while(exp != Compound.nil)
		{
			// An empty result means the tail has more than one element, so the element moves into the segment
			// and the segment end advances.
			if((temp = getlastparameter(exp,cframe,env, globals )) == KStream.theEmptyStream)
			{
				exp = exp.cdr;
				frame.setEnd(exp);
			}
			else
				return temp.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, cpframe, env, globals }));
		}//while
		// Reached only when the list runs out without a match, for example with no arguments,
		// where getlastparameter of nil returns the empty stream.
		return getlastparameter(exp,cframe,env, globals );
	}//method

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;

            switch (label)
            {
                case 1:
// Evaluates the Mid body in the closure's own environment extended by one matched frame. The
// adjoined environment is also written to InternalFunction.addjoinresult before it is used.
InternalFunction.addjoinresult= env.adjoin(((Frame)arg.getHead()));
                    res = midAssignment(InternalFunction.addjoinresult, (Globals)state[0]);

                    break;

                case 0:
                    // Resumes extendFrame one element past the point where the promise was made,
                    // starting again from the frame without ParamsSymbol and the original segment
                    // start.
                    res = extendFrame((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;                
            }//switch
            return res;
        }//method

	public Flowable getlastparameter( Compound exp,Frame cframe,Environment env, Globals globals )
	{
		// Matches only a list of exactly one element.
		if((exp == Compound.nil) || (exp.cdr != Compound.nil))
		{
			return KStream.theEmptyStream;
		}//if
		cframe = cframe.addBinding(new Binding(Symbols.StringSymbol, (Flowable)exp.car));
		return cframe;
        }//method


	public Flowable midAssignment( Environment env,Globals globals )
	{
		if (Constants.CachedCompound7 == null)
			Constants.CachedCompound7 = new Compound(Constants.MidText, Compound.nil);
		// Builds a call to the MidText identifier. Its parameters are the ParamsSymbol segment,
		// wrapped by res and spliced into the list by crossAppend.
		Flowable midCall = env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(Constants.CachedCompound7, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResSymbol).apply(env.lookupVariable(Symbols.ParamsSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		// The result is an assignment node with the Mid call as its first operand and the wrapped
		// StringSymbol value as its second.
		return env.lookupVariable(Symbols.AssignSymbol).apply(midCall.crossCons(env.lookupVariable(Symbols.ResSymbol).apply(env.lookupVariable(Symbols.StringSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }//method

	public Flowable three_param_lambda( Compound exp,Environment env, Globals globals )
	{
		Frame frame_names = PairFrame.nil;
		// The head becomes StringSymbol only if no more elements follow it.
		if((exp == Compound.nil) || (exp.cdr != Compound.nil))
		{
			return KStream.theEmptyStream;
		}// if
		frame_names = frame_names.addBinding(new Binding(Symbols.StringSymbol, (Flowable)exp.car));
		return frame_names;
        }//method


	public Flowable stringLength( Environment env,Globals globals )
	{
		// Applies the operator bound to StringLengthSymbol to the res-wrapped string argument.
		return env.lookupVariable(Symbols.StringLengthSymbol).apply(env.lookupVariable(Symbols.ResSymbol).apply(env.lookupVariable(Symbols.StringSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
	}
    }
}
