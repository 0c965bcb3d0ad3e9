/*
 * Implements a closure that evaluates one of four fixed argument patterns, chosen by the id given
 * at construction. apply picks a binder for that id, and the binder returns a frame of keyword
 * bindings when the argument list has the expected shape, or the shared empty stream when it does
 * not. On a match the frame is adjoined to the closure's environment, and the matching EmptyAfter
 * method yields the empty compound. On a mismatch the operator expression decides the result: the
 * empty stream for the call operator, the expression itself for a symbol, or an exception.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	#pragma warning disable
	[System.Serializable]
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for id 3 needs at least one argument. The first argument becomes Name, and the
		/// rest goes to BindRestSegment. For arguments (a b c) the frame holds Name = a and a
		/// Declarations segment over (b c). With no arguments it returns the empty stream, which
		/// apply reads as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				f = f.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) ) ;
				// Advancing past the head before the call means only the tail reaches the
				// Declarations binding.
				exp = exp.cdr ;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return this.BindRestSegment (exp, exp, f, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame returned by addBinding is stored back into cframe and is also the method's
			// result. Its value is a segment atom over exp, closed by the empty compound.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Result for id 3 after a successful match: the empty compound, whatever environment and
		/// globals are passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyAfterHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Pattern for id 2 matches only a list of exactly one element, binding it as Imports.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOther(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads "not (empty or has a second element)". So () and (a b) both give the
			// empty stream, and (a) gives a one-binding frame.
			if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				f = f.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Imports, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) ) ;
				return f;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for id 2 after a match: the empty compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyAfterSingleOther(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Pattern for id 1 uses the same one-element test as BindSingleOther, but binds the
		/// element as Name instead of Imports.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				f = f.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) ) ;
				return f;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for id 1 after a match: the empty compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyAfterSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Pattern for id 0 matches exactly two arguments. For (m i) the frame holds ModuleName = m
		/// and Import = i, and any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp.Length() == 2 )
			{
				f = f.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) ) ;
				exp = exp.cdr ;
				f = f.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Import, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) ) ;
				exp = exp.cdr ;
				return f;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for id 0 after a match: the empty compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyAfterTwoArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}


		/// <summary>
		/// Callback entry for the flatmap built in apply for id 3. Label 0 takes arg's head as the
		/// matched frame and state[0] as the globals, matching the one-element array that apply
		/// packs. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			switch(label)
			{
				case 0:
					// The adjoined environment goes into a static member of InternalFunction, so
					// every closure shares it and each call overwrites it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EmptyAfterHead(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// Selects which argument pattern apply uses, from 0 to 3. getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		#region Constructors and Destructors
		/// <summary>
		/// Stores cid as the pattern selector and passes env to the base closure.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}
		#endregion

		/// <summary>
		/// Runs the pattern chosen by closureid against args. exp is the operator expression: it
		/// decides how a mismatch is reported and, for id 3, whether the matched frame is handled
		/// directly or through a flatmap.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable filteredargs = null;
			switch(closureid)
			{
				case 3:
					filteredargs = BindHeadThenRest(args, env, globals);
					// Binders signal a failed match by returning the shared theEmptyStream
					// instance, so each branch compares against that instance.
					if(filteredargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside the call operator the frame is adjoined right away. Under the
						// call operator the frame stream is flatmapped with a callback carrying
						// label 0 and the globals, which is the case that call handles.
						if(exp != KeywordSymbols.CallXOperator)
						{
							toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EmptyAfterHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filteredargs.getHead()), globals);
						}
						else
							toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)filteredargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					}
					break;
				case 2:
					filteredargs = BindSingleOther(args, env, globals);
					if(filteredargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EmptyAfterSingleOther(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filteredargs.getHead()), globals);
					}
					break;
				case 1:
					filteredargs = BindSingle(args, env, globals);
					if(filteredargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EmptyAfterSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filteredargs.getHead()), globals);
					}
					break;
				case 0:
					filteredargs = BindTwoArgs(args, env, globals);
					if(filteredargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toReturn= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EmptyAfterTwoArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filteredargs.getHead()), globals);
					}
					break;
			}
			// Mismatch handling is shared by every id. For arguments () under id 1, a
			// call-operator exp gives the empty stream and a symbol exp is returned unchanged. Any
			// other exp raises OutOfTheLanguageException.
			if(filteredargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == KeywordSymbols.CallXOperator)
				{
					toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					toReturn = exp;
				else	
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return toReturn;
		}

		/// <summary>
		/// Builds a fresh closure with the same id over a new environment. Passing null globals
		/// costs nothing here, because the constructor does not keep them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure(this.closureid, env, null);
		}

	}
}
