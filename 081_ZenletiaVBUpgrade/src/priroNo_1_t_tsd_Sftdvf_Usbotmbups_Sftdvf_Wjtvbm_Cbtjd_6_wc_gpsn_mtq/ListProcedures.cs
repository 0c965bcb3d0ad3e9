/*
 * Matches a form-object expression of exactly four elements: a type, a name, a form headed by the
 * properties keyword and a form headed by the components keyword. It yields a stream of frames
 * that bind the type, the name, the properties segment and the components segment. match binds the
 * first two elements and checks the properties form, then continues through flatmap into the
 * components form. Each segment matcher walks its list, requires every element to pass an isType
 * check, and binds the whole list as a SegmentAtom. When an element match yields several frames,
 * the walk resumes once per frame through call. An empty stream means no match.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
	[System.Serializable]
	public class ListProcedures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new matcher. The constructor also binds the instance under
		/// FieldDeclaration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{
			return env.defineVariable ( functor, new ListProcedures ( env, globals ) );
		}
		public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// ResultTo is defined only while env reports that it is not initialized.
			if( !  env.IsInitialized() )
			{
				env.defineMethod (SymbolNames.ResultTo, new m32334( 0 , env , globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The matcher starts from an empty pair frame rather than from env, so the result
			// holds only the bindings made here.
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolNames.TypeSymbol , exp.car ) );
			exp = exp.cdr;
			// Each step fails with the empty stream if the list runs out. For example, (T N) binds
			// T and N and then fails at the third check.
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( SymbolNames.NameSymbol , exp.car ) );
			exp = exp.cdr;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The third element must be the properties form. Every frame it yields is passed to
			// MatchComponentsArgument under label 2, together with the remaining tail, env and
			// globals.
			return MatchProperties ( exp.car, frame, env, globals ).flatmap ( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 2 , new object [ ] { exp.cdr, env, globals } ) );
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentsArgument ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Exactly one element may remain. A nil tail, or a tail longer than one, gives the
			// empty stream, so (T N (props) (comps) X) does not match.
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchComponents ( exp.car, cframe, env, globals );
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponents ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by the components
			// keyword. The non-null result is cast to Compound, and its cdr, the part after the
			// keyword, becomes the segment.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , SymbolNames.ComponentsKeyword )) != null)
			{
				return MatchComponentsSegment ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentsSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The same list is passed twice: once as the cursor that advances and once as the
			// fixed start of the segment.
			return MatchFieldDeclarations ( exp, exp, cframe, env, globals );
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclarations ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable back = null;
			// lframe carries the frame from the element matches. cframe receives the segment
			// binding and is what a successful walk returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp );
			// The segment is bound before the loop, and setEnd below gives this same object its
			// new end as each element is accepted.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ComponentsName, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((back = MatchFieldDeclaration ( exp.car, lframe, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A singleton stream lets the loop continue in place. A stream with several
					// frames goes to flatmap under label 1, which restarts this method for each
					// frame at the next element and rebuilds the segment from iseg up to that
					// point.
					if(back.isSingletonStream())
					{
						lframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)back.getHead();
					}
					else
					{
						return back.flatmap ( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 1 , new object [ ] { exp, iseg, env, globals } ) );
					}
				}
				else
				{
					// An element that is not a field declaration stops the walk while exp is still
					// non-nil. EndFieldDeclarations then returns the empty stream and the whole
					// form fails.
					return EndFieldDeclarations ( exp, cframe, env, globals );
				}
				seg.setEnd(exp);
			}
			// Example: for (f1 f2) where both elements pass, exp reaches nil and the returned
			// frame binds ComponentsName to the segment running from (f1 f2) to nil. An empty list
			// skips the loop and returns with a segment that is empty from the start.
			return EndFieldDeclarations ( exp, cframe, env, globals );
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclaration ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Only the type check decides the result, and on success the incoming frame is
			// returned unchanged.
			if ( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType ( SymbolNames.FieldDeclaration , exp, env, globals ))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndFieldDeclarations ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Succeeds only when the cursor has reached the end of the list.
			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProperties ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Works like MatchComponents, but keyed by the properties keyword.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , SymbolNames.PropertiesKeyword )) != null)
			{
				return MatchPropertiesSegment ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return MatchPropertyDeclarations ( exp, exp, cframe, env, globals );
		}
		/// <summary>
		/// Mirrors MatchFieldDeclarations, using PropertyDeclaration checks, the PropertiesName
		/// binding and continuation label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDeclarations ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable back = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( iseg , exp );
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.PropertiesName, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((back = MatchPropertyDeclaration ( exp.car, lframe, env, globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(back.isSingletonStream())
					{
						lframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)back.getHead();
					}
					else
					{
						return back.flatmap ( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 0 , new object [ ] { exp, iseg, env, globals } ) );
					}
				}
				else
				{
					return EndPropertyDeclarations ( exp, cframe, env, globals );
				}
				seg.setEnd(exp);
			}
			return EndPropertyDeclarations ( exp, cframe, env, globals );
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDeclaration ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType ( SymbolNames.PropertyDeclaration , exp, env, globals ))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndPropertyDeclarations ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes a flatmap continuation. label picks the method, arg is a frame from the stream,
		/// and state holds the values saved at the flatmap site in that same order. An unknown
		/// label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label , object [ ] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch(label)
			{
				case 2:
					temp = MatchComponentsArgument ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					temp = MatchFieldDeclarations ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 0:
					temp = MatchPropertyDeclarations ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return temp;
		}
		/// <summary>
		/// The base receives FormObjectActiveXKeyword, while env and globals are kept on the
		/// instance and type is set to FieldDeclaration.
		/// </summary>
		public ListProcedures ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  e , Zenletia.Kablok.Runtime.evaluator.Globals  g)
		:
		base (SymbolNames.FormObjectActiveXKeyword)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.FieldDeclaration;
			// Registers this instance in e under FieldDeclaration, the same symbol that
			// MatchFieldDeclaration passes to isType.
			e.defineVariable( SymbolNames.FieldDeclaration, this);
		}
	}
}
