/*
 * Moves one element whose head is an implements tag from a declarations list to the end of a class
 * list, then hands the new pair to the procedure bound to LookForMoreImplements. closureid picks
 * between this rule and three small helper closures. apply matches its arguments through a chain
 * of Match and Bind methods, each returning either a Frame of bindings or KStream.theEmptyStream
 * for failure. Alternative frames are combined with flatmap and interleave. Deferred steps are
 * GenericInternalFunction or GenericPromise objects that carry a numeric label and captured
 * arguments, and call routes each label back to the method it stands for.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// One class serves four closures chosen by closureid. Every Match method signals failure by
	/// returning KStream.theEmptyStream, so callers compare against that exact object rather than
	/// testing for null.
	/// </summary>
	[System.Serializable()]
	public class MoveImplementsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for a list of exactly one argument. It returns a frame binding
		/// TheStatements to that argument; zero or two or more arguments give the empty stream.
		/// </summary>
		public Flowable MatchIdentityArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheStatements, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the single argument that MatchIdentityArgs bound, so closure 3 behaves as an
		/// identity function.
		/// </summary>
		public Flowable IdentityBody(Environment env, Globals globals)
		{
			return (env).lookupVariable(SymbolCatalog.TheStatements);
		}
		
		public Flowable EmptyBody2(Environment env, Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		public Flowable EmptyBody1(Environment env, Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Accepts exactly one argument, which must itself be an EPair expression. The frame starts
		/// empty, and every binding of the rule is added along the chain below.
		/// </summary>
		public Flowable MatchImplementsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return MatchEPair(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp has EPair as its functor. On success
		/// its cdr, the pair's own arguments, is matched next.
		/// </summary>
		public Flowable MatchEPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  SymbolCatalog.EPair)))
			{
				return MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The pair's first argument becomes the class segment. Each frame that step yields is
		/// handed to label 4, which matches the remaining arguments as the declarations segment.
		/// </summary>
		public Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				var matchresult = MatchClassSegment(exp.car, cframe, env, globals);
				var self = this;
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The declarations must be the last argument of the pair. Any extra argument after it
		/// makes the whole match fail.
		/// </summary>
		public Flowable MatchDeclarationsArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchDeclarationsSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom is accepted; its element list is what gets searched for an implements
		/// entry.
		/// </summary>
		public Flowable MatchDeclarationsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchDeclarationsElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDeclarationsElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclarationsSplit(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchDeclarationsSplit(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// header keeps the frame as it was before the prefix binding, so a resumed scan starts
			// without the stale DeclarationsElements1.
			var header = cframe;
			Flowable matchresult = null;
			// s1 covers the elements from iseg up to but not including exp, which is the prefix
			// before the current candidate. It starts empty because exp equals iseg.
			var s1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The frame holds s1 itself, so the setEnd calls below are seen through this binding.
			// That is how the prefix grows without rebinding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DeclarationsElements1, s1));

			while( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if((matchresult = MatchImplementsThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					var self = this;
					// The first match is returned at once, and the remaining positions are
					// produced lazily by the promise and interleaved with it.
					return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 3, exp, iseg, header, env, globals));
				}
				else
				{
					exp = exp.cdr;
					// Moving the end past the rejected element adds it to the prefix before the
					// next element is tried.
					s1.setEnd(exp);
				}
			}
			
			// exp is nil here, so this returns the empty stream when no element qualified.
			return MatchImplementsThenRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each frame that passes the element test goes to label 2, which binds everything after
		/// the element as the rest of the declarations.
		/// </summary>
		public Flowable MatchImplementsThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				var matchresult = MatchImplementsElement(exp.car, cframe, env, globals);
				var self = this;
				return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRestDeclarations(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestDeclarations(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The rest segment runs from exp to the end of the list, and is empty when the matched
		/// element was last.
		/// </summary>
		public Flowable BindRestDeclarations(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DeclarationsElements2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Binds the candidate, keeps only frames whose implements test is true, and then uses
		/// label 1 to bind the same candidate again under NewImplementsElement.
		/// </summary>
		public Flowable MatchImplementsElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			var m1 = BindImplementsElem(exp, cframe, env, globals);
			matchresult = FilterImplements(m1, env, globals);
			var self = this;
			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 1, exp, env, globals));
		}
		
		public Flowable BindNewImplementsElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewImplementsElement, exp));
			return cframe;
		}
		
		/// <summary>
		/// The test runs in env extended with the candidate's frame. A single result keeps or drops
		/// the frame directly, while a stream of several results is checked element by element
		/// through label 0. Any value other than Globals.FALSE counts as true.
		/// </summary>
		public Flowable FilterImplements(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = ImplementsTest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if(result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE) 
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					var self = this;
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 0, matchresult));
				}
				return result;
			}
		}
		
		public Flowable ImplementsTest(Environment env, Globals globals)
		{
			return IsImplementsElement(env, globals);
		}
		
		public Flowable BindImplementsElem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ImplementsElem, exp));
			return cframe;
		}
		
		/// <summary>
		/// The bound element is tested against a fresh empty frame, and the Rest binding made by
		/// the tag match is discarded. Only success or failure matters here, returned as
		/// Globals.TRUE or Globals.FALSE.
		/// </summary>
		public Flowable IsImplementsElement(Environment env, Globals globals)
		{
			// getHead takes the first value of the variable's stream.
			var name = (env.lookupVariable(SymbolCatalog.ImplementsElem)).getHead();
			Flowable matchresult = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (KStream.theEmptyStream != (matchresult = MatchImplementsTag(name, cframe, env, globals)))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp has ImplementsTag as its functor; the tag's arguments, whatever
		/// they are, go into Rest.
		/// </summary>
		public Flowable MatchImplementsTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  SymbolCatalog.ImplementsTag)))
			{
				return MatchImplementsRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchImplementsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The class argument must also be a SegmentAtom. Its whole element list is bound unchanged
		/// as ClassImplsElements.
		/// </summary>
		public Flowable MatchClassSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchClassElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchClassElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindClassElements(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindClassElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassImplsElements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		public Flowable MoveImplementsBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.LookForMoreImplements).apply(env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ClassImplsElements).crossAppend(env.lookupVariable(SymbolCatalog.NewImplementsElement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DeclarationsElements1).crossAppend(env.lookupVariable(SymbolCatalog.DeclarationsElements2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Runs a deferred step. label names the target method, state holds the arguments captured
		/// when the step was created, and arg is the stream element being processed, usually a
		/// frame. Label 3 ignores arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable tailresult = null;
			switch(label)
			{
				
				case 5:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before the body reads it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					tailresult = MoveImplementsBody(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;

				
				// Label 4 is the continuation from MatchPairArgs. state[0] is the pair's arguments
				// after the class segment.
				case 4:
					tailresult = MatchDeclarationsArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;

				
				// Label 3 resumes the declarations scan one element past the match. It reuses the
				// original list start and the frame without the prefix binding.
				case 3:
					tailresult = MatchDeclarationsSplit(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;

				
				case 2:
					tailresult = MatchRestDeclarations(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;

				
				case 1:
					tailresult = BindNewImplementsElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;

				
				// Label 0 keeps the captured frame for each true test value and drops it for
				// Globals.FALSE.
				case 0:
					if (arg != Globals.FALSE)
					{
						tailresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}					
					break;
			}
			return tailresult;
		}
		/// <summary>
		/// Chooses which of the four closures apply and getcopy act as.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only the environment is passed to the base class.
		/// </summary>
		public MoveImplementsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. When the arguments do not match, the result depends on exp.
		/// With CallXOperator it is the empty stream; a SymbolAtom is returned unchanged, and
		/// anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				
				case 3:
					matchresult = MatchIdentityArgs(args, env, globals);
					if (matchresult!=KStream.theEmptyStream)
					{
						result = IdentityBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
					}
					break;

				
				// Closures 2 and 1 accept only an empty argument list and return nil. Setting
				// matchresult to PairFrame.nil marks the match as a success for the fallback check
				// below.
				case 2:
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						matchresult = PairFrame.nil;
						result = EmptyBody2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
					}
					else
					{
						matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;

				
				case 1:
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						matchresult = PairFrame.nil;
						result = EmptyBody1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
					}
					else
					{
						matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;

				
				case 0:
					matchresult = MatchImplementsArgs(args, env, globals);
					if (matchresult!=KStream.theEmptyStream)
					{
						// In ordinary use only the first matching frame is evaluated. Under
						// CallXOperator every matching frame is evaluated through label 5, giving
						// one result per way the arguments match.
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = MoveImplementsBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
						else
						{
							var self = this;
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 5, globals));
						}
					}
					break;
			}
			// Also reached by closure 2 or 1 when arguments were given, because they set
			// matchresult to the empty stream.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds the new environment; globals is null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MoveImplementsClosure(closureid, env, null);
		}
	}//end ClosureAtom 
}
