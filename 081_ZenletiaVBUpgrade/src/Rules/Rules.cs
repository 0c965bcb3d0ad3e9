/*
 * Supplies two type constructors for an s-expression evaluator, plus a closure class that provides
 * the methods of one of them. Each constructor registers itself under VbOperation when built. Its
 * execbody installs methods into the environment once and sets Type on every run. Its match
 * accepts any compound by binding Params to a segment wrapping the whole expression. ListProcedure
 * serves BasicSegmentTypeConstructor's GetStr, ConstExpression and ToRes, picking a body by
 * closureid and running it only for an empty argument list, while SegmentTypeConstructor installs
 * four SegmentProcedure instances instead.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{
	[Serializable()]
	public class SegmentTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds functor to a new instance in env; building that instance also binds VbOperation,
		/// so one call leaves two names pointing at the same constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new SegmentTypeConstructor(env,globals));
		}
		/// <summary>
		/// The IsInitialized guard installs the four methods, with ids 0 to 3, only once per
		/// environment. Type is redefined on every call to the result of applying AmpLong to an
		/// empty argument list.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!env.IsInitialized()) {
				env.defineMethod(CommonSymbols.GetStr,new SegmentProcedure(0,env,globals));
				env.defineMethod(CommonSymbols.ConstExpression,new SegmentProcedure(1,env,globals));
				env.defineMethod(CommonSymbols.GenerateDelegateName,new SegmentProcedure(2,env,globals));
				env.defineMethod(CommonSymbols.ToRes,new SegmentProcedure(3,env,globals));
				}
			
			env.defineVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
			}
		/// <summary>
		/// Matching starts from the empty PairFrame, so the returned frame holds only what
		/// MatchSegment adds.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			
			 frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchSegment(exp,exp,frame,env,globals);
			}
		/// <summary>
		/// No test can fail here, so every compound matches. The result is the incoming frame with
		/// Params bound to a SegmentAtom of exp with an empty tail, and that frame is returned
		/// directly as the Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				}
			return cframe;
			}
		/// <summary>
		/// The base is given AmpAddressOf. env and globals are stored for later execbody and match
		/// calls, and the instance makes itself the value of VbOperation in e.
		/// </summary>
		public SegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(CommonSymbols.AmpAddressOf) {
			env = e;
			globals = g;
			type = CommonSymbols.VbOperation;
			e.defineVariable(CommonSymbols.VbOperation,this);
			}
		
	}
	
	/// <summary>
	/// A closure whose behaviour is fixed by closureid: 0 runs EmptyResult, 1 runs WrapSegment and
	/// 2 runs BuildList, matching the method names BasicSegmentTypeConstructor assigns to each id.
	/// </summary>
	[Serializable()]
	public class ListProcedure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Looks up Concat, ForceTypes, AmpString and Params in env at call time. It applies
		/// AmpString to no arguments, conses that value onto the Params value, passes the result to
		/// ForceTypes and hands that on to Concat.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildList (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(CommonSymbols.Concat).apply(env.lookupVariable(CommonSymbols.ForceTypes).apply(env.lookupVariable(CommonSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
		/// <summary>
		/// Calls whatever ConstExpression is bound to in env, passing the Params value as the
		/// argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapSegment (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				return AtomConstants.EmptyString;
				}
			}
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment, through the base, and the id
		/// are kept.
		/// </summary>
		public ListProcedure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
			}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			bool test;
			// An id outside 0 to 2 matches no case and leaves r and x null. The test below then
			// sees r as non-empty, so apply returns null.
			switch(closureid) {
				case 2:
					test = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
					if(!test) {
						r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The body runs in a scope built by adjoining the head of the empty
						// PairFrame to env, with no argument bindings, because this branch is
						// reached only when args is nil.
						x = BuildList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
						}
					else r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					test = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
					if(!test) {
						r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						x = WrapSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
						}
					else r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					test = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
					if(!test) {
						r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						x = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
						}
					else r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// The fallback runs only for unmatched calls. If exp is Callxoperator the result is
			// the empty stream, any other symbol is returned as it is, and anything else,
			// including null, raises OutOfTheLanguageException.
			test = (r!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!test) {
				test = (exp!=CommonSymbols.Callxoperator);
				if(!test) {
					x = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				else {
					test = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if(!test) {
						x = exp;
						}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
			return x;
			}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment. It passes null for
		/// globals, which the constructor ignores anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ListProcedure(closureid,env,null);
			}
		
	}
	
	/// <summary>
	/// This works like SegmentTypeConstructor, except that it registers under AmpAmp, installs
	/// three ListProcedure methods and derives Type from AmpString.
	/// </summary>
	[Serializable()]
	public class BasicSegmentTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBasicSegmentType (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new BasicSegmentTypeConstructor(env,globals));
		}
		/// <summary>
		/// Method installation is skipped once env reports itself initialized. ToRes gets id 2, the
		/// BuildList body, and no GenerateDelegateName method is defined.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!env.IsInitialized()) {
				env.defineMethod(CommonSymbols.GetStr,new ListProcedure(0,env,globals));
				env.defineMethod(CommonSymbols.ConstExpression,new ListProcedure(1,env,globals));
				env.defineMethod(CommonSymbols.ToRes,new ListProcedure(2,env,globals));
				}
			
			env.defineVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
			}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			
			 frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchBasicSegment(exp,exp,frame,env,globals);
			}
		/// <summary>
		/// As in MatchSegment, every compound matches, and Params is bound to a segment of the
		/// whole expression in the frame that is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBasicSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				}
			return cframe;
			}
		public BasicSegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(CommonSymbols.AmpAmp) {
			env = e;
			globals = g;
			type = CommonSymbols.VbOperation;
			// This uses the same VbOperation symbol as SegmentTypeConstructor, so both
			// constructors define that name in whatever environment they are built in.
			e.defineVariable(CommonSymbols.VbOperation,this);
			}
		
	}
}
