/*
 * Defines three pattern constructors and two closures for the Kablok matcher. Each constructor
 * registers itself in the environment under its type symbol and matches a Compound list, returning
 * a Frame stream of bindings. It walks the list with a mutable SegmentAtom whose end moves forward
 * as elements pass a type test. When a test yields more than one frame, call() resumes the walk
 * for each frame from saved state. Each closure is installed as ResTo by a constructor's execbody
 * and applies an arrow symbol's value to the names that constructor binds.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// Matches a list whose elements are all of type RLiteral and binds Arguments to a segment
	/// covering the whole list.
	/// </summary>
	[System.SerializableAttribute()]
	public class SegmentPatternConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The constructor also binds itself under RArguments, so the instance ends up bound under
		/// both that symbol and functor.
		/// </summary>
		public static Flowable DefineIn(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new SegmentPatternConstructor2(env,globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// ResTo is only defined while the environment is still uninitialised, so re-running
			// the body does not replace an existing method.
			if (!env.IsInitialized()) //solving dependencies issues
				env.defineMethod(ParserSymbols.ResTo,new LookupClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// iseg marks the start of the Arguments segment and exp the part not yet matched. On
		/// resumption through call(), iseg stays fixed and exp is the remainder. For (a b), both
		/// literals, the result is the starting frame plus Arguments spanning a and b. For an empty
		/// list, Arguments is bound to an empty segment.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fret = null;
			// Type checks thread through orelseframe, while the Arguments binding lives on cframe;
			// only cframe is returned.
			Frame orelseframe = cframe;
			SegmentAtom segment;
			
			segment = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(ParserSymbols.Arguments,segment));
			
			while(exp != Compound.nil)
			{
				// A non-literal element ends the walk early; FinishMatch then fails because exp is
				// not nil.
				if ((fret = CheckElementType(exp.car,orelseframe,env,globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					// With several candidate frames, each one re-enters MatchSegments through
					// label 0 on the remaining list.
					if (fret.isSingletonStream())
						orelseframe=(Frame)fret.getHead();
					else
						return fret.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
				} 
				else 
					return FinishMatch(exp,cframe,env,globals);
				
				// Moving the end after each accepted element keeps the bound segment equal to the
				// consumed prefix.
				segment.setEnd(exp);
			}	
			return FinishMatch(exp,cframe,env,globals);
		}		
		
		public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(ParserSymbols.RLiteral, exp, env, globals))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when every element has been consumed.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
			Flowable fret = null;
			switch(label)
			{		
				case 0:	
					// state comes from the GenericInternalFunction built in MatchSegments:
					// remaining list, segment start, environment, globals.
					fret = MatchSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return fret;
		}
		
		public SegmentPatternConstructor2(Environment e, Globals g) : base(ParserSymbols.Args)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RArguments;
			e.defineVariable(ParserSymbols.RArguments,this);
		}
	}
	
	/// <summary>
	/// Installed as ResTo by ListPatternConstructor2. Only closure id 0 has a body.
	/// </summary>
	[System.SerializableAttribute()]
	public class ElementListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		
		public ElementListClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable fret = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 0:
					// With no arguments, the value is built in env extended by an empty frame. Any
					// argument list falls through to the checks below.
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						fret = ResolveArguments(env.adjoin((Frame)frame.getHead()), globals);
					} 
					else 
						frame = KStream.theEmptyStream;
					break;
			}
			if (frame == KStream.theEmptyStream)
			{
				// A fallback expression equal to CallXOperator gives no results, and any other
				// symbol is returned as is. Anything else is rejected with an exception.
				if (exp == ParserSymbols.CallXOperator)
					fret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					fret = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return fret;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{				
			// The copy keeps the id but not globals, which apply receives as a parameter.
			return new ElementListClosure(closureid, env, null);
		}
		
		public Flowable ResolveArguments(Environment env, Globals globals)
		{
			// Applies the ArrowArrow value to the Types and RetType values, consed into a
			// two-element list. ListPatternConstructor2 binds both names.
			return env.lookupVariable(ParserSymbols.ArrowArrow).apply(env.lookupVariable(ParserSymbols.Types).crossCons(env.lookupVariable(ParserSymbols.RetType).crossCons(Compound.nil)),null,globals);
		}
	}
	
	/// <summary>
	/// Splits a list of RType elements into Types, covering all elements but the last, and RetType,
	/// the last element.
	/// </summary>
	[System.SerializableAttribute()]
	public class ListPatternConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineListPattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new ListPatternConstructor2(env,globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized()) //solving dependencies issues
				env.defineMethod(ParserSymbols.ResTo,new ElementListClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchListSegments(exp,exp,env,cframe,globals);
		}
		
		/// <summary>
		/// For (int string bool), the tail test fails while two or more elements remain. After int
		/// and string are consumed it binds RetType to bool, with Types spanning int string.
		/// </summary>
		public Flowable MatchListSegments(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable fret = null;
			Frame orelseframe = cframe;
			// reference carries the frame used for type checks, kept apart from orelseframe, which
			// holds the Types binding.
			Flowable reference = cframe;
			SegmentAtom segment;
			
			segment = new SegmentAtom(iseg, exp);
			
			orelseframe = orelseframe.addBinding(new Binding(ParserSymbols.Types,segment));
			
			while(exp != Compound.nil)
			{
				// Once exactly one element is left and it is a type, the result is returned. It is
				// interleaved with a lazy alternative (label 1) that treats that element as part
				// of Types instead.
				if ((fret = MatchRestTail(exp,orelseframe,env,globals)) != KStream.theEmptyStream)
					return fret.interleave(new GenericPromise(this, 1, exp, iseg, cframe, env, globals));
				
				// Any element that is not a type makes the whole match fail.
				if ((reference = CheckElementType(exp.car,(Frame)reference,env,globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (reference.isSingletonStream())
						reference = (Frame)reference.getHead();
					else
						return reference.flatmap(new GenericInternalFunction(this, 2, exp, iseg, globals));
				} 
				else return KStream.theEmptyStream;
				
				segment.setEnd(exp);                
			}
			// Reached only when the list is empty, and MatchRestTail never succeeds on an empty
			// list.
			return MatchRestTail(exp,orelseframe,env,globals);
		}
		
		public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a single remaining element.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			
			if ((CheckElementType(exp.car,cframe,env,globals)) != KStream.theEmptyStream)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.RetType,exp.car));
			} 
			else return KStream.theEmptyStream;
			
			return cframe;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable fret = null;
			switch(label)
			{		
				case 2:	
					// The label 2 state holds no environment, so the instance's env field is used,
					// and globals sits at index 2.
					fret = MatchListSegments((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				
				case 1:
					// state comes from the GenericPromise: remaining list, segment start, the
					// frame from before the Types binding, environment, globals. The element is
					// retried as a Types member and matching resumes on the rest.
					fret = CheckElementType(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]).flatmap(new GenericInternalFunction(this, 0, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
					break;
				
				case 0:	
					// Same resumption as label 2, reached from the label 1 branch.
					fret = MatchListSegments((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
			}
			return fret;
		}
		
		public ListPatternConstructor2(Environment e, Globals g) : base(ParserSymbols.Arrow)
		{
			this.env = e;
			this.globals = g;
			// type and the RTypesList variable both name this constructor, alongside any functor
			// from DefineListPattern.
			this.type = ParserSymbols.RTypesList;
			e.defineVariable(ParserSymbols.RTypesList,this);
		}
	}
	
	/// <summary>
	/// Installed as ResTo by SequencePatternConstructor and built like ElementListClosure.
	/// </summary>
	[System.SerializableAttribute()]
	public class TripleListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		
		public TripleListClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable fret = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						fret = ResolveArguments(env.adjoin((Frame)frame.getHead()), globals);
					} 
					else 
						frame = KStream.theEmptyStream;
					break;
			}
			if (frame == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
					fret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					fret = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return fret;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{				
			return new TripleListClosure(closureid, env, null);
		}
		
		public Flowable ResolveArguments(Environment env, Globals globals)
		{
			// Applies the EnumDeclArrow value to the Modifiers, Name and Assigns values, the three
			// names SequencePatternConstructor binds.
			return env.lookupVariable(ParserSymbols.EnumDeclArrow).apply(env.lookupVariable(ParserSymbols.Modifiers).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Assigns).crossCons(Compound.nil))),null,globals);
		}
	}
	
	/// <summary>
	/// Matches leading RModifier elements, then a name, then any remainder. For (public static Foo
	/// a b), Modifiers spans public static, Name is Foo, and Assigns spans a b.
	/// </summary>
	[System.SerializableAttribute()]
	public class SequencePatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineSequence(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new SequencePatternConstructor(env,globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized()) //solving dependencies issues
				env.defineMethod(ParserSymbols.ResTo,new TripleListClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fret = null;
			Frame orelseframe = cframe;
			SegmentAtom segment;
			
			segment = new SegmentAtom(iseg, exp);
			
			// The Modifiers segment keeps growing until the first element that is not a modifier.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers,segment));
			
			while(exp != Compound.nil)
			{
				// The first non-modifier ends the prefix and is passed on to MatchHead as the
				// name.
				if ((fret = CheckHeadType(exp.car,orelseframe,env,globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
				    
					if (fret.isSingletonStream())
						orelseframe=(Frame)fret.getHead();
					else
						return fret.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
				} 
				else 
					return MatchHead(exp,cframe,env,globals);
				
				segment.setEnd(exp);
			}
			// A list made only of modifiers reaches MatchHead with nil and fails, because a name
			// is required.
			return MatchHead(exp,cframe,env,globals);
		}
		public Flowable CheckHeadType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RModifier, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The name element is bound without any type check.
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name,exp.car));
				exp = exp.cdr;
			} 
			else return KStream.theEmptyStream;
			
			return MatchTail(exp,exp,cframe,env,globals);
		}
		
		public Flowable MatchTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Assigns spans from exp to the end of the list and is empty when nothing follows the
			// name.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Assigns, new SegmentAtom(exp, Compound.nil)));
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable fret = null;
			switch(label)
			{		
				case 0:	
					fret = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return fret;
		}
		
		public SequencePatternConstructor(Environment e, Globals g) : base(ParserSymbols.EnumDecl)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RModuleDeclaration;
			e.defineVariable(ParserSymbols.RModuleDeclaration,this);
		}
	}
}
